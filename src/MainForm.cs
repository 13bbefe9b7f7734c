using System.Windows.Forms;
using C4Importer.UserControls;

namespace C4Importer
{
    /// <summary>
    /// The wizard's window; its panel shows one page at a time.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            ViewManager.SetMainPanel(mainPanel);
        }
    }
}
