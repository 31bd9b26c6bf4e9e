using System;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    static class Program
    {
        /// <summary>
        /// Starts Spotty with its main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
