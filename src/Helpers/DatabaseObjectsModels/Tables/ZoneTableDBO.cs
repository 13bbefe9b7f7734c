/*
 * Turns each record that a Paradox table enumerates into a zone entry and stores them in order.
 */
using System.Collections.Generic;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    public class ZoneTableDBO
    {
        public List<ZoneDBO> Zones { get; }

        public ZoneTableDBO(ParadoxTable zonesParadoxTable)
        {
            // With a null table, Zones is never assigned and stays null.
            if (zonesParadoxTable == null)
            {
                return;
            }

            this.Zones = new List<ZoneDBO>();

            foreach (var record in zonesParadoxTable.Enumerate())
            {
                this.Zones.Add(new ZoneDBO(record));
            }
        }
    }
}
