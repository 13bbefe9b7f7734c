using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace C4Importer.Providers.Paradox
{
    /// <summary>
    /// A Paradox file (a .db table or a .PX index) with its header read. The records are read from
    /// the data blocks when they are enumerated.
    /// </summary>
    public class ParadoxFile : IDisposable
    {
        readonly Stream stream;
        readonly BinaryReader reader;

        public readonly int RecordSize;
        public readonly int HeaderSize;
        public readonly ParadoxFileType FileType;
        public readonly int BlockSize;
        public readonly int RecordCount;
        public readonly int FirstBlock;
        public readonly int FieldCount;
        public readonly byte FileVersion;
        public readonly ParadoxFieldTypes[] FieldTypes;
        public readonly int[] FieldSizes;
        /// <summary>
        /// Text encoding of the table's code page; the system default when the header names none.
        /// </summary>
        public readonly Encoding Encoding;

        /// <summary>
        /// The file is opened read-only with FileShare.ReadWrite, so a table that the planning
        /// program has open can still be read.
        /// </summary>
        public ParadoxFile(string fileName)
        {
            stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new BinaryReader(stream);

            RecordSize = reader.ReadUInt16();
            HeaderSize = reader.ReadUInt16();
            FileType = (ParadoxFileType)reader.ReadByte();
            // The block size is stored in units of 1 KB.
            BlockSize = reader.ReadByte() * 0x400;
            RecordCount = reader.ReadInt32();
            stream.Position = 0x0E;
            FirstBlock = reader.ReadUInt16();
            stream.Position = 0x21;
            FieldCount = reader.ReadUInt16();
            stream.Position = 0x39;
            FileVersion = reader.ReadByte();

            // Tables and secondary indexes of version 4 and later (version byte 5 and above) have
            // a longer header holding the code page, and their field list starts further on.
            bool longHeader = FileVersion >= 5
                              && (FileType == ParadoxFileType.DbFileIndexed || FileType == ParadoxFileType.DbFileNotIndexed
                                  || FileType == ParadoxFileType.XnnFileNonInc || FileType == ParadoxFileType.XnnFileInc);
            int codePage = 0;
            if (longHeader)
            {
                stream.Position = 0x6A;
                codePage = reader.ReadUInt16();
            }
            Encoding = codePage > 0 ? Encoding.GetEncoding(codePage) : Encoding.Default;

            stream.Position = longHeader ? 0x78 : 0x58;
            FieldTypes = new ParadoxFieldTypes[FieldCount];
            FieldSizes = new int[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                FieldTypes[i] = (ParadoxFieldTypes)reader.ReadByte();
                FieldSizes[i] = reader.ReadByte();
            }
        }

        public virtual void Dispose()
        {
            stream.Dispose();
        }

        /// <summary>
        /// The file alone holds no blob data, so this gives null; ParadoxTable reads its .MB file.
        /// </summary>
        internal virtual byte[] ReadBlob(byte[] blobInfo)
        {
            return null;
        }

        /// <summary>
        /// Every record of every data block, in file order. Blocks are numbered from 1 and chained
        /// by the number of the next block in each block's header; 0 ends the chain.
        /// </summary>
        public IEnumerable<ParadoxRecord> Enumerate()
        {
            int block = FirstBlock;
            while (block != 0)
            {
                stream.Position = HeaderSize + (long)(block - 1) * BlockSize;
                int nextBlock = reader.ReadUInt16();
                reader.ReadUInt16();
                // The offset of the block's last record; negative in an empty block.
                int lastRecordOffset = reader.ReadInt16();
                byte[] records = reader.ReadBytes(lastRecordOffset + RecordSize);

                for (int offset = 0; offset <= lastRecordOffset; offset += RecordSize)
                {
                    byte[] data = new byte[RecordSize];
                    Array.Copy(records, offset, data, 0, RecordSize);
                    yield return new ParadoxRecord(this, data);
                }

                block = nextBlock;
            }
        }
    }
}
