/*
 * Shows an imported configuration as a tree and lets panels be marked as gateways. The Planner
 * page calls LoadTree before this page is shown. LoadTree clears the view, runs
 * Configurator.Import with the start page's source, then rebuilds the hierarchy from
 * Configurator's flat node list by parent Id. The gateway button flags the selected panel once and
 * tags its label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// The imported tree, where panels can be marked as gateways.
    /// </summary>
    public partial class TreeViewControl : UserControl
    {
        public TreeViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the import from the source chosen on the start page and shows its tree.
        /// </summary>
        public void LoadTree()
        {
            // Clearing first keeps a second import, after Back and Next, from adding a second copy
            // of the tree. If Import throws, the view stays empty.
            treeView.Nodes.Clear();
            Configurator.Import(ViewManager.StartControl.Source);

            var nodes = Configurator.GetNodes();
            // The lookup holds every node before any is attached, so a parent may come after its
            // child in the list. A duplicate Id throws here.
            var byId = nodes.ToDictionary(node => node.Id);
            // This relies on the first node in the list being the bus controller, which is why the
            // loop skips it.
            treeView.Nodes.Add(Configurator.BusController.TreeNode);
            foreach (var node in nodes.Skip(1))
            {
                // A Parent Id that matches no node throws KeyNotFoundException.
                byId[node.Parent].TreeNode.Nodes.Add(node.TreeNode);
            }
            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }

        private void gatewayButton_Click(object sender, EventArgs e)
        {
            // Only a panel's own tree node matches. Selecting a line, zone or device, or selecting
            // nothing, gives null and does nothing.
            var panel = Configurator.BusController.Panels.Find(x => x.TreeNode == treeView.SelectedNode);
            // The IsGateway check keeps the label suffix from being appended twice. Nothing here
            // clears the flag.
            if (panel != null && !panel.IsGateway)
            {
                panel.SetPanelAsGateway();
                panel.TreeNode.Text += " (gateway)";
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetPreviousControl(UserControlsEnum.PlannerControl);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetNextControl(UserControlsEnum.EndControl);
        }
    }
}
