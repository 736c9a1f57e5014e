using System;
using System.Windows.Forms;

using UserControls.UIL;

namespace UserControls
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any form is created or run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The test form hosts the controls and its closing ends the program.
            Application.Run(new frmControlTesting());
        }
    }
}
