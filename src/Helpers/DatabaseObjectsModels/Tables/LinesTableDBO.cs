/*
 * Turns a Paradox lines table into Lines, one LineDBO per record; Panel and Zone filter this list
 * by panel, zone and line.
 */
namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    using System.Collections.Generic;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Providers.Paradox;

    public class LinesTableDBO
    {
        public List<LineDBO> Lines { get; }

        public LinesTableDBO(ParadoxTable linesParadoxTable)
        {
            // Returns before allocating, so a null table yields a null Lines property.
            if (linesParadoxTable == null)
            {
                return;
            }

            Lines = new List<LineDBO>();

            foreach (var lineRecords in linesParadoxTable.Enumerate())
            {
                Lines.Add(new LineDBO(lineRecords));
            }
        }
    }
}
