/*
 * Starts the inventory desktop application. It reads the configuration, initialises the inventory
 * module and shows a splash screen before connecting to the database. After a good connection it
 * runs splash progress and general initialisation, then asks for a login. Only a successful login
 * opens the main MDI window. A failed connection, or any exception, shows a message and then opens
 * the database settings, so the user can correct the connection.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.EAL;
using Inventory.UIL;
using Inventory.BLL;
using Inventory.EAL;
using DataAccess.BLL;

namespace Inventory
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            bool blnConnection = false;
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                BLConfiguration objConfig = new BLConfiguration();
                ReadConfiguration objRead = new ReadConfiguration(objConfig.ReadSettings);
                EAInventory.AppInitialize( GeneralTools.BOL.eSoftCom.DORTEREN);
                EAGeneralTools.SplashScreen(true);
                //Database Connection
                blnConnection = BLDataAccess.DataConnection();
                if (blnConnection == true)
                {
                    EAGeneralTools.SplashProgress(objRead);
                    //Application Initialize
                    EAGeneralTools.AppInitialize();
                    // UserLogin's result reuses blnConnection, so false here means the login did
                    // not succeed and the application exits.
                    blnConnection = EAGeneralTools.UserLogin(false);
                    EAGeneralTools.SplashScreen(false);
                    if (blnConnection == true)
                    {
                        Application.Run(new frmMDIMain());
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    // The splash screen is not hidden on this path before the message and settings
                    // dialog appear.
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    BLDataAccess.DatabaseSettings();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "Program CS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BLDataAccess.DatabaseSettings();
            }
        }
    }
}
