/*
 * Static entry points that a host program calls at start-up and from its menus; they fill and read
 * shared global state in BOGlobal, BOConfigProduct and BOSoftwareCompany. The start-up order
 * matters: show the splash, run the configuration reader on its progress bar, set product and
 * company, then after the database connects AppInitialize reads the server date, company and
 * fiscal year. UserLogin then hides the splash and sets the global user, which
 * ReceiveCompanyLocation needs. Menu screens open as modal dialogs owned by the main window and
 * are disposed afterwards. Most failures are recorded in objErr rather than thrown; the rest show
 * a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.UIL;

namespace GeneralTools.EAL
{
    /// <summary>
    /// Entry points of the general tools that every program calls: start-up (splash, product and
    /// company initialisation, login, location) and the Tools menu screens (users, privileges,
    /// company, dates, years, series, server type, messages, synchronisation, designs, images,
    /// licence).
    /// </summary>
    public static class EAGeneralTools
    {
        #region Class Level Variables

        /// <summary>
        /// Shared by every method here. It is overwritten on each failure and never reset on
        /// success, so it is only meaningful right after a call that reported failure.
        /// </summary>
        public static BOError objErr = new BOError();

        // Main window of the running program; screens opened from the menus are its children.
        public static Form frmMdiParent { get; set; }

        // Status strip label of the main window for progress messages.
        public static ToolStripStatusLabel StatusLabel { get; set; }

        /// <summary>
        /// The one splash instance used by SplashScreen, SplashProgress and SplashHide. It is null
        /// when none has been made or after it is closed.
        /// </summary>
        private static frmSplash frmSplashWindow;

        #endregion

        #region Start-up

        /// <summary>
        /// Shows the splash window (true) or closes it (false).
        /// </summary>
        public static void SplashScreen(bool blnShow)
        {
            try
            {
                if (blnShow)
                {
                    // Repeated calls with true reuse the same window; a new one is built only when
                    // none exists or the old one was disposed.
                    if (frmSplashWindow == null || frmSplashWindow.IsDisposed)
                        frmSplashWindow = new frmSplash();
                    frmSplashWindow.Show();
                    frmSplashWindow.Refresh();
                    // The start-up runs on this thread before any message loop: let the window paint.
                    Application.DoEvents();
                }
                else if (frmSplashWindow != null)
                {
                    // The field is closed, disposed and set to null so that a later
                    // SplashScreen(true) builds a fresh window instead of touching a disposed
                    // form.
                    frmSplashWindow.Close();
                    frmSplashWindow.Dispose();
                    frmSplashWindow = null;
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : SplashScreen", ex.Message);
            }
        }

        /// <summary>
        /// Runs the program's configuration reader against the splash window's progress bar.
        /// </summary>
        public static void SplashProgress(ReadConfiguration dlgReadConfig)
        {
            try
            {
                // With no reader nothing happens. The reader writes to pbrConfig, so the splash is
                // opened first when it is not showing.
                if (dlgReadConfig == null) return;
                if (frmSplashWindow == null || frmSplashWindow.IsDisposed)
                    SplashScreen(true);
                // The reader drives the progress bar itself. Refresh and DoEvents afterwards let
                // its final state paint, for the same reason as in SplashScreen.
                dlgReadConfig(frmSplashWindow.pbrConfig);
                frmSplashWindow.Refresh();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : SplashProgress", ex.Message);
            }
        }

        /// <summary>
        /// Product and software company of the program that starts.
        /// </summary>
        public static void ProductInitialization(eSoftCom enmSoftCom, eProductName enmProduct)
        {
            try
            {
                // GetEntryAssembly can return null when there is no managed entry point, so this
                // library's own assembly is used instead.
                Assembly objAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                BOConfigProduct.ProductNumber = (int)enmProduct;
                // An enum member named A_B becomes the product name "A B".
                BOConfigProduct.ProductName = enmProduct.ToString().Replace('_', ' ');
                BOConfigProduct.ProductVersion = Application.ProductVersion;
                BOConfigProduct.AssemblyVersion = objAssembly.GetName().Version.ToString();

                // The number is set before SoftwareCompanyDetails runs, because that method
                // derives the code and name from it.
                BOSoftwareCompany.CompanyNumber = (int)enmSoftCom;
                SoftwareCompanyDetails();

                BOGlobal.AppStartupName = Application.ProductName;
                BOGlobal.AppStartupPath = Application.StartupPath;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : ProductInitialization", ex.Message);
            }
        }

        /// <summary>
        /// Names the software company from its number (eSoftCom).
        /// </summary>
        public static void SoftwareCompanyDetails()
        {
            try
            {
                // The number is tested as a byte against eSoftCom. A defined value uses the
                // member's name as both code and name.
                if (Enum.IsDefined(typeof(eSoftCom), (byte)BOSoftwareCompany.CompanyNumber))
                {
                    BOSoftwareCompany.CompanyCode = ((eSoftCom)BOSoftwareCompany.CompanyNumber).ToString();
                    BOSoftwareCompany.CompanyName = BOSoftwareCompany.CompanyCode;
                }
                else
                {
                    // For an undefined number the code is its text (for example 42 gives "42") and
                    // the name is left empty.
                    BOSoftwareCompany.CompanyCode = BOSoftwareCompany.CompanyNumber.ToString();
                    BOSoftwareCompany.CompanyName = "";
                }
                // Gives "Phone1, Phone2" when a second phone exists, and otherwise Phone1 alone.
                BOSoftwareCompany.CompanyPhones = BOSoftwareCompany.CompanyPhone1;
                if (!string.IsNullOrEmpty(BOSoftwareCompany.CompanyPhone2))
                    BOSoftwareCompany.CompanyPhones = BOSoftwareCompany.CompanyPhones + ", " + BOSoftwareCompany.CompanyPhone2;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : SoftwareCompanyDetails", ex.Message);
            }
        }

        /// <summary>
        /// After the database connects: today's date from the server, this machine, the active
        /// company with its server details, and the current fiscal year.
        /// </summary>
        public static void AppInitialize()
        {
            short intComNumber = 0;
            short intYearNumber = 0;
            try
            {
                BOGlobal.MachineName = Environment.MachineName;
                // The date comes from the database server, not this machine's clock. The report
                // period starts as that single day.
                BOGlobal.DateToday = BLGeneralTools.SelectServerDate();
                BOGlobal.DateReportStart = BOGlobal.DateToday;
                BOGlobal.DateReportStop = BOGlobal.DateToday;

                // FindCompany fills intComNumber through ref. The company is read only when the
                // call returns nonzero; otherwise the global company values stay as they were.
                if (new BLConfigCompany().FindCompany(ref intComNumber) != 0)
                    ReadCompanyDetails(intComNumber);
                // Runs whether or not a company was found.
                BLConfigCompany.ReceiveServerDetails();

                // The year is read after the server date is set, because ReadYearDetails moves
                // DateToday into the year.
                if (new BLMstrFiscalYear().FindFiscalYear(ref intYearNumber) != 0)
                    ReadYearDetails(intYearNumber);
            }
            catch (Exception ex)
            {
                // Failures here are shown to the user, not stored in objErr.
                MessageBox.Show(ex.Message, "EAGeneralTools : AppInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies one company into the global company values; false when it is not found.
        /// </summary>
        public static bool ReadCompanyDetails(long lngCompanyNumber)
        {
            BOConfigCompany boCompany;
            try
            {
                boCompany = new BLConfigCompany().FindDetails(lngCompanyNumber);
                // A missing company, or one whose EditMode is false, counts as not found, and no
                // global value changes.
                if (boCompany == null || !boCompany.EditMode) return false;

                BOGlobal.CompanyNumber = (int)boCompany.Number;
                BOGlobal.CompanyName = boCompany.Name;
                BOGlobal.CompanyCode = boCompany.CompanyCode;
                BOGlobal.CompanyTitle = boCompany.CompanyTitle;
                BOGlobal.CompanyRemarks = boCompany.CompanyRemarks;
                BOGlobal.CompanyAddress = boCompany.CompanyAddress;
                BOGlobal.CompanyPlace = boCompany.CompanyPlace;
                BOGlobal.CompanyPost = boCompany.CompanyPost;
                BOGlobal.CompanyPINCode = boCompany.ComPINCode;
                BOGlobal.CompanyDistrict = boCompany.CompanyDistrict;
                BOGlobal.CompanyPhone = boCompany.CompanyPhone;
                BOGlobal.CompanyEMail = boCompany.CompanyEMail;
                BOGlobal.CompanyWebSite = boCompany.CompanyWebSite;
                BOGlobal.BankAccName = boCompany.BankAccName;
                BOGlobal.BankAccNumber = boCompany.BankAccNumber;
                BOGlobal.ComBankName = boCompany.ComBankName;
                BOGlobal.ComBankBranch = boCompany.ComBankBranch;
                BOGlobal.ComBankIFSC = boCompany.ComIFSCNumber;
                BOGlobal.ComGSTNumber = boCompany.ComGSTNumber;
                BOGlobal.ComPANNumber = boCompany.ComPANNumber;
                BOGlobal.StateNumber = boCompany.StateNumber;
                BOGlobal.StateName = boCompany.StateName;
                BOGlobal.StateCode = boCompany.StateCode;
                BOGlobal.CompanyState = boCompany.CompanyState;
                BOGlobal.ComLicense01 = boCompany.ComLicense01;
                BOGlobal.ComLicense02 = boCompany.ComLicense02;
                BOGlobal.LicExpiryDate = boCompany.LicExpiryDate;
                BOGlobal.CustomerNumber = boCompany.CustomerNumber;
                BOGlobal.ServerNumber = boCompany.ServerNumber;
                BOGlobal.CompanyImage = boCompany.CompanyImage;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : ReadCompanyDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies one fiscal year into the global year values; false when it is not found.
        /// </summary>
        public static bool ReadYearDetails(long lngYearNumber)
        {
            BOMstrFiscalYear boYear;
            try
            {
                boYear = new BLMstrFiscalYear().FindDetails(lngYearNumber);
                // A year number of zero counts as not found, and the globals are left unchanged.
                if (boYear == null || boYear.YearNumber == 0) return false;

                BOGlobal.YearNumber = boYear.YearNumber;
                BOGlobal.YearCode = boYear.YearCode;
                BOGlobal.YearDetails = boYear.YearDescription;
                BOGlobal.DateYearStart = boYear.YearStartDate;
                BOGlobal.DateYearStop = boYear.YearStopDate;
                BOGlobal.OpeningStock = boYear.OpeningStock;
                BOGlobal.YearRemarks = boYear.YearRemarks;

                // Today's date and the report period stay inside the working year.
                if (BOGlobal.DateToday < boYear.YearStartDate || BOGlobal.DateToday > boYear.YearStopDate)
                    BOGlobal.DateToday = (DateTime.Today > boYear.YearStopDate) ? boYear.YearStopDate : boYear.YearStartDate;
                // The report period is reset to the single day even when DateToday was already
                // inside the year.
                BOGlobal.DateReportStart = BOGlobal.DateToday;
                BOGlobal.DateReportStop = BOGlobal.DateToday;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : ReadYearDetails", ex.Message);
                return false;
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Shows the login window; on a valid login the user becomes the global user. With no
        /// user in the database yet, the first user is created first. blnKeyLogin logs in by
        /// authentication key instead of name and password.
        /// </summary>
        public static bool UserLogin(bool blnKeyLogin)
        {
            BOMstrUsers boUser;
            BLMstrUsers blUsers = new BLMstrUsers();
            try
            {
                DataTable dtUsers = blUsers.ListDetailsTable();
                // Only an empty table starts first-user creation. A null table (a failed read)
                // goes straight to the login window.
                if (dtUsers != null && dtUsers.Rows.Count == 0)
                {
                    MessageBox.Show("No user is created yet.\nPlease create the administrator user.", "UserLogin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UserCreation();
                }

                // The splash is hidden, not closed, so the instance remains for a later
                // SplashScreen call to show or close.
                SplashHide();
                boUser = ShowLoginWindow(blnKeyLogin);
                // A cancelled or refused login leaves the global user unchanged and returns false.
                if (boUser == null || !boUser.Validity)
                    return false;

                BOGlobal.UserNumber = boUser.Number;
                BOGlobal.UserName = boUser.Name;
                BOGlobal.UserTypeNumber = boUser.UserTypeNumber;
                BOGlobal.UserTypeName = boUser.UserTypeName;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAGeneralTools : UserLogin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Asks another user (for example a supervisor) to authenticate without changing the
        /// logged-in user. LoginSuccess is false when cancelled or refused.
        /// </summary>
        public static BOUserLogin UserAuthentication()
        {
            // Only this result object is filled; the global user never changes here. On a failure
            // it is returned as first built.
            BOUserLogin boLogin = new BOUserLogin();
            BOMstrUsers boUser;
            try
            {
                boUser = ShowLoginWindow(false);
                if (boUser != null && boUser.Validity)
                {
                    boLogin.LoginSuccess = true;
                    boLogin.UserNumber = boUser.Number;
                    boLogin.UserName = boUser.Name;
                    boLogin.UserTypeNumber = boUser.UserTypeNumber;
                }
                return boLogin;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : UserAuthentication", ex.Message);
                return boLogin;
            }
        }

        private static BOMstrUsers ShowLoginWindow(bool blnKeyLogin)
        {
            // boUser is read before the using block disposes the login form. KeyLogin must be set
            // before ShowDialog.
            using (frmUserLoginBasic frmLogin = new frmUserLoginBasic())
            {
                frmLogin.KeyLogin = blnKeyLogin;
                frmLogin.ShowDialog();
                return frmLogin.boUser;
            }
        }

        private static void SplashHide()
        {
            if (frmSplashWindow != null && !frmSplashWindow.IsDisposed)
                frmSplashWindow.Hide();
        }

        /// <summary>
        /// The working location kept for the logged-in user, as the global location.
        /// </summary>
        public static void ReceiveCompanyLocation()
        {
            int intLocation = 0;
            BOConfigCompany boLocation;
            try
            {
                // Depends on BOGlobal.UserNumber, which UserLogin sets. A location of zero means
                // none is kept, and the global location is left unchanged.
                intLocation = new BLMstrUsers().SelectUserLocation(BOGlobal.UserNumber);
                if (intLocation == 0) return;

                boLocation = new BLConfigCompany().FindLocation(intLocation);
                if (boLocation == null) return;

                BOGlobal.LocationNumber = boLocation.LocationNumber;
                BOGlobal.LocationName = boLocation.LocationName;
                BOGlobal.LocationCode = boLocation.LocationCode;
                BOGlobal.LocationRemarks = boLocation.LocationRemarks;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : ReceiveCompanyLocation", ex.Message);
            }
        }

        #endregion

        #region Tools Menu Screens

        /// <summary>
        /// Each menu call builds a new form and hands it to ShowScreen, which shows it modally and
        /// then disposes it. A null owner means the main window.
        /// </summary>
        public static void UserCreation()
        {
            ShowScreen(new frmUserCreation(), null);
        }

        public static void UserPassword()
        {
            ShowScreen(new frmUserPassword(), null);
        }

        /// <summary>
        /// The only screen whose owner the caller chooses.
        /// </summary>
        public static void UserPrivileges(Form frmMain)
        {
            ShowScreen(new frmUserPrivileges(), frmMain);
        }

        public static void CreateCompany()
        {
            ShowScreen(new frmCompanyCreation(), null);
        }

        public static void SelectCompany()
        {
            ShowScreen(new frmSelectCompany(), null);
        }

        public static void DateSettings()
        {
            ShowScreen(new frmDateSettings(), null);
        }

        public static void YearSettings()
        {
            ShowScreen(new frmYearSettings(), null);
        }

        public static void SeriesCreation()
        {
            ShowScreen(new frmSeriesCreation(), null);
        }

        public static void ServerTypeSettings()
        {
            ShowScreen(new frmServerSettings(), null);
        }

        public static void ConfigureCommunication()
        {
            ShowScreen(new frmMessageSettings(), null);
        }

        public static void ConfigureMessageEvents()
        {
            ShowScreen(new frmMessageEvents(), null);
        }

        private static void ShowScreen(Form frmScreen, Form frmOwner)
        {
            try
            {
                frmScreen.StartPosition = FormStartPosition.CenterScreen;
                // The owner falls back to frmMdiParent when none is given.
                frmScreen.ShowDialog(frmOwner ?? frmMdiParent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, frmScreen.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Needed because a form shown with ShowDialog is hidden, not disposed, when it
                // closes, and each call creates a new instance.
                frmScreen.Dispose();
            }
        }

        #endregion

        #region Data Tools

        /// <summary>
        /// Hands the tables marked for synchronisation to each master synchroniser, then to each
        /// transaction synchroniser, and reports the outcome on the status label.
        /// </summary>
        public static bool DataSynchronization(List<DataMasterSynchronize> lstMainDataObjects, List<DataMasterSynchronize> lstTransDataObjects)
        {
            bool blnResult = true;
            DataTable dtTables;
            try
            {
                // The marked tables are read once and the same table is passed to every
                // synchroniser.
                dtTables = new BLDataSynchronization().SynchronizeTableList();
                if (dtTables == null)
                {
                    MessageBox.Show("Synchronize table list not found", "DataSynchronization", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The wait cursor is restored in the finally block, even after an exception.
                Cursor.Current = Cursors.WaitCursor;
                foreach (DataMasterSynchronize dlgMain in lstMainDataObjects)
                {
                    // The status shows the name of the type that declares each delegate's method.
                    ShowStatus("Synchronizing " + dlgMain.Method.DeclaringType.Name);
                    // The delegate is called before the && so that every synchroniser runs even
                    // after one fails. Written as blnResult && dlgMain(...), a failure would skip
                    // all the later ones. The result is true only if every call returned true.
                    blnResult = dlgMain(dtTables) && blnResult;
                }
                // Transaction synchronisers run only after all master synchronisers.
                foreach (DataMasterSynchronize dlgTrans in lstTransDataObjects)
                {
                    ShowStatus("Synchronizing " + dlgTrans.Method.DeclaringType.Name);
                    blnResult = dlgTrans(dtTables) && blnResult;
                }
                ShowStatus(blnResult ? "Data synchronized" : "Data synchronization not completed");
                return blnResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DataSynchronization", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fetches each print design listed on the design server into the program folder.
        /// </summary>
        public static void UpdateDesignFiles()
        {
            int intUpdated = 0;
            DataTable dtFiles;
            BLUpdateDesigns blDesigns = new BLUpdateDesigns();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Searched with empty text; each row gives a file name in UpdateFileName.
                dtFiles = blDesigns.SearchDesignFiles("");
                if (dtFiles == null || dtFiles.Rows.Count == 0)
                {
                    MessageBox.Show("No design files to update", "UpdateDesignFiles", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                foreach (DataRow dtRow in dtFiles.Rows)
                {
                    ShowStatus("Updating " + dtRow["UpdateFileName"]);
                    // Only a return of 1 counts as updated. For example, three rows with two
                    // returns of 1 report "2 of 3 design files updated".
                    if (blDesigns.RetrieveUpdateFiles(Application.StartupPath, BLCommon.UnboxString(dtRow["UpdateFileName"], 250)) == 1)
                        intUpdated++;
                }
                MessageBox.Show(intUpdated + " of " + dtFiles.Rows.Count + " design files updated", "UpdateDesignFiles", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateDesignFiles", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Images

        /// <summary>
        /// Stores an image for one master record (type, key) in ImageMaster, as PNG.
        /// </summary>
        public static bool SaveImageMaster(int intTypeNumber, long lngKeyNumber, Image imgMaster)
        {
            try
            {
                // A null image returns false without touching the database.
                if (imgMaster == null) return false;
                using (MemoryStream msImage = new MemoryStream())
                {
                    // The image is re-encoded as PNG whatever its source format, and the bytes go
                    // to the data layer as one array.
                    imgMaster.Save(msImage, System.Drawing.Imaging.ImageFormat.Png);
                    return BLDataAccess.SaveImageMaster(intTypeNumber, lngKeyNumber, msImage.ToArray());
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : SaveImageMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The image stored for one master record (type, key); intImageNumber picks which one
        /// (1 = first) when several are stored. Null when none.
        /// </summary>
        public static Image FindImageMaster(int intTypeNumber, long lngKeyNumber, int intImageNumber)
        {
            string strSQL;
            DataTable dtImages;
            byte[] bytImage;
            try
            {
                strSQL = "SELECT ImageStreamValue FROM ImageMaster ";
                strSQL = strSQL + "WHERE (MasterTypeNumber = @p0) AND (MasterKeyNumber = @p1)";
                // The values are bound as @p0 and @p1; through DAParameterQuery an int and a long
                // are declared as int and bigint.
                dtImages = GeneralTools.DAL.DAParameterQuery.Execute(strSQL, intTypeNumber, lngKeyNumber);
                // intImageNumber counts from 1. For example, 2 with three rows picks the row at
                // index 1, while 0 or 4 gives null. The query has no ORDER BY, so "first" means
                // whatever order the server returns.
                if (dtImages == null || dtImages.Rows.Count < intImageNumber || intImageNumber < 1) return null;

                // A DBNull cell or any non-byte value gives null through the as cast.
                bytImage = dtImages.Rows[intImageNumber - 1]["ImageStreamValue"] as byte[];
                if (bytImage == null) return null;
                using (MemoryStream msImage = new MemoryStream(bytImage))
                {
                    // Image.FromStream needs its stream for the image's lifetime, so the result is
                    // copied into a new Bitmap that stays valid after the stream is disposed.
                    return new Bitmap(Image.FromStream(msImage));
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : FindImageMaster", ex.Message);
                return null;
            }
        }

        #endregion

        #region Utilities And Licence

        public static void ShowCalculator()
        {
            try
            {
                // Starts the system calculator; any failure to start it is shown as information,
                // not as an error.
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Calculator not available\n" + ex.Message, "Calculator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checks the application licence when the home window opens. An approved product key
        /// passes; otherwise the trial allowance applies and, once the working days pass it, the
        /// program stops. Returns true when the backup reminder should be shown on closing.
        /// </summary>
        public static bool ShowApplicationLicense()
        {
            int intWorkingDays = 0;
            int intTrialDays = 0;
            string strProductKey = "";
            BLConfigLicense blLicense = new BLConfigLicense();
            try
            {
                // Any non-empty key passes here with no further check, and the trial counts are
                // never read.
                strProductKey = blLicense.SearchProductKey();
                if (!string.IsNullOrEmpty(strProductKey))
                    return true;

                intTrialDays = blLicense.SearchTrialDays();
                intWorkingDays = blLicense.SearchWorkingDays();
                // For example, 30 trial days with 30 working days stops the program, while 12
                // working days shows "18 working days left".
                if (intWorkingDays >= intTrialDays)
                {
                    MessageBox.Show("The trial period of this application is over.\nPlease register the product to continue.", "Application License", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Exit asks the message loop to end, so the caller still receives false. False
                    // is also returned after an exception.
                    Application.Exit();
                    return false;
                }
                ShowStatus("Trial version : " + (intTrialDays - intWorkingDays) + " working days left");
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "EAGeneralTools : ShowApplicationLicense", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows the registered customer licence held in the database.
        /// </summary>
        public static void ShowCustomerLicense()
        {
            BOConfigLicense boLicense;
            string strLicense = "";
            try
            {
                boLicense = new BLConfigLicense().FindDetails();
                // No details, or an empty customer name, counts as not registered.
                if (boLicense == null || string.IsNullOrEmpty(boLicense.CustomerName))
                {
                    MessageBox.Show("This application is not registered", "Customer License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                strLicense = "Customer : " + boLicense.CustomerName;
                strLicense = strLicense + "\nPlace : " + boLicense.CustomerPlace;
                strLicense = strLicense + "\nPhone : " + boLicense.CustomerPhone;
                strLicense = strLicense + "\nProduct : " + BOConfigProduct.ProductName;
                strLicense = strLicense + "\nApproved : " + boLicense.DateApproved;
                strLicense = strLicense + "\nExpiry : " + boLicense.AppExpiryDate;
                MessageBox.Show(strLicense, "Customer License", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Customer License", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing when no label is set. Refreshing the owning strip makes the text paint
        /// during long loops on the UI thread.
        /// </summary>
        private static void ShowStatus(string strMessage)
        {
            if (StatusLabel != null)
            {
                StatusLabel.Text = strMessage;
                if (StatusLabel.Owner != null) StatusLabel.Owner.Refresh();
            }
        }

        #endregion
    }
}
