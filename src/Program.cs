using System;
using System.Windows.Forms;

namespace C4Importer
{
    static class Program
    {
        /// <summary>
        /// Opens the main window on the start page.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
