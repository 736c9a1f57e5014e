/*
 * Starts the desktop app. It connects to the database first, and only on success initializes the
 * shared tools, asks the user to log in and opens the main MDI window. A failed connection or any
 * exception shows the error and then opens the database settings.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.EAL;
using Accounts.UIL;

namespace Accounts
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool blnConnect = false;

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The connection must succeed before AppInitialize and the login are run.
                blnConnect = BLDataAccess.DataConnection();

                if (blnConnect)
                {
                    EAGeneralTools.AppInitialize();
                    // A declined or failed login exits without ever showing the main window.
                    blnConnect = EAGeneralTools.UserLogin(false);
                    if (blnConnect)
                    { Application.Run(new MDIMain()); }
                    else
                    { Application.Exit(); }
                }
                else
                {
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BLDataAccess.DatabaseSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "Program CS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BLDataAccess.DatabaseSettings();
            }
        }
    }
}
