/*
 * Starts the application by setting up Windows Forms rendering and trying to connect to the
 * database. On success it sets the global test flag from the machine name and opens the database
 * menu. On failure it shows the error, opens the settings screen and exits.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using BasicTools.BOL;

namespace DataAccess
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool blnResponse = false;
            bool blnExpired = false;

            Application.EnableVisualStyles();
            // Both rendering calls must come before any window is created, so they precede the
            // connection attempt that may show forms.
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                blnResponse = BLDataAccess.DataConnection();
                if (blnResponse == true)
                {
                    string strMachine = Environment.MachineName;
                    // Trimming and upper-casing make the match against the fixed upper-case host
                    // name ignore case and surrounding spaces.
                    strMachine = strMachine.Trim().ToUpper();
                    blnExpired = (strMachine == "TESTHOST.EXAMPLE");
                    BOGlobal.TestMode = blnExpired;

                    BLDataAccess.DatabaseMenu();
                }
                else
                {
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    BLDataAccess.DatabaseSettings();
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Database Connection",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
