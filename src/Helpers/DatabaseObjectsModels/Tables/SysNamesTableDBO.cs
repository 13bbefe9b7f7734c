/*
 * Collects one name entry for each record that a Paradox table enumerates, and keeps the
 * enumeration order.
 */
using System.Collections.Generic;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    public class SysNamesTableDBO
    {
        public List<SysNameDBO> SysNameRecords { get; }

        public SysNamesTableDBO(ParadoxTable sysNamesParadoxTable)
        {
            // A null table ends the constructor at once, so SysNameRecords is null rather than an
            // empty list.
            if (sysNamesParadoxTable == null)
            {
                return;
            }

            this.SysNameRecords = new List<SysNameDBO>();

            foreach (var record in sysNamesParadoxTable.Enumerate())
            {
                this.SysNameRecords.Add(new SysNameDBO(record));
            }
        }
    }
}
