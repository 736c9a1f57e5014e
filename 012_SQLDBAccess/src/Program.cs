/*
 * Starts the application by opening the database connection before any window is shown. The tools
 * window runs only when that connection succeeds. If the connection fails or anything throws, the
 * error is shown and the database settings screen is opened instead, and Main then returns without
 * showing the tools window.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using SQLDBAccess.EAL;
using SQLDBAccess.UIL;
using SQLDBAccess.BLL;


namespace SQLDBAccess
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            bool connectedToDB = false;
            // Both calls must come before the first window or message box is created, which is why
            // they precede the connection attempt.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                connectedToDB = EADataAccess.DataConnection();
                if (connectedToDB == false)
                {
                    // On a failed connection the reason is read from BLDataAccess.objErr, not from
                    // an exception.
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EADataAccess.DatabaseSettings();
                }
                else
                {
                    Application.Run(new frmDatabaseTools());
                }
            }
            catch (Exception ex)
            {
                // Source, message and stack trace are shown together so that a startup failure can
                // be located from the dialog alone.
                MessageBox.Show(ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "Program CS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EADataAccess.DatabaseSettings();
            }
        }
    }
}
