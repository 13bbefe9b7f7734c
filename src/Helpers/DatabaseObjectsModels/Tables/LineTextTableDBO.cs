/*
 * Wraps a Paradox table as a list of line-text records. Each record that Enumerate yields is
 * converted and kept in the order it arrives.
 */
using System.Collections.Generic;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    public class LineTextTableDBO
    {
        public List<LineTextDBO> LineTextRecords { get; }

        public LineTextTableDBO(ParadoxTable lineTextParadoxTable)
        {
            // A null table makes the constructor return early and leaves LineTextRecords null
            // rather than empty, so callers must check it.
            if (lineTextParadoxTable == null)
            {
                return;
            }

            this.LineTextRecords = new List<LineTextDBO>();

            foreach (var record in lineTextParadoxTable.Enumerate())
            {
                this.LineTextRecords.Add(new LineTextDBO(record));
            }
        }
    }
}
