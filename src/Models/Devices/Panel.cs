/*
 * Builds one panel node and its lines, zones and input and output devices, reading either a
 * Planner Paradox project or a Maestro Firebird database as chosen by the Source passed to
 * GetLines, GetZones and GetPanelType. Planner methods reopen the Paradox tables on every call and
 * keep only rows whose panel number matches PanelNumber. ZeroZone collects devices without a zone,
 * and panel-level outputs and inputs go to ZeroZone or InputDevices. Call order matters: PanelType
 * is passed into every input and output device, and the Planner output and input methods search
 * the already built Zones, so panel type and zones must be loaded before them.
 */
namespace C4Importer.Models.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using System.Windows.Forms;
    using C4Importer.Enumerations;
    using C4Importer.Helpers;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Helpers.DatabaseObjectsModels.Tables;
    using C4Importer.Mapping;
    using C4Importer.Providers.Paradox;
    using FirebirdSql.Data.FirebirdClient;

    public class Panel : Node
    {
        public int PanelNumber { get; set; }

        public List<Line> Lines { get; set; }

        public List<Zone> Zones { get; set; }

        public List<OutputDevice> OutputDevices { get; set; }

        public List<InputDevice> InputDevices { get; set; }

        public string PanelType { get; set; }

        public bool IsGateway { get; set; }

        public Zone ZeroZone { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// SetPanelName reads PanelNumber, so the number is assigned before the name is built.
        /// Building ZeroZone reads the Planner zone text table through the Zone constructor,
        /// whichever source is used later.
        /// </summary>
        public Panel(string panelName, int panelNumber, Guid parent, string tagName = null)
        {
            Parent = parent;
            PanelNumber = panelNumber;
            HardwareAddress = panelNumber;
            FullHardwareAddress = HardwareAddress.ToString();
            Zones = new List<Zone>();
            Lines = new List<Line>();
            OutputDevices = new List<OutputDevice>();
            InputDevices = new List<InputDevice>();
            Id = Guid.NewGuid();
            Category = Comparator.GetCategory("Panel");
            Type = Comparator.GetTypeGuid("Panel");
            DeviceName = SetPanelName(panelName, tagName);
            IsGateway = false;
            ZeroZone = new Zone(0, Id, PanelNumber, string.Empty);
            TreeNode = new TreeNode(DeviceName);
            Description = "Panel";
        }

        /// <summary>
        /// Source values other than Planner and Maestro do nothing.
        /// </summary>
        public void GetLines(Source source)
        {
            switch (source)
            {
                case Source.Planner:
                    GetLinesFromPlanner();
                    break;
                case Source.Maestro:
                    GetLinesFromMaestro();
                    break;
            }
        }

        /// <summary>
        /// Only Planner supplies a panel type; for Maestro, PanelType keeps whatever value it
        /// already had.
        /// </summary>
        public void GetPanelType(Source source)
        {
            switch (source)
            {
                case Source.Planner:
                    GetPanelType();
                    break;
                case Source.Maestro:
                    break;
            }
        }

        public void GetZones(Source source)
        {
            switch (source)
            {
                case Source.Planner:
                    GetZonesFromPlanner();
                    break;
                case Source.Maestro:
                    GetZonesFromMaestro();
                    break;
            }
        }

        /// <summary>
        /// Expects the panels table to hold a row for this panel number, because PanelFamily is
        /// read straight from the FirstOrDefault result.
        /// </summary>
        private void GetPanelType()
        {
            var panelsTable = new PanelsTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbPanelsTableName));
            PanelType = panelsTable.Panels
                .FirstOrDefault(x => x.PanelNo == PanelNumber)
                .PanelFamily;
        }

        /// <summary>
        /// Gives each device on each line the Id of the zone whose HardwareAddress equals the
        /// device's ZoneNumber, e.g. ZoneNumber 3 links to zone 3. If several zones share that
        /// address, the last one wins; if none match, Link is left unchanged.
        /// </summary>
        public void SetLinksToDevices()
        {
            foreach (var line in Lines)
            {
                foreach (var device in line.Devices)
                {
                    foreach (var zone in Zones.Where(zone => zone.HardwareAddress == device.ZoneNumber))
                    {
                        device.Link = zone.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Only outputs from groups 1 to 4 are matched to zone devices, and only group 10 outputs
        /// go to ZeroZone; other groups are ignored.
        /// </summary>
        public void GetOutputsFromPlanner()
        {
            var outputTable = new OutputsTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbOutputsTableName));
            var hardwareTable = new HardwareTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbHardwareTableName));
            var lineOutputs = outputTable.Outputs.FindAll(x => x.PanelNo == PanelNumber && x.OutputGroup > 0 && x.OutputGroup <= 4);
            var systemIOs = outputTable.Outputs.FindAll(x => x.PanelNo == PanelNumber && x.OutputGroup == 10);
            var hwIOs = hardwareTable.HardwareOutputs.FindAll(x => x.PanelNo == PanelNumber);

            AssignLineOutputsToZone(lineOutputs);
            AssignUserOutputsToPanel(systemIOs);
        }

        /// <summary>
        /// Line inputs in groups 1 to 4 must belong to and come from this panel. Groups 5 to 25 go
        /// to ZeroZone, and group 26 goes to the panel's own InputDevices list.
        /// </summary>
        public void GetInputsFromPlanner()
        {
            var inputTable = new InputTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbInputsTableName));
            var lineInputs = inputTable.Inputs.FindAll(x => x.PanelNo == PanelNumber
                                                            && x.SourcePanel == PanelNumber
                                                            && x.InputGroup > 0
                                                            && x.InputGroup <= 4);
            // Keeps one row per InputAddress across all of groups 5 to 25; e.g. rows for address 7
            // in groups 6 and 12 give a single device, built from the row enumerated first.
            var systemInputsZero = inputTable.Inputs
                .FindAll(x => x.PanelNo == PanelNumber
                              && x.InputGroup > 4
                              && x.InputGroup < 26)
                .GroupBy(x => x.InputAddress)
                .Select(group => group.First())
                .ToList();

            var systemInputs = inputTable.Inputs.FindAll(x => x.PanelNo == PanelNumber
                                                              && x.InputGroup == 26);

            AssignLineInputsToZone(lineInputs);
            AssignLineInputsToZoneZero(systemInputsZero);
            AssignInputsToPanel(systemInputs);
            // ZeroZone is appended here only when it now holds devices and no address-0 zone is
            // present, for instance from GetZonesFromPlanner.
            AddZeroZoneToZonesList();

            // Sets Parent of every device in ZeroZone to ZeroZone.Id, including devices added
            // earlier by the output and zone loaders.
            ZeroZone.ChangeParents();
        }

        private void AssignLineInputsToZoneZero(List<InputDBO> usersInputs)
        {
            foreach (var input in usersInputs)
            {
                var inputDevice = new InputDevice(PanelType, input.InputAddress, input.InputGroup, ZeroZone.Id, input.OutputNumber, PanelNumber, input.SourcePanel);
                ZeroZone.Devices.Add(inputDevice);
            }
        }

        /// <summary>
        /// Builds a SystemDevice for each hardware row and places it in ZeroZone.
        /// </summary>
        private void AssignSystemIOsToZoneZero(List<HardwareDBO> hwIos)
        {
            foreach (var io in hwIos)
            {
                var systemDevice = new SystemDevice(io.PanelNo, io.Address, io.GroupNo, io.HardwareName, io.Comments, io.IsInput, io.IsOutput);

                ZeroZone.Devices.Add(systemDevice);
            }
        }

        /// <summary>
        /// For each input, every zone is scanned for a device with the same HardwareAddress whose
        /// LoopAddress equals the input group. If several zones match, the same InputDevice
        /// instance is added to each of them, and ZoneNumber comes from the last match. Inputs that
        /// match nothing are dropped.
        /// </summary>
        private void AssignLineInputsToZone(List<InputDBO> lineInputs)
        {
            foreach (var input in lineInputs)
            {
                var inputDevice = new InputDevice(PanelType, input.InputAddress, input.InputGroup, Id, input.OutputNumber, PanelNumber, input.SourcePanel);

                Zone zone = null;

                foreach (var item in Zones)
                {
                    // If the first node matching the address is not a Device, the cast yields null
                    // and the whole zone is skipped.
                    var device = item.Devices
                        .FirstOrDefault(x => x.HardwareAddress == inputDevice.HardwareAddress && x.LoopAddress == inputDevice.InputGroup)
                        as Device;

                    if (device == null)
                    {
                        continue;
                    }

                    string deviceType = null;
                    zone = null;

                    if (device != null)
                    {
                        deviceType = Comparator.GetC4DeviceNameByTypeCode(device.TypeCode);
                        inputDevice.ZoneNumber = device.ZoneNumber;
                        zone = item;
                    }
                    if (zone != null)
                    {
                        zone.Devices.Add(inputDevice);
                        // Reparents every device in the zone, outputs included, so an output whose
                        // Parent was set to its device now points to the zone.
                        zone.ChangeParents();
                    }
                }
            }
        }

        /// <summary>
        /// Group 26 inputs stay on the panel itself and are not placed in any zone.
        /// </summary>
        private void AssignInputsToPanel(List<InputDBO> panelInputs)
        {
            foreach (var input in panelInputs)
            {
                var inputDevice = new InputDevice(PanelType, input.InputAddress, input.InputGroup, Id, input.OutputNumber, PanelNumber, input.SourcePanel);
                InputDevices.Add(inputDevice);
            }
        }

        /// <summary>
        /// Matches outputs to zone devices in the same way as line inputs, but an output is not
        /// added when the matched device's C4 name is "Sounder". An added output takes the device's
        /// ZoneNumber and gets that device's Id as Parent. For example, address 12 in group 2
        /// matching a detector at address 12 loop 2 is added to that detector's zone.
        /// </summary>
        private void AssignLineOutputsToZone(List<OutputDBO> lineOutputs)
        {
            foreach (var lineOutput in lineOutputs)
            {
                var outputDevice = new OutputDevice(PanelType, lineOutput.OutputAddress, lineOutput.OutputGroup, Id, PanelNumber, lineOutput.OutputNumber, lineOutput.TargetPanel, lineOutput.OutputSounder, null);

                Zone zone = null;

                foreach (var item in Zones)
                {
                    var device = item.Devices
                        .FirstOrDefault(x => x.HardwareAddress == outputDevice.HardwareAddress && x.LoopAddress == outputDevice.OutputGroup)
                        as Device;

                    if (device == null)
                    {
                        continue;
                    }

                    string deviceType = null;
                    zone = null;

                    if (device != null)
                    {
                        deviceType = Comparator.GetC4DeviceNameByTypeCode(device.TypeCode);
                        outputDevice.ZoneNumber = device.ZoneNumber;
                        zone = item;
                    }
                    if (deviceType != "Sounder" && zone != null)
                    {
                        zone.Devices.Add(outputDevice);
                        outputDevice.Parent = device.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Group 10 outputs are placed in ZeroZone, where GetInputsFromPlanner later reparents them
        /// through ZeroZone.ChangeParents.
        /// </summary>
        private void AssignUserOutputsToPanel(List<OutputDBO> userOutputs)
        {
            foreach (var userOutput in userOutputs)
            {
                var outputDevice = new OutputDevice(PanelType, userOutput.OutputAddress, userOutput.OutputGroup, Id, PanelNumber, userOutput.OutputNumber, userOutput.TargetPanel, userOutput.OutputSounder, null);

                ZeroZone.Devices.Add(outputDevice);
            }
        }

        #region Get from Planner

        /// <summary>
        /// Creates one Line per distinct LineNo among this panel's rows that have a DeviceIndex
        /// above 0. Rows with LineNo 1, 1 and 2 give two lines, and lines that already exist are
        /// reused, so repeated calls add no duplicates.
        /// </summary>
        private void GetLinesFromPlanner()
        {
            var linesTable = new LinesTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName));
            var lines = linesTable.Lines.FindAll(line => line.PanelNo == PanelNumber && line.DeviceIndex > 0);

            foreach (var lineItem in lines)
            {
                var existingLine = Lines.Where(x => x.HardwareAddress == lineItem.LineNo).FirstOrDefault();

                if (existingLine == null)
                {
                    existingLine = new Line(lineItem.LineNo, PanelNumber, Id);
                    Lines.Add(existingLine);
                }
            }
        }

        public void SetPanelAsGateway()
        {
            IsGateway = true;
            Category = Comparator.GetCategory("GatewayPanel");
            Type = Comparator.GetTypeGuid("GatewayPanel");
            FullHardwareAddress = "0.0.0." + HardwareAddress;
            Password = Settings.Default.Password;
        }

        #endregion

        #region Get from Maestro

        /// <summary>
        /// Each distinct group_ from 1 to 8 for this panel becomes a Line. Its devices are moved
        /// into ZeroZone and reparented there, then the line's list is cleared, so Maestro lines
        /// end up without devices.
        /// </summary>
        private void GetLinesFromMaestro()
        {
            FbConnection fbConnection = new FbConnection(Settings.Default.FbConnectionString);
            var lineCommand = new FbCommand("SELECT distinct group_, panel FROM Tag where panel = @panel and group_ between 1 and 8", fbConnection);
            lineCommand.Parameters.AddWithValue("@panel", PanelNumber);

            using (fbConnection)
            {
                fbConnection.Open();

                FbDataReader reader = lineCommand.ExecuteReader();
                while (reader.Read())
                {
                    Line line = new Line(reader.GetInt32(0), reader.GetInt32(1), Id);
                    line.GetDevices(Source.Maestro);

                    foreach (var device in line.Devices)
                    {
                        ZeroZone.Devices.Add(device as Device);
                    }

                    ZeroZone.ChangeParents();
                    line.Devices.Clear();

                    Lines.Add(line);
                }
                fbConnection.Close();
            }
        }

        /// <summary>
        /// ZeroZone has HardwareAddress 0, so once it has been added, later calls find it and add
        /// nothing. An empty ZeroZone is never added.
        /// </summary>
        private void AddZeroZoneToZonesList()
        {
            var zeroZone = Zones.FirstOrDefault(x => x.HardwareAddress == 0);

            if (zeroZone == null)
            {
                if (ZeroZone.Devices.Count > 0)
                {
                    Zones.Add(ZeroZone);
                }
            }
        }


        /// <summary>
        /// Zone-0 rows with a DeviceIndex go into ZeroZone, which is added before the numbered
        /// zones. For each other zone number, the first row supplies the description, and the zone
        /// then reloads its own devices from the lines table.
        /// </summary>
        private void GetZonesFromPlanner()
        {
            var linesTable = new LinesTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName));

            var linesWithZones =
                linesTable.Lines.FindAll(x => x.Zone > 0 && x.PanelNo == PanelNumber)
                    .GroupBy(x => x.Zone)
                    .Select(x => x.FirstOrDefault()).AsEnumerable();

            var linesWithoutZones =
                linesTable.Lines.FindAll(x => x.Zone == 0 && x.PanelNo == PanelNumber && x.DeviceIndex > 0);

            foreach (var line in linesWithoutZones)
            {
                ZeroZone.Devices.Add(new Device(line.DeviceIndex, line.Address, ZeroZone.Id, line.DeviceMessage, line.LineNo));
            }

            AddZeroZoneToZonesList();

            foreach (var line in linesWithZones)
            {
                var zone = new Zone(line.Zone, Id, PanelNumber, line.DeviceMessage);

                zone.GetDevicesWithZonesFromPlanner();
                Zones.Add(zone);
            }
        }

        /// <summary>
        /// ZeroZone is added only if GetLines(Maestro) has already filled it. Zones are then read
        /// in two passes: first those named by group_ 11 rows, then every other non-zero zone
        /// number used by this panel, which gets an empty description.
        /// </summary>
        private void GetZonesFromMaestro()
        {
            if (ZeroZone.Devices.Count > 0)
            {
                Zones.Add(ZeroZone);
            }

            FbConnection fbConnection = new FbConnection(Settings.Default.FbConnectionString);
            FbCommand getZonesCommand = new FbCommand("SELECT distinct zone, description FROM Tag where group_ = 11 and panel = @panel", fbConnection);
            getZonesCommand.Parameters.AddWithValue("@panel", PanelNumber);

            using (fbConnection)
            {
                fbConnection.Open();
                FbDataReader reader = getZonesCommand.ExecuteReader();
                while (reader.Read())
                {
                    string name = reader.GetString(1);

                    Zone zone = new Zone(reader.GetInt32(0), Id, PanelNumber, name);

                    zone.GetDevicesWithZonesFromMaestro();
                    Zones.Add(zone);
                }

                fbConnection.Close();
            }

            fbConnection = new FbConnection(Settings.Default.FbConnectionString);

            var zonesCommand = new FbCommand("SELECT zone FROM Tag where panel = @panel group by zone", fbConnection);
            zonesCommand.Parameters.AddWithValue("@panel", PanelNumber);

            using (fbConnection)
            {
                fbConnection.Open();
                FbDataReader zonesReader = zonesCommand.ExecuteReader();
                while (zonesReader.Read())
                {
                    int zoneNumber;
                    // Zone values that do not parse as integers are skipped. Zone 0 is also
                    // skipped because ZeroZone stands for it.
                    if (Int32.TryParse(zonesReader.GetString(0), out zoneNumber))
                    {
                        var zone = Zones.Where(x => x.HardwareAddress == zoneNumber).FirstOrDefault();
                        if (zone == null && zoneNumber != 0)
                        {
                            Zone newZone = new Zone(zonesReader.GetInt32(0), Id, PanelNumber, "");
                            newZone.GetDevicesWithZonesFromMaestro();
                            Zones.Add(newZone);
                        }
                    }
                }

                fbConnection.Close();
            }
        }

        /// <summary>
        /// With tag "T1" and name "Main" the result is "T1: Main", and with no tag it is "Main". An
        /// empty panel name gives "Unnamed Panel 3" for panel 3, and the tag is dropped.
        /// </summary>
        private string SetPanelName(string panelName, string tagName)
        {
            string name = string.Empty;

            if (!string.IsNullOrEmpty(tagName))
            {
                name = tagName + ": ";
            }

            if (!string.IsNullOrEmpty(panelName))
            {
                name += panelName;
            }
            else
            {
                name = "Unnamed " + typeof(Panel).Name + " " + PanelNumber;
            }

            return name;
        }

        #endregion
    }
}
