/*
 * Keeps one instance of each wizard page and swaps them inside a single host panel. The static
 * constructor builds the pages. SetMainPanel must then be called before either navigation method,
 * because those clear MainPanel and add the page whose Name equals the enum value's text.
 */
using C4Importer.Enumerations;
using C4Importer.Providers.Paradox;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C4Importer.UserControls
{
    public static class ViewManager
    {
        public static List<UserControl> Controls { get; set; }

        public static StartControl StartControl { get; private set; }
        public static SettingsControl SettingsControl { get; private set; }
        public static PlannerControl PlannerControl { get; private set; }
        public static TreeViewControl TreeViewControl { get; private set; }        
        public static EndControl EndControl { get; private set; }
        public static AboutControl AboutControl { get; private set; }

        /// <summary>
        /// Pages exist before any panel is attached, so SetMainPanel can show StartControl straight
        /// away.
        /// </summary>
        static ViewManager()
        {
            Controls = new List<UserControl>();
            InitControls();
        }

        public static Panel MainPanel;

        /// <summary>
        /// Adds StartControl without clearing, so any controls already on the panel stay beside it.
        /// </summary>
        public static void SetMainPanel(Panel panel)
        {
            MainPanel = panel;
            MainPanel.Controls.Add(StartControl);
        }

        public static void GetNextControl(UserControlsEnum nextControl)
        {
            MainPanel.Controls.Clear();
            // The Name comparison is exact and case-sensitive; a page whose Name differs from the
            // enum member's text is not found.
            MainPanel.Controls.Add(Controls.Find(x => x.Name == nextControl.ToString()));
        }

        /// <summary>
        /// Does the same lookup as GetNextControl; the direction exists only in the method name.
        /// </summary>
        public static void GetPreviousControl(UserControlsEnum previousControl)
        {
            MainPanel.Controls.Clear();
            MainPanel.Controls.Add(Controls.Find(x => x.Name == previousControl.ToString()));
        }

        /// <summary>
        /// Set only by InitControls, so the navigation methods leave it at StartControl.
        /// </summary>
        public static UserControl CurrentView { get; private set; }

        /// <summary>
        /// A second call builds new instances of every page and repoints the properties, while
        /// pages already placed in MainPanel remain there until the next navigation.
        /// </summary>
        public static void InitControls()
        {
            Controls.Clear();

            Controls.Add(SettingsControl = new SettingsControl());            
            Controls.Add(StartControl = new StartControl());
            Controls.Add(PlannerControl = new PlannerControl());
            Controls.Add(TreeViewControl = new TreeViewControl());
            Controls.Add(EndControl = new EndControl());
            Controls.Add(AboutControl = new AboutControl());

            CurrentView = StartControl;
        }     
   
    }
}
