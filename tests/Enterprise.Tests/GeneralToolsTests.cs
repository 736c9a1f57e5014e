/*
 * Drives the GeneralTools business classes, two main windows and the company screen against one
 * fixture database loaded from Tables.sql. The tests cover login, user creation, passwords, key
 * login, privileges, menu rights, company, fiscal year, series numbers, stock-point sync, the
 * licence server and design-file zipping. The first instance for a fixture runs the script and
 * connects DataAccess, then records the database in BODBInfo.DataSource so later instances skip
 * that setup. Tests pass state through static BOGlobal values such as user, level, year and
 * company, and read errors from each class's static objErr. Since every test shares one database,
 * each uses its own names, and tests that add rows another test counts delete them afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;
using GeneralTools.EAL;
using GeneralTools.UIL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The general tools against a fresh database holding the tables of
    /// GeneralTools/Tables.sql: users and login, privileges, company, fiscal year and series.
    /// </summary>
    [Collection("Database")]
    public class GeneralToolsTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit creates an instance per test, so the culture is set on the running thread before
        /// every test.
        /// </summary>
        public GeneralToolsTests(DatabaseFixture dbFixture)
        {
            // The programs read and write dates in the Indian order (dd/MM/yyyy), as on their home machines.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            // DataSource holds the last fixture set up here; a match means the tables and the
            // connection are already in place.
            if (BODBInfo.DataSource != dbFixture.Name)
            {
                using (SqlConnection cnSetup = new SqlConnection(dbFixture.ConnectionString))
                {
                    cnSetup.Open();
                    // The whole script runs as one batch over a direct SqlClient connection,
                    // before DataAccess connects.
                    new SqlCommand(File.ReadAllText(TablesFile()), cnSetup).ExecuteNonQuery();
                }
                BODBInfo.UserName = Database.UserName;
                BODBInfo.Password = Database.Password;
                // Connects the shared static connection using host and port; the login comes from
                // the BODBInfo values set just above.
                Assert.True(BLDataAccess.DataConnection(Database.Server + "," + Database.Port, dbFixture.Name), BLDataAccess.objErr.ErrorMessage);
                // Set only after the connect succeeds, since a failing assertion above throws
                // before reaching this line.
                BODBInfo.DataSource = dbFixture.Name;
            }
        }

        static string TablesFile()
        {
            // The search starts at the test binaries' folder and climbs one parent at a time.
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // Loops until the file is found; at the filesystem root GetDirectoryName gives null,
            // and the next Path.Combine throws ArgumentNullException.
            while (!File.Exists(Path.Combine(strDir, "tests", "Enterprise.Tests", "GeneralTools", "Tables.sql")))
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(strDir, "tests", "Enterprise.Tests", "GeneralTools", "Tables.sql");
        }

        static BOMstrUsers NewUser(string strName, string strPassword, long lngLevel)
        {
            // The retyped password matches, so the save passes that check; the key is the name
            // plus "-key", which the key-login test relies on.
            BOMstrUsers boUser = new BOMstrUsers { Name = strName, UserPassword = strPassword, ReTypePassward = strPassword, Status = 1, KeyAuthentication = strName + "-key" };
            // The level is stored as the user group's number, 2 or 5 in the tests below.
            boUser.Group.Number = lngLevel;
            // A failed save stops the test with the class's message; the same object comes back
            // holding its saved Number, which later asserts compare.
            Assert.True(new BLMstrUsers().SaveDetails(boUser), BLMstrUsers.objErr.ErrorMessage);
            return boUser;
        }

        [Fact]
        public void LoginAcceptsTheCreatedUserAndRefusesWrongOrBlankNames()
        {
            BLMstrUsers blUsers = new BLMstrUsers();
            BOMstrUsers boCreated = NewUser("Asha", "Pass#1", 2);

            // The name in lower case still logs in, so the name match ignores case.
            BOMstrUsers boLogin = new BOMstrUsers { Name = "asha", UserPassword = "Pass#1" };
            Assert.True(blUsers.ValidateLoginUser(boLogin));
            // A good login fills the passed object's Number and UserTypeNumber.
            Assert.Equal(boCreated.Number, boLogin.Number);
            Assert.Equal(2, boLogin.UserTypeNumber);

            // Only the password's case differs, and the login is refused, so passwords must match
            // exactly.
            boLogin = new BOMstrUsers { Name = "Asha", UserPassword = "pass#1" };
            Assert.False(blUsers.ValidateLoginUser(boLogin));
            Assert.False(boLogin.Validity);
            Assert.Equal(3, BLMstrUsers.objErr.ErrorNumber);

            boLogin = new BOMstrUsers { Name = "", UserPassword = "Pass#1" };
            // A blank name gives error number 1.
            Assert.False(blUsers.ValidateLoginUser(boLogin));
            Assert.Equal(1, BLMstrUsers.objErr.ErrorNumber);
        }

        [Fact]
        public void UserCreationRefusesMismatchedPasswordsAndDuplicateNames()
        {
            BLMstrUsers blUsers = new BLMstrUsers();
            // Bindu is saved first, so the later save with the same name is a duplicate.
            NewUser("Bindu", "b1", 5);

            // The retyped password differs from the password, so the save is refused with error
            // number 3.
            BOMstrUsers boUser = new BOMstrUsers { Name = "Chitra", UserPassword = "c1", ReTypePassward = "c2", Status = 1 };
            Assert.False(blUsers.SaveDetails(boUser));
            Assert.Equal(3, BLMstrUsers.objErr.ErrorNumber);

            // The passwords match but the name is taken; the message contains "already exists".
            boUser = new BOMstrUsers { Name = "Bindu", UserPassword = "x", ReTypePassward = "x", Status = 1 };
            Assert.False(blUsers.SaveDetails(boUser));
            Assert.Contains("already exists", BLMstrUsers.objErr.ErrorMessage);
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPasswordAndMatchingNewOnes()
        {
            BLMstrUsers blUsers = new BLMstrUsers();
            NewUser("Devan", "old", 2);

            // A wrong old password and a mismatched retype are both refused; the third attempt,
            // with both right, changes the password.
            Assert.False(blUsers.ChangePassword(new BOMstrUsers { Name = "Devan", UserPassword = "wrong", NewPassward = "new", ReTypePassward = "new" }));
            Assert.False(blUsers.ChangePassword(new BOMstrUsers { Name = "Devan", UserPassword = "old", NewPassward = "new", ReTypePassward = "neu" }));
            Assert.True(blUsers.ChangePassword(new BOMstrUsers { Name = "Devan", UserPassword = "old", NewPassward = "new", ReTypePassward = "new" }));

            // After the change, only the new password logs in.
            Assert.False(blUsers.ValidateLoginUser(new BOMstrUsers { Name = "Devan", UserPassword = "old" }));
            Assert.True(blUsers.ValidateLoginUser(new BOMstrUsers { Name = "Devan", UserPassword = "new" }));
        }

        [Fact]
        public void KeyAuthenticationFindsTheKeysOwner()
        {
            BOMstrUsers boCreated = NewUser("Esha", "e1", 2);
            // Only the key is given, with no name or password.
            BOMstrUsers boLogin = new BOMstrUsers { KeyAuthentication = "Esha-key" };

            // The key alone finds its user and fills Number, while an unknown key is refused.
            Assert.True(new BLMstrUsers().AuthenticateLoginUser(boLogin));
            Assert.Equal(boCreated.Number, boLogin.Number);
            Assert.False(new BLMstrUsers().AuthenticateLoginUser(new BOMstrUsers { KeyAuthentication = "nobody" }));
        }

        [Fact]
        public void PrivilegesComeFromTheLevelAndReadBackAfterSaving()
        {
            BLMstrUserPrivileges blPrivileges = new BLMstrUserPrivileges();
            BOMstrUsers boUser = NewUser("Farid", "f1", 5);
            // The working level is set to 5, matching the user and the defaults saved next.
            BOGlobal.UserTypeNumber = 5;

            Assert.True(blPrivileges.SaveDefaultPrivileges(5, boUser.Number));
            // For level 5, privilege 11101 defaults to "1000000" and 11102 to "0000000".
            Assert.Equal("1000000", blPrivileges.GetPrivilegeValues(boUser.Number, 11101));
            Assert.Equal("0000000", blPrivileges.GetPrivilegeValues(boUser.Number, 11102));

            // A rights table in the columns SaveUserPrivileges reads, holding a change for 11102
            // only.
            DataTable dtRights = new DataTable();
            dtRights.Columns.Add("RightsNumber", typeof(long));
            dtRights.Columns.Add("RightsValues", typeof(string));
            dtRights.Rows.Add(11102L, "1100000");
            Assert.True(blPrivileges.SaveUserPrivileges(boUser.Number, dtRights));

            DataTable dtValues = blPrivileges.ListUserPrivilegeValues(boUser.Number);
            // The list holds both privilege items, with a value only for the one saved.
            Assert.Equal(2, dtValues.Rows.Count);
            Assert.Equal("1100000", dtValues.Select("PrivilegeNumber = 11102")[0]["PrivilegeValue"]);
            // 11101 was not in the saved table, so its value reads DBNull even though the default
            // above gave it "1000000".
            Assert.Equal(DBNull.Value, dtValues.Select("PrivilegeNumber = 11101")[0]["PrivilegeValue"]);
        }

        [Fact]
        public void AccountsAndServiceInvoiceMainWindowsEnableOnlyTheItemsAClerksPrivilegesAllow()
        {
            // Adds privilege items for user creation, the day book and service invoices; every
            // number is above 30000, so the delete at the end removes them all.
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems VALUES (41102, 'Create User', 0, 3, '1111111', '', '', ''), (31201, 'Day Book', 0, 4, '1111111', '0100010', '0100010', '0100010'), (31401, 'Service Invoice', 0, 5, '1111111', '0100010', '0100010', '0100010')");
            BOMstrUsers boClerk = NewUser("Gopi", "g1", 5);
            // The clerk gets the level-5 defaults, and BOGlobal is set to that user and level
            // before the windows read them.
            Assert.True(new BLMstrUserPrivileges().SaveDefaultPrivileges(5, boClerk.Number));
            BOGlobal.UserNumber = boClerk.Number;
            BOGlobal.UserTypeNumber = 5;
            // Finds the one drop-down item with the given text under any top-level menu; Single
            // throws when there is none or more than one, so a renamed or duplicated item fails
            // the test.
            Func<MenuStrip, string, ToolStripItem> Item = (msMain, strText) => msMain.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).Single(m => m.Text == strText);
            using (Accounts.UIL.MDIMain frmAccounts = new Accounts.UIL.MDIMain())
            using (ServiceInvoice.UIL.frmMDIMain frmService = new ServiceInvoice.UIL.frmMDIMain())
            {
                // Show raises each form's Load event before the menu states are read.
                frmAccounts.Show();
                frmService.Show();
                // Under the clerk's defaults the user menus are disabled, while the day book and
                // general report stay enabled.
                Assert.False(Item(frmAccounts.MainMenuStrip, "&User Creation").Enabled);
                Assert.False(Item(frmAccounts.MainMenuStrip, "User &Privileges").Enabled);
                Assert.True(Item(frmAccounts.MainMenuStrip, "&Day Book").Enabled);
                Assert.False(Item(frmService.MainMenuStrip, "&User Creation").Enabled);
                Assert.True(Item(frmService.MainMenuStrip, "&General Report").Enabled);
            }
            BLDataAccess.ExecuteNonQuery("DELETE FROM ConfigPrivilegeItems WHERE PrivilegeNumber > 30000");    // the privileges test counts two items
        }

        [Fact]
        public void CreatedCompanyBecomesTheWorkingCompany()
        {
            BLConfigCompany blCompany = new BLConfigCompany();
            BOConfigCompany boCompany = new BOConfigCompany { Name = "Harbour Traders", CompanyPlace = "Kochi", LicExpiryDate = "" };
            // FindCompany fills this through its ref argument with the company's number.
            short intFirst = 0;

            // A blank name is refused.
            Assert.False(blCompany.SaveDetails(new BOConfigCompany { Name = "", LicExpiryDate = "" }));
            Assert.True(blCompany.SaveDetails(boCompany), BLConfigCompany.objErr.ErrorMessage);
            // Returns 1, and puts that company's number in intFirst.
            Assert.Equal(1, blCompany.FindCompany(ref intFirst));

            // Loads the company into the static BOGlobal values the programs use as the working
            // company.
            Assert.True(EAGeneralTools.ReadCompanyDetails(intFirst));
            Assert.Equal("Harbour Traders", BOGlobal.CompanyName);
            Assert.Equal("Kochi", BOGlobal.CompanyPlace);
        }

        [Fact]
        public void CompanyScreenSavesTheStateOfAFoundCompanyAndTheWorkingCompanyTakesIt()
        {
            // Two states, whose list text reads as name, dash and code, for example "Kerala - 32".
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrStateCode (StateNumber, StateName, StateStatus, StateCode) VALUES (32, 'Kerala', 1, '32'), (33, 'Tamil Nadu', 1, '33')");
            BOConfigCompany boCompany = new BOConfigCompany { Name = "Malabar Stores", StateNumber = 33, LicExpiryDate = "" };
            Assert.True(new BLConfigCompany().SaveDetails(boCompany), BLConfigCompany.objErr.ErrorMessage);
            // Makes the saved company the working one, so the screen's save can update BOGlobal.
            Assert.True(EAGeneralTools.ReadCompanyDetails(boCompany.Number));
            Timer tmrClose = new Timer { Interval = 300 };    // closes the screen's saved message
            // Each tick closes every visible modal form, so the screen's message box does not
            // block the save handler.
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            using (frmCompanyCreation frmCompany = new frmCompanyCreation())
            {
                frmCompany.Show();
                // The screen's controls and handlers are private, so they are reached by
                // reflection on the form instance.
                Func<string, object> Field = strName => typeof(frmCompanyCreation).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmCompany);
                // Invokes a private event handler with a null sender and empty event data.
                Action<string> Handler = strName => typeof(frmCompanyCreation).GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmCompany, new object[] { null, EventArgs.Empty });
                ComboBox cboCompany = (ComboBox)Field("cboCompany"), cboState = (ComboBox)Field("cboState");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
                // fires only on a user's choice, so the handler is invoked directly next.
                cboCompany.SelectedIndex = cboCompany.FindStringExact("Malabar Stores");
                Handler("cboCompany_SelectionChangeCommitted");
                // Loading the found company selects its saved state, 33, in the state list.
                Assert.Equal("Tamil Nadu - 33", cboState.Text);
                // Changes the state to 32 before saving.
                cboState.SelectedIndex = cboState.FindStringExact("Kerala - 32");
                Handler("btnSave_Click");
            }
            // Disposed after the form closes, so the timer cannot close a later test's modal
            // forms.
            tmrClose.Dispose();
            // Both the stored record and the working company carry the new state, 32.
            Assert.Equal(32, new BLConfigCompany().FindDetails(boCompany.Number).StateNumber);
            Assert.Equal(32, BOGlobal.StateNumber);
            BLDataAccess.ExecuteNonQuery("DELETE FROM ConfigCompany WHERE CompanyNumber = " + boCompany.Number);    // the other company test counts one company
        }

        [Fact]
        public void NewFiscalYearBecomesTheCurrentYear()
        {
            BLMstrFiscalYear blYear = new BLMstrFiscalYear();
            short intCurrent = 0;

            // A blank description is refused.
            Assert.False(blYear.SaveDetails(new BOMstrFiscalYear { YearDescription = "" }));
            foreach (int intYear in new[] { 2025, 2026 })
            {
                // Each year's code is the year mod 100, as in 2025 % 100 = 25, and both years are
                // saved with CurrentYear set to 1.
                BOMstrFiscalYear boYear = new BOMstrFiscalYear { YearDescription = "FY " + intYear, YearCode = (intYear % 100).ToString(), YearStartDate = new DateTime(intYear, 4, 1), YearStopDate = new DateTime(intYear + 1, 3, 31), OpeningStock = new DateTime(intYear, 4, 1), CurrentYear = 1, YearRemarks = "" };
                Assert.True(blYear.SaveDetails(boYear), BLMstrFiscalYear.objErr.ErrorMessage);
            }

            // Although both years were saved as current, only one is reported, and intCurrent gets
            // its number.
            Assert.Equal(1, blYear.FindFiscalYear(ref intCurrent));
            Assert.True(EAGeneralTools.ReadYearDetails(intCurrent));
            // The current year is the one saved last, and BOGlobal takes its description and start
            // date.
            Assert.Equal("FY 2026", BOGlobal.YearDetails);
            Assert.Equal(new DateTime(2026, 4, 1), BOGlobal.DateYearStart);
        }

        [Fact]
        public void SeriesNumbersAreKeptPerSeriesAndYear()
        {
            // A tax series is saved first, so its Number can key the transaction numbers.
            BOMstrSeries boSeries = new BOMstrSeries { Name = "Counter A", Code = "CA", Remarks = "", Status = 1 };
            boSeries.Group.Number = (long)eSeriesType.TaxSeries;
            Assert.True(new BLMstrSeries().SaveDetails(boSeries), BLMstrSeries.objErr.ErrorMessage);
            // Reading back by number confirms the code was stored.
            Assert.Equal("CA", new BLMstrSeries().FindDetails(boSeries.Number).Code);

            using (SqlConnection cnSetup = new SqlConnection(Database.ConnectionString(BODBInfo.DataSource)))
            {
                cnSetup.Open();
                // Two rows for transaction type 101 in this series, which the YearNumber switch
                // below shows belong to years 7 and 8; both read 1 as their next number.
                new SqlCommand("INSERT INTO ConfigTransNumber VALUES (101, " + boSeries.Number + ", 7, 1, NULL); INSERT INTO ConfigTransNumber VALUES (101, " + boSeries.Number + ", 8, 1, NULL)", cnSetup).ExecuteNonQuery();
            }
            // FindDetails and SaveDetails work on the year held in BOGlobal.YearNumber.
            BOGlobal.YearNumber = 7;
            DASeriesNumber daNumbers = new DASeriesNumber();
            DataTable dtNumbers = daNumbers.FindDetails(1, (int)boSeries.Number);
            // Two rows are expected back for this series.
            Assert.Equal(2, dtNumbers.Rows.Count);
            // Sets type 101's next number to 250 in the year-7 data before saving it.
            dtNumbers.Select("TransTypeNumber = 101")[0]["TransNextNumber"] = 250;
            Assert.True(daNumbers.SaveDetails(dtNumbers, (int)boSeries.Number));

            Assert.Equal(250, Convert.ToInt32(daNumbers.FindDetails(1, (int)boSeries.Number).Select("TransTypeNumber = 101")[0]["TransNextNumber"]));
            BOGlobal.YearNumber = 8;
            // Switched to year 8, the row still reads 1, so the 250 was stored for year 7 only.
            Assert.Equal(1, Convert.ToInt32(daNumbers.FindDetails(1, (int)boSeries.Number).Select("TransTypeNumber = 101")[0]["TransNextNumber"]));
        }

        [Fact]
        public void StockPointSyncImportsTheCentralPointsMissingHere()
        {
            // The tables as Update Database makes them (DBUpdate.xml): the key column is a tinyint.
            string strCentre = Database.NewName("Centre");
            // The same schema is created in both databases.
            string strTables = "CREATE TABLE MstrStockPoints (StockPointNumber tinyint, StockPointName varchar(250), StockPointStatus tinyint, StockPointCode varchar(250), StockPointRemarks varchar(250), ServerNumber int, LedgerNumber int); CREATE TABLE MstrLedger (LedgerNumber int, LedgerName varchar(250), LedgerCode varchar(250)); ";
            using (SqlConnection cnCentre = new SqlConnection(Database.ConnectionString(strCentre)))
            {
                cnCentre.Open();
                // The central database holds points 1 and 2, while the local one below holds only
                // 1.
                new SqlCommand(strTables + "INSERT INTO MstrStockPoints VALUES (1, 'Main Godown', 1, 'MG', '', 0, 0), (2, 'Back Store', 1, 'BS', 'Rear', 0, 0)", cnCentre).ExecuteNonQuery();
            }
            Assert.True(BLDataAccess.ExecuteNonQuery(strTables + "INSERT INTO MstrStockPoints VALUES (1, 'Main Godown', 1, 'MG', '', 0, 0)"));
            // The central server is set through the static BOCentreServer, which the sync reads.
            SQLDBAccess.BOL.BOCentreServer.ServerName = Database.Server + "," + Database.Port;
            SQLDBAccess.BOL.BOCentreServer.DatabaseName = strCentre;
            SQLDBAccess.BOL.BOCentreServer.UserName = Database.UserName;
            SQLDBAccess.BOL.BOCentreServer.Password = Database.Password;
            try
            {
                // The missing point comes under its central number; a second run adds nothing.
                Assert.True(new BLMstrStockPoints().MasterDataSynchronize(), DAMstrStockPoints.objErr.ErrorMessage);
                // A second run must succeed as well.
                Assert.True(new BLMstrStockPoints().MasterDataSynchronize(), DAMstrStockPoints.objErr.ErrorMessage);
                DataTable dtPoints = BLDataAccess.ExecuteDataQuery("SELECT StockPointNumber, StockPointName, StockPointRemarks FROM MstrStockPoints ORDER BY StockPointNumber");
                // Two rows, not three, shows that the second run added nothing.
                Assert.Equal(2, dtPoints.Rows.Count);
                // Point 2 arrives under its central number, read as byte because the column is
                // tinyint, along with its name and remarks.
                Assert.Equal(new object[] { (byte)2, "Back Store", "Rear" }, dtPoints.Rows[1].ItemArray);
            }
            finally
            {
                // Closes the central connection, clears the central database name, and only then
                // drops the database.
                BLCentreServer.CloseConnection();
                SQLDBAccess.BOL.BOCentreServer.DatabaseName = null;
                Database.Drop(strCentre);
            }
        }

        [Fact]
        public void TheLicenceServerCannotBeReachedHere()
        {
            // The central server's default has no listener, not even where the stand-in listens on 1433.
            Assert.False(new DALicenseServer().OpenVPSConnection());
            Assert.StartsWith("Can not connect to server '127.0.0.2'", ExtraAccess.DAL.DAExtraAccess.objErr.ErrorMessage);
        }

        [Fact]
        public void DesignFilesAreZippedInTheApplicationFolderWhenTheProgramStartsElsewhere()
        {
            // Two unique temp folders: one acts as the application folder holding the design, the
            // other as the folder the program runs from.
            string strApp = Path.Combine(Path.GetTempPath(), "designs-" + Guid.NewGuid().ToString("N"));
            string strStart = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strApp);
            Directory.CreateDirectory(strStart);
            // A minimal report design to be zipped.
            File.WriteAllText(Path.Combine(strApp, "Invoice.rdlc"), "<Report/>");
            string strWas = Environment.CurrentDirectory;
            // Moving the current directory elsewhere lets the test check that the zip lands in the
            // application folder and not where the program runs.
            Environment.CurrentDirectory = strStart;
            try
            {
                // Neither the share nor the support database is here, so the zip stays where it was made.
                Assert.Equal(0, new BLUpdateDesigns().UploadDesignFiles(strApp, "Invoice.rdlc"));
                Assert.True(File.Exists(Path.Combine(strApp, "Invoice.zip")));
                // The zip is deleted, so the next call has to create it again.
                File.Delete(Path.Combine(strApp, "Invoice.zip"));
                // Update returns false, yet it makes the zip again in the same folder.
                Assert.False(new BLUpdateDesigns().UpdateDesignFiles(strApp, "Invoice.rdlc", 1));
                Assert.True(File.Exists(Path.Combine(strApp, "Invoice.zip")));
                // Nothing was written into the current directory.
                Assert.Empty(Directory.GetFiles(strStart));
            }
            finally
            {
                // Restores the directory, so later tests run where they started.
                Environment.CurrentDirectory = strWas;
            }
        }
    }
}
