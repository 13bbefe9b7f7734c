/*
 * Last wizard page: it writes the imported tree to a file the user picks, using
 * Configurator.Export, and shows how many nodes were written. Back hands ViewManager the tree view
 * page, and Close ends the application.
 */
using System;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// Last page: writes the device import file.
    /// </summary>
    public partial class EndControl : UserControl
    {
        public EndControl()
        {
            InitializeComponent();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", FileName = "DeviceImport.xml" })
            {
                // Cancelling writes nothing and keeps the previous result text.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Export leaves out invalid inputs and outputs, so this count can be below the
                    // tree's node count.
                    int count = Configurator.Export(dialog.FileName);
                    resultLabel.Text = "Written to " + dialog.FileName + ": " + count + " devices.";
                }
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetPreviousControl(UserControlsEnum.TreeViewControl);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
