/*
 * Starts the Windows Forms application. It records product and assembly versions and the software
 * company, shows a splash screen, opens the database connection and runs the login. The main MDI
 * form opens only after a successful login. A failed connection or any startup exception shows the
 * error and opens the database settings, while a failed login exits.
 */
namespace ServiceInvoice
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using BLL;
    using DataAccess.BLL;
    using GeneralTools.BOL;
    using GeneralTools.EAL;
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using UIL;

    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and
        /// clipboard use.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            bool blnRights = false;

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The reader wraps ReadSettings as a delegate and is handed to the splash progress
                // only after the connection succeeds.
                ReadConfiguration blConfig = new ReadConfiguration(new BLConfiguration().ReadSettings);
                AppInitialize(eSoftCom.MELDANIA);

                EAGeneralTools.SplashScreen(true);
                blnRights = BLDataAccess.DataConnection();

                if (blnRights)
                {
                    EAGeneralTools.SplashProgress(blConfig);
                    EAGeneralTools.AppInitialize();

                    // The splash screen closes after the login whether or not the login succeeds.
                    blnRights = EAGeneralTools.UserLogin(false);
                    EAGeneralTools.SplashScreen(false);

                    if (blnRights)
                    {
                        EAGeneralTools.ReceiveCompanyLocation();
                        Application.Run(new frmMDIMain());
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    BLDataAccess.DatabaseSettings();
                }
            }
            catch (Exception e)
            {
                // Shows the source, message and stack trace, then opens the database settings, as
                // the connection-failure branch does.
                MessageBox.Show(e.Source + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace,
                    "Program CS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BLDataAccess.DatabaseSettings();
            }
        }

        // Assembly version and Application version when only exe file used
        public static void AppInitialize(eSoftCom enmSoft)
        {
            // A failure here shows a message but does not stop startup, and Main goes on to the
            // splash screen.
            try
            {
                Assembly objAssembly = Assembly.GetExecutingAssembly();
                BOConfigProduct.ProductVersion = Application.ProductVersion;
                BOConfigProduct.AssemblyVersion = objAssembly.GetName().Version.ToString();

                BOSoftwareCompany.CompanyNumber = (int)enmSoft;
                EAGeneralTools.SoftwareCompanyDetails();

                BOGlobal.AppStartupName = Application.ProductName;
                BOGlobal.AppStartupPath = Application.StartupPath;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "GarsaTroProfessional : AppInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
