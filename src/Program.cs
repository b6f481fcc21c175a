using System;
using System.Windows.Forms;

namespace RALLERO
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
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until this form closes.
            Application.Run(new Form_groundcontrol());
        }
    }
}
