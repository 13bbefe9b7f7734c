/*
 * Builds a list of panel objects, one per record that the given Paradox table enumerates, in the
 * order they arrive.
 */
using System.Collections.Generic;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    public class PanelsTableDBO
    {
        public List<PanelDBO> Panels { get; }

        public PanelsTableDBO(ParadoxTable panelsParadoxTable)
        {
            // If the table is null, the constructor returns before Panels is created, so Panels
            // stays null.
            if (panelsParadoxTable == null)
            {
                return;
            }

            this.Panels = new List<PanelDBO>();

            foreach (var record in panelsParadoxTable.Enumerate())
            {
                this.Panels.Add(new PanelDBO(record));
            }
        }
    }
}
