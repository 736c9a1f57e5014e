/*
 * Checks the accounts module against a database that the fixture builds once for the test class:
 * it runs the program's own database update, seeds ledger groups and three book ledgers, and sets
 * the global year and user. Each test then creates its own uniquely named ledgers. Vouchers go in
 * either through the business-layer classes, where the key and transaction numbers are fetched
 * before SaveDetails, or by driving the Windows Forms screens, whose private fields and handlers
 * are reached by reflection. Modal dialogs are answered by a forms timer that records each
 * caption, and results are read back from stored rows and from reports such as the trial balance.
 * Tests that change BOGlobal's location, user number or the thread culture put them back in
 * finally blocks, while Connect resets the user type, year and report window before each test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounts.BLL;
using Accounts.BOL;
using Accounts.UIL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BLL;
using TransTools.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fresh database made by the program's own Update Database (the shipped structure file and
    /// the accounts structure of BLMstrLedger), with the books and groups the vouchers post to:
    /// Cash (1), Journal (2) and Bank (3) in their basic groups, and an expense group.
    /// </summary>
    public class AccountsDatabase : DatabaseFixture
    {
        /// <summary>
        /// xUnit builds this class fixture once for AccountsTests and shares it across all of its
        /// tests. The seeded rows, and every ledger a test creates, therefore outlive that test.
        /// Ledger names are kept distinct across tests because a repeated name is refused, as
        /// LedgerCreationRefusesADuplicateOrAnEmptyName shows.
        /// </summary>
        public AccountsDatabase()
        {
            // The connection has to be open first: both the structure update and the seed inserts
            // below run through the data-access layer it sets up.
            Connect();
            // Climbs from the test binary folder one parent at a time until it finds a folder
            // holding bin/DBUpdate.xml. With no such ancestor, GetDirectoryName reaches null at
            // the root and the next Path.Combine throws, which fails the fixture.
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "bin", "DBUpdate.xml"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            // The fully qualified name reaches the BLDataAccess in SQLDBAccess.BLL, not the
            // DataAccess.BLL class of the same name that the rest of the file imports. It has to
            // succeed before the accounts structure is laid over it on the next line.
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "bin", "DBUpdate.xml")));
            Assert.True(new BLMstrLedger().UpdateDatabaseStructure());
            // Top-level groups have parent 0, and the child groups point at them: 11 and 12 sit
            // under 1, while 41 and 43 sit under 4. The tests put ordinary ledgers in 41, extra
            // book ledgers in 11, a settlement ledger in 12 and two ledgers in 43, where the
            // attendance test expects to find only those two.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (1, '1', 'Assets', 1, 0, 1, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (4, '4', 'Expenses', 1, 0, 4, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (11, '11', 'Cash In Hand', 1, 1, 11, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (12, '12', 'Bank Balance', 1, 1, 12, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (41, '41', 'Expenses', 1, 4, 41, 0)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) VALUES (43, '43', 'Employees', 1, 4, 43, 0)");
            // The three books get the fixed numbers 1, 2 and 3, which tests pass straight in as
            // book ledgers and look up in reports (MasterKeyNumber = 1 is this cash ledger). Cash
            // and Journal share group 11, and Bank is in group 12.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (1, '1', 'Cash', 1, 11, '')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (2, '2', 'Journal', 1, 11, '')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedger (LedgerNumber, LedgerCode, LedgerName, LedgerStatus, LedgerGroupNumber, LedgerRemarks) VALUES (3, '3', 'Bank', 1, 12, '')");
        }

        /// <summary>
        /// Sets the login and the session globals. The fixture calls it before building the
        /// database, and each test's constructor calls it again, so a user type or report window
        /// changed by an earlier test is set back. It does not touch LocationNumber or UserNumber;
        /// the tests that change those restore them themselves.
        /// </summary>
        public void Connect()
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // Server and port are joined with a comma, in host,port form. On failure the assertion
            // reports the data layer's error message.
            Assert.True(BLDataAccess.DataConnection(Database.Server + "," + Database.Port, Name), BLDataAccess.objErr.ErrorMessage);
            // Type 1 is the user type whose deletes go through in these tests. Tests that switch
            // to type 5 or 2 rely on this line, or on their own finally block, to get type 1 back.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.YearNumber = 1;
            // The voucher dates used below all fall inside this year window. The report window is
            // copied from it, so any report reading the report window covers the whole year.
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            BOGlobal.DateReportStart = BOGlobal.DateYearStart;
            BOGlobal.DateReportStop = BOGlobal.DateYearStop;
        }
    }

    /// <summary>
    /// Ledgers, their opening balances, the vouchers that post to them and the trial balance over
    /// the postings, through the Accounts business layer on the SQL Server stand-in.
    /// </summary>
    [Collection("Database")]
    public class AccountsTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Connect runs before every one. The
        /// Database collection keeps these tests from running in parallel with other classes in
        /// that collection, which matters because BOGlobal holds process-wide state.
        /// </summary>
        public AccountsTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        /// <summary>
        /// Saves a ledger through the business layer and returns the number that SaveDetails wrote
        /// back into the object. The code is the name with spaces removed and upper-cased, so
        /// "Tuition Fees" becomes TUITIONFEES. An empty opening type with a zero balance gives no
        /// opening. A refused save fails the calling test with the master layer's error text.
        /// </summary>
        static long CreateLedger(string strName, long lngGroup, string strOpeningType = "", double dblOpening = 0)
        {
            BOMstrLedger boLedger = new BOMstrLedger { Code = strName.Replace(" ", "").ToUpper(), Name = strName, Status = 1, LedgerGroupNumber = lngGroup, OpeningType = strOpeningType, OpeningBalance = dblOpening };
            Assert.True(new BLMstrLedger().SaveDetails(boLedger), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            return boLedger.Number;
        }

        /// <summary>
        /// Posts a single voucher of the given type from the book ledger to the head ledger. The
        /// head and transaction numbers are fetched from the same BLTransLedgerMain before
        /// SaveDetails, as every voucher save in this file does. The save result and error text are
        /// handed back rather than asserted, so tests can check refusals as well as successes.
        /// </summary>
        static bool PostVoucher(int intType, long lngBook, long lngHead, double dblAmount, out string strError)
        {
            BLTransLedgerMain blMain = new BLTransLedgerMain(intType);
            BOTransLedgerMain boHead = new BOTransLedgerMain(intType) { YearNumber = 1, SeriesNumber = 1, LedgerNumberBook = lngBook, LedgerNumberHead = lngHead, TransactionAmount = dblAmount, TransactionRemarks = "Test" };
            // The date is passed as a quoted literal, quotes included, and the reconcile date
            // copies it.
            boHead.TransactionDate = "'10/Apr/2026'";
            boHead.ReconcileDate = boHead.TransactionDate;
            boHead.TransHeadNumber = blMain.NextKeyNumber(boHead);
            boHead.TransactionNumber = blMain.NextTransNumber(boHead);
            bool blnSaved = blMain.SaveDetails(boHead);
            strError = blMain.objErr.ErrorMessage;
            return blnSaved;
        }

        /// <summary>
        /// Reads a private instance field of a form by name through reflection. A wrong name makes
        /// GetField return null, so GetValue throws NullReferenceException; a field of another type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        static T Field<T>(object objForm, string strName)
        {
            return (T)objForm.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objForm);
        }

        /// <summary>Answers each dialog opened over the screens (message boxes, the search) with drAnswer, noting its caption.</summary>
        static Timer AnswerDialogs(System.Collections.Generic.List<string> lstDialogs, DialogResult drAnswer)
        {
            // A Windows Forms timer ticks only while a message loop runs, and that includes the
            // loop of a modal ShowDialog. It can therefore answer dialogs opened inside a
            // synchronous call such as SaveDetails. Each tick closes every visible modal form by
            // setting its DialogResult. Callers must Dispose the timer to stop it, and an empty
            // list afterwards means no dialog appeared.
            Timer tmrAnswer = new Timer { Interval = 300 };
            // The forms are copied with ToList before any DialogResult is set, so the set of forms
            // being answered is fixed before any of them starts to close.
            tmrAnswer.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { lstDialogs.Add(f.Text); f.DialogResult = drAnswer; });
            tmrAnswer.Start();
            return tmrAnswer;
        }

        /// <summary>
        /// Matches menu texts exactly, ampersand mnemonics included, first among the top-level
        /// menus and then among that menu's direct items. Single throws if a text is missing or
        /// appears twice.
        /// </summary>
        static ToolStripMenuItem MenuItem(MDIMain frmMain, string strGroup, string strItem)
        {
            return frmMain.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == strGroup).DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == strItem);
        }

        /// <summary>
        /// Builds the trial balance without openings and returns the one row for the ledger, so
        /// expected figures count postings only. Single throws when the ledger has no row or has
        /// several. The report type is set after ReportInitialize, the same order the trial-balance
        /// test below uses.
        /// </summary>
        static DataRow TrialBalanceRow(long lngLedger)
        {
            BLReportAccounts blReport = new BLReportAccounts();
            BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.TrialBalance };
            blReport.ReportInitialize(boReport);
            boReport.ReportTypeNumber = (int)eRptTrialBalance.Without_Opening;
            return blReport.ShowReport(boReport).Select("MasterKeyNumber = " + lngLedger).Single();
        }

        /// <summary>
        /// Drives the journal screen as a user would, answering any dialog with OK. The empty
        /// dialog list shows that the save raised no message. The trial balance then shows the
        /// amount on each ledger's own side and nothing on the credit ledger's debit side.
        /// </summary>
        [Fact]
        public void JournalEntryDebitsTheDebitLedgerAndCreditsTheCreditLedger()
        {
            long lngRavi = CreateLedger("Ravi", 41);
            long lngSales = CreateLedger("Sales", 41);
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.OK);
            using (frmJournalEntry frmJournal = new frmJournalEntry())
            {
                frmJournal.Show();
                Field<Control>(frmJournal, "mskTransDate").Text = "10/04/2026";
                // The lookups are given ledger numbers directly through NumberColumn, with no
                // typed search.
                Field<MasterTools.UIL.LookupDropdown>(frmJournal, "lupDebitLedgers").NumberColumn = lngRavi;
                Field<MasterTools.UIL.LookupDropdown>(frmJournal, "lupCreditLedgers").NumberColumn = lngSales;
                Field<Control>(frmJournal, "txtTransAmount").Text = "800";
                // The form's save is called directly; anything it shows is closed by the timer and
                // recorded in the list.
                frmJournal.SaveDetails();
            }
            // The timer is disposed only after the form's using block ends, so dialogs raised
            // while the form closes are still answered.
            tmrAnswer.Dispose();
            Assert.Empty(lstDialogs);
            // The third argument makes xUnit compare the doubles rounded to two decimal places.
            Assert.Equal(800, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngRavi)["DebitAmount"]), 2);
            Assert.Equal(800, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngSales)["CreditAmount"]), 2);
            Assert.Equal(0, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngSales)["DebitAmount"]), 2);
        }

        /// <summary>
        /// Fills two grid lines on the book entry screen and saves them, then takes a snapshot of
        /// the stored lines. The voucher is found again and resaved, and the test compares the
        /// stored lines with the snapshot. Finally the trial balance must show each amount on its
        /// side.
        /// </summary>
        [Fact]
        public void BookEntryListsTheLedgersInItsHeadCellAndSavesTwoLines()
        {
            long lngFees = CreateLedger("Tuition Fees", 41);
            long lngPostage = CreateLedger("Postage", 41);
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.OK);
            using (frmBookEntry frmBook = new frmBookEntry())
            {
                frmBook.Show();
                DataGridView dgvDetails = Field<DataGridView>(frmBook, "dgvDetails");
                // The head cell of the line being typed lists the ledgers.
                Assert.NotNull(((DataGridViewComboBoxCell)dgvDetails.Rows[0].Cells["LedgerNumberHead"]).DataSource);
                Field<Control>(frmBook, "mskTransDate").Text = "10/04/2026";
                // A ledger picked in the cell is kept by its name under Mono.
                dgvDetails.Rows.Add("Tuition Fees", "April fees", 700, 0);
                dgvDetails.Rows.Add("Postage", "Stamps", 0, 40);
                frmBook.SaveDetails();
                // The same query text is used before and after the second save. It is ordered by
                // head ledger number so the two snapshots line up row by row.
                string strLines = "SELECT TransHeadNumber, LedgerNumberBook, LedgerNumberHead, TransNarration, ReceiptAmount, PaymentAmount FROM TransLedgerDetails WHERE LedgerNumberHead IN (" + lngFees + ", " + lngPostage + ") ORDER BY LedgerNumberHead";
                DataTable dtSaved = BLDataAccess.ExecuteDataQuery(strLines);
                // Found again, the voucher shows its book and its ledgers' names; saved unchanged, its lines stay.
                frmBook.FindDetails(BasicTools.BLL.BLCommon.UnboxLongInt(dtSaved.Rows[0]["TransHeadNumber"]));
                Assert.NotNull(Field<ComboBox>(frmBook, "cboBooks").SelectedValue);
                // Only committed rows are compared, skipping the grid's new-row placeholder, and
                // the head cells must hold ledger names rather than numbers.
                Assert.Equal(new object[] { "Tuition Fees", "Postage" }, dgvDetails.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["LedgerNumberHead"].Value));
                frmBook.SaveDetails();
                DataTable dtAgain = BLDataAccess.ExecuteDataQuery(strLines);
                // Each row is flattened to its values joined by '|'. The comparison therefore
                // catches any change in head number, book, narration or amounts after the
                // unchanged save.
                Assert.Equal(dtSaved.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)), dtAgain.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
            tmrAnswer.Dispose();
            Assert.Empty(lstDialogs);
            // These figures are checked after the form is disposed, so they come only from the
            // stored postings.
            Assert.Equal(700, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngFees)["CreditAmount"]), 2);
            Assert.Equal(40, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngPostage)["DebitAmount"]), 2);
        }

        /// <summary>
        /// Opens screens through the main menu and saves a payment. The payment is then reopened
        /// from the Voucher Listing by a double-click, edited, previewed and deleted. Every dialog
        /// is answered Yes.
        /// </summary>
        [Fact]
        public void APaymentIsReachedFromTheVoucherListingEditedPreviewedAndDeleted()
        {
            long lngRepairs = CreateLedger("Repairs", 41);
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.Yes);
            using (MDIMain frmMain = new MDIMain())
            {
                frmMain.Show();
                // The menu names the types it opens.
                MenuItem(frmMain, "&Transactions", "Cost Centre Pa&yment").PerformClick();
                // The newest MDI child is the form the menu just opened, and its caption names the
                // type.
                Assert.Equal("PAYMENT COST CENTRE", frmMain.MdiChildren.Last().Text);

                MenuItem(frmMain, "&Transactions", "&Payments").PerformClick();
                frmVoucherEntry frmPayment = (frmVoucherEntry)frmMain.MdiChildren.Last();
                Field<Control>(frmPayment, "mskTransDate").Text = "10/04/2026";
                Field<ComboBox>(frmPayment, "cboHeads").SelectedValue = (int)lngRepairs;
                Field<Control>(frmPayment, "txtTransAmount").Text = "250";
                frmPayment.SaveDetails();
                // The payment form is closed before the listing opens, so MdiChildren.Last() below
                // returns the listing.
                frmPayment.Close();

                // The type row is inserted just before the listing is opened, so the listing sees
                // it when it loads.
                BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigTransType (TransTypeNumber, TransTypeName, TransTypeGroup, TransTypeSortOrder, ItemStockDirection) VALUES (12, 'Payment', 1, 12, 0)");
                MenuItem(frmMain, "&Reports", "&Voucher Listing").PerformClick();
                TransTools.UIL.frmGeneralReports frmListing = (TransTools.UIL.frmGeneralReports)frmMain.MdiChildren.Last();
                // The first report type is chosen and the report is run directly, with no menu.
                frmListing.cboReportTypeLookup.SelectedIndex = 0;
                frmListing.ShowReport();
                // Find with true searches nested controls; the grid inside the report control is
                // read through its dgcMain member.
                DataGridView dgvListing = ((UserControls.UIL.ReportGridControl)frmListing.Controls.Find("egcReport", true)[0]).dgcMain;
                // The row is picked by its amount of 250; Single fails the test if no row or more
                // than one row carries it.
                int intRow = dgvListing.Rows.Cast<DataGridViewRow>().Single(r => BasicTools.BLL.BLCommon.UnboxDouble(r.Cells["TransactionAmount"].Value) == 250).Index;
                // The private double-click handler is invoked with a null sender and column 1 of
                // the found row, which opens the voucher as a new MDI child.
                typeof(TransTools.UIL.frmGeneralReports).GetMethod("egcReport_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmListing, new object[] { null, new DataGridViewCellEventArgs(1, intRow) });

                frmPayment = (frmVoucherEntry)frmMain.MdiChildren.Last();
                // The reopened screen shows the saved amount as text, which shows the listing
                // opened this voucher.
                Assert.Equal("250", Field<Control>(frmPayment, "txtTransAmount").Text);
                Field<Control>(frmPayment, "txtTransAmount").Text = "275";
                frmPayment.SaveDetails();
                // The repairs ledger has only this voucher, so the first TransHeadNumber returned
                // is its head.
                long lngHead = BasicTools.BLL.BLCommon.UnboxLongInt(BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM TransLedgerMain WHERE LedgerNumberHead = " + lngRepairs).Rows[0][0]);
                // A debit of 275, not 525, shows that the edit replaced the posting of 250 instead
                // of adding a second one.
                Assert.Equal(275, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngRepairs)["DebitAmount"]), 2);

                frmPayment.FindDetails(lngHead);
                // true asks for a preview, and the check is that a print preview joins the MDI
                // children.
                frmPayment.PrintDetails(true);
                Assert.Contains(frmMain.MdiChildren, f => f is TransTools.UIL.frmPrintPreview);
                // The timer answers the delete confirmations with Yes; afterwards no head row with
                // that number remains.
                frmPayment.DeleteDetails();
                Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM TransLedgerMain WHERE TransHeadNumber = " + lngHead).Rows.Count);
                // The remaining children are closed before MDIMain is disposed.
                foreach (Form frmChild in frmMain.MdiChildren) frmChild.Close();
            }
            tmrAnswer.Dispose();
        }

        /// <summary>
        /// Posts a payment through the business layer, then tries to delete it on the screen under
        /// user type 5. All three answered dialogs carry the Delete caption, the screen still shows
        /// 90, and the stored head is kept.
        /// </summary>
        [Fact]
        public void APaymentDeleteRefusedToAClerkSaysSoAndKeepsTheVoucher()
        {
            long lngHire = CreateLedger("Van Hire", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, 1, lngHire, 90, out strError), strError);
            // Only this voucher posts to the van hire ledger, so the first row returned is its
            // head.
            long lngHead = BasicTools.BLL.BLCommon.UnboxLongInt(BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM TransLedgerMain WHERE LedgerNumberHead = " + lngHire).Rows[0][0]);
            BOGlobal.UserTypeNumber = 5;    // a clerk with no delete right
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.Yes);
            using (frmVoucherEntry frmPayment = new frmVoucherEntry((int)eAccTransTypes.PaymentEntry))
            {
                frmPayment.Show();
                frmPayment.FindDetails(lngHead);
                frmPayment.DeleteDetails();
                Assert.Equal("90", Field<Control>(frmPayment, "txtTransAmount").Text);
                Assert.Equal(new[] { "Delete", "Delete", "Delete" }, lstDialogs);
                Assert.Equal(1, BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM TransLedgerMain WHERE TransHeadNumber = " + lngHead).Rows.Count);
                BOGlobal.UserTypeNumber = 1;    // the administrator's delete takes it away, out of the class's trial balance
                // If an assertion above fails, this cleanup is skipped, but the next test's
                // Connect still puts the user type back to 1.
                frmPayment.DeleteDetails();
            }
            tmrAnswer.Dispose();
        }

        /// <summary>
        /// Each ColumnSettings call takes the report group, the report type and a third argument of
        /// 0. The column list it returns is searched for a column name that belongs to that layout.
        /// </summary>
        [Fact]
        public void ReportLayoutsFollowTheReportAndTheCostCentreType()
        {
            BLReportAccounts blReport = new BLReportAccounts();
            Assert.Contains(blReport.ColumnSettings((int)eRptGroups.VoucherListing, 0, 0).grdColsReport, c => c.Name == "LedgerNameHead");
            Assert.Contains(blReport.ColumnSettings((int)eRptGroups.CostCentreSummary, (int)eRptCostCentre.Cost_Centre_Report, 0).grdColsReport, c => c.Name == "ReceiptAmount");
            Assert.Contains(blReport.ColumnSettings((int)eRptGroups.CostCentreSummary, (int)eRptCostCentre.Cost_Centre_Summary, 0).grdColsReport, c => c.Name == "TransactionAmount");
        }

        /// <summary>
        /// Two ledgers are created in group 43, and they must be the only rows listed, even though
        /// many ledgers in other groups exist by then. A save with a null table must return false
        /// with an error message instead of throwing.
        /// </summary>
        [Fact]
        public void MarkAttendanceListsTheEmployeesOnShowAndSaysWhyASaveFails()
        {
            long lngAnil = CreateLedger("Anil", 43);
            CreateLedger("Beena", 43);
            using (MDIMain frmMain = new MDIMain())
            {
                frmMain.Show();
                MenuItem(frmMain, "&Transactions", "Mark &Attendance").PerformClick();
                frmMarkAttendance frmAttendance = (frmMarkAttendance)frmMain.MdiChildren.Last();
                // Activate makes the attendance form the active MDI child, so the File menu's
                // Show, clicked next, applies to it.
                frmAttendance.Activate();
                MenuItem(frmMain, "&File", "S&how").PerformClick();
                // The grid's DataSource is the DataTable that Show filled.
                DataTable dtEmployees = (DataTable)Field<DataGridView>(frmAttendance, "dgcAttendance").DataSource;
                Assert.Equal(2, dtEmployees.Rows.Count);
                frmAttendance.Close();
            }
            BLTransMarkAttendance blAttendance = new BLTransMarkAttendance();
            // The second argument is the head number the attendance is kept under, as the next
            // test's query shows.
            Assert.False(blAttendance.SaveDetails(null, 20260410));
            Assert.NotEqual("", blAttendance.objErr.ErrorMessage);
        }

        /// <summary>
        /// Saves an attendance row through the business layer first. Then the test types a date on
        /// the screen and saves without pressing Show. The one remark row must survive that save.
        /// </summary>
        [Fact]
        public void MarkAttendanceSavedBeforeShowKeepsTheAttendanceOfTheDay()
        {
            DataTable dtMarked = new DataTable();
            // Columns added by name only are string columns, so the numbers in the row are held as
            // text.
            foreach (string strColumn in new[] { "LedgerNumber", "TransactionRemarks", "PresentForeNoon", "PresentAfterNoon" }) dtMarked.Columns.Add(strColumn);
            dtMarked.Rows.Add(1, "On duty", 1, 0);
            Assert.True(new BLTransMarkAttendance().SaveDetails(dtMarked, 260412));
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.OK);
            using (frmMarkAttendance frmAttendance = new frmMarkAttendance())
            {
                frmAttendance.Show();
                Field<Control>(frmAttendance, "mskTransDate").Text = "12/04/2026";
                // The screen's save raises one dialog, captioned SaveDetails, which the timer
                // answers with OK.
                frmAttendance.SaveDetails();
            }
            tmrAnswer.Dispose();
            Assert.Equal(new[] { "SaveDetails" }, lstDialogs);
            // Single also shows that the screen's save added no second row under that head.
            Assert.Equal("On duty", BLDataAccess.ExecuteDataQuery("SELECT TransactionRemarks FROM TransMarkAttendance WHERE (TransHeadNumber = 260412)").Rows.Cast<DataRow>().Single()["TransactionRemarks"]);
        }

        /// <summary>
        /// Checks four things in turn. The opening screen must show and re-save a cash opening
        /// inserted directly. A ledger with only an opening balance can be deleted, while one with
        /// a posting cannot. A cost group can be saved and deleted.
        /// </summary>
        [Fact]
        public void LedgerOpeningKeepsTheCashOpeningAndUnusedMastersAreDeleted()
        {
            // The opening is written under location 0, the value the location test resets BOGlobal
            // to afterwards.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransLedgerOpening (YearNumber, LedgerNumber, LocationNumber, DebitAmount, CreditAmount) VALUES (1, 1, 0, 1500, 0)");
            using (frmLedgerOpening frmOpening = new frmLedgerOpening())
            {
                frmOpening.Show();
                DataTable dtOpening = (DataTable)Field<DataGridView>(frmOpening, "dgvOpening").DataSource;
                // The screen's table names the column DebitBalance, while the stored row calls it
                // DebitAmount; the cash row must show 1500.
                Assert.Equal(1500, BasicTools.BLL.BLCommon.UnboxDouble(dtOpening.Select("LedgerNumber = 1").Single()["DebitBalance"]));
                // Saving the screen's table back for year 1 must leave the 1500 unchanged, which
                // FindDetails confirms below.
                Assert.True(new BLMstrLedgerOpening().SaveYearOpening(dtOpening, 1));
            }
            Assert.Equal(1500, new BLMstrLedgerOpening().FindDetails(1).DebitAmount);

            // An opening of 20 on its own does not count as use, so this delete must succeed.
            long lngUnused = CreateLedger("Old Ledger", 41, "Debit", 20);
            Assert.True(new BLMstrLedger().DeleteDetails(new BLMstrLedger().FindDetails(lngUnused)), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT LedgerNumber FROM MstrLedger WHERE LedgerNumber = " + lngUnused).Rows.Count);
            long lngUsed = CreateLedger("Used Ledger", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, 3, lngUsed, 10, out strError), strError);
            // A single receipt of 10 puts the ledger in use. The refusal message is read from
            // BLMaster's shared error.
            Assert.False(new BLMstrLedger().DeleteDetails(new BLMstrLedger().FindDetails(lngUsed)));
            Assert.StartsWith("Master value already in use", MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            BOMstrCostGroup boGroup = new BOMstrCostGroup { Name = "Branches", Status = 1 };
            Assert.True(new BLMasterBasic().SaveDetails(boGroup), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            boGroup.EditMode = true;
            Assert.True(new BLMasterBasic().DeleteDetails(boGroup), BLMasterBasic.objErr.ErrorMessage);
        }

        /// <summary>
        /// Two locations hold openings for the same ledger. A save at location 1 sets 300 there,
        /// and FindDetails, which returns the row for whichever location BOGlobal names, still
        /// finds 700 at location 2.
        /// </summary>
        [Fact]
        public void SavingTheYearOpeningOfOneLocationKeepsAnotherLocationsOpening()
        {
            long lngFloat = CreateLedger("Branch Float", 41);
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransLedgerOpening (YearNumber, LedgerNumber, LocationNumber, DebitAmount, CreditAmount) VALUES (1, " + lngFloat + ", 2, 700, 0)");
            DataTable dtOpening = new DataTable();
            // The table mirrors the opening screen's columns, typed long and double.
            dtOpening.Columns.Add("LedgerNumber", typeof(long));
            dtOpening.Columns.Add("DebitBalance", typeof(double));
            dtOpening.Columns.Add("CreditBalance", typeof(double));
            dtOpening.Rows.Add(lngFloat, 300, 0);
            // The location changes only inside the try, so the finally can return it to 0 whether
            // the asserts pass or not.
            BOGlobal.LocationNumber = 1;
            try
            {
                Assert.True(new BLMstrLedgerOpening().SaveYearOpening(dtOpening, 1));
                Assert.Equal(300, new BLMstrLedgerOpening().FindDetails(lngFloat).DebitAmount);
                BOGlobal.LocationNumber = 2;
                Assert.Equal(700, new BLMstrLedgerOpening().FindDetails(lngFloat).DebitAmount);
            }
            finally { BOGlobal.LocationNumber = 0; }
        }

        /// <summary>
        /// Saves a user at level 3, selects that user on the creation screen, and checks that the
        /// level combo follows.
        /// </summary>
        [Fact]
        public void UserCreationShowsAFoundUsersLevel()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUserLevels (UserLevelNumber, UserLevelName, UserLevelStatus, UserLevelHierarchy) VALUES (1, 'Administrator', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrUserLevels (UserLevelNumber, UserLevelName, UserLevelStatus, UserLevelHierarchy) VALUES (3, 'Accountant', 1, 3)");
            GeneralTools.BOL.BOMstrUsers boUser = new GeneralTools.BOL.BOMstrUsers { Name = "Meera", UserPassword = "m1", ReTypePassward = "m1", Status = 1, KeyAuthentication = "k" };
            boUser.Group.Number = 3;
            Assert.True(new GeneralTools.BLL.BLMstrUsers().SaveDetails(boUser), GeneralTools.BLL.BLMstrUsers.objErr.ErrorMessage);
            using (GeneralTools.UIL.frmUserCreation frmUser = new GeneralTools.UIL.frmUserCreation())
            {
                frmUser.Show();
                ComboBox cboUser = Field<ComboBox>(frmUser, "cboUser");
                // The user is picked by the NameColumn of the combo's bound rows, and that row's
                // NumberColumn becomes the selected value.
                cboUser.SelectedValue = cboUser.Items.Cast<DataRowView>().Single(r => (string)r["NameColumn"] == "Meera")["NumberColumn"];
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // private handler is invoked by reflection to load the user's details.
                typeof(GeneralTools.UIL.frmUserCreation).GetMethod("cboUser_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmUser, new object[] { null, EventArgs.Empty });
                Assert.Equal(3, BasicTools.BLL.BLCommon.UnboxInteger(Field<ComboBox>(frmUser, "cboUserLevel").SelectedValue));
            }
        }

        /// <summary>
        /// New ledger numbers come back above 10000. A second ledger with the same name but another
        /// code is refused with a message naming the duplicate. An empty name is refused with error
        /// number 2.
        /// </summary>
        [Fact]
        public void LedgerCreationRefusesADuplicateOrAnEmptyName()
        {
            long lngRent = CreateLedger("Office Rent", 41);
            Assert.True(lngRent > 10000);
            Assert.Equal("Office Rent", new BLMstrLedger().FindDetails(lngRent).Name);

            // Only the code differs from the saved ledger, so the refusal rests on the name alone.
            Assert.False(new BLMstrLedger().SaveDetails(new BOMstrLedger { Code = "RENT2", Name = "Office Rent", Status = 1, LedgerGroupNumber = 41 }));
            Assert.StartsWith("Ledger Name 'Office Rent' already exists", MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            Assert.False(new BLMstrLedger().SaveDetails(new BOMstrLedger { Code = "NONAME", Name = "", Status = 1, LedgerGroupNumber = 41 }));
            // For the empty name only the error number is checked, not the message text.
            Assert.Equal(2, MasterTools.BLL.BLMaster.objErr.ErrorNumber);
        }

        /// <summary>
        /// The opening type string names the side. A Credit opening of 500 comes back through the
        /// ledger's OpeningType and OpeningBalance. A Debit opening of 200 lands in the opening
        /// record's DebitAmount, with CreditAmount 0.
        /// </summary>
        [Fact]
        public void OpeningBalanceIsKeptOnTheCreditOrDebitSideItNames()
        {
            long lngLoan = CreateLedger("Bank Loan", 41, "Credit", 500);
            long lngDeposit = CreateLedger("Rent Deposit", 41, "Debit", 200);

            BOMstrLedger boLoan = new BLMstrLedger().FindDetails(lngLoan);
            Assert.Equal("Credit", boLoan.OpeningType);
            Assert.Equal(500, boLoan.OpeningBalance);
            BOMstrLedgerOpening boOpening = new BLMstrLedgerOpening().FindDetails(lngDeposit);
            Assert.Equal(200, boOpening.DebitAmount);
            Assert.Equal(0, boOpening.CreditAmount);
        }

        /// <summary>
        /// Posts one receipt, one payment, one contra and one journal, then checks two refusals.
        /// The trial balance totals must agree, and the cash row must carry the net result.
        /// </summary>
        [Fact]
        public void VouchersPostBalancedEntriesAndTheTrialBalanceAgrees()
        {
            long lngSales = CreateLedger("Counter Sales", 41);
            long lngWages = CreateLedger("Staff Wages", 41);

            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, 1, lngSales, 1000, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, 1, lngWages, 300, out strError), strError);
            // Contra: the bank (source) pays 400 into the cash book (destination).
            Assert.True(PostVoucher((int)eAccTransTypes.ContraEntry, 1, 3, 400, out strError), strError);
            // The journal moves 50 between the two ledgers created here and does not touch cash.
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngWages, lngSales, 50, out strError), strError);

            // A voucher with the same ledger on both sides, or without an amount, is refused.
            Assert.False(PostVoucher((int)eAccTransTypes.JournalEntry, lngWages, lngWages, 10, out strError));
            Assert.Equal("Credit and debit ledgers are same", strError);
            Assert.False(PostVoucher((int)eAccTransTypes.ReceiptEntry, 1, lngSales, 0, out strError));
            Assert.Equal("Transaction amount not entered", strError);

            BLReportAccounts blReport = new BLReportAccounts();
            BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.TrialBalance };
            blReport.ReportInitialize(boReport);
            boReport.ReportTypeNumber = (int)eRptTrialBalance.Without_Opening;
            DataTable dtTrial = blReport.ShowReport(boReport);
            Assert.NotNull(dtTrial);

            // UnboxDouble turns each cell into a double before summing. The debit and credit
            // totals over all rows must agree to two decimal places.
            double dblDebit = dtTrial.Rows.Cast<DataRow>().Sum(drRow => BasicTools.BLL.BLCommon.UnboxDouble(drRow["DebitAmount"]));
            double dblCredit = dtTrial.Rows.Cast<DataRow>().Sum(drRow => BasicTools.BLL.BLCommon.UnboxDouble(drRow["CreditAmount"]));
            Assert.Equal(dblDebit, dblCredit, 2);
            // Cash: 1000 received, 300 paid, 400 deposited from the bank.
            DataRow drCash = dtTrial.Select("MasterKeyNumber = 1").Single();
            // The trial balance shows the net figure, 1000 + 400 − 300 = 1100, not the gross 1400
            // of debits. It also leaves out openings, so a cash opening inserted by another test
            // does not change it.
            Assert.Equal(1100, BasicTools.BLL.BLCommon.UnboxDouble(drCash["DebitAmount"]), 2);
        }

        /// <summary>
        /// Posts from one book at two locations, then runs the book's monthly statement at location
        /// 1; only location 1's payment may be listed.
        /// </summary>
        [Fact]
        public void ABookMonthlyStatementAtOneLocationLeavesOutAnotherLocationsVouchers()
        {
            long lngTill = CreateLedger("Branch Till", 11);
            long lngRent = CreateLedger("Branch Rent", 41);
            long lngTea = CreateLedger("Branch Tea", 41);
            string strError;
            try
            {
                // Each voucher takes the location set just before it is posted.
                BOGlobal.LocationNumber = 2;
                Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, lngTill, lngRent, 80, out strError), strError);
                BOGlobal.LocationNumber = 1;
                Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, lngTill, lngTea, 15, out strError), strError);

                BLReportAccounts blReport = new BLReportAccounts();
                BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.BookMonthly };
                blReport.ReportInitialize(boReport);
                // The statement is the Account_Book type, keyed on the till, over the full year
                // window.
                boReport.ReportTypeNumber = (int)eRptAccountBook.Account_Book;
                boReport.ReportKeyNumber = lngTill;
                boReport.ReportStartDate = BOGlobal.DateYearStart;
                boReport.ReportStopDate = BOGlobal.DateYearStop;
                DataTable dtMonthly = blReport.ShowReport(boReport);
                // The rent payment made at location 2 must be absent. The tea payment of 15 shows
                // in the credit column, as money paid out of the book.
                Assert.Empty(dtMonthly.Select("LedgerNumber = " + lngRent));
                Assert.Equal(15, BasicTools.BLL.BLCommon.UnboxDouble(dtMonthly.Select("LedgerNumber = " + lngTea).Single()["CreditAmount"]), 2);
            }
            finally { BOGlobal.LocationNumber = 0; }
        }

        /// <summary>
        /// Two journals move 600 and 900 between two ledgers in opposite directions. The ledger
        /// statement of the first ledger must balance its columns with the closing figure.
        /// </summary>
        [Fact]
        public void TheLedgerStatementPutsTheClosingBalanceOppositeTheLargerTotal()
        {
            long lngRavi = CreateLedger("Ravi Advance", 41);
            long lngRent = CreateLedger("Rent Paid", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngRavi, lngRent, 600, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngRent, lngRavi, 900, out strError), strError);

            BLReportAccounts blReport = new BLReportAccounts();
            BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.Ledger };
            blReport.ReportInitialize(boReport);
            // ReportKeyNumber selects which ledger's statement is built.
            boReport.ReportKeyNumber = lngRavi;
            DataTable dtLedger = blReport.ShowReport(boReport);
            Assert.NotNull(dtLedger);
            // Debits 900 and credits 600: the closing 300 goes in the credit column.
            DataRow drClosing = dtLedger.Select("LedgerName = 'Closing Balance'").Single();
            Assert.Equal(300, BasicTools.BLL.BLCommon.UnboxDouble(drClosing["CreditAmount"]), 2);
            Assert.Equal(0, BasicTools.BLL.BLCommon.UnboxDouble(drClosing["DebitAmount"]), 2);
            // Traced: debits of 900 against credits of 600 + 300 make both columns 900. The
            // balance text names the side of the balance itself: 300 debit, with two decimals and
            // a Dr suffix.
            Assert.Equal("300.00 Dr", drClosing["BalanceAmount"]);
        }

        /// <summary>
        /// Same shape as the statement test, but through the JalnevelLedger report: the balance
        /// text on its last row must name a credit balance with Cr.
        /// </summary>
        [Fact]
        public void TheIncomeAndExpenseLedgerCallsAClosingCreditBalanceCr()
        {
            long lngHall = CreateLedger("Hall Rent Income", 41);
            long lngTill = CreateLedger("Hall Till", 11);
            string strError;
            // Taken together with the statement test, a journal posted through PostVoucher credits
            // its book ledger and debits its head: 700 credits the first ledger here, and 200
            // debits it.
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngHall, lngTill, 700, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.JournalEntry, lngTill, lngHall, 200, out strError), strError);

            BLReportAccounts blReport = new BLReportAccounts();
            BOReportGeneral boReport = new BOReportGeneral { ReportNumber = (int)eRptGroups.JalnevelLedger };
            blReport.ReportInitialize(boReport);
            boReport.ReportKeyNumber = lngHall;
            DataTable dtLedger = blReport.ShowReport(boReport);
            Assert.NotNull(dtLedger);
            // Credits 700 and debits 200: a credit balance of 500.
            Assert.Equal("500.00 Cr", dtLedger.Rows[dtLedger.Rows.Count - 1]["BalanceAmount"]);
        }

        /// <summary>
        /// The screen's private ListTransactions is invoked with a payment filter on part of a
        /// ledger name. "Rent" must bring back exactly one payment of 750, and an unknown name must
        /// bring back none.
        /// </summary>
        [Fact]
        public void TransactionSearchFindsAPaymentByItsLedger()
        {
            long lngRent = CreateLedger("Shop Rent", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.PaymentEntry, 3, lngRent, 750, out strError), strError);

            // The form is never shown; only its search method is used.
            using (TransTools.UIL.frmSearchTransaction frmSearch = new TransTools.UIL.frmSearchTransaction())
            {
                MethodInfo mthList = typeof(TransTools.UIL.frmSearchTransaction).GetMethod("ListTransactions", BindingFlags.NonPublic | BindingFlags.Instance);
                // The same filter object is reused for the second search, with only the ledger
                // text changed.
                BOTransSearch boSearch = new BOTransSearch((int)eAccTransTypes.PaymentEntry) { FilterLedger = "Rent", FilterEnabled = true };
                DataTable dtFound = (DataTable)mthList.Invoke(frmSearch, new object[] { boSearch });
                Assert.Equal(750, BasicTools.BLL.BLCommon.UnboxDouble(dtFound.Rows.Cast<DataRow>().Single()["TransactionAmount"]), 2);
                boSearch.FilterLedger = "No Such Ledger";
                Assert.Empty(((DataTable)mthList.Invoke(frmSearch, new object[] { boSearch })).Rows);
            }
        }

        /// <summary>
        /// Builds a two-line book voucher through the head business class and reads the lines back.
        /// It then saves the voucher again with one line removed, and finally deletes it.
        /// </summary>
        [Fact]
        public void BookEntryLinesAreFoundAgainAndReplacedWhenTheVoucherIsSavedAgain()
        {
            long lngRent = CreateLedger("Hall Rent", 41);
            BLTransLedgerHead blHead = new BLTransLedgerHead();
            BOTransLedgerHead boHead = new BOTransLedgerHead((int)eAccTransTypes.BookEntry) { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'12/Apr/2026'", TransactionRemarks = "Rent" };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            // Both lines pay from book 3 to the same ledger and differ only in narration and
            // amount, so the read-back order is checked by narration.
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 3, LedgerNumberHead = lngRent, TransNarration = "April rent", PaymentAmount = 400 });
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 3, LedgerNumberHead = lngRent, TransNarration = "Deposit", PaymentAmount = 100 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            var lboLines = new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber);
            Assert.Equal(new[] { "April rent", "Deposit" }, lboLines.Select(boLine => boLine.TransNarration));
            // The lines' reconcile date was never set, yet it comes back as the voucher's date in
            // day/month/year form.
            Assert.Equal("12/04/2026", lboLines[0].ReconcileDate);

            boHead.EditMode = true;
            boHead.TransDetails.RemoveAt(1);
            // With one line removed, the second save leaves one stored line, so saving replaces
            // the lines rather than adding to them.
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            Assert.Single(new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber));
            // Deleting the head takes its lines with it.
            Assert.True(blHead.DeleteDetails(boHead.TransHeadNumber, (int)eAccTransTypes.BookEntry), blHead.objErr.ErrorMessage);
            Assert.Empty(new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber));
        }

        /// <summary>
        /// In double arithmetic 0.1 + 0.2 is 0.30000000000000004, not exactly 0.3. This balanced
        /// entry must still be saved with all three lines, while a real difference of 0.01 must
        /// still be refused.
        /// </summary>
        [Fact]
        public void AJournalBookEntryWhoseReceiptsAndPaymentsBalanceIsSavedWhateverTheirDecimals()
        {
            long lngPetty = CreateLedger("Petty Expenses", 41);
            long lngStaff = CreateLedger("Staff Advance", 41);
            BLTransLedgerHead blHead = new BLTransLedgerHead();
            BOTransLedgerHead boHead = new BOTransLedgerHead((int)eAccTransTypes.BookEntry) { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'14/Apr/2026'", TransactionRemarks = "Transfer" };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            // 0.10 + 0.20 received against 0.30 paid, in the Journal book.
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 2, LedgerNumberHead = lngPetty, TransNarration = "Stamps", ReceiptAmount = 0.1 });
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 2, LedgerNumberHead = lngPetty, TransNarration = "Tea", ReceiptAmount = 0.2 });
            boHead.TransDetails.Add(new BOTransLedgerDetails { LedgerNumberBook = 2, LedgerNumberHead = lngStaff, TransNarration = "Advance", PaymentAmount = 0.3 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            // Three lines come back, one for each detail added.
            Assert.Equal(3, new BLTransLedgerDetails().FindDetails(boHead.TransHeadNumber).Count);
            // Unequal totals are still refused.
            boHead.EditMode = true;
            // Raising the payment to 0.31 puts the totals at 0.30 against 0.31, a difference of
            // 0.01.
            boHead.TransDetails[2].PaymentAmount = 0.31;
            Assert.False(blHead.SaveDetails(boHead));
            Assert.Equal("The total credit and debit amounts for a journal entry must be equal", blHead.objErr.ErrorMessage);
            // The first, balanced save is still stored after the refused edit, and it is deleted
            // here.
            Assert.True(blHead.DeleteDetails(boHead.TransHeadNumber, (int)eAccTransTypes.BookEntry), blHead.objErr.ErrorMessage);
        }

        /// <summary>
        /// Saves a wages voucher with one employee line and reads the line back with its ledger
        /// name and net amount. It then deletes the voucher together with its lines.
        /// </summary>
        [Fact]
        public void WagesLinesAreReadBackWithTheEmployeeAndGoWithTheVoucher()
        {
            // The ledger name holds an apostrophe, which must survive saving and reading back
            // unchanged.
            long lngEmployee = CreateLedger("Ravi's Wages", 41);
            BLTransWagesHead blHead = new BLTransWagesHead();
            BOTransWagesHead boHead = new BOTransWagesHead { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'30/Apr/2026'", TransactionStart = "'01/Apr/2026'", TransactionStop = "'30/Apr/2026'", LedgerNumber = 3, AccountType = 1, TransactionAmount = 10000 };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            // The figures agree: 500 a day for 20 days is 10000, which is the line's total, its
            // net and the head's amount.
            boHead.TransDetails.Add(new BOTransWagesDetails { LedgerNumber = lngEmployee, WagesRemarks = "April", DailyWages = 500, WorkingDays = 20, TotalWages = 10000, WagesNetAmount = 10000 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            // SeekDetails returns the lines joined to their ledger's name, and Single shows that
            // one line was stored.
            DataRow drLine = new BLTransWagesDetails().SeekDetails(boHead.TransHeadNumber).Rows.Cast<DataRow>().Single();
            Assert.Equal("Ravi's Wages", drLine["LedgerName"]);
            Assert.Equal(10000, BasicTools.BLL.BLCommon.UnboxDouble(drLine["WagesNetAmount"]));
            // EditMode is turned on before deleting, as in the other wages deletes in this file.
            boHead.EditMode = true;
            Assert.True(blHead.DeleteDetails(boHead), blHead.objErr.ErrorMessage);
            Assert.Equal(0, new BLTransWagesDetails().SeekDetails(boHead.TransHeadNumber).Rows.Count);
        }

        [Fact]
        public void AWagesEntryIsFoundBySearchingItsNumber()
        {
            BLTransWagesHead blHead = new BLTransWagesHead();
            long lngEmployee = CreateLedger("Beena's Wages", 41);
            BOTransWagesHead boHead = new BOTransWagesHead { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'31/May/2026'", TransactionStart = "'01/May/2026'", TransactionStop = "'31/May/2026'", LedgerNumber = 3, AccountType = 1, TransactionAmount = 4000, TransactionRemarks = "May" };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            boHead.TransDetails.Add(new BOTransWagesDetails { LedgerNumber = lngEmployee, WagesRemarks = "May", DailyWages = 400, WorkingDays = 10, TotalWages = 4000, WagesNetAmount = 4000 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            // A search by TransKeyNumber alone must find exactly this head, identified by its
            // remarks.
            DataTable dtFound = blHead.SearchDetails(new BOTransSearch { TransKeyNumber = boHead.TransHeadNumber });
            Assert.Equal("May", dtFound.Rows.Cast<DataRow>().Single()["TransactionRemarks"]);
            boHead.EditMode = true;
            Assert.True(blHead.DeleteDetails(boHead), blHead.objErr.ErrorMessage);
        }

        /// <summary>
        /// Grants user 7 a privilege value for the Employee Wages item and opens the wages screen
        /// under user type 2. Browsing back straight away must land on the voucher saved above
        /// without any dialog.
        /// </summary>
        [Fact]
        public void EmployeeWagesBrowsesBackRightAfterItOpensForAUserWithTheViewRight()
        {
            long lngEmployee = CreateLedger("Joseph's Wages", 41);
            BLTransWagesHead blHead = new BLTransWagesHead();
            BOTransWagesHead boHead = new BOTransWagesHead { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'30/Jun/2026'", TransactionStart = "'01/Jun/2026'", TransactionStop = "'30/Jun/2026'", LedgerNumber = 3, AccountType = 1, TransactionAmount = 3000, TransactionRemarks = "June" };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            boHead.TransDetails.Add(new BOTransWagesDetails { LedgerNumber = lngEmployee, WagesRemarks = "June", DailyWages = 300, WorkingDays = 10, TotalWages = 3000, WagesNetAmount = 3000 });
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber, PrivilegeName) VALUES (21214, 'Employee Wages')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) VALUES (21214, 7, '1111111')");
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.OK);
            BOGlobal.UserTypeNumber = 2;    // a manager with every Employee Wages right
            BOGlobal.UserNumber = 7;
            try
            {
                using (frmEmployeeWages frmWages = new frmEmployeeWages())
                {
                    frmWages.Show();
                    // The browse happens right after Show, before any voucher has been found or
                    // typed.
                    frmWages.BrowseDetails(false);
                    // The wages screen shows the head number in txtTransNumber.
                    Assert.Equal(boHead.TransHeadNumber.ToString(), Field<Control>(frmWages, "txtTransNumber").Text);
                }
            }
            finally
            {
                // Restored whether or not the screen check passes, since Connect does not reset
                // the user number.
                BOGlobal.UserTypeNumber = 1;
                BOGlobal.UserNumber = 0;
                tmrAnswer.Dispose();
            }
            // An empty list means no refusal or other message was shown.
            Assert.Empty(lstDialogs);
            boHead.EditMode = true;
            // The voucher is deleted only after the user type is back at 1.
            Assert.True(blHead.DeleteDetails(boHead), blHead.objErr.ErrorMessage);
        }

        /// <summary>
        /// The same browse check for the journal screen, with privilege 21208 granted to user 7.
        /// </summary>
        [Fact]
        public void JournalEntryBrowsesBackRightAfterItOpensForAUserWithTheViewRight()
        {
            long lngTravel = CreateLedger("Travel Advance", 41);
            // The voucher type is given as the number 20, the same number the query below filters
            // TransLedgerMain on.
            Assert.True(PostVoucher(20, lngTravel, 2, 250, out string strError), strError);
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber, PrivilegeName) VALUES (21208, 'Journal Entry')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) VALUES (21208, 7, '1111111')");
            // A backward browse from a fresh screen must show the largest transaction number of
            // that type. This screen puts the transaction number, not the head number, in
            // txtTransNumber.
            long lngLast = BasicTools.BLL.BLCommon.UnboxLongInt(BLDataAccess.ExecuteDataQuery("SELECT MAX(TransactionNumber) AS LastNumber FROM TransLedgerMain WHERE TransTypeNumber = 20").Rows[0]["LastNumber"]);
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.OK);
            BOGlobal.UserTypeNumber = 2;    // a manager with every Journal Entry right
            BOGlobal.UserNumber = 7;
            try
            {
                using (frmJournalEntry frmJournal = new frmJournalEntry())
                {
                    frmJournal.Show();
                    frmJournal.BrowseDetails(false);
                    Assert.Equal(lngLast.ToString(), Field<Control>(frmJournal, "txtTransNumber").Text);
                }
            }
            finally
            {
                BOGlobal.UserTypeNumber = 1;
                BOGlobal.UserNumber = 0;
                tmrAnswer.Dispose();
            }
            Assert.Empty(lstDialogs);
        }

        /// <summary>
        /// After NewDetails the account type must be Credit, and committing the Members ledger type
        /// must switch it to Debit.
        /// </summary>
        [Fact]
        public void EmployeeWagesKeepsItsAccountTypeAfterASaveAndForAMembersGroup()
        {
            using (frmEmployeeWages frmWages = new frmEmployeeWages())
            {
                frmWages.Show();
                ComboBox cboAccountType = Field<ComboBox>(frmWages, "cboAccountType");
                frmWages.NewDetails();    // as a save ends
                // The expected value is a boxed byte, so the check holds only if the combo's
                // values are bytes as well as equal.
                Assert.Equal((byte)eAccValueType.Credit, cboAccountType.SelectedValue);
                Field<ComboBox>(frmWages, "cboLedgerType").SelectedValue = (int)eAccWagesGroups.Members;
                // The handler is invoked directly, because a SelectedValue set in code raises no
                // SelectionChangeCommitted.
                typeof(frmEmployeeWages).GetMethod("cboLedgerType_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmWages, new object[] { null, EventArgs.Empty });
                Assert.Equal((byte)eAccValueType.Debit, cboAccountType.SelectedValue);
            }
        }

        /// <summary>
        /// A head row inserted directly with the fixed head number 41 must be found by the details
        /// data class's search on that key.
        /// </summary>
        [Fact]
        public void TheAssetTransactionSearchListsTheHeadsByNumber()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransAssetHead (TransHeadNumber, TransTypeNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, TransactionAmount, TransactionRemarks) VALUES (41, 63, 1, 1, 41, '15/Apr/2026', 1200, 'Projector')");
            DataTable dtFound = new Accounts.DAL.DATransAssetDetails().SearchDetails(new BOTransSearch { TransKeyNumber = 41 });
            Assert.Equal("Projector", dtFound.Rows.Cast<DataRow>().Single()["TransactionRemarks"]);
        }

        /// <summary>
        /// Builds an unsaved purchase of one table at the given price and two chairs at that price
        /// each, so the head amount is three times the price. For 412.5 the lines are 412.5 and 825
        /// and the head is 1237.5. The object is a BOTransAssetPurchase held in a BOTransAssetHead
        /// variable, and its head and transaction numbers are taken before it is returned.
        /// </summary>
        static BOTransAssetHead NewAssetPurchase(BLTransAssetHead blHead, string strDate, double dblPrice)
        {
            BOTransAssetHead boHead = new BOTransAssetPurchase { YearNumber = 1, SeriesNumber = 11, TransactionDate = strDate, DocumentDate = strDate, CustomerName = "Office Mart", TransactionAmount = dblPrice * 3, TransactionRemarks = "Furniture", AccountType = 1 };
            boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            boHead.TransDetails.Add(new BOTransAssetDetails { AssetItemNumber = 1, ItemUnitPrice = dblPrice, ItemQuantity = 1, ItemNetAmount = dblPrice, ItemTotalAmount = dblPrice, ItemRemarks = "Table" });
            boHead.TransDetails.Add(new BOTransAssetDetails { AssetItemNumber = 2, ItemUnitPrice = dblPrice, ItemQuantity = 2, ItemNetAmount = dblPrice * 2, ItemTotalAmount = dblPrice * 2, ItemRemarks = "Chairs" });
            return boHead;
        }

        /// <summary>
        /// Under de-DE a double prints with a comma, so 412.5 reads as "412,5". The purchase is
        /// saved and then edited under that culture. Every stored amount is read back after the
        /// culture is restored.
        /// </summary>
        [Fact]
        public void AnAssetPurchaseKeepsItsFractionalAmountsWhereTheDecimalSeparatorIsAComma()
        {
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            BLTransAssetHead blHead = new BLTransAssetHead();
            BOTransAssetHead boHead = NewAssetPurchase(blHead, "'21/Apr/2026'", 412.5);
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
                boHead.EditMode = true;
                // The edit changes only the head amount, to 1650.25, and both the head row and its
                // single posting must then carry that amount.
                boHead.TransactionAmount = 1650.25;
                Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore; }
            DataTable dtHead = BLDataAccess.ExecuteDataQuery("SELECT TransactionAmount FROM TransAssetHead WHERE (TransHeadNumber = " + boHead.TransHeadNumber + ")");
            Assert.Equal(1650.25, BasicTools.BLL.BLCommon.UnboxDouble(dtHead.Rows[0]["TransactionAmount"]), 2);
            DataTable dtLines = BLDataAccess.ExecuteDataQuery("SELECT ItemUnitPrice, ItemNetAmount FROM TransAssetDetails WHERE (TransHeadNumber = " + boHead.TransHeadNumber + ") ORDER BY TransSerialNumber");
            // The net amounts are read in line order, so the chairs' 825 follows the table's
            // 412.5.
            Assert.Equal(new[] { 412.5, 825 }, dtLines.Rows.Cast<DataRow>().Select(r => BasicTools.BLL.BLCommon.UnboxDouble(r["ItemNetAmount"])));
            Assert.Equal(412.5, BasicTools.BLL.BLCommon.UnboxDouble(dtLines.Rows[1]["ItemUnitPrice"]), 2);
            // Single shows that the edit replaced the type-63 posting from the first save rather
            // than adding another one.
            DataTable dtPosting = BLDataAccess.ExecuteDataQuery("SELECT TransactionAmount FROM AccTransaction WHERE (TransHeadNumber = " + boHead.TransHeadNumber + ") AND (TransTypeNumber = 63)");
            Assert.Equal(1650.25, BasicTools.BLL.BLCommon.UnboxDouble(dtPosting.Rows.Cast<DataRow>().Single()["TransactionAmount"]), 2);
        }

        /// <summary>
        /// Inserts a head in May, whose German abbreviation (Mai) differs from the English one, and
        /// searches that month under de-DE. The head business class and the details data class must
        /// both find it.
        /// </summary>
        [Fact]
        public void TheAssetTransactionSearchFindsTheHeadsOfAMonthWhereMonthNamesAreNotEnglish()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransAssetHead (TransHeadNumber, TransTypeNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, TransactionAmount, TransactionRemarks) VALUES (42, 63, 1, 1, 42, '12/May/2026', 800, 'Water cooler')");
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            // DateCondition turns the date range on; the range spans the month of the inserted
            // row.
            BOTransSearch boSearch = new BOTransSearch { DateCondition = true, StartDate = new DateTime(2026, 5, 1), StopDate = new DateTime(2026, 5, 31) };
            DataTable dtHeads, dtDetails;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                dtHeads = new BLTransAssetHead().SearchDetails(boSearch);
                dtDetails = new Accounts.DAL.DATransAssetDetails().SearchDetails(boSearch);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore; }
            // Asserted after the culture is restored; the tables were filled inside the try.
            Assert.Equal("Water cooler", dtHeads.Rows.Cast<DataRow>().Single()["TransactionRemarks"]);
            Assert.Equal("Water cooler", dtDetails.Rows.Cast<DataRow>().Single()["TransactionRemarks"]);
        }

        /// <summary>
        /// Saves a ledger with its details under de-DE, then reads back a credit limit of 1500.5
        /// and a daily wage of 450.25, compared to two decimal places.
        /// </summary>
        [Fact]
        public void LedgerDetailsKeepAFractionalCreditLimitWhereTheDecimalSeparatorIsAComma()
        {
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            BOMstrLedgerDetails boDetails = new BOMstrLedgerDetails { boLedger = new BOMstrLedger { Code = "SALIM", Name = "Salim", Status = 1, LedgerGroupNumber = 41, OpeningType = "" }, LedgerCreditLimit = 1500.5, DailyWagesAmount = 450.25 };
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(new BLMstrLedgerDetails().SaveDetails(boDetails), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore; }
            // The save writes the new ledger's number into the nested boLedger, and that number
            // keys the lookup.
            BOMstrLedgerDetails boFound = new BLMstrLedgerDetails().FindDetails(boDetails.boLedger.Number);
            Assert.Equal(1500.5, boFound.LedgerCreditLimit, 2);
            Assert.Equal(450.25, boFound.DailyWagesAmount, 2);
        }

        /// <summary>
        /// Saves a match of one paid voucher against main head 901 under de-DE. The stored
        /// TransactionAmount must equal the 412.5 of the paid row.
        /// </summary>
        [Fact]
        public void AVoucherMatchKeepsItsFractionalAmountWhereTheDecimalSeparatorIsAComma()
        {
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            // PaymentAmount is a table of paid vouchers holding a head number, a type number and
            // an amount per row.
            DataTable dtPaid = new DataTable();
            dtPaid.Columns.Add("TransHeadNumber", typeof(long));
            dtPaid.Columns.Add("TransTypeNumber", typeof(int));
            dtPaid.Columns.Add("PaymentAmount", typeof(double));
            dtPaid.Rows.Add(5, 11, 412.5);
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(new BLAccTransMatching().SaveDetails(new BOAccTransMatching { TransHeadNumber = 901, TransTypeNumber = 12, PaymentAmount = dtPaid }));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore; }
            DataTable dtMatch = BLDataAccess.ExecuteDataQuery("SELECT TransactionAmount FROM TransAccMatching WHERE (TransHeadNumberMain = 901)");
            Assert.Equal(412.5, BasicTools.BLL.BLCommon.UnboxDouble(dtMatch.Rows.Cast<DataRow>().Single()["TransactionAmount"]), 2);
        }

        /// <summary>
        /// A receipt of 600 to a new ledger must be listed for that ledger when the matching search
        /// runs under de-DE.
        /// </summary>
        [Fact]
        public void VoucherMatchingListsTheReceiptsOfTheYearWhereMonthNamesAreNotEnglish()
        {
            long lngCustomer = CreateLedger("Latha Stores", 41);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, 3, lngCustomer, 600, out strError), strError);
            System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
            DataTable dtOpen;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // Only VoucherType and LedgerNumber are set on the search object.
                dtOpen = new BLAccTransMatching().SearchDetails(new BOAccTransMatching { VoucherType = 1, LedgerNumber = lngCustomer });
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore; }
            Assert.Equal(600, BasicTools.BLL.BLCommon.UnboxDouble(dtOpen.Rows.Cast<DataRow>().Single()["TransactionAmount"]), 2);
        }

        /// <summary>
        /// Saves a new group on the ledger group screen under parent 41 and finds it again after
        /// clearing the screen. The parent combo must be set back to 41.
        /// </summary>
        [Fact]
        public void ALedgerGroupSavedOnItsScreenIsFoundAgainUnderItsParent()
        {
            using (frmLedgerGroups frmGroups = new frmLedgerGroups())
            {
                frmGroups.Show();
                // The fields are read by reflection in the same way the Field helper reads them.
                Control txtName = (Control)typeof(frmLedgerGroups).GetField("txtGroupName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmGroups);
                ComboBox cboParent = (ComboBox)typeof(frmLedgerGroups).GetField("cboGroupParent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmGroups);
                txtName.Text = "Office Expenses";
                // The parent is given as a boxed short and read back later as an integer through
                // UnboxInteger.
                cboParent.SelectedValue = (short)41;
                // SaveMaster is private and returns whether the save succeeded.
                Assert.True((bool)typeof(frmLedgerGroups).GetMethod("SaveMaster", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmGroups, null), MasterTools.BLL.BLMaster.objErr.ErrorMessage);

                // The saved group's number is taken from ListLedgerGroups, matched by name.
                DataRow drGroup = new BLMstrLedgerGroup().ListLedgerGroups().Select("NameColumn = 'Office Expenses'").Single();
                // NewDetails clears the screen first, so the parent shown afterwards can come only
                // from FindDetails.
                frmGroups.NewDetails();
                frmGroups.FindDetails(BasicTools.BLL.BLCommon.UnboxLongInt(drGroup["NumberColumn"]));
                Assert.Equal(41, BasicTools.BLL.BLCommon.UnboxInteger(cboParent.SelectedValue));
            }
        }

        /// <summary>
        /// Deletes an asset item from the File menu after two confirmations and deletes a credit
        /// card on its screen. It then tries to delete a cost centre that a voucher uses, which
        /// must be refused after three dialogs and kept. The timer answers Yes throughout.
        /// </summary>
        [Fact]
        public void SharedFrameMastersAreDeletedFromFileDeleteAfterTwoQuestionsAndACostCentreInUseIsRefused()
        {
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            Timer tmrAnswer = AnswerDialogs(lstDialogs, DialogResult.Yes);
            using (MDIMain frmMain = new MDIMain())
            {
                frmMain.Show();
                MenuItem(frmMain, "&Masters", "Asset &Items").PerformClick();
                frmAssetCreation frmAsset = (frmAssetCreation)frmMain.MdiChildren.Last();
                Field<Control>(frmAsset, "txtItemCode").Text = "PROJ28";
                Field<Control>(frmAsset, "txtItemName").Text = "Projector 28";
                frmAsset.SaveDetails();
                // The item's number is looked up by name so the later checks can address its row
                // by number.
                long lngAsset = BasicTools.BLL.BLCommon.UnboxLongInt(BLDataAccess.ExecuteDataQuery("SELECT AssetItemNumber FROM MstrAssetItem WHERE AssetItemName = 'Projector 28'").Rows[0][0]);
                frmAsset.FindDetails(lngAsset);
                // The list is cleared so that only the questions raised by the delete are counted.
                lstDialogs.Clear();
                MenuItem(frmMain, "&File", "&Delete").PerformClick();
                // Exactly two Delete questions come up before the row is gone.
                Assert.Equal(new[] { "Delete", "Delete" }, lstDialogs);
                Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT AssetItemNumber FROM MstrAssetItem WHERE AssetItemNumber = " + lngAsset).Rows.Count);
                frmAsset.Close();
            }
            // The card's ledger is created in group 12 inside the initializer.
            BOMstrCreditCards boCard = new BOMstrCreditCards { Code = "RUPAY28", Name = "Rupay 28", Status = 1, AccountType = 3, LedgerNumber = CreateLedger("Rupay Settlement 28", 12) };
            Assert.True(new BLMstrCreditCards().SaveDetails(boCard), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            using (frmCreateCreditCard frmCard = new frmCreateCreditCard())
            {
                frmCard.Show();
                frmCard.FindDetails(boCard.Number);
                // No dialog count is checked for the card delete, only that its row is gone.
                frmCard.DeleteDetails();
            }
            Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT CreditCardNumber FROM MstrCreditCards WHERE CreditCardNumber = " + boCard.Number).Rows.Count);

            BOMstrCostCentres boCentre = new BOMstrCostCentres { Code = "HALL28", Name = "Hall 28", Status = 1 };
            Assert.True(new BLMstrCostCentres().SaveDetails(boCentre), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // The voucher type is the number 22, and the voucher carries the cost centre, which
            // puts the centre in use.
            BLTransLedgerMain blVoucher = new BLTransLedgerMain(22);
            BOTransLedgerMain boVoucher = new BOTransLedgerMain(22) { YearNumber = 1, SeriesNumber = 1, LedgerNumberBook = CreateLedger("Hall Fund 28", 11), LedgerNumberHead = CreateLedger("Hall Repairs 28", 41), CostCentreNumber = boCentre.Number, TransactionAmount = 90, TransactionDate = "'10/Apr/2026'", ReconcileDate = "'10/Apr/2026'" };
            boVoucher.TransHeadNumber = blVoucher.NextKeyNumber(boVoucher);
            boVoucher.TransactionNumber = blVoucher.NextTransNumber(boVoucher);
            Assert.True(blVoucher.SaveDetails(boVoucher), blVoucher.objErr.ErrorMessage);
            using (frmCreateCostCentre frmCentre = new frmCreateCostCentre())
            {
                frmCentre.Show();
                frmCentre.FindDetails(boCentre.Number);
                lstDialogs.Clear();
                // The Delete button is found by its text inside the form's single FlowLayoutPanel
                // and clicked as a user would.
                frmCentre.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "&Delete").PerformClick();
            }
            tmrAnswer.Dispose();
            // Checked after the form closes and the timer stops. Three dialogs came up for the
            // refused delete, the message is read from BLMaster's shared error, and the centre's
            // row remains.
            Assert.Equal(3, lstDialogs.Count);
            Assert.StartsWith("Master value already in use", MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            Assert.Equal(1, BLDataAccess.ExecuteDataQuery("SELECT CostCentreNumber FROM MstrCostCentres WHERE CostCentreNumber = " + boCentre.Number).Rows.Count);
        }

        /// <summary>
        /// Creates two ledgers that share part of their names and posts a receipt to each. It then
        /// merges the first into the second through the modal Ledger Merging screen, driven by its
        /// own timer. The old ledger must be gone, and the new one must carry both receipts.
        /// </summary>
        [Fact]
        public void LedgerMergingListsTheLedgersByPartOfTheirNameAndMovesThePostings()
        {
            long lngOld = CreateLedger("Merge Old 33", 41);
            long lngNew = CreateLedger("Merge New 33", 41);
            long lngBook = CreateLedger("Counter Cash 33", 11);
            string strError;
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, lngBook, lngOld, 100, out strError), strError);
            Assert.True(PostVoucher((int)eAccTransTypes.ReceiptEntry, lngBook, lngNew, 250, out strError), strError);
            System.Collections.Generic.List<string> lstDialogs = new System.Collections.Generic.List<string>();
            // lstListed collects the lookup grid's row count for each of the two boxes.
            System.Collections.Generic.List<int> lstListed = new System.Collections.Generic.List<int>();
            // This timer both answers ordinary dialogs and fills in the merge screen. The merge
            // screen is itself modal and would otherwise keep the menu click from returning.
            Timer tmrDrive = new Timer { Interval = 300 };
            tmrDrive.Tick += (sender, e) =>
            {
                foreach (Form frmOpen in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Any modal form other than the merge screen is treated as a question: its
                    // caption is recorded and it is answered Yes.
                    if (!(frmOpen is frmMergeLedgers)) { lstDialogs.Add(frmOpen.Text); frmOpen.DialogResult = DialogResult.Yes; continue; }
                    // Once the picks are made, later ticks leave the merge screen alone, so the
                    // lookups are not refilled and the counts are recorded only once.
                    if (lstListed.Count > 0) continue;
                    // Part of a name typed in each box lists both ledgers; the wanted one's row is picked.
                    foreach (string strPick in new[] { "lupMstrSource:Merge Old 33", "lupMstrDestination:Merge New 33" })
                    {
                        // The lookup is found among the form's direct controls by the part before
                        // the colon; the part after it is the ledger to pick.
                        UserControls.UIL.LookupDropdown lupBox = (UserControls.UIL.LookupDropdown)frmOpen.Controls[strPick.Split(':')[0]];
                        // The grid is read straight after the text is set, so setting the text
                        // fills the grid at once. The book ledger's name does not contain the
                        // typed part.
                        lupBox.txtLookup.Text = "Merge";
                        DataGridView dgvLookup = (DataGridView)lupBox.Controls["dgvLookup"];
                        lstListed.Add(dgvLookup.Rows.Count);
                        // With no rows the pick is skipped, and the count of 0 then fails the
                        // assertion below instead of Single throwing inside the timer.
                        if (dgvLookup.Rows.Count == 0) continue;
                        dgvLookup.CurrentCell = dgvLookup.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NameColumn"].Value == strPick.Split(':')[1]).Cells["NameColumn"];
                        // PopulateSelectedValue is private; invoking it makes the current grid row
                        // the lookup's chosen ledger.
                        typeof(UserControls.UIL.LookupDropdown).GetMethod("PopulateSelectedValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lupBox, null);
                    }
                    // Merged outside this tick, so that the next tick answers its questions.
                    frmOpen.BeginInvoke((Action)(() => { frmOpen.Controls.OfType<Button>().Single(b => b.Text == "&Merge").PerformClick(); frmOpen.DialogResult = DialogResult.Cancel; }));
                }
            };
            tmrDrive.Start();
            using (MDIMain frmMain = new MDIMain())
            {
                frmMain.Show();
                // PerformClick returns only after the merge screen closes, which happens when
                // Cancel is set after the queued Merge click.
                MenuItem(frmMain, "T&ools", "Ledger &Merging").PerformClick();
            }
            tmrDrive.Dispose();
            // Each box must list exactly two ledgers.
            Assert.Equal(new[] { 2, 2 }, lstListed);
            // The merge must ask two questions, both captioned Master Merging.
            Assert.Equal(new[] { "Master Merging", "Master Merging" }, lstDialogs);
            Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT LedgerNumber FROM MstrLedger WHERE LedgerNumber = " + lngOld).Rows.Count);
            // The old ledger's 100 plus the new ledger's own 250 gives 350 on the credit side,
            // since receipts credit the head ledger.
            Assert.Equal(350, BasicTools.BLL.BLCommon.UnboxDouble(TrialBalanceRow(lngNew)["CreditAmount"]), 2);
        }
    }
}
