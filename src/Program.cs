using System;
using System.Windows.Forms;

namespace MRC
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // frmMain is the main window, and closing it ends the application loop.
            Application.Run(new frmMain());
        }
    }
}
