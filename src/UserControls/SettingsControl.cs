/*
 * Edits the importer's connection settings: the mapping file path, the bus controller's IP address
 * and port, the gateway password and the Firebird connection string. The constructor fills the
 * text boxes from Settings.Default, and Next writes all five back, saves them and moves on. Back
 * leaves the stored settings unchanged, so any edits made on this page are not saved. No field is
 * checked here: empty or malformed text is stored as it was typed.
 */
using System;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// The mapping file, the bus controller's address, the gateway password and the Maestro
    /// database; saved in the user settings on Next.
    /// </summary>
    public partial class SettingsControl : UserControl
    {
        public SettingsControl()
        {
            InitializeComponent();
            // Each text box shows the value last saved, or the setting's default on a first run.
            mappingFileTextBox.Text = Settings.Default.MappingConfigurationFile;
            ipAddressTextBox.Text = Settings.Default.IPaddress;
            portTextBox.Text = Settings.Default.Port;
            passwordTextBox.Text = Settings.Default.Password;
            fbConnectionStringTextBox.Text = Settings.Default.FbConnectionString;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // XML is the first filter, so the dialog opens on it; cancelling leaves the text box
            // as it was.
            using (var dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    mappingFileTextBox.Text = dialog.FileName;
                }
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetPreviousControl(UserControlsEnum.StartControl);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            Settings.Default.MappingConfigurationFile = mappingFileTextBox.Text;
            Settings.Default.IPaddress = ipAddressTextBox.Text;
            // The port is kept as text and is not parsed here, so a non-numeric value is saved
            // too.
            Settings.Default.Port = portTextBox.Text;
            Settings.Default.Password = passwordTextBox.Text;
            Settings.Default.FbConnectionString = fbConnectionStringTextBox.Text;
            // Save persists the user settings for later runs; the assignments alone change only
            // the in-memory values.
            Settings.Default.Save();
            // The Planner page follows whichever source the start page has selected.
            ViewManager.GetNextControl(UserControlsEnum.PlannerControl);
        }
    }
}
