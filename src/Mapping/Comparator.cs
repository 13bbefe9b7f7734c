/*
 * Maps imported device identifiers to C4 category and driver GUIDs, using an XML mapping file held
 * in a static field. InitializeMappingConfiguration must run first to fill C4DeviceMapping. Each
 * lookup then walks the C4Device entries in file order and returns a value from the first entry
 * that matches. An entry matches on its own Name, or on the Name or ProductCode of one of its
 * UTCDevice children. When nothing matches, category lookups return
 * Globals.UniversalDeviceCategoryGuid and type lookups return Globals.UniversalDeviceTypeGuid.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using C4Importer.Helpers;

namespace C4Importer.Mapping
{
    static class Comparator
    {
        /// <summary>
        /// Null until InitializeMappingConfiguration runs, so any lookup before that throws a
        /// NullReferenceException when it reads C4Device.
        /// </summary>
        public static XmlModels.Config C4DeviceMapping;

        public static void InitializeMappingConfiguration() {
            // Calling this again replaces the whole mapping; a missing file or invalid XML throws
            // before the assignment and leaves the previous value in place.
            var serial = new System.Xml.Serialization.XmlSerializer(typeof(XmlModels.Config));
            using (var reader = new StreamReader(Settings.Default.MappingConfigurationFile))
            {
                C4DeviceMapping = (XmlModels.Config)serial.Deserialize(reader);
            }
        }

        /// <summary>
        /// Compares the entry's Name with ==, which is ordinal and case-sensitive, so "Panel" and
        /// "panel" are different keys; a malformed C4DeviceGuid attribute makes Guid.Parse throw
        /// rather than fall back.
        /// </summary>
        public static Guid GetCategory(string c4Device)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                if (device.Name == c4Device)
                {
                    return Guid.Parse(device.C4DeviceGuid);
                }
            }

            return Guid.Parse(Globals.UniversalDeviceCategoryGuid); // unknown category 
        }

        public static Guid GetC4CategoryByDeviceName(string DeviceName)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                 // Matches when any UTCDevice child has exactly this Name; the first such C4Device
                 // entry wins even if a later entry lists the same name.
                 if (device.UTCDevice.Any(Device => Device.Name == DeviceName))
                 {
                     return Guid.Parse(device.C4DeviceGuid);
                 }
            }

            return Guid.Parse(Globals.UniversalDeviceCategoryGuid);
        }


        public static Guid GetC4CategoryByTypeCode(string TypeCode)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                // A null or empty TypeCode never matches, even against an entry whose ProductCode
                // is missing or empty, so it always gets the fallback category.
                if (device.UTCDevice.Any(Device => Device.ProductCode == TypeCode) && !string.IsNullOrEmpty(TypeCode))
                {
                    return Guid.Parse(device.C4DeviceGuid);
                }
            }

            return Guid.Parse(Globals.UniversalDeviceCategoryGuid);
        }

        /// <summary>
        /// Same match rule as GetCategory, but returns the entry's DriverGuid and falls back to the
        /// universal device type instead of the category.
        /// </summary>
        public static Guid GetTypeGuid(string c4Device)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                if (device.Name == c4Device)
                {
                    return Guid.Parse(device.DriverGuid);
                }
            }

            return Guid.Parse(Globals.UniversalDeviceTypeGuid);

        }

        public static Guid GetTypeGuidByDeviceName(string DeviceName)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                if (device.UTCDevice.Any(Device => Device.Name == DeviceName))
                {
                    return Guid.Parse(device.DriverGuid);
                }
            }

            return Guid.Parse(Globals.UniversalDeviceTypeGuid);
        }


        public static Guid GetTypeGuidByTypeCode(string TypeCode)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                // As with the category lookup, a null or empty TypeCode always falls through to
                // the fallback driver.
                if (device.UTCDevice.Any(Device => Device.ProductCode == TypeCode) && !string.IsNullOrEmpty(TypeCode))
                {
                    return Guid.Parse(device.DriverGuid);
                }
            }

            return Guid.Parse(Globals.UniversalDeviceTypeGuid);
        }

        /// <summary>
        /// Unlike the GUID lookups there is no fallback entry: an unmatched or empty TypeCode
        /// yields string.Empty, never null.
        /// </summary>
        public static string GetC4DeviceNameByTypeCode(string TypeCode)
        {
            foreach (C4Importer.Mapping.XmlModels.ConfigC4Device device in C4DeviceMapping.C4Device)
            {
                if (device.UTCDevice.Any(Device => Device.ProductCode == TypeCode) && !string.IsNullOrEmpty(TypeCode))
                {
                    return device.Name;
                }
            }

            return string.Empty;
        }

    }
}
