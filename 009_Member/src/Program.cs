/*
 * Starts the member application: it opens the database connection, initialises shared settings,
 * asks the user to log in, and only then shows the main MDI window. A failed connection shows its
 * error and ends startup.
 */
using System;
using System.Windows.Forms;

namespace Member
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
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                blnStatus = DataAccess.BLL.BLDataAccess.DataConnection(); // create database connection
                if (blnStatus)
                {
                    GeneralTools.EAL.EAGeneralTools.AppInitialize(); // application initialise

                    // A failed login exits without opening any window.
                    blnStatus = GeneralTools.EAL.EAGeneralTools.UserLogin(false);   // login
                    if (blnStatus)
                    {
                        Application.Run(new Member.UIL.MDIMain()); // load main mdi screen
                    }
                    else
                    {
                        Application.Exit();
                    }                     
                }
                else
                {
                    // The message comes from BLDataAccess.objErr, which DataConnection filled when
                    // it failed. DataConnection is then called once more, and its result is
                    // ignored before Main returns.
                    MessageBox.Show(DataAccess.BLL.BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DataAccess.BLL.BLDataAccess.DataConnection();
                }
                
            }
            catch (Exception ex)
            {
                // Any exception during startup is shown with its source, message and stack trace.
                MessageBox.Show(ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace,
                    "Program CS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DataAccess.BLL.BLDataAccess.DataConnection();
            }
        }
    }
}
