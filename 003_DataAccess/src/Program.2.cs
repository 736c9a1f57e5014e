/*
 * Opens the main data connection, then shows the database menu. If connecting fails, it shows the
 * error, opens the database settings and exits. Any exception is swallowed, so the process then
 * ends quietly.
 */
#region "Using"

using System;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
#endregion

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
            bool blnStatus = false;
            string strMachineName = "";
            bool blnTestMode = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                blnStatus = BLDataAccess.DataConnection();
                if (blnStatus == true)
                {
                    // Trimmed and upper-cased first, so the comparison ignores case and
                    // surrounding spaces; the result sets the global TestMode.
                    strMachineName = Environment.MachineName.Trim().ToUpper();
                    if (strMachineName== "TESTHOST.EXAMPLE") blnTestMode = true;
                    BOGlobal.TestMode = blnTestMode;
                    BLDataAccess.DatabaseMenu();
                }
                else
                {
                    // The message comes from BLDataAccess.objErr, which DataConnection fills only
                    // when the EAL call returns rather than throws.
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    BLDataAccess.DatabaseSettings();
                    Application.Exit();
                }
            }
            catch (Exception)
            {
            }
        }//EO Main
    }//EO Class Program
}//EO namespace DataAccess
