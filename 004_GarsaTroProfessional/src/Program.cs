/*
 * Starts the Windows Forms application: it builds a configuration reader, runs AppInitialize,
 * shows a splash screen and tries the database connection. If the connection succeeds, it runs
 * splash progress, general initialization and a user login. Only a successful login leads to
 * fetching the company location and running frmMDIMain. A failed connection, or any exception,
 * shows a message box and then calls DatabaseSettings.
 */
using System;
using System.Windows.Forms;

using Inventory.UIL;
using Inventory.BLL;
using GeneralTools.BOL;
using GeneralTools.EAL;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace GarsaTroProfessional
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Holds the connection outcome first, then is reused for the login outcome.
            bool Result = false;
            try
            {
                Application.EnableVisualStyles();
                // Windows Forms requires this call before any window is created, so it stays ahead
                // of the configuration and splash steps.
                Application.SetCompatibleTextRenderingDefault(false);
                // frmSetting is kept so it can be handed to SplashProgress once the connection
                // succeeds.
                ReadConfiguration frmSetting = new ReadConfiguration(new BLConfiguration().ReadSettings);
                AppInitialize();
                EAGeneralTools.SplashScreen(true);
                Result = BLDataAccess.DataConnection();
                if (Result)
                {
                    EAGeneralTools.SplashProgress(frmSetting);
                    EAGeneralTools.AppInitialize();
                    Result = EAGeneralTools.UserLogin(false);
                    // The splash screen is closed after the login, whether or not the login
                    // succeeded.
                    EAGeneralTools.SplashScreen(false);
                    if (Result)
                    {
                        EAGeneralTools.ReceiveCompanyLocation();
                        Application.Run(new frmMDIMain());
                    }
                    else
                        Application.Exit();
                }
                else
                {
                    // Without a connection, no login or main window is started; the error recorded
                    // by BLDataAccess is shown before DatabaseSettings is called.
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    BLDataAccess.DatabaseSettings();
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from every startup step, including those thrown while the
                // main window runs, and shows the source, message and stack trace.
                MessageBox.Show(ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "Program : Main", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BLDataAccess.DatabaseSettings();
            }
        }

        /// <summary>
        /// Passes fixed enum values to ProductInitialization and shows any exception itself, so
        /// Main still goes on to the splash screen and connection if this step fails.
        /// </summary>
        public static void AppInitialize()
        {
            try
            {
                eSoftCom SoftCom = eSoftCom.IXVOTRO;
                eProductName ProductName = eProductName.GarsaTro_Professional_48;
                EAGeneralTools.ProductInitialization(SoftCom, ProductName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Program : AppInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
