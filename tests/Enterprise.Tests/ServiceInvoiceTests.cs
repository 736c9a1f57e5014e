/*
 * Exercises the service invoice module's business and data layers: line tax arithmetic, head
 * validation, service masters, postings to the accounts and the service reports. Most line tests
 * follow one path: SearchServiceDetails fills a detail from a service master, a field is changed,
 * and CellEditCompleted or ReCalculateColumnValues recalculates the line. Saves go through
 * BLTransServiceHead.SaveDetails, which reads the static BOGlobal user type and year dates.
 * Database tests share an AccountsDatabase or DatabaseFixture per class and run in the "Database"
 * collection, so they never run alongside other tests that change that shared state. Screen tests
 * create the forms and reach their private controls by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BasicTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Service invoice lines and saves through the part's own business layer. The save checks read
    /// the shared year dates, so these run in the "Database" collection with the other tests that set them.
    /// </summary>
    [Collection("Database")]
    public class ServiceInvoiceTests
    {
        /// <summary>A line for a service of the given amount and GST rate, then the quantity typed in.</summary>
        static BOTransServiceDetails Line(BLTransServiceDetails blDetails, double dblAmount, double dblGSTRate, double dblQuantity)
        {
            // The line starts empty; every amount on it is derived from the master and the
            // quantity.
            BOTransServiceDetails boLine = new BOTransServiceDetails();
            // The master is built in memory and never saved, so the number and code only have to
            // look like a real service. Amount and GST rate are the inputs under test.
            blDetails.SearchServiceDetails(boLine, new BOServiceMaster { Number = 7, Code = "R1", Name = "Repair", ServiceAmount = dblAmount, GSTRate = dblGSTRate });
            boLine.ItemQuantity = dblQuantity;
            // Setting ItemQuantity alone does not change the totals. The CellEditCompleted call,
            // told that the quantity column was edited, is what recomputes gross, tax and total.
            blDetails.CellEditCompleted(boLine, (int)eColTransService.ItemQuantity);
            return boLine;
        }

        /// <summary>
        /// Intra-state case: 100 x 3 = 300 gross. 18% is split into two 9% halves of 27 each, so
        /// tax is 54, IGST stays 0 and the total is 354.
        /// </summary>
        [Fact]
        public void LineTotalsSplitGSTIntoCentralAndStateHalves()
        {
            // These TaxCalculation and TransSeriesType values are the ones every taxed line in
            // this file uses. TransInterState is left at its default, which gives the CGST/SGST
            // split asserted below.
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BOTransServiceDetails boLine = Line(blDetails, 100, 18, 3);

            Assert.Equal(300, boLine.GrossAmount);
            Assert.Equal(9, boLine.CGSTRate);
            Assert.Equal(27, boLine.CGSTAmount);
            Assert.Equal(27, boLine.SGSTAmount);
            Assert.Equal(0, boLine.IGSTAmount);
            Assert.Equal(54, boLine.ItemTaxAmount);
            Assert.Equal(354, boLine.ItemTotalAmount);
        }

        /// <summary>
        /// The second line is 50 x 2 = 100 at 5%, so tax 5 and total 105. After the switch each
        /// line's whole tax moves to IGST (54 and 5) and the totals are unchanged.
        /// </summary>
        [Fact]
        public void InterStateMovesTheWholeTaxToIGST()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            List<BOTransServiceDetails> lboLines = new List<BOTransServiceDetails> { Line(blDetails, 100, 18, 3), Line(blDetails, 50, 5, 2) };

            // The flag on the business object is set before the recalculation.
            // ReCalculateColumnValues with eReCalcTypeService.InterState then reworks every line
            // already in the list.
            blDetails.TransInterState = true;
            blDetails.ReCalculateColumnValues(lboLines, eReCalcTypeService.InterState);

            Assert.Equal(new[] { 54.0, 5.0 }, new[] { lboLines[0].IGSTAmount, lboLines[1].IGSTAmount });
            // CGST and SGST of both lines are summed, so one assertion proves all four are zero.
            Assert.Equal(0, lboLines[0].CGSTAmount + lboLines[0].SGSTAmount + lboLines[1].CGSTAmount + lboLines[1].SGSTAmount);
            Assert.Equal(354 + 105, lboLines[0].ItemTotalAmount + lboLines[1].ItemTotalAmount);
        }

        /// <summary>
        /// With PriceInclusive, 118 at 18% is split back to a unit rate of 118 / 1.18 = 100. A 10%
        /// discount takes 10 off that base, leaving 90 net, and tax is 90 x 0.18 = 16.2, so the
        /// total is 106.2.
        /// </summary>
        [Fact]
        public void InclusivePriceIsTakenApartAndDiscountComesOffBeforeTax()
        {
            // PriceInclusive must be set before Line runs, because the quantity recalculation
            // inside Line already treats the amount as including tax.
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1, PriceInclusive = true };
            BOTransServiceDetails boLine = Line(blDetails, 118, 18, 1);

            boLine.ItemDiscRate = 10;
            // The discount rate only takes effect once CellEditCompleted is told that the DiscRate
            // column changed.
            blDetails.CellEditCompleted(boLine, (int)eColTransService.DiscRate);

            // Assertions that take a precision argument compare to two decimal places, because
            // dividing by 1.18 and multiplying by 0.18 leave floating-point remainders.
            Assert.Equal(100, boLine.ItemUnitRate, 2);
            Assert.Equal(10, boLine.ItemDiscAmount);
            Assert.Equal(90, boLine.ItemNetAmount);
            Assert.Equal(16.2, boLine.ItemTaxAmount, 2);
            Assert.Equal(106.2, boLine.ItemTotalAmount, 2);
        }

        /// <summary>
        /// The same 18% service with TransSeriesType 2 comes out with zero tax, and its total is
        /// just the gross: 100 x 2 = 200.
        /// </summary>
        [Fact]
        public void SeriesTypeTwoChargesNoTax()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 2 };
            BOTransServiceDetails boLine = Line(blDetails, 100, 18, 2);

            Assert.Equal(0, boLine.ItemTaxAmount);
            Assert.Equal(200, boLine.ItemTotalAmount);
        }

        /// <summary>A new receipt that passes the shared checks (admin user, date in the year).</summary>
        static BOTransServiceHead Receipt(string strCustomer, params BOTransServiceDetails[] boLines)
        {
            // These static globals are shared by every test in the process. Their year range must
            // contain the receipt's date, or the head's date checks refuse the save.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            // The concrete type is a receipt head, returned as the base type SaveDetails takes.
            // TransactionAmount is fixed at 354 however many lines are passed. The date is text
            // that already carries its own single quotes.
            return new BOTransServiceReceiptHead
            {
                TransactionNumber = 1, SeriesNumber = 1, YearNumber = 1, TransactionDate = "'01/May/2026'",
                CustomerName = strCustomer, AccountType = (short)eSalesType.Cash, TransactionAmount = 354,
                TransDetails = new List<BOTransServiceDetails>(boLines)
            };
        }

        /// <summary>
        /// Each case is refused with its own message. A blank customer name fails first even though
        /// a valid line is present. A receipt with no lines fails with "No services selected".
        /// </summary>
        [Fact]
        public void SaveIsRefusedWithoutCustomerOrServices()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            // One head object serves both saves, so objErr holds the message of the most recent
            // call.
            BLTransServiceHead blHead = new BLTransServiceHead();

            Assert.False(blHead.SaveDetails(Receipt("", Line(blDetails, 100, 18, 3))));
            // Contains rather than Equal, so the customer message may carry other text around it.
            Assert.Contains("Customer can not be blank", blHead.objErr.ErrorMessage);

            Assert.False(blHead.SaveDetails(Receipt("Anil Kumar")));
            Assert.Equal("No services selected", blHead.objErr.ErrorMessage);
        }

        /// <summary>
        /// The receipt is otherwise valid and has no LedgerNumber set. Switching it to credit is
        /// what makes the save fail with a message about a credit invoice.
        /// </summary>
        [Fact]
        public void CreditInvoiceNeedsTheCustomersLedger()
        {
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BLTransServiceHead blHead = new BLTransServiceHead();
            BOTransServiceHead boHead = Receipt("Anil Kumar", Line(blDetails, 100, 18, 3));

            // AccountType is stored as a short, so the enum value is cast.
            boHead.AccountType = (short)eSalesType.Credit;

            Assert.False(blHead.SaveDetails(boHead));
            Assert.Contains("credit invoice", blHead.objErr.ErrorMessage);
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>
    /// Services, service receipts on credit, customer receipts and the service reports, saved and
    /// posted through ServiceInvoice's business layer on a database.
    /// </summary>
    [Collection("Database")]
    public class ServiceReportTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// xUnit builds a new test class instance for every test, so Connect runs before each test
        /// against the one AccountsDatabase shared by the class.
        /// </summary>
        public ServiceReportTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        static BOServiceMaster Service(string strCode, string strName, int intDaysRenewal = 0)
        {
            // Status 1, amount 100 and 18% GST are fixed, so every service made here prices one
            // unit at 100 before tax. DaysRenewal defaults to 0 unless a caller passes it.
            BOServiceMaster boService = new BOServiceMaster { Code = strCode, Name = strName, Status = 1, ServiceAmount = 100, GSTRate = 18, DaysRenewal = intDaysRenewal };
            // objErr on BLMstrServices is static, so the failure message comes from the class, not
            // from the instance that saved.
            Assert.True(new BLMstrServices().SaveDetails(boService), BLMstrServices.objErr.ErrorMessage);
            return boService;
        }

        /// <summary>A customer's ledger under Sundry Debtors (28).</summary>
        static long Debtor(string strName)
        {
            // The WHERE NOT EXISTS guard makes the insert a no-op once group 28 exists, so Debtor
            // can be called any number of times on one database.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrLedgerGroup (LedgerGroupNumber, LedgerGroupCode, LedgerGroupName, LedgerGroupStatus, LedgerGroupNumberParent, LedgerSortOrder, LedgerNameDuplication) SELECT 28, '28', 'Sundry Debtors', 1, 1, 28, 0 WHERE NOT EXISTS (SELECT 1 FROM MstrLedgerGroup WHERE LedgerGroupNumber = 28)");
            // The code is the upper-cased name, so each name passed in should differ in more than
            // letter case.
            Accounts.BOL.BOMstrLedger boLedger = new Accounts.BOL.BOMstrLedger { Code = strName.ToUpper(), Name = strName, Status = 1, LedgerGroupNumber = 28 };
            // The ledger's error text is read from the static objErr on MasterTools' BLMaster, not
            // from BLMstrLedger itself.
            Assert.True(new Accounts.BLL.BLMstrLedger().SaveDetails(boLedger), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // Number is read after SaveDetails, which fills it in on the same object.
            return boLedger.Number;
        }

        /// <summary>A service receipt of one line (3 x 100 + 18% GST = 354) saved through BLTransServiceHead.</summary>
        static BOTransServiceHead SaveReceipt(string strCustomer, BOServiceMaster boService, eSalesType eType = eSalesType.Cash, long lngLedger = 0)
        {
            // The line is built the same way as in Line, with the quantity fixed at 3, so each
            // saved receipt is 300 gross, 54 tax and 354 in total at this service's rates.
            BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
            BOTransServiceDetails boLine = new BOTransServiceDetails();
            blDetails.SearchServiceDetails(boLine, boService);
            boLine.ItemQuantity = 3;
            blDetails.CellEditCompleted(boLine, (int)eColTransService.ItemQuantity);
            BLTransServiceHead blHead = new BLTransServiceHead();
            BOTransServiceHead boHead = new BOTransServiceReceiptHead
            {
                SeriesNumber = 1, YearNumber = 1, TransactionDate = "'01/May/2026'", DocumentDate = "NULL", ServiceStart = "NULL", ServiceStop = "NULL",
                CustomerName = strCustomer, AccountType = (short)eType, LedgerNumber = lngLedger, TransactionAmount = 354, AccountTransaction = true,
                TransDetails = new List<BOTransServiceDetails> { boLine }
            };
            // The number is taken from NextTransNumber for this head before saving, so repeated
            // receipts in one test each get the next number.
            boHead.TransactionNumber = blHead.NextTransNumber(boHead);
            // SaveDetails fills TransHeadNumber, which the tests later use to find the postings.
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);
            return boHead;
        }

        /// <summary>
        /// Runs one numbered service report over a date range and returns its rows, without opening
        /// a screen.
        /// </summary>
        static System.Data.DataTable Report(int intReport, DateTime dtmStart, DateTime dtmStop)
        {
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = intReport };
            BLReportService blReport = new BLReportService();
            // ReportInitialize runs first. The dates and the column settings are set after it, so
            // the report runs over the range and columns given here.
            blReport.ReportInitialize(boReport);
            boReport.ReportStartDate = dtmStart;
            boReport.ReportStopDate = dtmStop;
            boReport.ReportColumns = blReport.ColumnSettings(intReport);
            // ShowReport returns the report's rows as a DataTable, which the tests read by column
            // name.
            return blReport.ShowReport(boReport);
        }

        /// <summary>
        /// An empty master is refused for its name before its code. A name alone is then refused
        /// for its code. A service saved with 30 renewal days keeps that value and appears in the
        /// Service Renewal report.
        /// </summary>
        [Fact]
        public void EmptyServiceIsRefusedAndOneWithRenewalDaysShowsInServiceRenewal()
        {
            // Each save uses a new BLMstrServices, but the messages are read from the class's
            // static objErr.
            Assert.False(new BLMstrServices().SaveDetails(new BOServiceMaster()));
            Assert.Equal("Name field can not be blank", BLMstrServices.objErr.ErrorMessage);
            Assert.False(new BLMstrServices().SaveDetails(new BOServiceMaster { Name = "No Code" }));
            Assert.Equal("Code field can not be blank", BLMstrServices.objErr.ErrorMessage);

            BOServiceMaster boService = Service("AMC", "Annual Maintenance", 30);
            // Reading the master back through the data layer proves that DaysRenewal was written,
            // not just held on the object.
            Assert.Equal(30, new ServiceInvoice.DAL.DAMstrServices().FindDetails(boService.Number).DaysRenewal);

            // A sale of the service on 1 May 2026 comes up for renewal on 31 May.
            long lngLedger = Debtor("Renewal Customer");
            // The sale head and its service line are inserted directly, with head number 1 linking
            // the two rows. The renewal date is the sale date plus the service's 30 renewal days.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, LedgerNumber, TransactionAmount) VALUES (1, 1, '01/May/2026', N'Renewal Customer', " + lngLedger + ", 354)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesService (TransHeadNumber, TransSerialNumber, ServiceNumber, ItemTotalAmount) VALUES (1, 1, " + boService.Number + ", 354)");
            // Reports > Service Renewal over the report period (the year), shown from its own menu.
            ServiceInvoice.EAL.EAServiceInvoice.frmMdiParent = null;
            // ShowReportExtended(14) opens the Service Renewal report screen, which the test then
            // finds among the open forms.
            ServiceInvoice.EAL.EAServiceInvoice.ShowReportExtended(14);
            // Last() picks the most recently opened report form, in case an earlier one is still
            // open.
            TransTools.UIL.frmExtendedReport frmRenewal = System.Windows.Forms.Application.OpenForms.OfType<TransTools.UIL.frmExtendedReport>().Last();
            // DoEvents lets the new form finish handling its pending messages before its menu is
            // clicked.
            System.Windows.Forms.Application.DoEvents();
            System.Reflection.BindingFlags bfField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((System.Windows.Forms.ToolStripMenuItem)typeof(TransTools.UIL.frmExtendedReport).GetField("tsmItemShow", bfField).GetValue(frmRenewal)).PerformClick();
            // The rows are read from the private grid's ReportSource before the form is closed.
            System.Data.DataTable dtbRenewal = ((UserControls.UIL.ReportGridControl)typeof(TransTools.UIL.frmExtendedReport).GetField("egcReport", bfField).GetValue(frmRenewal)).ReportSource;
            frmRenewal.Close();

            Assert.Equal(1, dtbRenewal.Rows.Count);
            Assert.Equal("Annual Maintenance", dtbRenewal.Rows[0]["ServiceName"]);
            // Date drops any time part, so only the calendar day is compared.
            Assert.Equal(new DateTime(2026, 5, 31), Convert.ToDateTime(dtbRenewal.Rows[0]["NextServiceDate"]).Date);
        }

        /// <summary>
        /// A credit receipt carrying the customer's ledger saves, stores that ledger on the head
        /// row, and posts the whole 354 for that head.
        /// </summary>
        [Fact]
        public void CreditReceiptWithTheCustomersLedgerSavesAndPosts()
        {
            long lngLedger = Debtor("Credit Customer");
            BOTransServiceHead boHead = SaveReceipt("Credit Customer", Service("RPR", "Repair"), eSalesType.Credit, lngLedger);

            // The stored head row is read straight from the table by the TransHeadNumber that the
            // save filled in.
            System.Data.DataTable dtbSaved = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT AccountType, LedgerNumber FROM TransServiceReceiptHead WHERE TransHeadNumber = " + boHead.TransHeadNumber);
            Assert.Equal(lngLedger, Convert.ToInt64(dtbSaved.Rows[0]["LedgerNumber"]));
            // The whole amount is booked from the Customer ledger (72) to Service Receipt (121), not 121 to 121.
            System.Data.DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT SUM(TransactionAmount) AS SumOfAmount FROM AccTransaction WHERE TransTypeNumber = 121 AND LedgerNumberBook = 72 AND LedgerNumberHead = 121 AND TransHeadNumber = " + boHead.TransHeadNumber);
            // The sum is compared to two places, so 354 posted in more than one row still passes.
            Assert.Equal(354, Convert.ToDouble(dtbPosted.Rows[0]["SumOfAmount"]), 2);
        }

        /// <summary>
        /// The four ledger lists on Create Service keep their choices after a save and a reload. A
        /// cash receipt for that service then posts 300 net to the sales ledger and 27 each to the
        /// CGST and SGST ledgers.
        /// </summary>
        [Fact]
        public void ServiceScreenKeepsTheSalesAndGSTLedgersChosenAndAReceiptPostsToThem()
        {
            long[] lngLedgers = new[] { "Service Charge", "Sales IGST", "Sales CGST", "Sales SGST" }.Select(Debtor).ToArray();    // any ledgers the lists hold
            // The box names are in the same order as lngLedgers, so lngLedgers[i] is chosen in
            // strBoxes[i].
            string[] strBoxes = { "cboLedgerTaxable", "cboLedgerInter", "cboLedgerCentre", "cboLedgerState" };
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (ServiceInvoice.UIL.frmCreateService frmService = new ServiceInvoice.UIL.frmCreateService())
            {
                // A helper that reads a private control of the form by field name. An unknown name
                // makes GetField return null, and GetValue then throws.
                Func<string, System.Windows.Forms.Control> Field = strName => (System.Windows.Forms.Control)typeof(ServiceInvoice.UIL.frmCreateService).GetField(strName, bflField).GetValue(frmService);
                // The form is shown before its fields are filled, so its load logic has run and
                // the ledger lists are populated.
                frmService.Show();
                Field("txtCode").Text = "SRV01";
                Field("txtName").Text = "AC Servicing";
                Field("txtAmount").Text = "100";
                Field("txtGSTRate").Text = "18";
                // Each ledger number is set as an int through SelectedValue, which picks the
                // matching entry in that list.
                for (int intBox = 0; intBox < 4; intBox++) ((System.Windows.Forms.ComboBox)Field(strBoxes[intBox])).SelectedValue = (int)lngLedgers[intBox];
                ((System.Windows.Forms.Button)Field("btnSave")).PerformClick();
                // The saved service is found by code alone. A number of 0 with a code is the
                // lookup by code, as in ServiceMasterTests.
                BOServiceMaster boService = new ServiceInvoice.DAL.DAMstrServices().FindDetails(0, "SRV01");
                // The private ShowDetails is invoked with the service just read back, so the boxes
                // are filled from the database rather than left from before the save.
                typeof(ServiceInvoice.UIL.frmCreateService).GetMethod("ShowDetails", bflField).Invoke(frmService, new object[] { boService });    // found again
                Assert.Equal(lngLedgers, strBoxes.Select(strBox => Convert.ToInt64(((System.Windows.Forms.ComboBox)Field(strBox)).SelectedValue)));

                // 3 x 100 to Service Charge, CGST and SGST 27 each to their ledgers, nothing to Service Receipt (121).
                BOTransServiceHead boHead = SaveReceipt("Walk In", boService);
                // Rows whose head ledger is 125 are excluded. The rest are summed per head ledger
                // and ordered by ledger number.
                System.Data.DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberHead, SUM(TransactionAmount) AS SumOfAmount FROM AccTransaction WHERE TransTypeNumber = 121 AND TransHeadNumber = " + boHead.TransHeadNumber + " AND LedgerNumberHead <> 125 GROUP BY LedgerNumberHead ORDER BY LedgerNumberHead");
                // Each row is flattened to a ledger-then-amount pair. The expected order assumes
                // the ledgers were numbered in the order Debtor created them, since the query
                // sorts by ledger number.
                Assert.Equal(new[] { lngLedgers[0], 300, lngLedgers[2], 27, lngLedgers[3], 27 }, dtbPosted.Select().SelectMany(rw => rw.ItemArray.Select(Convert.ToInt64)));
            }
        }

        /// <summary>
        /// On the customer receipt screen, a commission with no agent is refused. Once the
        /// commission is cleared, the save posts one entry of the 1000 received and no billing
        /// entries.
        /// </summary>
        [Fact]
        public void CustomerReceiptScreenRefusesCommissionWithoutAgentAndPostsOnlyTheAmountReceived()
        {
            long lngLedger = Debtor("Receipt Customer");
            BOServiceMaster boService = Service("INS", "Installation");
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Both the form and the timer are disposed when the test ends, so neither outlives it.
            using (ServiceInvoice.UIL.frmCustomerReceipt frmReceipt = new ServiceInvoice.UIL.frmCustomerReceipt())
            using (System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Unlike the Create Service helper, this one returns object, because it also reads
                // the form's business objects blMain and boMain.
                Func<string, object> Field = strName => typeof(ServiceInvoice.UIL.frmCustomerReceipt).GetField(strName, bflField).GetValue(frmReceipt);
                // A modal dialog runs its own message loop, which still handles timer ticks. Every
                // 300 ms any visible modal form is closed, so a message box from the save cannot
                // block the test.
                tmrClose.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
                tmrClose.Start();
                frmReceipt.Show();
                ((System.Windows.Forms.DateTimePicker)Field("dtpDate")).Value = new DateTime(2026, 5, 2);
                ((System.Windows.Forms.ComboBox)Field("cboBook")).SelectedValue = 1;
                ((System.Windows.Forms.ComboBox)Field("cboLedger")).SelectedValue = (int)lngLedger;
                ((System.Windows.Forms.ComboBox)Field("cboService")).SelectedValue = (int)boService.Number;
                ((System.Windows.Forms.TextBox)Field("txtReceived")).Text = "1000";
                ((System.Windows.Forms.TextBox)Field("txtCommission")).Text = "50";
                ((System.Windows.Forms.Button)Field("btnSave")).PerformClick();
                // The refusal message is read from the form's private BLTransServiceMain instance.
                Assert.Equal("Agent can not be blank as commission amount is entered", ((BLTransServiceMain)Field("blMain")).objErr.ErrorMessage);

                ((System.Windows.Forms.TextBox)Field("txtCommission")).Text = "";
                ((System.Windows.Forms.Button)Field("btnSave")).PerformClick();
                // Cash Book Dr / customer Cr 1000, and no billing entries.
                System.Data.DataTable dtbPosted = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumberBook, LedgerNumberHead, TransactionAmount FROM AccTransaction WHERE TransTypeNumber = 125 AND TransHeadNumber = " + ((BOTransServiceMain)Field("boMain")).TransHeadNumber);
                // Exactly one row: the receipt posts only the amount received and nothing for the
                // service chosen.
                Assert.Equal(1, dtbPosted.Rows.Count);
                // The row reads book 1 (the book chosen in cboBook), the customer's ledger as
                // head, and 1000.
                Assert.Equal(new[] { 1L, lngLedger, 1000L }, dtbPosted.Rows[0].ItemArray.Select(Convert.ToInt64));
            }
        }

        /// <summary>
        /// There are three receipts of 354: two of one service and one of another, two by one
        /// customer and one by another. The register lists all three. The service summary gives 354
        /// and 708 in service-name order, and the customer summary gives 708 and 354 in
        /// customer-name order.
        /// </summary>
        [Fact]
        public void RegisterListsTheReceiptsAndTheSummariesTotalPerServiceAndPerCustomer()
        {
            // Details are deleted before heads, so the report counts only the receipts saved
            // below.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM TransServiceReceiptDetails");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM TransServiceReceiptHead");
            BOServiceMaster boWash = Service("WSH", "Washing");
            BOServiceMaster boPolish = Service("POL", "Polishing");
            SaveReceipt("Vinod", boWash);
            SaveReceipt("Anil", boWash);
            SaveReceipt("Anil", boPolish);

            // Report 2 is the register over the month. Its rows are in the order saved, so the
            // first receipt comes first with serial number 1.
            System.Data.DataTable dtbRegister = Report(2, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31));
            Assert.Equal(3, dtbRegister.Rows.Count);
            Assert.Equal("Vinod", dtbRegister.Rows[0]["CustomerName"]);
            Assert.Equal(1, dtbRegister.Rows[0]["SlNumber"]);

            System.Data.DataTable dtbServices = Report(3, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31));
            // The two Washing receipts are one row of 2 x 354 = 708, sorted after Polishing at
            // 354.
            Assert.Equal(new[] { "Polishing", "Washing" }, dtbServices.Select().Select(rw => rw["ServiceName"].ToString()));
            Assert.Equal(new[] { 354.0, 708.0 }, dtbServices.Select().Select(rw => Convert.ToDouble(rw["TransactionAmount"])));

            System.Data.DataTable dtbCustomers = Report(4, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31));
            Assert.Equal(new[] { "Anil", "Vinod" }, dtbCustomers.Select().Select(rw => rw["CustomerName"].ToString()));
            // The customer with two receipts totals 708 and sorts first by name. The other
            // customer has one receipt of 354.
            Assert.Equal(new[] { 708.0, 354.0 }, dtbCustomers.Select().Select(rw => Convert.ToDouble(rw["TransactionAmount"])));
            // The test expects 2 in the first customer row's TransactionNumber column, the number
            // of receipts that customer has.
            Assert.Equal(2, Convert.ToInt32(dtbCustomers.Rows[0]["TransactionNumber"]));
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>A service saved as the Create Service screen saves it, read back as an invoice line reads it.</summary>
    [Collection("Database")]
    public class ServiceMasterTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// Connects before each test, as in ServiceReportTests.
        /// </summary>
        public ServiceMasterTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        [Fact]
        public void ASavedServiceKeepsItsRatesFoundByNumberOrCode()
        {
            // The master is saved through the data layer directly, so the business-layer checks
            // are skipped. The non-round amount 1250.5 shows that the fraction is kept.
            BOServiceMaster boService = new BOServiceMaster { Code = "AC1", Name = "AC Service", Status = 1, ServiceAmount = 1250.5, GSTRate = 18, CessRate = 1, DiscountRate = 5 };
            // The data layer reports failures through MasterTools' static DAMaster.objErr.
            Assert.True(new ServiceInvoice.DAL.DAMstrServices().SaveDetails(boService), MasterTools.DAL.DAMaster.objErr.ErrorMessage);
            // Both lookups are checked the same way: by the number SaveDetails filled in, and by
            // code with a number of 0.
            foreach (BOServiceMaster boFound in new[] { new ServiceInvoice.DAL.DAMstrServices().FindDetails(boService.Number), new ServiceInvoice.DAL.DAMstrServices().FindDetails(0, "AC1") })
            {
                // A record read back comes marked as being in edit mode, not as new.
                Assert.True(boFound.EditMode);
                Assert.Equal(1250.5, boFound.ServiceAmount);
                Assert.Equal(18, boFound.GSTRate);
                Assert.Equal(5, boFound.DiscountRate);
            }
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>The service invoice screen's save: a quotation posts nothing to the accounts, a cash service receipt posts.</summary>
    [Collection("Database")]
    public class ServiceInvoiceScreenTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// Connects before each test, as in the other database classes.
        /// </summary>
        public ServiceInvoiceScreenTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        [Fact]
        public void QuotationPostsNothingWhileACashReceiptPosts()
        {
            BOServiceMaster boService = new BOServiceMaster { Code = "QTS", Name = "Quoted Service", Status = 1, ServiceAmount = 100, GSTRate = 18 };
            Assert.True(new BLMstrServices().SaveDetails(boService), BLMstrServices.objErr.ErrorMessage);
            // The save checks need an admin user and year dates that contain the screen date.
            // These statics stay set for any later tests in the collection.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The same steps run once for a quotation head and once for a receipt head. Only the
            // receipt should leave rows in AccTransaction.
            foreach (BOTransServiceHead boType in new BOTransServiceHead[] { new BOTransServiceQuotationHead(), new BOTransServiceReceiptHead() })
            {
                // boMain is set in the initializer, before Show, so the form opens for that head
                // type.
                using (ServiceInvoice.UIL.frmServiceItemInvoice frmInvoice = new ServiceInvoice.UIL.frmServiceItemInvoice { boMain = boType })
                {
                    frmInvoice.Show();
                    ((System.Windows.Forms.DateTimePicker)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("dtpDate", bflField).GetValue(frmInvoice)).Value = new DateTime(2026, 5, 2);
                    ((System.Windows.Forms.TextBox)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("txtCustomer", bflField).GetValue(frmInvoice)).Text = "Quoted Customer";
                    BOTransServiceDetails boLine = new BOTransServiceDetails();
                    // The line is filled from the saved master with the default quantity, and its
                    // price and tax are computed on this side.
                    new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 }.SearchServiceDetails(boLine, boService);
                    ((List<BOTransServiceDetails>)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("lboServices", bflField).GetValue(frmInvoice)).Insert(0, boLine);
                    // The private AssignHeadDetails runs so that boMain is brought up to date from
                    // the screen. The test then saves boMain through a new BLTransServiceHead.
                    typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetMethod("AssignHeadDetails", bflField).Invoke(frmInvoice, null);
                    BLTransServiceHead blHead = new BLTransServiceHead();
                    Assert.True(blHead.SaveDetails(frmInvoice.boMain), blHead.objErr.ErrorMessage);
                    // TransTypeNumber and TransHeadNumber are read after the save, from the head
                    // the form holds.
                    string strWhere = " WHERE TransTypeNumber = " + frmInvoice.boMain.TransTypeNumber + " AND TransHeadNumber = " + frmInvoice.boMain.TransHeadNumber;
                    // True only for the receipt. A quotation must leave no rows in AccTransaction
                    // for its head.
                    Assert.Equal(boType is BOTransServiceReceiptHead, DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM AccTransaction" + strWhere).Rows.Count > 0);
                }
            }
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>ServiceInvoice's Tax Wise Reports on a new database made by Update Database, both steps, from the shipped files.</summary>
    [Collection("Database")]
    public class ServiceTaxReportTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// The fixture gives the name of the new database that this class works on.
        /// </summary>
        readonly DatabaseFixture fixDatabase;

        public ServiceTaxReportTests(DatabaseFixture fixture)
        {
            fixDatabase = fixture;
        }

        [Fact]
        public void TaxWiseReportListsTheInvoiceOfTheShippedSeriesAndCreateSeriesAddsTheNext()
        {
            // The credentials are set on BODBInfo before DataConnection is called.
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // The server and port are joined with a comma, the SQL Server form for a data source
            // with a port.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server + "," + Database.Port, fixDatabase.Name), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(strDir, "bin", "DBUpdate.xml"))) strDir = System.IO.Path.GetDirectoryName(strDir.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            // The database update runs first and the configuration second. Both must succeed
            // before any master or receipt is saved.
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(System.IO.Path.Combine(strDir, "bin", "DBUpdate.xml")));
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(System.IO.Path.Combine(strDir, "bin", "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);

            // A cash service receipt of 2 x 300 at 18 % GST, saved as the invoice screen saves it (its default series).
            BOServiceMaster boService = new BOServiceMaster { Code = "SRV01", Name = "AC Servicing", Status = 1, ServiceAmount = 300, GSTRate = 18 };
            Assert.True(new BLMstrServices().SaveDetails(boService), BLMstrServices.objErr.ErrorMessage);
            BOGlobal.UserTypeNumber = 1;
            // YearNumber is set here as well as the year dates, as the invoice screen's save needs
            // them.
            BOGlobal.YearNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
            System.Reflection.BindingFlags bflField = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (ServiceInvoice.UIL.frmServiceItemInvoice frmInvoice = new ServiceInvoice.UIL.frmServiceItemInvoice { boMain = new BOTransServiceReceiptHead() })
            {
                frmInvoice.Show();
                ((System.Windows.Forms.DateTimePicker)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("dtpDate", bflField).GetValue(frmInvoice)).Value = new DateTime(2026, 5, 2);
                ((System.Windows.Forms.TextBox)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("txtCustomer", bflField).GetValue(frmInvoice)).Text = "Cash Customer";
                BLTransServiceDetails blDetails = new BLTransServiceDetails { TaxCalculation = 1, TransSeriesType = 1 };
                BOTransServiceDetails boLine = new BOTransServiceDetails();
                blDetails.SearchServiceDetails(boLine, boService);
                // Quantity 2 of 300 at 18%: 600 net, CGST and SGST 54 each, 708 in total.
                boLine.ItemQuantity = 2;
                blDetails.CellEditCompleted(boLine, (int)eColTransService.ItemQuantity);
                ((List<BOTransServiceDetails>)typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetField("lboServices", bflField).GetValue(frmInvoice)).Insert(0, boLine);
                // As in the quotation test, the head is brought up to date from the screen by
                // reflection before the save.
                typeof(ServiceInvoice.UIL.frmServiceItemInvoice).GetMethod("AssignHeadDetails", bflField).Invoke(frmInvoice, null);
                BLTransServiceHead blHead = new BLTransServiceHead();
                Assert.True(blHead.SaveDetails(frmInvoice.boMain), blHead.objErr.ErrorMessage);
            }

            // Reports > Tax Wise Reports, ServiceReceipt (121), Invoice Wise General, the day.
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = 21 };
            BLReportService blReport = new BLReportService();
            blReport.ReportInitialize(boReport);
            boReport.ReportTypeNumber = 121;
            boReport.ReportKeyNumber = (long)eTaxWiseReport.Invoice_Wise_General;
            // The chained assignment makes start and stop the same day.
            boReport.ReportStartDate = boReport.ReportStopDate = new DateTime(2026, 5, 2);
            System.Data.DataTable dtbTax = blReport.ShowReport(boReport);
            Assert.Equal(1, dtbTax.Rows.Count);
            // The four sums are checked together in one row: 600 net, 54 CGST, 54 SGST and 708
            // total, the figures of the single saved receipt.
            Assert.Equal(new[] { 600.0, 54.0, 54.0, 708.0 }, new[] { "SumOfItemNetAmount", "SumOfCGSTAmount", "SumOfSGSTAmount", "SumOfItemTotalAmount" }.Select(s => Convert.ToDouble(dtbTax.Rows[0][s])));

            // Create Series still adds a further series, after the shipped one.
            GeneralTools.BOL.BOMstrSeries boSeries = new GeneralTools.BOL.BOMstrSeries { Name = "Counter B", Code = "CB", Remarks = "", Status = 1 };
            // The series group is set through Group.Number to the tax series type.
            boSeries.Group.Number = (long)GeneralTools.BOL.eSeriesType.TaxSeries;
            Assert.True(new GeneralTools.BLL.BLMstrSeries().SaveDetails(boSeries), GeneralTools.BLL.BLMstrSeries.objErr.ErrorMessage);
            // Number is filled in by SaveDetails.
            Assert.Equal(2, boSeries.Number);
        }
    }
}
