/*
 * Converts every record that a Paradox table enumerates into an output mapping, kept in
 * enumeration order.
 */
using System.Collections.Generic;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    public class OutputsTableDBO
    {
        public List<OutputDBO> Outputs { get; }

        public OutputsTableDBO(ParadoxTable outputsParadoxTable)
        {
            // If the table is null, Outputs stays null instead of becoming an empty list.
            if (outputsParadoxTable == null)
            {
                return;
            }

            this.Outputs = new List<OutputDBO>();

            foreach (var record in outputsParadoxTable.Enumerate())
            {
                this.Outputs.Add(new OutputDBO(record));
            }
        }
    }
}
