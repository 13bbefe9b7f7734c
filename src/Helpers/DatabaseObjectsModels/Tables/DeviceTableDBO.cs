/*
 * Wraps a Paradox devices table as a list, building one DeviceDBO per enumerated record in table
 * order.
 */
namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    using System.Collections.Generic;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Providers.Paradox;

    public class DeviceTableDBO
    {
        public List<DeviceDBO> Devices { get; }

        public DeviceTableDBO(ParadoxTable devicesParadoxTable)
        {
            // A null table leaves Devices null rather than empty, so readers must check for null.
            if (devicesParadoxTable == null)
            {
                return;
            }

            Devices = new List<DeviceDBO>();

            foreach (var deviceRecords in devicesParadoxTable.Enumerate())
            {
                Devices.Add(new DeviceDBO(deviceRecords));
            }
        }
    }
}
