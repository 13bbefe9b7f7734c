/*
 * Represents one addressed device on a line, built either from Maestro rows, where the tag and
 * type code are passed in, or from Planner rows, where the type code is looked up by device index
 * in the installation's Paradox device table. Each constructor fills the shared Node fields,
 * builds a display name, asks Comparator for the category and type, and then creates the tree node
 * from that name.
 */
using C4Importer.Helpers;
using C4Importer.Helpers.DatabaseObjectsModels.Tables;
using C4Importer.Mapping;
using C4Importer.Providers.Paradox;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C4Importer.Models.Devices
{
    public class Device : Node
    {
        public int DeviceIndex { get; set; }
        public string TypeCode { get; set; }

        /// <summary>
        /// This is the Maestro path. The name comes from the tag and the device name, and the tree
        /// label gets a " Z: n" prefix only when zoneNumber is positive.
        /// </summary>
        public Device(int deviceIndex, int hardwareAddress, Guid parent, string deviceName, string typeCode, int loopAddress, string tagName, int zoneNumber = 0)
        {
            HardwareAddress = hardwareAddress;
            LoopAddress = loopAddress;
            Id = Guid.NewGuid();
            ZoneNumber = zoneNumber;
            DeviceIndex = deviceIndex;
            FullHardwareAddress = loopAddress + "." + hardwareAddress;
            Parent = parent;
            TypeCode = typeCode;
            DeviceName = SetNameWithTag(tagName, deviceName, typeCode);
            Category = Comparator.GetC4CategoryByTypeCode(TypeCode);
            Type = Comparator.GetTypeGuidByTypeCode(TypeCode);
            TreeNode = ZoneNumber > 0 ? new TreeNode(" Z: " + ZoneNumber + " " + DeviceName) : new TreeNode(" " + DeviceName);
        }

        public Device(int deviceIndex, int hardwareAddress, Guid parent, string description, int lineNumber)
        {
            LoopAddress = lineNumber;
            Id = Guid.NewGuid();
            Parent = parent;
            HardwareAddress = hardwareAddress;
            FullHardwareAddress = lineNumber + "." + hardwareAddress;
            DeviceIndex = deviceIndex;
            Description = description;
            // This must run before the name is built, because the name ends with TypeCode, which
            // stays null when no device table row matches.
            InitializeTypeCode();
            DeviceName = (lineNumber * 1000 + hardwareAddress) + ": " + description + " " + TypeCode;
            // Without a type code, null or empty, the device is classified by its name.
            if (!string.IsNullOrEmpty(TypeCode))
            {
                Category = Comparator.GetC4CategoryByTypeCode(TypeCode);
                Type = Comparator.GetTypeGuidByTypeCode(TypeCode);
            }
            else
            {
                Category = Comparator.GetC4CategoryByDeviceName(DeviceName);
                Type = Comparator.GetTypeGuidByDeviceName(DeviceName);
            }
            TreeNode = new TreeNode((lineNumber * 1000 + hardwareAddress) + ": " + description + " " + TypeCode);
        }

        /// <summary>
        /// Works like the zone-less Planner constructor, but it also records the zone and
        /// classifies by type code even when no type code was found.
        /// </summary>
        public Device(int deviceIndex, int hardwareAddress, int zoneNumber, Guid parent, string description, int lineNumber)
        {
            LoopAddress = lineNumber;
            Id = Guid.NewGuid();
            ZoneNumber = zoneNumber;
            HardwareAddress = hardwareAddress;
            FullHardwareAddress = lineNumber + "." + hardwareAddress;
            Parent = parent;
            DeviceIndex = deviceIndex;
            Description = description;
            InitializeTypeCode();
            DeviceName = (lineNumber * 1000 + hardwareAddress) + ": " + description + " " + TypeCode;
            Category = Comparator.GetC4CategoryByTypeCode(TypeCode);
            Type = Comparator.GetTypeGuidByTypeCode(TypeCode);
            TreeNode = new TreeNode((lineNumber * 1000 + hardwareAddress) + ": " + description + " " + TypeCode);
        }

        /// <summary>
        /// Reads the whole device table on each call. Rows with index 0 are skipped, so a
        /// DeviceIndex of 0 never finds a type code.
        /// </summary>
        private void InitializeTypeCode()
        {
            DeviceTableDBO devicesTable = new DeviceTableDBO(new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbDeviceTableName));
            Helpers.DatabaseObjectsModels.Records.DeviceDBO device = devicesTable.Devices.FirstOrDefault(x => x.DeviceIndex != 0 && x.DeviceIndex == DeviceIndex);
            if (device != null)
            {
                TypeCode = device.TypeNumber;
            }
        }

        /// <summary>
        /// Joins tag and device name as "tag: name", or uses the device name alone when there is no
        /// tag. It appends the type code unless the device name already contains it, then collapses
        /// whitespace runs to one space. For example, tag "T1", name "Smoke" and code "SD" give
        /// "T1: Smoke SD".
        /// </summary>
        private string SetNameWithTag(string tagName, string deviceName, string typeCode)
        {
            string name = string.Empty;
            // Without a tag the name starts with the device name alone.
            if (!string.IsNullOrEmpty(tagName))
            {
                name = tagName;
                if (!string.IsNullOrEmpty(deviceName))
                {
                    name += ": " + deviceName;
                }
            }
            else
            {
                name = deviceName;
            }
            if (!deviceName.Contains(typeCode))
            {
                name += " " + TypeCode;
            }
            return Regex.Replace(name, @"\s+", " ");
        }
    }
}
