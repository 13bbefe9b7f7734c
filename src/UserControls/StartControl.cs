using System;
using System.Windows.Forms;
using C4Importer.Enumerations;

namespace C4Importer.UserControls
{
    /// <summary>
    /// First page: the source of the site configuration.
    /// </summary>
    public partial class StartControl : UserControl
    {
        public StartControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The source chosen on this page.
        /// </summary>
        public Source Source
        {
            get { return maestroRadioButton.Checked ? Source.Maestro : Source.Planner; }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetNextControl(UserControlsEnum.SettingsControl);
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            ViewManager.GetNextControl(UserControlsEnum.AboutControl);
        }
    }
}
