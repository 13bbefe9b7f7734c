/*
 * Models one input point of a panel and works out its name, classification and validity during
 * construction. The name is built from the Planner installation's LineText and SysNames Paradox
 * tables, and the category and type follow from the input group. The validity check looks the
 * source panel up in Configurator.BusController and, for loop groups, also checks the project's
 * Lines table. Invalid inputs are kept but flagged through isValid and a dark red tree node label.
 */
using C4Importer.Enumerations;
using C4Importer.Helpers;
using C4Importer.Mapping;
using C4Importer.Providers.Paradox;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C4Importer.Models.Devices
{
    public class InputDevice : Node
    {
        public int InputGroup { get; set; }
        public int PanelNumber { get; set; }
        public int SourcePanel { get; set; }
        public string PanelType { get; set; }
        public int OutputNumber { get; set; }
        /// <summary>
        /// Starts true and is cleared by CheckInput, which changes the tree node colour at the same
        /// time.
        /// </summary>
        public bool isValid { get; set; }

        public InputDevice(string panelType, int hardwareAddress, int inputGroup, Guid parent, int outputGroup, int panelNumber, int sourcePanel)
        {
            isValid = true;
            PanelType = panelType;
            SourcePanel = sourcePanel;
            PanelNumber = panelNumber;
            OutputGroup = outputGroup;
            Parent = parent;
            Id = Guid.NewGuid();
            HardwareAddress = hardwareAddress;
            InputGroup = inputGroup;
            // The order matters: the name must exist before the tree node is created, and
            // CheckInput needs that tree node so it can colour it.
            InitializeName();
            SetCategoryAndType();
            SetDefaultName();
            TreeNode = new TreeNode(DeviceName);
            CheckInput();
            Description = string.Empty;
            // LoopAddress is fixed at 1, while the full address text uses the input group: group
            // 9, address 4 gives "9.4".
            LoopAddress = 1;
            FullHardwareAddress = inputGroup + "." + hardwareAddress;
        }

        private void SetCategoryAndType()
        {
            // Groups 9 and 10 are system inputs and group 26 is a control node. Every other group,
            // including loop groups 1 to 8, is a plain input.
            if (InputGroup >= 9 && InputGroup <= 10)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.SystemInput));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.SystemInput));
            }
            else if (InputGroup == 26)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.ControlNode));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.ControlNode));
            }
            else
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Input));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Input));
            }
        }

        private void CheckInput()
        {
            // Groups above 8 only need the source panel to exist. Loop groups also need a matching
            // line and must then pass the Lines table check below.
            if (InputGroup > 8)
            {
                Panel panel = Configurator.BusController.Panels.Find(x => x.PanelNumber == SourcePanel);
                if (panel == null)
                {
                    TreeNode.ForeColor = Color.DarkRed;
                    isValid = false;
                }
            }
            else
            {
                // A missing SourcePanel leaves line null, which marks the input invalid.
                Panel panel = Configurator.BusController.Panels.Find(x => x.PanelNumber == SourcePanel);
                Line line = panel?.Lines.Find(x => x.LoopAddress == InputGroup);
                if (line == null)
                {
                    TreeNode.ForeColor = Color.DarkRed;
                    isValid = false;
                }
                else
                {
                    ParadoxTable linesTable = new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbLinesTableName);
                    foreach (ParadoxRecord record in linesTable.Enumerate())
                    {
                        int panelNumber = Convert.ToInt32(record.DataValues[0]);
                        int loopNumber = Convert.ToInt32(record.DataValues[1]);
                        int hardwareAddress = Convert.ToInt32(record.DataValues[2]);
                        object unit = record.DataValues[4];
                        // A Lines row with the same panel, loop and address whose fifth value is
                        // DBNull marks the input invalid. Comparing with DBNull.Value by reference
                        // works because it is a single shared instance.
                        if (panelNumber == SourcePanel && loopNumber == InputGroup && hardwareAddress == HardwareAddress && unit == DBNull.Value)
                        {
                            TreeNode.ForeColor = Color.DarkRed;
                            isValid = false;
                            break;
                        }
                    }
                }
            }
        }

        private void InitializeName()
        {
            // Control nodes get a fixed name and skip both table lookups: panel 2, address 5 gives
            // "Panel 2 Control Node 005".
            if (InputGroup == 26)
                DeviceName = "Panel " + PanelNumber + " Control Node " + HardwareAddress.ToString("000");
            else
            {
                //look in LineText for InputName
                ParadoxTable lineTextTable = new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbLineTextTableName);
                // The first LineText row whose second value equals the input group decides the
                // name. For loop groups 1 to 8 the name is a point number: group 3, address 7
                // gives "Point: 3007".
                foreach (ParadoxRecord record in lineTextTable.Enumerate())
                {

                    if (Convert.ToInt32(record.DataValues[1]) == InputGroup && Convert.ToInt32(record.DataValues[1]) > 8)
                    {
                        DeviceName = "Input: Panel " + SourcePanel + " " + record.DataValues[2] + " " + HardwareAddress.ToString("000");
                        break;                        
                    }
                    if (Convert.ToInt32(record.DataValues[1]) == InputGroup && Convert.ToInt32(record.DataValues[1]) < 9)
                    {
                        
                        DeviceName = "Input: Panel " + SourcePanel + " Point: " + (1000 * InputGroup + HardwareAddress).ToString("000");
                        break;
                    } 
                }

                // Without a LineText row the SysNames names are appended to the default name.
                SetDefaultName();

                //look in SysNames for names of specific Inputs
                ParadoxTable sysNamesTable = new ParadoxTable(Settings.Default.PlannerInstallationPath, Globals.ParadoxDbSysNamesTableName);
                foreach (ParadoxRecord record in sysNamesTable.Enumerate())
                {
                    // Every SysNames row matching group, address and panel type appends its name,
                    // unless the current name already contains that text.
                    if (Convert.ToInt32(record.DataValues[2]) == InputGroup && Convert.ToInt32(record.DataValues[3]) == HardwareAddress && Convert.ToString(record.DataValues[1]) == PanelType)
                    {
                        if(!DeviceName.Contains(record.DataValues[4].ToString()))
                        {
                            DeviceName += ": " + record.DataValues[4].ToString();
                        }
                    }
                }

            }
        }

        private void SetDefaultName()
        {
            // Only sets a name when none exists, so when the constructor calls it again it keeps
            // the name that InitializeName built.
            if (DeviceName == null)
            {
                DeviceName = "Input: Unnamed " + typeof(InputDevice).Name + " " + HardwareAddress.ToString("000");
            }
        }
    }
}
