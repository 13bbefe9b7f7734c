/*
 * Shows the program's name and version, taken from the application's assembly information, and a
 * Back button that hands ViewManager the start page.
 */
using System;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public partial class AboutControl : UserControl
    {
        public AboutControl()
        {
            InitializeComponent();
            // The labels are filled only after InitializeComponent, which creates them with empty
            // text.
            productLabel.Text = Application.ProductName;
            versionLabel.Text = "Version " + Application.ProductVersion;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetPreviousControl(UserControlsEnum.StartControl);
        }
    }
}
