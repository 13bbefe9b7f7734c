/*
 * Reads every record of a Paradox hardware table into HardwareOutputs, one HardwareDBO per record,
 * keeping the enumeration order.
 */
namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    using System.Collections.Generic;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Providers.Paradox;

    public class HardwareTableDBO
    {
        public List<HardwareDBO> HardwareOutputs { get; }

        public HardwareTableDBO(ParadoxTable hardwareParadoxTable)
        {
            // With a null table the constructor returns early and HardwareOutputs stays null, not
            // an empty list.
            if (hardwareParadoxTable == null)
            {
                return;
            }

            HardwareOutputs = new List<HardwareDBO>();

            foreach (var hwRecords in hardwareParadoxTable.Enumerate())
            {
                HardwareOutputs.Add(new HardwareDBO(hwRecords));
            }
        }
    }
}
