/*
 * Opens a Paradox table's .db file through the base class and attaches the companion files that
 * share the table's name: a primary-key index (.PX) and a blob file (.MB). Blob reads go to the
 * .MB file when one was found and fall back to the base implementation otherwise, and Dispose
 * closes the base file before any attached companions.
 */
using System;
using System.IO;

namespace C4Importer.Providers.Paradox
{
	public class ParadoxTable : ParadoxFile
	{
		public readonly ParadoxPrimaryKey PrimaryKeyIndex;
		private readonly ParadoxBlobFile BlobFile;

        public ParadoxTable(string dbPath, string tableName) : base(Path.Combine(dbPath, tableName + ".db"))
		{
			// Only this table's own files, such as ORDERS.PX for ORDERS, and not those of ORDERS2.
			var files = Directory.GetFiles(dbPath, tableName + ".*");

			foreach (var fileName in files)
			{
				// The match is case-sensitive, so a differently cased .DB name is not skipped
				// here, but it then fails both companion checks and is ignored.
				if (Path.GetFileName(fileName) == tableName + ".db")
					continue;

				// A .PX either as the extension or just before it counts, so ORDERS.PX and
				// ORDERS.PX.bak both match.
				if (Path.GetFileNameWithoutExtension(fileName).EndsWith(".PX", StringComparison.InvariantCultureIgnoreCase) ||
					Path.GetExtension(fileName).Equals(".PX", StringComparison.InvariantCultureIgnoreCase))
				{
					PrimaryKeyIndex = new ParadoxPrimaryKey(this, fileName);
				}
				else
				{
					if (Path.GetFileNameWithoutExtension(fileName).EndsWith(".MB", StringComparison.InvariantCultureIgnoreCase) ||
					Path.GetExtension(fileName).Equals(".MB", StringComparison.InvariantCultureIgnoreCase))
						BlobFile = new ParadoxBlobFile(fileName);
				}
			}
		}

		internal override byte[] ReadBlob(byte[] blobInfo)
		{
			if (BlobFile == null)
				return base.ReadBlob(blobInfo);
			else
				return BlobFile.ReadBlob(blobInfo);
		}

		/// <summary>
		/// Companions are null when no matching file was found, so each is checked before
		/// disposing.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			if (PrimaryKeyIndex != null)
			{
				PrimaryKeyIndex.Dispose();
			}
			if (BlobFile != null)
				BlobFile.Dispose();
		}

	}
}
