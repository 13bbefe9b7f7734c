/*
 * Holds compile-time constants: the names of nine Paradox tables and two GUID-formatted identifier
 * strings.
 */
namespace C4Importer.Helpers
{
    public static class Globals
    {
        /// <summary>
        /// Because these are const, their values are copied into each calling assembly at compile
        /// time. Changing one means every caller has to be rebuilt.
        /// </summary>
        public const string ParadoxDbPanelsTableName = "Panels";
        public const string ParadoxDbLinesTableName = "Lines";
        public const string ParadoxDbOutputsTableName = "OutIoMap";
        public const string ParadoxDbInputsTableName = "InIoMap";
        public const string ParadoxDbDeviceTableName = "Device";
        public const string ParadoxDbSysNamesTableName = "SysNames";
        public const string ParadoxDbLineTextTableName = "LineText";
        public const string ParadoxDbZonesTextTableName = "Zones";
        public const string ParadoxDbHardwareTableName = "Hardware";
        public const string UniversalDeviceCategoryGuid = "e0d60eeb-2e71-4a4e-a645-853b279d43e8";
        public const string UniversalDeviceTypeGuid = "248D590A-10DE-411F-B3B5-2D9EBF6AB178";
    }
}
