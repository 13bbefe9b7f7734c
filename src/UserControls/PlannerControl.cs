using System;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// The Planner project and installation folders, saved in the user settings on Next. Both
    /// sources need them: zones are named from the project's Zones table.
    /// </summary>
    public partial class PlannerControl : UserControl
    {
        public PlannerControl()
        {
            InitializeComponent();
            projectPathTextBox.Text = Settings.Default.PlannerProjectPath;
            installationPathTextBox.Text = Settings.Default.PlannerInstallationPath;
        }

        private void projectBrowseButton_Click(object sender, EventArgs e)
        {
            projectPathTextBox.Text = BrowseFolder(projectPathTextBox.Text);
        }

        private void installationBrowseButton_Click(object sender, EventArgs e)
        {
            installationPathTextBox.Text = BrowseFolder(installationPathTextBox.Text);
        }

        private static string BrowseFolder(string path)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = path })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : path;
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetPreviousControl(UserControlsEnum.SettingsControl);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            Settings.Default.PlannerProjectPath = projectPathTextBox.Text;
            Settings.Default.PlannerInstallationPath = installationPathTextBox.Text;
            Settings.Default.Save();
            // The import runs first, so that when it fails the folders can be put right here.
            try
            {
                ViewManager.TreeViewControl.LoadTree();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ViewManager.GetNextControl(UserControlsEnum.TreeViewControl);
        }
    }
}
