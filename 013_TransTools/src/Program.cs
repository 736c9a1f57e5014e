using System;
using System.Windows.Forms;
using TransTools.UIL;

namespace TransTools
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
            // Opens the transaction search form; the application ends when it closes.
            Application.Run(new frmSearchTransaction());
        }
    }
}
