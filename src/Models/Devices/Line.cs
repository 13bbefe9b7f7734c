/*
 * Models one line (loop) of a panel and loads its devices from either the Planner project's
 * Paradox Lines table or the Maestro Firebird database. Both paths create Device objects whose
 * parent is this line's Id and add them to Devices, taking only rows outside any zone.
 */
using C4Importer.Enumerations;
using C4Importer.Helpers;
using C4Importer.Helpers.DatabaseObjectsModels.Tables;
using C4Importer.Mapping;
using C4Importer.Providers.Paradox;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace C4Importer.Models.Devices
{
    public class Line : Node
    {
        /// <summary>
        /// Holds devices in load order. GetDevices appends to it, so repeated calls add the devices
        /// again.
        /// </summary>
        public List<Node> Devices;


        public int PanelNumber { get; private set; }

        public Line(int lineNumber, int panelNumber, Guid parent)
        {
            LoopAddress = lineNumber;
            Parent = parent;
            Devices = new List<Node>();
            // The line number serves as both loop and hardware address, and both the Planner and
            // Maestro queries filter on HardwareAddress.
            HardwareAddress = lineNumber;
            FullHardwareAddress = lineNumber.ToString();
            Id = Guid.NewGuid();
            PanelNumber = panelNumber;
            Category = Comparator.GetCategory(nameof(Enumerations.Category.Line));
            Type = Comparator.GetTypeGuid(nameof(DeviceType.Line));
            DeviceName = SetDefaultName();
            TreeNode = new TreeNode(DeviceName);
        }

        public void GetDevices(Source source)
        {
            switch (source)
            {
                case Source.Planner:
                    GetDevicesFromPlanner();
                    break;
                case Source.Maestro:
                    GetDevicesFromMaestro();
                    break;
            }
        }

        private string SetDefaultName()
        {
            return typeof(Line).Name + " " + HardwareAddress.ToString("000");
        }

        private void GetDevicesFromPlanner()
        {
            LinesTableDBO linesTable = new LinesTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName));
            // Rows with device index 0 or a non-zero zone are left out. Each remaining row goes
            // through the zone-less Planner Device constructor.
            List<Helpers.DatabaseObjectsModels.Records.LineDBO> lineDevices = linesTable.Lines.FindAll(l => l.DeviceIndex != 0 && l.Zone == 0 && l.PanelNo == PanelNumber && l.LineNo == HardwareAddress);
            lineDevices.ForEach(d => Devices.Add(new Device(d.DeviceIndex, d.Address, Id, d.DeviceMessage, HardwareAddress)));
        }

        private void GetDevicesFromMaestro()
        {
            FbConnection connection = new FbConnection(Settings.Default.FbConnectionString);
            FbCommand command = new FbCommand(
                    "select distinct deviceref, address, device.devicename, device.typenumber, zone, group_, description, tag from tag join device on device.reference = deviceref where panel = @panel"
                    + " and group_ = @group and (zone = 0 or zone is null) "
                    , connection);
            // Binding the panel and line number means only this line's unzoned tags are read.
            command.Parameters.AddWithValue("@panel", PanelNumber);
            command.Parameters.AddWithValue("@group", HardwareAddress);
            using (connection)
            {
                connection.Open();
                FbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string typeCode = reader.GetString(3);
                    // Rows with an empty type number are skipped. An empty description falls back
                    // to the device name from the device table.
                    if (typeCode != string.Empty)
                    {
                        string description = reader.GetString(6);
                        if (string.IsNullOrEmpty(description))
                            description = reader.GetString(2);

                        // The group column is passed as the loop address and the zone as 0, so
                        // these devices get no zone prefix in the tree.
                        Devices.Add(new Device(
                             reader.GetInt32(0), //reference
                             reader.GetInt32(1), //address
                             Id,
                             description,
                             reader.GetString(3), //typenumber
                             reader.GetInt32(5), //group
                             reader.GetString(7),
                             0
                         ));
                    }
                }
                connection.Close();
            }
        }
    }
}
