/*
 * Models an output of a panel, such as a relay or sounder, and names, classifies and validates it
 * during construction. Names come from the Planner installation's LineText and SysNames tables,
 * and the category and type come from the output type and group. Validity depends on the target
 * panel in Configurator.BusController and, for loop groups, on the project's Lines table. The
 * panel list must be loaded before any output is built, and an invalid output is kept but flagged
 * by isValid and a dark red tree label.
 */
using C4Importer.Enumerations;
using C4Importer.Helpers.DatabaseObjectsModels.Records;
using C4Importer.Helpers;
using C4Importer.Helpers.DatabaseObjectsModels.Tables;
using C4Importer.Mapping;
using C4Importer.Providers.Paradox;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C4Importer.Models.Devices
{
    public class OutputDevice : Node
    {
        public int PanelNumber { get; set; }
        public int OutputNumber { get; set; }
        public int LineCount { get; set; }
        public int TargetPanel { get; set; }
        public string PanelType { get; set; }
        public bool isValid { get; set; }
        public int OutputType { get; set; }

        public OutputDevice(string panelType, int hardwareAddress, int outputGroup, Guid parent, int panelNumber, int outputNumber, int targetPanel, int outputType = 0, string tagName = null)
        {
            // Starts true. CheckOutput clears it and colours the tree node whenever a check fails.
            isValid = true;
            PanelType = panelType;
            TargetPanel = targetPanel;
            OutputNumber = outputNumber;
            PanelNumber = panelNumber;
            OutputType = outputType;
            Parent = parent;
            Id = Guid.NewGuid();
            HardwareAddress = hardwareAddress;
            OutputGroup = outputGroup;
            // InitializeName must run before the tree node is created, and CheckOutput needs the
            // tree node to exist.
            InitializeName();
            InitializeDescription();
            SetCategoryAndType();
            TreeNode = new TreeNode(DeviceName);
            CheckOutput();
            Description = string.Empty;
            FullHardwareAddress = outputGroup + "." + hardwareAddress;
        }

        private void SetCategoryAndType()
        {
            // An OutputType that matches none of the three branches leaves Category and Type at
            // the empty Guid.
            if (OutputType == (int)Enumerations.OutputType.OutputDevice)
            {
                // Among plain output devices, groups 9 and 10 are system relays and all other
                // groups are ordinary relays.
                if (OutputGroup >= 9 && OutputGroup <= 10)
                {
                    Category = Comparator.GetCategory(nameof(Enumerations.Category.SystemRelay));
                    Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.SystemRelay));
                }
                else
                {
                    Category = Comparator.GetCategory(nameof(Enumerations.Category.Relay));
                    Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Relay));
                }
            }
            else if (OutputType == (int)Enumerations.OutputType.Sounder)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Sounder));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Sounder));
            }
            else if (OutputType == (int)Enumerations.OutputType.Generic)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Generic));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Generic));
            }
        }

        private void CheckOutput()
        {
            // Groups above 8 only need the target panel to exist. Loop groups also need a line
            // with that loop address and must then pass the Lines table check.
            if (OutputGroup > 8)
            {
                Panel panel = Configurator.BusController.Panels.Find(x => x.PanelNumber == TargetPanel);
                if (panel == null)
                {
                    TreeNode.ForeColor = Color.DarkRed;
                    isValid = false;
                }
            }
            else
            {
                // A missing TargetPanel leaves line null, which marks the output invalid.
                Panel panel = Configurator.BusController.Panels.Find(x => x.PanelNumber == TargetPanel);
                Line line = panel?.Lines.Find(x => x.LoopAddress == OutputGroup);
                if (line == null)
                {
                    TreeNode.ForeColor = Color.DarkRed;
                    isValid = false;
                }
                else
                {
                    LinesTableDBO linesTable =
                        new LinesTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName));
                    // Any Lines row for the same panel, line and address with device index 0 marks
                    // the output invalid. The loop stops after the first such row.
                    var lines = linesTable.Lines.FindAll(lineRecord => lineRecord.PanelNo == TargetPanel && lineRecord.LineNo == OutputGroup && lineRecord.Address == HardwareAddress && lineRecord.DeviceIndex == 0);
                    foreach (LineDBO record in lines)
                    {
                        TreeNode.ForeColor = Color.DarkRed;
                        isValid = false;
                        break;
                    }
                }
            }
        }

        private void InitializeName()
        {
            //look in LineText for OutputName
            LineTextTableDBO lineTextTable = new LineTextTableDBO(new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbLineTextTableName));

            // For groups above 8, the first LineText row for the group names the output: target
            // panel 3, address 12 gives "Output: Panel 3 <line name> 012".
            var lineTextRecords = lineTextTable.LineTextRecords.FindAll(lineText => lineText.LineNo == OutputGroup && lineText.LineNo > 8);
            foreach (LineTextDBO lineTextRecord in lineTextRecords)
            {
                DeviceName = "Output: Panel " + TargetPanel + " " + lineTextRecord.LineName + " " + HardwareAddress.ToString("000");
                break;
            }

            // Loop groups 1 to 8 get a point number instead: group 2, address 12 gives "Point:
            // 2012". At most one of the two loops can match, because a group is either above 8 or
            // below 9.
            var loopLineTextRecords = lineTextTable.LineTextRecords.FindAll(lineText => lineText.LineNo == OutputGroup && lineText.LineNo < 9);
            foreach (LineTextDBO lineTextRecord in loopLineTextRecords)
            {
                DeviceName = "Output: Panel " + TargetPanel + " Point: " + (1000 * OutputGroup + HardwareAddress).ToString("000");
                break;
            }

            // Without a LineText row the SysNames names are appended to the default name.
            if (DeviceName == null)
            {
                DeviceName = "Output: " + typeof(OutputDevice).Name + " " + HardwareAddress.ToString("000");
            }

            //look in SysNames for names of specific Outputs
            SysNamesTableDBO sysNamesTable = new SysNamesTableDBO(new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbSysNamesTableName));

            // Each SysNames row matching group, address and panel family appends its name, unless
            // the current name already contains it.
            var sysNameRecords = sysNamesTable.SysNameRecords.FindAll(sysName => sysName.AddrGroup == OutputGroup && sysName.Address == HardwareAddress && sysName.PanelFamily == PanelType);
            foreach (SysNameDBO sysName in sysNameRecords)
            {
                if (!DeviceName.Contains(sysName.Name))
                {
                    DeviceName += ": " + sysName.Name;
                }
            }
        }

        private void InitializeDescription()
        {
            LineTextTableDBO lineTextTable = new LineTextTableDBO(new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbLineTextTableName));
            // When several LineText rows share the group, the last one in table order sets
            // Description.
            var records = lineTextTable.LineTextRecords.FindAll(lineText => lineText.LineNo == OutputGroup);
            foreach (LineTextDBO lineTextRecord in records)
            {
                Description = lineTextRecord.LineName;
            }
        }
    }
}
