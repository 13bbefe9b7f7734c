/*
 * Holds the device nodes of one zone on one panel, with its zone number as HardwareAddress. Its
 * display name is built from the Planner zone text table, and devices are loaded either from the
 * Planner lines table or from a Maestro query joining Tag to device. ChangeParents points every
 * held device back at this zone.
 */
namespace C4Importer.Models.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using C4Importer.Enumerations;
    using C4Importer.Helpers;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Helpers.DatabaseObjectsModels.Tables;
    using C4Importer.Mapping;
    using C4Importer.Providers.Paradox;
    using FirebirdSql.Data.FirebirdClient;

    public class Zone : Node
    {
        public List<Node> Devices { get; set; }

        public int PanelNumber { get; set; }

        /// <summary>
        /// PanelNumber and HardwareAddress are set before SetNameToZone runs, because the name
        /// lookup filters on both.
        /// </summary>
        public Zone(int zoneNumber, Guid parent, int panelNumber, string description)
        {
            Devices = new List<Node>();
            Parent = parent;
            Id = Guid.NewGuid();
            HardwareAddress = zoneNumber;
            FullHardwareAddress = zoneNumber.ToString();
            Category = Comparator.GetCategory("Zone");
            Type = Comparator.GetTypeGuid("Zone");
            PanelNumber = panelNumber;
            Description = description;
            DeviceName = SetNameToZone();
            TreeNode = new TreeNode(DeviceName);
        }

        /// <summary>
        /// Adds a Device for every lines row of this panel and zone, passing the zone number and
        /// this zone's Id.
        /// </summary>
        public void GetDevicesWithZonesFromPlanner()
        {
            var linesTable = new LinesTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName));

            var lines = linesTable.Lines.FindAll(line => line.PanelNo == PanelNumber && line.Zone == HardwareAddress);

            foreach (var line in lines)
            {
                Devices.Add(new Device(line.DeviceIndex, line.Address, line.Zone, Id, line.DeviceMessage, line.LineNo));
            }
        }

        /// <summary>
        /// Reads the tag rows of this panel and zone with group_ below 9 and skips rows whose
        /// typenumber text is empty. The device name is the tag description, or the device name
        /// when the description is empty.
        /// </summary>
        public void GetDevicesWithZonesFromMaestro()
        {
            FbConnection fbConnection = new FbConnection(Settings.Default.FbConnectionString);
            FbCommand command = new FbCommand("select deviceref, address, device.devicename, device.typenumber, zone, group_, description, tag "
                + "from tag join device on device.reference = deviceref where panel = @panel"
                + " and zone = @zone"
                + " and group_ < 9", fbConnection);
            command.Parameters.AddWithValue("@panel", PanelNumber);
            command.Parameters.AddWithValue("@zone", HardwareAddress);

            using (fbConnection)
            {
                fbConnection.Open();
                FbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    string typeMessage = reader.GetString(3);
                    if (typeMessage != string.Empty)
                    {
                        string name = reader.GetString(6);

                        if (string.IsNullOrEmpty(name))
                            name = reader.GetString(2);

                        Devices.Add(new Device(
                            reader.GetInt32(0), 
                            reader.GetInt32(1), 
                            Id, 
                            name, 
                            reader.GetString(3), 
                            reader.GetInt32(5),
                            reader.GetString(7),
                            0));
                    }
                }

                fbConnection.Close();
            }
        }

        /// <summary>
        /// Sets only Devices; Id, Parent, names and TreeNode are left unset.
        /// </summary>
        public Zone(List<Node> devices)
        {
            Devices = devices;
        }

        public void ChangeParents()
        {
            foreach (var device in Devices)
            {
                device.Parent = Id;
            }
        }

        /// <summary>
        /// Pads the zone number to three digits, e.g. 7 gives "Zone 007" and 1234 gives "Zone
        /// 1234". A matching zone text with a non-empty message is appended after ": ". The zones
        /// table is reread for every Zone constructed.
        /// </summary>
        private string SetNameToZone()
        {
            var zonesTable = new ZoneTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbZonesTextTableName));

            var zone = zonesTable.Zones.FirstOrDefault(
                x => x.PanelNo == PanelNumber && x.ZoneNo == HardwareAddress);

            string name = typeof(Zone).Name + " " + HardwareAddress.ToString("000");

            if (zone != null)
            {
                if (!string.IsNullOrEmpty(zone.ZoneMessage))
                {
                    name += ": " + zone.ZoneMessage;
                }
            }

            return name;
        }
    }
}
