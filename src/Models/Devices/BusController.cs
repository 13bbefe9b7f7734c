/*
 * Builds the root node of the device tree and fills its panel list from a source the caller
 * chooses. The constructor gives it a fresh Id, a category and type looked up by enum name, and a
 * tree node labelled with the default name. GetPanels then reads panels from either a Firebird
 * database or a Paradox table, and each new Panel gets this controller's Id as its parent. Panels
 * must be loaded before input or output devices are built, because those devices look panels up
 * through Configurator.BusController.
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
    public class BusController : Node
    {
        public List<Panel> Panels { get; set; }

        public BusController()
        {
            Panels = new List<Panel>();
            Id = Guid.NewGuid();
            Category = Comparator.GetCategory(nameof(Enumerations.Category.BusController));
            Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.BusController));
            SetDefaultName();
            TreeNode = new TreeNode(DeviceName);
            Description = "Connection controller";
            // HardwareAddress is not set in this constructor, so it keeps the int default and the
            // address text is "0".
            FullHardwareAddress = HardwareAddress.ToString();
        }

        /// <summary>
        /// A Source other than Planner or Maestro leaves Panels unchanged. Each call appends to the
        /// existing list, so a second call adds the panels again.
        /// </summary>
        public void GetPanels(Source source)
        {
            switch (source)
            {
                case Source.Planner:
                    GetPanelsFromPlanner();
                    break;
                case Source.Maestro:
                    GetPanelsFromMaestro();
                    break;
            }
        }

        private void SetDefaultName()
        {
            DeviceName = typeof(BusController).Name;
        }

        private void GetPanelsFromMaestro()
        {
            FbConnection connection = new FbConnection(Settings.Default.FbConnectionString);
            // The distinct applies to panel, description and tag together, so one panel number can
            // still yield several Panel entries when those columns differ.
            FbCommand command = new FbCommand("SELECT distinct panel, description, tag FROM Tag WHERE deviceref = 1 or deviceref = 10", connection);
            using (connection)
            {
                connection.Open();
                FbTransaction tran = connection.BeginTransaction();
                command.Transaction = tran;

                FbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Panels.Add(new Panel(reader.GetString(1), reader.GetInt32(0), Id, reader.GetString(2)));
                }
                connection.Close();
            }
        }

        private void GetPanelsFromPlanner()
        {
            PanelsTableDBO panelsTable = new PanelsTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbPanelsTableName));
            panelsTable.Panels.ForEach(p => Panels.Add(new Panel(p.PanelName, p.PanelNo, Id, null)));
        }
    }
}
