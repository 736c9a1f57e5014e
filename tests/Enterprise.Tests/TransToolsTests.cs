/*
 * Exercises the transaction tools: business-layer confirmation and validation rules, the data
 * layer's lookup of a head table by type, building report columns, the report popup and drill-down
 * report screens, and saving locks and numbers to a database. Tests without a database build
 * business objects and check return values and the objErr message. BLTransValidation's check and
 * its error object are static, so year bounds in BOGlobal must be set before calling. Screen tests
 * show real forms and run a WinForms Timer that closes modal dialogs. Tests that change BOGlobal
 * user fields restore them in finally blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.DAL;
using TransTools.EAL;
using TransTools.UIL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests that need no database; each builds its own objects and checks results and error text
    /// directly.
    /// </summary>
    public class TransToolsTests
    {
        [Fact]
        public void DeleteAndCancelAskTwiceThenConfirm()
        {
            // The expected texts depend on calling the same objects in this order. The first
            // delete call asks, the second warns that the step cannot be undone, and the third
            // returns an empty string, which the test treats as the final go-ahead.
            BLTransHead blHead = new BLTransHead();
            BOTransHead boHead = new BOTransHead(102);
            Assert.StartsWith("Are you sure to delete", blHead.DeleteConfirmation(boHead));
            Assert.Contains("can not UNDO", blHead.DeleteConfirmation(boHead));
            Assert.Equal("", blHead.DeleteConfirmation(boHead));
            // Cancel runs its own three-step sequence and starts at its first prompt even after
            // the delete sequence has finished. Its second prompt names Stock and Accounts.
            Assert.StartsWith("Are you sure to Cancel", blHead.CancelConfirmation(boHead));
            Assert.Contains("Stock and Accounts", blHead.CancelConfirmation(boHead));
            Assert.Equal("", blHead.CancelConfirmation(boHead));
        }

        [Fact]
        public void TransactionLockNeedsTypeDaysOrDate()
        {
            BLTransHead blHead = new BLTransHead();
            // The parameterless head leaves the type unset, so the first failure reported is the
            // missing transaction type.
            BOTransHead boHead = new BOTransHead();
            Assert.False(blHead.SaveTransLockDetails(boHead));
            Assert.Equal("Please specify the transaction type to lock", blHead.objErr.ErrorMessage);
            boHead.TransTypeNumber = 102;
            // TransTypeLocked 1 selects locking by days. With no days given, the save fails on the
            // days message.
            boHead.TransTypeLocked = 1;
            Assert.False(blHead.SaveTransLockDetails(boHead));
            Assert.Equal("Please specify lock days to lock a transaction", blHead.objErr.ErrorMessage);
            boHead.TransTypeLocked = 2;
            // TransTypeLocked 2 selects locking by date. The text "null" counts as no date, so the
            // date message is reported.
            boHead.TransTypeLockDate = "null";
            Assert.False(blHead.SaveTransLockDetails(boHead));
            Assert.Equal("Please specify lock by date to lock a transaction", blHead.objErr.ErrorMessage);
            boHead.SeriesNumber = 1;
            // Unlocking with a series but no transaction number fails on the number check.
            Assert.False(blHead.SaveUnlockTransaction(boHead));
            Assert.Equal("Please specify the transaction number to unlock", blHead.objErr.ErrorMessage);
        }

        [Fact]
        public void TransactionDateMustFallInTheFinancialYear()
        {
            // Year bounds are static and shared, so each test sets them before validating dates.
            BOGlobal.DateYearStart = new DateTime(2024, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2025, 3, 31);
            // Both ends of the year are accepted, and a date wrapped in single quotes is accepted
            // as well as a bare one.
            Assert.True(BLTransValidation.CheckDateInFinancialYear("'01/Apr/2024'"));
            Assert.True(BLTransValidation.CheckDateInFinancialYear("31/Mar/2025"));
            // The day before the start and the day after the stop are rejected with the
            // financial-year message.
            Assert.False(BLTransValidation.CheckDateInFinancialYear("31/Mar/2024"));
            Assert.Equal("Date is not with in the financial year", BLTransValidation.objErr.ErrorMessage);
            Assert.False(BLTransValidation.CheckDateInFinancialYear("01/Apr/2025"));
            // Text that is not a date gets its own message, distinct from the out-of-year one.
            Assert.False(BLTransValidation.CheckDateInFinancialYear("no date"));
            Assert.Equal("Invalid transaction date", BLTransValidation.objErr.ErrorMessage);
        }

        [Fact]
        public void SaveValidationChecksTypeSeriesYearNumberThenDate()
        {
            // The user type is set before SaveValidate so that it runs under a known user type.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2024, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2025, 3, 31);
            BLTransValidation blValid = new BLTransValidation();
            BOTransHead boHead = new BOTransHead(102);
            // The type is given but the series is zero, so series is the first check to fail.
            Assert.False(blValid.SaveValidate(boHead));
            Assert.Equal("Series not specified", BLTransValidation.objErr.ErrorMessage);
            boHead.SeriesNumber = 1;
            boHead.YearNumber = 1;
            // With series and year set, the zero transaction number fails before the date is
            // checked.
            Assert.False(blValid.SaveValidate(boHead));
            Assert.Equal("Transaction Number can not be zero", BLTransValidation.objErr.ErrorMessage);
            boHead.TransactionNumber = 7;
            boHead.TransactionDate = "'15/Jun/2024'";
            // All fields are set and 15 Jun 2024 lies inside the year, so validation passes.
            Assert.True(blValid.SaveValidate(boHead));
        }

        /// <summary>
        /// Each row gives a type number, the expected table name, whether the table is shared by
        /// several types, and whether a table is found. Types 18 and 999 find nothing and leave the
        /// name empty.
        /// </summary>
        [Theory]
        [InlineData(102, "TransSalesHead", false, true)]
        [InlineData(11, "TransLedgerMain", true, true)]
        [InlineData(16, "TransLedgerHead", true, true)]
        [InlineData(18, "", false, false)]
        [InlineData(999, "", false, false)]
        public void TransactionTypeNamesItsHeadTable(int intType, string strTable, bool blnCommon, bool blnFound)
        {
            BOTransTable boTable = new BOTransTable { TransTypeNumber = intType };
            // The object is passed by ref and filled in place, and the return value reports
            // whether the type had a table.
            Assert.Equal(blnFound, new DATransHead().TransactionHeadTableName(ref boTable));
            Assert.Equal(strTable, boTable.TransactionTableName);
            Assert.Equal(blnCommon, boTable.CommonTransTypeTable);
        }

        [Fact]
        public void ReportColumnsFollowTheirLayoutRows()
        {
            // Each layout row starts with binding name, order, title and width, followed by three
            // flag entries. ItemQuantity's flags are "1", "1", "0"; the other rows leave them
            // empty.
            string[,] strColumns = {
                { "SlNumber", "1", "SlNo", "50", "", "", "" },
                { "ItemQuantity", "2", "Quantity", "100", "1", "1", "0" },
                { "TransHeadNumber", "3", "TransHeadNumber", "0", "", "", "" } };
            // The second argument is the number of layout rows to turn into columns.
            UserControls.UIL.DGVColumn[] grdColumns = BLReportGeneral.CreateReportColumns(strColumns, 3);
            Assert.Equal(new[] { "SlNumber", "ItemQuantity", "TransHeadNumber" }, Array.ConvertAll(grdColumns, c => c.Binding));
            Assert.Equal("Quantity", grdColumns[1].Title);
            // Only the row with "1" flags is totalled and right-aligned.
            Assert.True(grdColumns[1].Total);
            Assert.False(grdColumns[0].Total);
            Assert.Equal(System.Drawing.ContentAlignment.MiddleRight.ToString(), grdColumns[1].Align.ToString());
            // Width "0" gives a hidden column, so TransHeadNumber stays bound but is not shown.
            Assert.False(grdColumns[2].Visible);
            // Rows with five entries instead of seven still give one column each, two in all.
            Assert.Equal(2, BLReportGeneral.CreateReportColumns(new string[,] { { "A", "1", "A", "10", "1" }, { "B", "2", "B", "10", "" } }, 2).Length);
        }
    }

    /// <summary>
    /// Screen tests share one xUnit collection, so they do not run in parallel with each other.
    /// </summary>
    [Collection("TransToolsScreens")]
    public class TransToolsReportScreenTests
    {
        /// <summary>
        /// A module's report as the popup screen calls it: a column layout and the rows.
        /// </summary>
        class BLReportSample : BLReportGeneral
        {
            /// <summary>
            /// Only the amount row carries "1" flags, so it is the one column totalled.
            /// </summary>
            public override BOColumnSettings ColumnSettingsPopup(int intReport)
            {
                string[,] strColumns = {
                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                    { "LedgerName", "2", "Ledger", "200", "", "", "" },
                    { "TransactionAmount", "3", "Amount", "100", "1", "1", "1" } };
                // TotalCaption 1 is paired with the expectation that the total row's column 1
                // reads "Total".
                return new BOColumnSettings { grdColsReport = CreateReportColumns(strColumns, 3), TotalCaption = 1 };
            }

            public override DataTable ShowReportPopup(BOReportBasic boRptBasic)
            {
                // The two amounts, 1250.5 and 300, add up to the 1550.5 the popup test expects in
                // the total row.
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("SlNumber", typeof(int));
                dtbl.Columns.Add("LedgerName");
                dtbl.Columns.Add("TransactionAmount", typeof(double));
                dtbl.Rows.Add(1, "Cash", 1250.5);
                dtbl.Rows.Add(2, "Bank", 300);
                return dtbl;
            }
        }

        [Fact]
        public void PopupReportShowsTheRowsAndTotalsTheMarkedColumns()
        {
            // ShowReport gets its layout and rows from blReport, so blReport must be assigned
            // first.
            using (frmReportPopups frmPopup = new frmReportPopups())
            {
                frmPopup.blReport = new BLReportSample();
                frmPopup.ShowReport(new BOReportGeneral { ReportNumber = 4 });
                // The grid is a designer control, so it is found by name, searching nested
                // controls.
                UserControls.UIL.EntryGridControl egcReport = (UserControls.UIL.EntryGridControl)frmPopup.Controls.Find("egcReport", true)[0];
                Assert.Equal(2, ((DataTable)egcReport.dgcMain.DataSource).Rows.Count);
                Assert.Equal("Total", egcReport.dgvTotal.Columns[1].HeaderText);
                // The amount column's total is shown as the header text of the total grid: 1250.5
                // + 300 = 1550.5.
                Assert.Equal("1550.5", egcReport.dgvTotal.Columns[2].HeaderText);
                // The form keeps the report number from the object passed to ShowReport.
                Assert.Equal(4, frmPopup.ReportNumber);
            }
        }
    }

    /// <summary>
    /// Transaction numbering and locks on the SQL Server stand-in, through BLTransHead and
    /// DATransHead as the transaction screens call them.
    /// </summary>
    [Collection("Database")]
    public class TransToolsDatabaseTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit builds this class for every test, while the class fixture and its database are
        /// shared across the class.
        /// </summary>
        public TransToolsDatabaseTests(DatabaseFixture fixture)
        {
            // Credentials go into BODBInfo before DataConnection, which connects to the fixture's
            // database by name.
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            // Numbering, type settings and trash tables are created here for the business classes
            // below to read and write.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigTransNumber (TransSeriesNumber int, TransTypeNumber int, SeriesNumber int, YearNumber int, TransactionNumber float, TransactionDate datetime, TransactionNumberUnlock float)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigTransType (TransTypeNumber int, TransTypeName varchar(50), TransTypeGroup tinyint, TransTypeLocked tinyint, TransTypeLockDays int, TransTypeLockDate datetime)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE TransactionTrashHead (TrashTransNumber int, TrashTypeNumber int, TrashDateTime datetime, UserNumberTrash varchar(20), CounterNameTrash varchar(50), TransTypeNumber tinyint, TransHeadNumber int, YearNumber tinyint, SeriesNumber tinyint, TransactionNumber float, TransactionDate datetime, TransactionAmount float)");
            // These global year values are in place for the saves that follow.
            BOGlobal.YearNumber = 3;
            BOGlobal.DateYearStart = new DateTime(2024, 4, 1);
        }

        [Fact]
        public void CancelledTransactionIsFoundInTheTrashUntilDeleted()
        {
            BLTransactionTrash blTrash = new BLTransactionTrash();
            // TrashTypeNumber 1 with type 102 and head 7 forms the key that FindDetails later
            // matches.
            BOTransactionTrash boTrash = new BOTransactionTrash { TrashTypeNumber = 1, TransTypeNumber = 102, TransHeadNumber = 7, SeriesNumber = 1, TransactionNumber = 15, TransactionDate = "'10/Jun/2024'", TransactionAmount = 480 };
            // On failure, the static error message is shown as the assertion's text.
            Assert.True(blTrash.SaveDetails(boTrash), BLTransactionTrash.objErr.ErrorMessage);

            BOTransactionTrash boFound = new BOTransactionTrash { TrashTypeNumber = 1, TransTypeNumber = 102, TransHeadNumber = 7 };
            Assert.True(blTrash.FindDetails(boFound));
            // SaveDetails gives boTrash its TrashTransNumber, and the found row carries the same
            // number.
            Assert.Equal(boTrash.TrashTransNumber, boFound.TrashTransNumber);
            Assert.Equal(15, boFound.TransactionNumber);
            Assert.Equal(480, boFound.TransactionAmount);

            BOTransactionTrash boOther = new BOTransactionTrash { TrashTypeNumber = 1, TransTypeNumber = 101, TransHeadNumber = 7 };
            // The same head under type 101 is not found, and TrashTransNumber stays 0.
            Assert.False(blTrash.FindDetails(boOther));
            Assert.Equal(0, boOther.TrashTransNumber);

            Assert.True(blTrash.DeleteDetails(boFound));
            // After DeleteDetails, a fresh search on the same key finds nothing.
            Assert.False(blTrash.FindDetails(new BOTransactionTrash { TrashTypeNumber = 1, TransTypeNumber = 102, TransHeadNumber = 7 }));
        }

        [Fact]
        public void SeriesNumbersStartAtOneAndFollowTheSavedNumber()
        {
            BLTransHead blHead = new BLTransHead();
            BOTransMaster boSeries = new BOTransMaster(102) { SeriesNumber = 2, YearNumber = 3 };
            // With no numbering row for type 102, series 2 and year 3, the next number is 1.
            Assert.Equal(1, blHead.NextTransNumber(boSeries));
            boSeries.TransactionNumber = 41;
            boSeries.TransactionDate = "'10/Jun/2024'";
            // Saving 41 records the last number used, so the next number is 41 + 1 = 42.
            Assert.True(blHead.UpdateTransNumber(boSeries));
            Assert.Equal(42, blHead.NextTransNumber(boSeries));
            // Series 5 has no saved number and still starts at 1, so numbering is kept per series.
            Assert.Equal(1, new BLTransHead().NextTransNumber(new BOTransMaster(102) { SeriesNumber = 5, YearNumber = 3 }));
        }

        [Fact]
        public void LockSettingsAreSavedPerTransactionType()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigTransType (TransTypeNumber, TransTypeName, TransTypeGroup, TransTypeLocked, TransTypeLockDays) VALUES (101, 'Purchase', 2, 0, 0)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigTransType (TransTypeNumber, TransTypeName, TransTypeGroup, TransTypeLocked, TransTypeLockDays) VALUES (11, 'Receipt', 1, 0, 0)");
            BLTransHead blHead = new BLTransHead();
            // The argument filters by TransTypeGroup, so only Purchase, which has group 2, is
            // listed. The name comes back in a column called NameColumn.
            DataTable dtbTypes = blHead.ListConfigTransactions(2);
            Assert.Single(dtbTypes.Rows);
            Assert.Equal("Purchase", dtbTypes.Rows[0]["NameColumn"]);
            // With no argument, both inserted types are listed.
            Assert.Equal(2, blHead.ListConfigTransactions().Rows.Count);

            // Locking by days with 15 days, with the date given as "null" because a days lock
            // needs none.
            BOTransHead boHead = new BOTransHead(101) { TransTypeLocked = 1, TransTypeLockDays = 15, TransTypeLockDate = "null" };
            Assert.True(blHead.SaveTransLockDetails(boHead));
            BOTransHead boFound = new BOTransHead(101);
            // SearchTransLockDetails fills the new head with the saved settings for type 101.
            Assert.True(blHead.SearchTransLockDetails(boFound));
            Assert.Equal(1, boFound.TransTypeLocked);
            Assert.Equal(15, boFound.TransTypeLockDays);
        }

        /// <summary>The ledger report of the report screen tests, under privilege 640.</summary>
        class BLDrillReport : TransToolsReportTests.BLLedgerReport
        {
            public override bool ReportInitialize(BOReportBasic boRptBasic)
            {
                // Privilege 640 is set before the base initialisation, so the screen checks rights
                // on the row inserted for 640.
                boRptBasic.PrivilegeNumber = 640;
                return base.ReportInitialize(boRptBasic);
            }
        }

        /// <summary>
        /// A report opened from another report's line (ReportSource set) shows its rows at once to a
        /// user whose privilege row for the report gives View, not only to the administrator.
        /// </summary>
        [Fact]
        public void DrillDownReportShowsItsRowsToAUserWithViewRights()
        {
            // Privilege tables are created here, and the privilege row below is written for user
            // 4.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigPrivilegeItems (PrivilegeNumber int)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigPrivilegeValues (UserNumber int, PrivilegeNumber int, PrivilegeValue varchar(10))");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber) VALUES (640)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (UserNumber, PrivilegeNumber, PrivilegeValue) VALUES (4, 640, '0100000')");
            // The current user type and number are saved so that finally can restore them for
            // other tests.
            byte bytUserType = BOGlobal.UserTypeNumber;
            long lngUser = BOGlobal.UserNumber;
            BOGlobal.UserTypeNumber = 3;
            BOGlobal.UserNumber = 4;
            // A modal dialog runs its own message loop, which still handles this Timer's ticks.
            // Each tick closes visible modal forms, so a message box cannot stop Show from
            // returning.
            Timer tmrClose = new Timer { Interval = 200 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            try
            {
                BLDrillReport blGeneral = new BLDrillReport();
                using (frmGeneralReports frmReport = new frmGeneralReports { ReportNumber = 7, blReport = blGeneral, ReportSource = new BOReportSource { ReportNumber = 7, ReportStartDate = new DateTime(2024, 4, 1), ReportStopDate = new DateTime(2025, 3, 31), MasterKeyNumber = 12, MasterKeyName = "Cash" } })
                {
                    // With ReportSource set, Show is expected to ask for rows at once, and the
                    // request is captured in boAsked.
                    frmReport.Show();
                    Assert.NotNull(blGeneral.boAsked);
                    // The master key of the source line reaches the request unchanged.
                    Assert.Equal(12, blGeneral.boAsked.MasterKeyNumber);
                }
                BLDrillReport blMaster = new BLDrillReport();
                // The master report screen is checked the same way, with a fresh report object so
                // that boAsked comes from this screen alone.
                using (frmMasterReports frmReport = new frmMasterReports { ReportNumber = 7, blReport = blMaster, ReportSource = new BOReportSource { ReportNumber = 7, ReportStartDate = new DateTime(2024, 4, 1), ReportStopDate = new DateTime(2025, 3, 31), MasterKeyNumber = 12, MasterKeyName = "Cash" } })
                {
                    frmReport.Show();
                    Assert.NotNull(blMaster.boAsked);
                    Assert.Equal(12, blMaster.boAsked.MasterKeyNumber);
                }
            }
            finally
            {
                // The Timer is disposed and the user restored even when an assertion fails.
                tmrClose.Dispose();
                BOGlobal.UserTypeNumber = bytUserType;
                BOGlobal.UserNumber = lngUser;
            }
        }

        /// <summary>The same ledger rows from an extended report, under privilege 640.</summary>
        class BLDrillExtended : BLReportExtended
        {
            /// <summary>
            /// Holds the last request passed to ShowReport; it stays null if the screen never asked
            /// for rows.
            /// </summary>
            public BOReportBasic boAsked;
            readonly BLDrillReport blLedger = new BLDrillReport();

            /// <summary>
            /// Initialisation goes through the ledger report, so the extended screens check the
            /// same privilege, 640.
            /// </summary>
            public override bool ReportInitialize(BOReportBasic boRptBasic) { return blLedger.ReportInitialize(boRptBasic); }

            /// <summary>
            /// Key, group and filter arguments are ignored; the ledger layout depends only on the
            /// report number.
            /// </summary>
            public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType, int intGroupKey, int intFilter) { return blLedger.ColumnSettings(intReport); }

            public override DataTable ShowReport(BOReportBasic boRptBasic) { boAsked = boRptBasic; return blLedger.ShowReport(boRptBasic); }
        }

        /// <summary>
        /// The extended, split and master extended report screens opened from another report's
        /// line show their rows at once to a user whose privilege row gives View and Edit.
        /// </summary>
        [Fact]
        public void DrillDownExtendedAndSplitReportsShowTheirRowsToAUserWithRights()
        {
            // The class shares one database, so this test's tables may already exist from the
            // other drill-down test.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigPrivilegeItems (PrivilegeNumber int)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE ConfigPrivilegeValues (UserNumber int, PrivilegeNumber int, PrivilegeValue varchar(10))");
            // Item 640 is inserted only when absent, so a single item row remains whichever test
            // runs first.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber) SELECT 640 WHERE NOT EXISTS (SELECT 1 FROM ConfigPrivilegeItems WHERE PrivilegeNumber = 640)");
            // User 5 gets its own privilege row, kept apart from the row written for user 4.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (UserNumber, PrivilegeNumber, PrivilegeValue) VALUES (5, 640, '0110000')");
            byte bytUserType = BOGlobal.UserTypeNumber;
            long lngUser = BOGlobal.UserNumber;
            BOGlobal.UserTypeNumber = 3;
            BOGlobal.UserNumber = 5;
            Timer tmrClose = new Timer { Interval = 200 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            // Each screen gets a new source object, so changes one screen makes to it cannot reach
            // the next screen.
            Func<BOReportSource> Source = () => new BOReportSource { ReportNumber = 7, ReportStartDate = new DateTime(2024, 4, 1), ReportStopDate = new DateTime(2025, 3, 31), MasterKeyNumber = 12, MasterKeyName = "Cash" };
            try
            {
                BLDrillExtended blExtended = new BLDrillExtended();
                // The extended screen reaches the ledger rows through BLDrillExtended, whose
                // ShowReport records the request.
                using (frmExtendedReport frmReport = new frmExtendedReport { ReportNumber = 7, blReport = blExtended, ReportSource = Source() })
                {
                    frmReport.Show();
                    Assert.NotNull(blExtended.boAsked);
                }
                BLDrillReport blSplit = new BLDrillReport();
                // The split screen uses the plain ledger report.
                using (frmGeneralSplitReports frmReport = new frmGeneralSplitReports { ReportNumber = 7, blReport = blSplit, ReportSource = Source() })
                {
                    frmReport.Show();
                    Assert.NotNull(blSplit.boAsked);
                }
                BLDrillExtended blMaster = new BLDrillExtended();
                using (frmMasterExtended frmReport = new frmMasterExtended { ReportNumber = 7, blReport = blMaster, ReportSource = Source() })
                {
                    frmReport.Show();
                    Assert.NotNull(blMaster.boAsked);
                }
            }
            finally
            {
                tmrClose.Dispose();
                BOGlobal.UserTypeNumber = bytUserType;
                BOGlobal.UserNumber = lngUser;
            }
        }

        /// <summary>
        /// The master extended report opened from another report's line asks for the rows of the
        /// line's report key within its group key, each in its own field.
        /// </summary>
        [Fact]
        public void DrillDownMasterExtendedReportAsksForTheReportKeyWithinTheGroupKey()
        {
            // Only the user type is changed here, and no privilege rows are written.
            byte bytUserType = BOGlobal.UserTypeNumber;
            BOGlobal.UserTypeNumber = 1;
            Timer tmrClose = new Timer { Interval = 200 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            try
            {
                BLDrillExtended blMaster = new BLDrillExtended();
                // The source line gives report key 2 within group type 3 and group key 9.
                using (frmMasterExtended frmReport = new frmMasterExtended { ReportNumber = 7, blReport = blMaster, ReportSource = new BOReportSource { ReportNumber = 7, ReportStartDate = new DateTime(2024, 4, 1), ReportStopDate = new DateTime(2025, 3, 31), ReportKeyNumber = 2, ReportKeyName = "Cash", GroupTypeNumber = 3, GroupKeyNumber = 9 } })
                {
                    frmReport.Show();
                    Assert.NotNull(blMaster.boAsked);
                    // The three values must arrive in separate fields of the request, not merged
                    // into one key.
                    Assert.Equal(2, blMaster.boAsked.ReportKeyNumber);
                    Assert.Equal(3, blMaster.boAsked.GroupTypeNumber);
                    Assert.Equal(9, blMaster.boAsked.GroupKeyNumber);
                }
            }
            finally
            {
                tmrClose.Dispose();
                BOGlobal.UserTypeNumber = bytUserType;
            }
        }

        [Fact]
        public void LockDaysTypedIntoTheBoxAreSaved()
        {
            // Type 201 provides the row that the form's save writes to and the search below reads
            // back.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigTransType (TransTypeNumber, TransTypeName, TransTypeGroup, TransTypeLocked, TransTypeLockDays) VALUES (201, 'Job Card', 3, 0, 0)");
            Timer tmrClose = new Timer { Interval = 200 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            using (frmLockTransaction frmLock = new frmLockTransaction { TransTypeGroup = eTransTypeGroup.Service })
            {
                // The form's controls are private fields, so they are read by reflection.
                Func<string, Control> Field = strName => (Control)typeof(frmLockTransaction).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmLock);
                frmLock.Show();
                ((RadioButton)Field("rdoLockDays")).Checked = true;
                // 7 typed over the shown 0, as a key press reaches the box's text.
                TextBox txtDays = Field("nudLockDays").Controls.OfType<TextBox>().Single();
                // Selecting all the text makes the typed 7 replace the shown 0 rather than join
                // it.
                txtDays.SelectAll();
                // Calling WndProc directly delivers the key messages at once, without the box
                // needing focus.
                MethodInfo mthWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                mthWndProc.Invoke(txtDays, new object[] { Message.Create(txtDays.Handle, 0x100, (IntPtr)Keys.D7, IntPtr.Zero) });    // WM_KEYDOWN
                mthWndProc.Invoke(txtDays, new object[] { Message.Create(txtDays.Handle, 0x102, (IntPtr)'7', IntPtr.Zero) });    // WM_CHAR
                // The Timer starts only for the save, so it closes the dialogs the save raises and
                // no earlier form.
                tmrClose.Start();
                ((Button)Field("btnSaveLock")).PerformClick();
                tmrClose.Stop();
            }
            BOTransHead boFound = new BOTransHead(201);
            bool blnFound = new BLTransHead().SearchTransLockDetails(boFound);
            // The row is deleted before the assertions, so a failed assertion does not leave type
            // 201 behind.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM ConfigTransType WHERE TransTypeNumber = 201");
            Assert.True(blnFound);
            // Choosing the days option saves TransTypeLocked as 1, the same value the days check
            // in TransactionLockNeedsTypeDaysOrDate uses.
            Assert.Equal(1, boFound.TransTypeLocked);
            Assert.Equal(7, boFound.TransTypeLockDays);
        }

        [Fact]
        public void LockSavedFromTheAdvancedToolsIsReportedToTheCaller()
        {
            // Type 202 gives the lock screen a row to save, and it is deleted again once the call
            // returns.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigTransType (TransTypeNumber, TransTypeName, TransTypeGroup, TransTypeLocked, TransTypeLockDays) VALUES (202, 'Job Return', 3, 0, 0)");
            byte bytUserType = BOGlobal.UserTypeNumber;
            BOGlobal.UserTypeNumber = (byte)TransTools.EnumObjects.eUserType.Administrator;
            bool blnClicked = false;
            Timer tmrDrive = new Timer { Interval = 200 };
            // LockTransaction blocks while its form is open, so the Timer drives the form. Each
            // tick first closes any other modal form. Otherwise it clicks Save once, and on a
            // later tick closes the lock form.
            tmrDrive.Tick += (sender, e) =>
            {
                frmLockTransaction frmLock = Application.OpenForms.OfType<frmLockTransaction>().SingleOrDefault();
                Form frmMessage = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != frmLock);
                if (frmMessage != null) frmMessage.Close();
                else if (frmLock != null && !blnClicked)
                {
                    // The flag makes sure Save is clicked only once, and later ticks close the
                    // form instead.
                    blnClicked = true;
                    Button btnSave = (Button)typeof(frmLockTransaction).GetField("btnSaveLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmLock);
                    // BeginInvoke runs the click after this tick returns, so a message box opened
                    // by the save does not block inside the handler.
                    frmLock.BeginInvoke((Action)btnSave.PerformClick);
                }
                else if (frmLock != null) frmLock.Close();
            };
            tmrDrive.Start();
            // The returned value tells the caller whether the lock was saved.
            bool blnSaved = EATransTools.LockTransaction(eTransTypeGroup.Service);
            tmrDrive.Dispose();
            // The user type is restored before the assertion runs.
            BOGlobal.UserTypeNumber = bytUserType;
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM ConfigTransType WHERE TransTypeNumber = 202");
            Assert.True(blnSaved);
        }
    }
}
