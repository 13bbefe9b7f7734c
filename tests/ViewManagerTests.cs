/*
 * Walks the main form's pages forward and back by clicking their buttons, checking after each
 * click which page MainPanel shows. The Click helper presses a button found by its control name
 * and returns the name of the first control in MainPanel. The sample paths are typed into the
 * planner and settings text boxes before the walk reaches those pages.
 */
using System.Windows.Forms;
using C4Importer.UserControls;
using Xunit;

namespace C4Importer.Tests
{
    public class ViewManagerTests
    {
        /// <summary>
        /// The button is looked up by its Name, and a missing name yields null, so the click then
        /// throws.
        /// </summary>
        private static string Click(UserControl page, string button)
        {
            ((Button)page.Controls[button]).PerformClick();
            return ViewManager.MainPanel.Controls[0].Name;
        }

        [Fact]
        public void TheButtonsWalkThePagesForwardAndBack()
        {
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal("StartControl", ViewManager.MainPanel.Controls[0].Name);
                ViewManager.PlannerControl.Controls["projectPathTextBox"].Text = TestData.Out("project");
                ViewManager.PlannerControl.Controls["installationPathTextBox"].Text = TestData.Out("installation");
                ViewManager.SettingsControl.Controls["mappingFileTextBox"].Text = TestData.MappingFile;

                Assert.Equal("AboutControl", Click(ViewManager.StartControl, "aboutButton"));
                Assert.Equal("StartControl", Click(ViewManager.AboutControl, "backButton"));
                Assert.Equal("SettingsControl", Click(ViewManager.StartControl, "nextButton"));
                Assert.Equal("PlannerControl", Click(ViewManager.SettingsControl, "nextButton"));
                Assert.Equal("TreeViewControl", Click(ViewManager.PlannerControl, "nextButton"));
                Assert.Equal("EndControl", Click(ViewManager.TreeViewControl, "nextButton"));
                // Only one control remains in MainPanel, so each switch replaces the previous page
                // instead of adding to it.
                Assert.Single(ViewManager.MainPanel.Controls);

                Assert.Equal("TreeViewControl", Click(ViewManager.EndControl, "backButton"));
                Assert.Equal("PlannerControl", Click(ViewManager.TreeViewControl, "backButton"));
                Assert.Equal("SettingsControl", Click(ViewManager.PlannerControl, "backButton"));
                Assert.Equal("StartControl", Click(ViewManager.SettingsControl, "backButton"));
            }
        }
    }
}
