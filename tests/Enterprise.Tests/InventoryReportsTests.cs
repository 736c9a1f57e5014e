/*
 * Integration tests that build small SQL tables by hand, fill them with a few rows, run one
 * inventory calculation, report or screen against them and check the exact numbers that come back.
 * The first class connects to the fixture's database in its constructor. Through Create it drops
 * and recreates every table a test needs, so each test starts from its own rows; Run, Query and
 * SqlDate wrap the data-access calls and the date text used in the inserts. Many reports read
 * static settings such as the location, the opening-stock date or the tax return's period and
 * sales type, so tests set those globals before calling and sometimes put them back afterwards.
 * The second class works instead on a database its fixture prepared, connects through that fixture
 * and adds rows with plain inserts. Both classes belong to the Database collection, so xUnit runs
 * their tests one after another rather than in parallel, which the shared static state and shared
 * tables depend on.
 */
using System;
using System.Linq;
using System.Data;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Inventory's reports, recalculations and tax return on the SQL Server stand-in.</summary>
    [Collection("Database")]
    public class InventoryReportsTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one: it sets the
        /// login globals, then opens the connection to the database named by the fixture, and fails
        /// the test with the data layer's error message if the connection is not made.
        /// </summary>
        public InventoryReportsTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // DataConnection is handed only the server and the database name, so the user name and
            // password set just above have to be in place first.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            // The tax-rate test relies on this home state: its head with state 32 is expected to
            // get CGST and SGST, and its head with state 29 IGST.
            BOGlobal.StateNumber = 32;
        }

        /// <summary>
        /// Executes a statement that must succeed; a false return from ExecuteNonQuery fails the
        /// test with the message held in the data layer's shared error object.
        /// </summary>
        static void Run(string strQuery)
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
        }

        /// <summary>Creates the tables afresh: the tests of the class share one database.</summary>
        static void Create(params string[] strTables)
        {
            // The DROP result is not asserted because the table may not exist yet on a fresh
            // database; the CREATE that follows must succeed.
            foreach (string strTable in strTables)
            {
                // The table name is taken as everything before the first space, so each definition
                // must start with the name followed by a space: "MstrSeries (SeriesNumber int,
                // ...)" drops MstrSeries.
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DROP TABLE " + strTable.Substring(0, strTable.IndexOf(' ')));
                Run("CREATE TABLE " + strTable);
            }
        }

        /// <summary>
        /// Returns the data layer's table for a SELECT as it comes, with no check; callers index
        /// straight into its rows and columns.
        /// </summary>
        static DataTable Query(string strQuery)
        {
            return DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
        }

        /// <summary>
        /// Quotes a day of the fixed test month as dd/MMM/yyyy text for SQL literals and for the
        /// date fields of the recalculation objects; SqlDate(2) gives the second day of that month.
        /// The month abbreviation comes from the thread's current culture, and every call here is
        /// made outside the blocks that switch the culture.
        /// </summary>
        static string SqlDate(int intDay)
        {
            return "'" + new DateTime(2026, 4, intDay).ToString("dd/MMM/yyyy") + "'";
        }

        /// <summary>
        /// Rewrites the 18% lines of series 1 in the period to 12% while keeping each line's total.
        /// For a total of 118 the new net is 118 / 1.12 = 105.3571 and the new tax is 118 −
        /// 105.3571 = 12.6429. The 5% line under the same head is expected to come through
        /// unchanged, so the change has to be confined to lines at the old rate.
        /// </summary>
        [Fact]
        public void TaxRateChangeWorksTheLineBackFromItsTotal()
        {
            Create("TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionDate datetime, StateNumber int)",
                   "TransSalesDetails (TransHeadNumber bigint, ItemQuantity float, GrossAmount float, ItemDiscRate float, ItemDiscAmount float, ItemNetAmount float, " +
                       "SalesTaxRate float, SalesTaxAmount float, ItemCessRate float, ItemKFCRate float, CGSTRate float, CGSTAmount float, SGSTRate float, SGSTAmount float, " +
                       "IGSTRate float, IGSTAmount float, ItemTotalAmount float, ItemUnitPrice float, ItemNetPrice float)");
            // A home-state sale and an other-state sale at 18%, and a home-state sale at 5%.
            Run("INSERT INTO TransSalesHead VALUES (1, 1, " + SqlDate(2) + ", 32)");
            // The second head is dated a day later and is in state 29 rather than the home state
            // 32, so its line is expected to carry IGST.
            Run("INSERT INTO TransSalesHead VALUES (2, 1, " + SqlDate(3) + ", 29)");
            // The values follow the column order of the CREATE: head 1, quantity 2, gross 100, no
            // discount, net 100, 18% tax of 18, no cess or KFC, CGST and SGST at 9 each, no IGST,
            // total 118, unit price 50 and net price 59.
            Run("INSERT INTO TransSalesDetails VALUES (1, 2, 100, 0, 0, 100, 18, 18, 0, 0, 9, 9, 9, 9, 0, 0, 118, 50, 59)");
            // The other-state line puts all 18 of its tax in IGST, with CGST and SGST at zero.
            Run("INSERT INTO TransSalesDetails VALUES (2, 1, 100, 0, 0, 100, 18, 18, 0, 0, 0, 0, 0, 0, 18, 18, 118, 100, 118)");
            // A second line under head 1, at 5%. It shares the head, the date and the series with
            // the first line, so only its rate keeps it out of the change.
            Run("INSERT INTO TransSalesDetails VALUES (1, 1, 100, 0, 0, 100, 5, 5, 0, 0, 2.5, 2.5, 2.5, 2.5, 0, 0, 105, 100, 105)");

            BLTaxRecalculate blTax = new BLTaxRecalculate();
            // The dates go in as quoted SQL text. The range runs from day 1 to day 30, so both
            // heads fall inside.
            BOTaxRecalculate boTax = new BOTaxRecalculate { SeriesNumber = 1, EntryTypeValue = 1, TaxRateOld = 18, TaxRateNew = 12, CheckTaxRate = true,
                TransDateStart = SqlDate(1), TransDateStop = SqlDate(30) };
            // A false return fails the test with the business layer's own error message.
            Assert.True(blTax.TaxRateChange(boTax), blTax.objErr.ErrorMessage);

            // The total stays; net, tax and unit price are worked back at 12%, split by state.
            DataTable dtbLines = Query("SELECT TransHeadNumber, SalesTaxRate, ItemNetAmount, SalesTaxAmount, CGSTAmount, IGSTAmount, ItemTotalAmount, ItemUnitPrice FROM TransSalesDetails ORDER BY TransHeadNumber, SalesTaxRate DESC");
            // The query sorts by head and then by rate descending, so after the change row 0 is
            // head 1 at 12%, row 1 is head 1's untouched 5% line, and row 2 is head 2.
            DataRow drwHome = dtbLines.Rows[0], drwOther = dtbLines.Rows[2];
            Assert.Equal(12.0, Convert.ToDouble(drwHome["SalesTaxRate"]));
            Assert.Equal(105.3571, Convert.ToDouble(drwHome["ItemNetAmount"]), 4);
            Assert.Equal(12.6429, Convert.ToDouble(drwHome["SalesTaxAmount"]), 4);
            // The home-state line splits the new tax between CGST and SGST, so CGST is checked at
            // about half of 12.6429, while IGST stays at zero.
            Assert.Equal(6.3215, Convert.ToDouble(drwHome["CGSTAmount"]), 4);
            Assert.Equal(0.0, Convert.ToDouble(drwHome["IGSTAmount"]));
            Assert.Equal(118.0, Convert.ToDouble(drwHome["ItemTotalAmount"]));
            // 52.6786 is the new net of 105.3571 divided by the line's quantity of 2.
            Assert.Equal(52.6786, Convert.ToDouble(drwHome["ItemUnitPrice"]), 4);
            // For the other-state head the whole new tax of 12.6429 goes to IGST, and CGST stays
            // at zero.
            Assert.Equal(12.6429, Convert.ToDouble(drwOther["IGSTAmount"]), 4);
            Assert.Equal(0.0, Convert.ToDouble(drwOther["CGSTAmount"]));
            // The line at another rate is left as it was.
            Assert.Equal(5.0, Convert.ToDouble(dtbLines.Rows[1]["SalesTaxRate"]));
            Assert.Equal(100.0, Convert.ToDouble(dtbLines.Rows[1]["ItemNetAmount"]));
        }

        /// <summary>
        /// Recalculates sales (type 102) of series 1 in the period with GSTRate 18 and DiscountRate
        /// 10, then checks the line and the head. From a gross of 100, the net becomes 90 and GST
        /// becomes 90 × 18% = 16.2. Adding the additional cess of 2 gives 108.2; without the cess
        /// the total would be 106.2.
        /// </summary>
        [Fact]
        public void DiscountRecalculationKeepsTheCessInTheLineAndInvoiceTotals()
        {
            Create("MstrItems (ItemNumber int, ItemGroupNumber int, CategoryNumber int, PriceGroupNumber int, HSNNumber int)",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, AccountType int, TransactionDate datetime, TransactionAmount float)",
                   "TransSalesDetails (TransHeadNumber bigint, ItemNumber int, ItemQuantity float, GrossAmount float, ItemDiscRate float, ItemDiscAmount float, ItemNetAmount float, " +
                       "SalesTaxRate float, SalesTaxAmount float, IGSTRate float, IGSTAmount float, CGSTRate float, CGSTAmount float, SGSTRate float, SGSTAmount float, " +
                       "ItemCessAmount float, AddCessRate float, AddCessAmount float, ItemTotalAmount float)");
            Run("INSERT INTO MstrItems VALUES (1, 0, 0, 0, 0)");
            // A cash sale of 100 at 18% with an additional cess of 2 a unit: 120.
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 1, " + SqlDate(2) + ", 120)");
            // Column order: head 1, item 1, quantity 1, gross 100, no discount, net 100, 18% tax
            // of 18, no IGST, CGST and SGST at 9 each, ItemCessAmount 0, AddCessRate 2,
            // AddCessAmount 2, and total 120.
            Run("INSERT INTO TransSalesDetails VALUES (1, 1, 1, 100, 0, 0, 100, 18, 18, 0, 0, 9, 9, 9, 9, 0, 2, 2, 120)");

            BLInvoiceRecalculate blCalc = new BLInvoiceRecalculate();
            Assert.True(blCalc.InvoiceRecalculate(new BOInvoiceRecalculate { TransTypeNumber = 102, SeriesNumber = 1, GSTRate = 18, DiscountRate = 10,
                TransDateStart = SqlDate(1), TransDateStop = SqlDate(30) }), blCalc.objErr.ErrorMessage);

            // 10% off gives a net of 90 and 16.20 GST; the cess stays in the line and the invoice.
            DataRow drwLine = Query("SELECT ItemNetAmount, SalesTaxAmount, ItemTotalAmount FROM TransSalesDetails").Rows[0];
            // With a precision of 2, both sides are rounded to two decimals before comparing,
            // which allows for float arithmetic in the stored columns.
            Assert.Equal(90.0, Convert.ToDouble(drwLine["ItemNetAmount"]), 2);
            Assert.Equal(16.2, Convert.ToDouble(drwLine["SalesTaxAmount"]), 2);
            Assert.Equal(108.2, Convert.ToDouble(drwLine["ItemTotalAmount"]), 2);
            // The head's TransactionAmount is expected to equal the single line's new total, so it
            // has to be recomputed from the line with the cess included.
            Assert.Equal(108.2, Convert.ToDouble(Query("SELECT TransactionAmount FROM TransSalesHead").Rows[0][0]), 2);
        }

        /// <summary>
        /// Builds the B2B section of the sales tax return for the month: only invoices with a GST
        /// number, summed per invoice and per tax rate. Invoice 1 has two 18% lines, each with a
        /// net of 50 and CGST of 4.5, plus a 0% line of 100. It should therefore yield a 0% row and
        /// an 18% row with a net of 100 and CGST of 9.
        /// </summary>
        [Fact]
        public void TaxReturnListsRegisteredBuyersPerInvoiceAndRate()
        {
            // Recreates the series, state and sales tables and seeds series 1 with the code GT,
            // which becomes the prefix of the invoice number.
            TaxReturnTables();
            Run("INSERT INTO MstrStateCode VALUES (32, '32', 'Kerala')");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 12, " + SqlDate(2) + ", 'Anu Traders', '32ABCDE1234F1Z5', 32, 0, 218)");
            // The consumer sale's GSTNumber is a single space rather than empty, so the B2B list
            // is expected to treat a blank number as no number.
            Run("INSERT INTO TransSalesHead VALUES (2, 1, 13, " + SqlDate(3) + ", 'Walk-in', ' ', 32, 0, 105)");
            // This head is dated in the following month, outside the period TaxReturnOfApril sets,
            // so it must not appear even though it has a GST number.
            Run("INSERT INTO TransSalesHead VALUES (3, 1, 14, '01/May/2026', 'Anu Traders', '32ABCDE1234F1Z5', 32, 0, 118)");
            // Detail columns: head, rate, net, tax, cess, total, IGST, CGST and SGST.
            Run("INSERT INTO TransSalesDetails VALUES (1, 18, 50, 9, 0, 59, 0, 4.5, 4.5)");
            Run("INSERT INTO TransSalesDetails VALUES (1, 18, 50, 9, 0, 59, 0, 4.5, 4.5)");
            Run("INSERT INTO TransSalesDetails VALUES (1, 0, 100, 0, 0, 100, 0, 0, 0)");
            Run("INSERT INTO TransSalesDetails VALUES (2, 5, 100, 5, 0, 105, 0, 2.5, 2.5)");
            Run("INSERT INTO TransSalesDetails VALUES (3, 18, 100, 18, 0, 118, 0, 9, 9)");

            // The return reads its period, sales type and location from static fields, so they are
            // set before the business object is created.
            TaxReturnOfApril();
            DataTable dtbB2B = new BLSalesTaxReturn().B2BInvoices();

            // One row per rate of the April invoice with a GST number; the consumer sale and the
            // May invoice are left out.
            Assert.NotNull(dtbB2B);
            // Two rows, both from invoice 1: one at 0% and one at 18%, with the two 18% lines
            // merged into one.
            Assert.Equal(2, dtbB2B.Rows.Count);
            // SlNumber numbers the result rows from 1.
            Assert.Equal(new object[] { 1, 2 }, new object[] { dtbB2B.Rows[0]["SlNumber"], dtbB2B.Rows[1]["SlNumber"] });
            // The invoice number joins the series code GT to the transaction number 12.
            Assert.Equal("GT12", dtbB2B.Rows[0]["InvoiceNumber"]);
            // The rows come ordered by rate, so 0% comes before 18%.
            Assert.Equal(0.0, Convert.ToDouble(dtbB2B.Rows[0]["SalesTaxRate"]));
            Assert.Equal(18.0, Convert.ToDouble(dtbB2B.Rows[1]["SalesTaxRate"]));
            Assert.Equal(100.0, Convert.ToDouble(dtbB2B.Rows[1]["SumOfNetAmount"]));
            Assert.Equal(9.0, Convert.ToDouble(dtbB2B.Rows[1]["SumOfCGSTAmount"]));
            // The place of supply is the code and name of the head's state, joined by a hyphen.
            Assert.Equal("32-Kerala", dtbB2B.Rows[1]["PlaceOfSupply"]);
        }

        /// <summary>
        /// Out-of-state invoices without a GST number are expected in B2C Small one by one, each
        /// judged on its own size. The two invoices with a net of 150000 therefore merge into one
        /// row of 300000, even though that sum is more than the 260000 of the invoice that is
        /// expected to be left out as large. This shows that the limit is applied per invoice, not
        /// to the state's total.
        /// </summary>
        [Fact]
        public void TaxReturnListsSmallOutOfStateInvoicesWhateverTheirStateTotal()
        {
            TaxReturnTables();
            // Only state 29 is seeded, because every head here is in state 29.
            Run("INSERT INTO MstrStateCode VALUES (29, '29', 'Karnataka')");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 12, " + SqlDate(2) + ", 'Walk-in', '', 29, 0, 177000)");
            Run("INSERT INTO TransSalesHead VALUES (2, 1, 13, " + SqlDate(3) + ", 'Walk-in', '', 29, 0, 177000)");
            Run("INSERT INTO TransSalesHead VALUES (3, 1, 14, " + SqlDate(4) + ", 'Walk-in', '', 29, 0, 306800)");
            // IGST carries the full 27000, with CGST and SGST at zero, as fits an out-of-state
            // sale.
            Run("INSERT INTO TransSalesDetails VALUES (1, 18, 150000, 27000, 0, 177000, 27000, 0, 0)");
            Run("INSERT INTO TransSalesDetails VALUES (2, 18, 150000, 27000, 0, 177000, 27000, 0, 0)");
            Run("INSERT INTO TransSalesDetails VALUES (3, 18, 260000, 46800, 0, 306800, 46800, 0, 0)");

            TaxReturnOfApril();
            DataTable dtbSmall = new BLSalesTaxReturn().B2CSmall();

            // The two small invoices to another state stay in B2C Small though together they pass
            // the limit; the large one is left to B2C Large.
            Assert.NotNull(dtbSmall);
            // One row, because both small invoices share state 29 and rate 18.
            Assert.Equal(1, dtbSmall.Rows.Count);
            Assert.Equal(300000.0, Convert.ToDouble(dtbSmall.Rows[0]["SumOfNetAmount"]));
        }

        /// <summary>
        /// Shared setup for the tax-return tests. It recreates the series, state, sales head and
        /// sales detail tables with the columns those reports use, and adds series 1 with the code
        /// GT and series type 1. Each test then adds its own states, heads and lines.
        /// </summary>
        static void TaxReturnTables()
        {
            Create("MstrSeries (SeriesNumber int, SeriesCode varchar(20), SeriesTypeNumber int)",
                   "MstrStateCode (StateNumber int, StateCode varchar(10), StateName varchar(50))",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, CustomerName varchar(50), " +
                       "GSTNumber varchar(20), StateNumber int, LocationNumber int, TransactionAmount float)",
                   "TransSalesDetails (TransHeadNumber bigint, SalesTaxRate float, ItemNetAmount float, SalesTaxAmount float, ItemCessAmount float, " +
                       "ItemTotalAmount float, IGSTAmount float, CGSTAmount float, SGSTAmount float)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GT', 1)");
        }

        /// <summary>
        /// With the return switched to services, the HSN summary is expected to read
        /// TransSalesService and find the HSN code through the service master. Service 4 points to
        /// HSN number 1, whose code is asserted, and the single line's net of 1000 becomes the
        /// row's sum.
        /// </summary>
        [Fact]
        public void HSNSummaryOfServicesTakesTheHSNCodeOfTheService()
        {
            TaxReturnTables();
            // The service tables and masters are created on top of TaxReturnTables; the goods
            // detail table stays empty.
            Create("TransSalesService (TransHeadNumber bigint, ServiceNumber int, UnitNumber int, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, " +
                       "ItemCessAmount float, ItemTotalAmount float, IGSTAmount float, CGSTAmount float, SGSTAmount float)",
                   "MstrService (ServiceNumber int, HSNNumber int)",
                   "MstrHSNCode (HSNNumber int, HSNCode varchar(20), HSNName varchar(50))",
                   "MstrUnits (UnitNumber int, UnitCode varchar(10), UnitName varchar(50))");
            Run("INSERT INTO MstrService VALUES (4, 1)");
            Run("INSERT INTO MstrHSNCode VALUES (1, '998719', 'Repair services')");
            Run("INSERT INTO MstrUnits VALUES (1, 'NOS', 'Numbers')");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 12, " + SqlDate(2) + ", 'Walk-in', '', 32, 0, 1180)");
            // Columns: head 1, service 4, unit 1, 18%, quantity 2, net 1000, tax 180, no cess,
            // total 1180, no IGST, and CGST and SGST at 90 each.
            Run("INSERT INTO TransSalesService VALUES (1, 4, 1, 18, 2, 1000, 180, 0, 1180, 0, 90, 90)");

            TaxReturnOfApril();
            // SalesTypeNumber is static, so it is set back to 1 once the summary has been built.
            BLSalesTaxReturn.SalesTypeNumber = 2;
            DataTable dtbHSN = new BLSalesTaxReturn().HSNSummary();
            BLSalesTaxReturn.SalesTypeNumber = 1;

            // The service line is summed under the HSN code of its service.
            Assert.NotNull(dtbHSN);
            // Assert.Single fails unless exactly one HSN row comes back, and it returns that row.
            DataRow drwHSN = Assert.Single(dtbHSN.Select());
            Assert.Equal("998719", drwHSN["HSNCode"]);
            Assert.Equal(1000.0, Convert.ToDouble(drwHSN["SumOfNetAmount"]));
        }

        /// <summary>
        /// Runs the tax split-up with ReportKeyNumber 7 and FilterKeyNumber 3, over goods and
        /// services together. The goods line at 2.5% and the service line at 3% both round to 3,
        /// yet the day's row must keep two taxable columns, 100 and 200, rather than one column of
        /// 300. The day's total net of 100 + 200 = 300 is checked separately.
        /// </summary>
        [Fact]
        public void DateWiseTaxSplitupOfGoodsAndServicesKeepsRatesThatRoundAlike()
        {
            Create("MstrSeries (SeriesNumber int, SeriesName varchar(20), SeriesTypeNumber int)",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, GSTNumber varchar(20), StateNumber int, LocationNumber int)",
                   "TransSalesDetails (TransHeadNumber bigint, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, ItemKFCAmount float, ItemCessAmount float, " +
                       "AddCessAmount float, CGSTAmount float, IGSTAmount float, SGSTAmount float, ItemTotalAmount float)",
                   "TransSalesService (TransHeadNumber bigint, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, ItemKFCAmount float, ItemCessAmount float, " +
                       "AddCessAmount float, CGSTAmount float, IGSTAmount float, SGSTAmount float, ItemTotalAmount float)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GST Sales', 1)");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 12, " + SqlDate(2) + ", '', 32, 0)");
            // One line at 2.5% and one at 3%, which both round to 3.
            Run("INSERT INTO TransSalesDetails VALUES (1, 2.5, 1, 100, 2.5, 0, 0, 0, 1.25, 0, 1.25, 102.5)");
            Run("INSERT INTO TransSalesService VALUES (1, 3, 1, 200, 6, 0, 0, 0, 3, 0, 3, 206)");
            // The report reads the location from this static field, so it is set before
            // ShowReport.
            BOGlobal.LocationNumber = 0;

            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.TaxWiseReports, ReportKeyNumber = 7, FilterKeyNumber = 3,
                ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbTax = new BLReportInventory().ShowReport(boReport);

            // Each rate keeps its own taxable column.
            Assert.NotNull(dtbTax);
            DataRow drwDay = Assert.Single(dtbTax.Select());
            Assert.Equal(300.0, Convert.ToDouble(drwDay["SumOfItemNetAmount"]));
            // The taxable columns are picked by their name prefix, because their full names vary
            // with the rate. The values are then read in column order.
            string[] strTaxable = dtbTax.Columns.Cast<DataColumn>().Select(dcl => dcl.ColumnName).Where(s => s.StartsWith("SumOfTaxableAmount")).ToArray();
            Assert.Equal(2, strTaxable.Length);
            // The 2.5% amount is expected in the first taxable column and the 3% amount in the
            // second.
            Assert.Equal(new[] { 100.0, 200.0 }, strTaxable.Select(s => Convert.ToDouble(drwDay[s])).ToArray());
        }

        /// <summary>
        /// The same rows as the test above, run with ReportKeyNumber 2. The single invoice row must
        /// still carry separate taxable columns of 100 and 200 for the two rates that round to 3.
        /// </summary>
        [Fact]
        public void InvoiceWiseTaxSplitupOfGoodsAndServicesKeepsRatesThatRoundAlike()
        {
            Create("MstrSeries (SeriesNumber int, SeriesCode varchar(20), SeriesTypeNumber int)",
                   "MstrStateCode (StateNumber int, StateCode varchar(10), StateName varchar(50))",
                   "MstrFiscalYear (YearNumber int, YearShortName varchar(20))",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, YearNumber int, TransactionNumber int, TransactionDate datetime, CustomerName varchar(50), " +
                       "CustomerAddress varchar(50), CustomerPlace varchar(50), GSTNumber varchar(20), StateNumber int, LocationNumber int, DiscountAmount float, RoundOffAmount float, TransactionAmount float)",
                   "TransSalesDetails (TransHeadNumber bigint, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, ItemKFCAmount float, ItemCessAmount float, " +
                       "AddCessAmount float, CGSTAmount float, IGSTAmount float, SGSTAmount float, ItemTotalAmount float)",
                   "TransSalesService (TransHeadNumber bigint, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, ItemKFCAmount float, ItemCessAmount float, " +
                       "AddCessAmount float, CGSTAmount float, IGSTAmount float, SGSTAmount float, ItemTotalAmount float)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GT', 1)");
            // Year 1 has no row in MstrFiscalYear. TransactionAmount 308.5 is the goods total of
            // 102.5 plus the service total of 206.
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 1, 12, " + SqlDate(2) + ", 'Walk-in', '', '', '', 32, 0, 0, 0, 308.5)");
            // One line at 2.5% and one at 3%, which both round to 3.
            Run("INSERT INTO TransSalesDetails VALUES (1, 2.5, 1, 100, 2.5, 0, 0, 0, 1.25, 0, 1.25, 102.5)");
            Run("INSERT INTO TransSalesService VALUES (1, 3, 1, 200, 6, 0, 0, 0, 3, 0, 3, 206)");
            BOGlobal.LocationNumber = 0;

            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.TaxWiseReports, ReportKeyNumber = 2, FilterKeyNumber = 3,
                ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbTax = new BLReportInventory().ShowReport(boReport);

            // The invoice keeps a taxable column for each rate.
            Assert.NotNull(dtbTax);
            DataRow drwInvoice = Assert.Single(dtbTax.Select());
            Assert.Equal(300.0, Convert.ToDouble(drwInvoice["SumOfItemNetAmount"]));
            string[] strTaxable = dtbTax.Columns.Cast<DataColumn>().Select(dcl => dcl.ColumnName).Where(s => s.StartsWith("SumOfTaxableAmount")).ToArray();
            Assert.Equal(new[] { 100.0, 200.0 }, strTaxable.Select(s => Convert.ToDouble(drwInvoice[s])).ToArray());
        }

        /// <summary>
        /// Goods only, with FilterKeyNumber 1, and both rates on goods lines. Here the columns are
        /// found through the layout that ShowReport leaves in boReport. ColumnValues[i, 0] holds a
        /// column's field name for each i below ColumnCount, so the check covers the columns the
        /// screen would show and expects them to read 100 and 200.
        /// </summary>
        [Fact]
        public void DateWiseTaxSplitupShowsEachRateThatRoundsAlikeInItsOwnColumn()
        {
            Create("MstrSeries (SeriesNumber int, SeriesName varchar(20), SeriesTypeNumber int)",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, GSTNumber varchar(20), StateNumber int, LocationNumber int)",
                   "TransSalesDetails (TransHeadNumber bigint, SalesTaxRate float, ItemQuantity float, ItemNetAmount float, SalesTaxAmount float, ItemKFCAmount float, ItemCessAmount float, " +
                       "AddCessAmount float, CGSTAmount float, IGSTAmount float, SGSTAmount float, ItemTotalAmount float)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GST Sales', 1)");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 12, " + SqlDate(2) + ", '', 32, 0)");
            // Goods lines at 2.5% and at 3%, which both round to 3.
            Run("INSERT INTO TransSalesDetails VALUES (1, 2.5, 1, 100, 2.5, 0, 0, 0, 1.25, 0, 1.25, 102.5)");
            Run("INSERT INTO TransSalesDetails VALUES (1, 3, 1, 200, 6, 0, 0, 0, 3, 0, 3, 206)");
            BOGlobal.LocationNumber = 0;

            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.TaxWiseReports, ReportKeyNumber = 7, FilterKeyNumber = 1,
                ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbTax = new BLReportInventory().ShowReport(boReport);

            // The layout's two taxable columns, both captioned 3%, read each rate's own amount.
            Assert.NotNull(dtbTax);
            DataRow drwDay = Assert.Single(dtbTax.Select());
            // Entries that are null are skipped so that StartsWith is never called on a slot
            // without a name.
            string[] strTaxable = Enumerable.Range(0, boReport.ColumnCount).Select(i => boReport.ColumnValues[i, 0]).Where(s => s != null && s.StartsWith("SumOfTaxableAmount")).ToArray();
            Assert.Equal(new[] { 100.0, 200.0 }, strTaxable.Select(s => Convert.ToDouble(drwDay[s])).ToArray());
        }

        /// <summary>
        /// Sets the static inputs that the tax return's methods take instead of parameters:
        /// location 0, sales type 1, and a period covering the whole month the test rows are dated
        /// in. Because these are static, a test that changes one of them, as the HSN test does with
        /// SalesTypeNumber, affects every later call until it is set again.
        /// </summary>
        static void TaxReturnOfApril()
        {
            BOGlobal.LocationNumber = 0;
            BLSalesTaxReturn.SalesTypeNumber = 1;
            BLSalesTaxReturn.ReportStartDate = new DateTime(2026, 4, 1);
            BLSalesTaxReturn.ReportStopDate = new DateTime(2026, 4, 30);
        }

        /// <summary>
        /// Values each transaction type's stock movement in the period in three ways. For item 1,
        /// the purchase of 10 and the sale of 4 give 10 × 8 = 80 and −4 × 8 = −32 at each
        /// movement's cost, 120 and −48 at its sales price of 12, and 150 and −60 at the price
        /// master's MRP of 15. The sale of 1 in the next month falls outside the period, and
        /// outward movements come out negative.
        /// </summary>
        [Fact]
        public void StockValueSummaryValuesTheMovementOfEachTransactionType()
        {
            Create("ConfigTransType (TransTypeNumber int, TransTypeName varchar(50))",
                   "TransItemStock (TransHeadNumber bigint, TransTypeNumber int, TransactionDate datetime, LocationNumber int, ItemNumber int, UnitNumber int, " +
                       "BatchNumber int, ItemSalesPrice float, ItemCostPrice float, StockInward float, StockOutward float)",
                   "MstrItemPrice (ItemNumber int, UnitNumber int, BatchNumber int, MaxRetailPrice float, ItemCostPrice float)");
            Run("INSERT INTO ConfigTransType VALUES (101, 'Purchase')");
            Run("INSERT INTO ConfigTransType VALUES (102, 'Sales')");
            Run("INSERT INTO TransItemStock VALUES (1, 101, " + SqlDate(5) + ", 0, 1, 1, 0, 12, 8, 10, 0)");
            Run("INSERT INTO TransItemStock VALUES (2, 102, " + SqlDate(6) + ", 0, 1, 1, 0, 12, 8, 0, 4)");
            Run("INSERT INTO TransItemStock VALUES (3, 102, '10/May/2026', 0, 1, 1, 0, 12, 8, 0, 1)");
            Run("INSERT INTO MstrItemPrice VALUES (1, 1, 0, 15, 9)");
            // The opening-stock date is static; it is set before any report runs and equals the
            // report's start date.
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);

            // Real-time value at the cost and at the sales price of each movement; master value at the MRP.
            Assert.Equal(new[] { 80.0, -32.0 }, ValueSummary(BOReport.StockValueTypeValueAnalysis, 2));
            Assert.Equal(new[] { 120.0, -48.0 }, ValueSummary(BOReport.StockValueTypeValueAnalysis, 3));
            Assert.Equal(new[] { 150.0, -60.0 }, ValueSummary(BOReport.StockValueTypeValuation, 3));

            // An item bought in two batches of one unit: each movement valued once, at its own batch's MRP.
            Run("INSERT INTO TransItemStock VALUES (4, 101, " + SqlDate(7) + ", 0, 2, 1, 1, 12, 8, 10, 0)");
            Run("INSERT INTO TransItemStock VALUES (5, 101, " + SqlDate(8) + ", 0, 2, 1, 2, 12, 8, 5, 0)");
            Run("INSERT INTO MstrItemPrice VALUES (2, 1, 1, 15, 9)");
            Run("INSERT INTO MstrItemPrice VALUES (2, 1, 2, 20, 9)");
            // Item 2 adds 10 × 15 + 5 × 20 = 250 to item 1's 150 of purchases, giving 400. If
            // either movement were matched with both batch prices, the sum would be larger. The
            // sales stay at −60 because item 2 is not sold.
            Assert.Equal(new[] { 400.0, -60.0 }, ValueSummary(BOReport.StockValueTypeValuation, 3));
        }

        /// <summary>
        /// Runs the ValueSummary report for one report type and price key over the month, and
        /// returns SumOfStockValue for each transaction type in order of TransTypeNumber, so type
        /// 101 comes before type 102.
        /// </summary>
        static double[] ValueSummary(BOReport eType, long lngPriceKey)
        {
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.ValueSummary,
                ReportTypeNumber = (int)eType, ReportKeyNumber = lngPriceKey, ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbValues = new BLReportInventory().ShowReport(boReport);
            // Select with an empty filter and a sort string returns every row sorted, whatever
            // order the report produced.
            return dtbValues.Select("", "TransTypeNumber").Select(drw => Convert.ToDouble(drw["SumOfStockValue"])).ToArray();
        }

        /// <summary>
        /// A REBUILD of the sales type over a date range is expected to replace that type's stock
        /// rows in the range with rows built from the sales lines, leaving other types alone. The
        /// sale's line has quantity 2, a free quantity of 1 and a BasicQuantity of 12, so it should
        /// go out as (2 + 1) × 12 = 36. The stale sales row of 99 for head 6 disappears, and the
        /// purchase of 50 stays.
        /// </summary>
        [Fact]
        public void StockRecalculationRebuildsTheStockOfOneTransactionType()
        {
            Create("TransSalesHead (TransHeadNumber bigint, TransactionDate datetime, LocationNumber int)",
                   "TransSalesDetails (TransHeadNumber bigint, ItemNumber int, UnitNumber int, BatchNumber int, ItemUnitPrice float, ItemCostAmount float, " +
                       "ItemQuantity float, DiscQuantity float, BasicQuantity float)",
                   "TransItemStock (TransHeadNumber bigint, TransTypeNumber int, TransactionDate datetime, LocationNumber int, ItemNumber int, UnitNumber int, " +
                       "BatchNumber int, ItemUnitPrice float, ItemCostPrice float, StockInward float, StockOutward float)");
            Run("INSERT INTO TransSalesHead VALUES (7, " + SqlDate(8) + ", 1)");
            Run("INSERT INTO TransSalesDetails VALUES (7, 3, 2, 0, 25, 20, 2, 1, 12)");
            // A stale sales row and a purchase row.
            Run("INSERT INTO TransItemStock VALUES (6, 102, " + SqlDate(7) + ", 1, 3, 2, 0, 25, 20, 0, 99)");
            Run("INSERT INTO TransItemStock VALUES (5, 101, " + SqlDate(1) + ", 1, 3, 2, 0, 18, 18, 50, 0)");

            BLStockRecalculate blStock = new BLStockRecalculate();
            Assert.True(blStock.StockRecalculate(new BOStockRecalculate { TransTypeNumber = (int)eTransTypes.Sales, StockAction = (byte)StockAction.REBUILD,
                TransDateStart = SqlDate(1), TransDateStop = SqlDate(30) }), blStock.objErr.ErrorMessage);

            // The sale goes out in basic units, sold and free quantity together; the purchase stays.
            DataTable dtbStock = Query("SELECT TransHeadNumber, TransTypeNumber, StockInward, StockOutward FROM TransItemStock ORDER BY TransHeadNumber");
            // Two rows remain: the purchase and the rebuilt sale. Head 6 has no sales line, so
            // nothing replaces its old row.
            Assert.Equal(2, dtbStock.Rows.Count);
            Assert.Equal(50.0, Convert.ToDouble(dtbStock.Rows[0]["StockInward"]));
            Assert.Equal(7L, Convert.ToInt64(dtbStock.Rows[1]["TransHeadNumber"]));
            Assert.Equal(36.0, Convert.ToDouble(dtbStock.Rows[1]["StockOutward"]));

            // Over a later range the sale before it keeps its stock; a line without a basic quantity goes out as sold plus free.
            Run("INSERT INTO TransSalesHead VALUES (8, " + SqlDate(9) + ", 1)");
            // BasicQuantity is 0 here, and the expected outward of 3 is the quantity of 2 plus the
            // free 1, with no factor applied.
            Run("INSERT INTO TransSalesDetails VALUES (8, 3, 2, 0, 25, 20, 2, 1, 0)");
            // The range starts on day 9, after head 7's day 8, so head 7's row of 36 has to
            // survive this rebuild.
            Assert.True(blStock.StockRecalculate(new BOStockRecalculate { TransTypeNumber = (int)eTransTypes.Sales, StockAction = (byte)StockAction.REBUILD,
                TransDateStart = SqlDate(9), TransDateStop = SqlDate(30) }), blStock.objErr.ErrorMessage);
            dtbStock = Query("SELECT TransHeadNumber, StockOutward FROM TransItemStock WHERE TransTypeNumber = 102 ORDER BY TransHeadNumber");
            Assert.Equal(new[] { 7L, 8L }, dtbStock.Select().Select(drw => Convert.ToInt64(drw["TransHeadNumber"])).ToArray());
            Assert.Equal(new[] { 36.0, 3.0 }, dtbStock.Select().Select(drw => Convert.ToDouble(drw["StockOutward"])).ToArray());
        }

        /// <summary>
        /// The ledger-wise invoice list takes the ledger from GroupKeyNumber: heads 1 and 3 are on
        /// ledger 5, and head 2 is on ledger 1. An enabled filter with an amount range of 1000 to
        /// 2000 then leaves only head 3, at 1500, and the empty text fields must not narrow the
        /// list.
        /// </summary>
        [Fact]
        public void InvoiceReportKeepsOneCustomerAndTheFilter()
        {
            Create("MstrSeries (SeriesNumber int, SeriesCode varchar(20))",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, EnrtyDateTime datetime, AccountType int, " +
                       "CustomerName varchar(50), CustomerAddress varchar(50), CustomerPlace varchar(50), CustomerPhone varchar(20), GSTNumber varchar(20), " +
                       "InvoiceExpense float, OtherCharges float, DiscountAmount float, RoundOffAmount float, TransactionRemarks varchar(50), " +
                       "TransactionAmount float, LocationNumber int, LedgerNumber int)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GT')");
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 1, " + SqlDate(2) + ", " + SqlDate(2) + ", 2, 'Anu Traders', '', '', '', '', 0, 0, 0, 0, '', 500, 0, 5)");
            Run("INSERT INTO TransSalesHead VALUES (2, 1, 2, " + SqlDate(3) + ", " + SqlDate(3) + ", 1, 'Walk-in', '', '', '', '', 0, 0, 0, 0, '', 90, 0, 1)");
            Run("INSERT INTO TransSalesHead VALUES (3, 1, 3, " + SqlDate(4) + ", " + SqlDate(4) + ", 2, 'Anu Traders', '', '', '', '', 0, 0, 0, 0, '', 1500, 0, 5)");
            BOGlobal.LocationNumber = 0;

            // The sales entry's previous invoices of one customer ledger.
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)eReportListGeneral.LedgerWiseInvoice, GroupKeyNumber = 5,
                ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbInvoices = new BLReportInventory().ShowReport(boReport);
            Assert.Equal(new[] { 1L, 3L }, dtbInvoices.Select().Select(drw => Convert.ToInt64(drw["TransHeadNumber"])).ToArray());

            // A filter from the filter screen narrows it further: all conditions, amount 1000 to 2000.
            boReport.boReportFilter = new TransTools.BOL.BOReportFilter { FilterEnabled = true, ConditionType = 1, TRN_CustomerName = "", TRN_PhoneNumber = "",
                TRN_GSTNumber = "", TRN_CounterName = "", TRN_TransAmountStart = 1000, TRN_TransAmountStop = 2000 };
            // The same boReport is reused, so the ledger and the period still apply together with
            // the filter.
            dtbInvoices = new BLReportInventory().ShowReport(boReport);
            Assert.Equal(3L, Convert.ToInt64(Assert.Single(dtbInvoices.Select())["TransHeadNumber"]));
        }

        /// <summary>
        /// Runs two location reports for purchases and expects both to read only
        /// TransPurchaseDetails. Head 1 has two purchase lines, 2 + 1 = 3 units and 118 + 59 = 177
        /// in total. The sales line under the same head number would add 5 units and 590 if the
        /// sales details were read.
        /// </summary>
        [Fact]
        public void LocationTotalsOfPurchasesCountThePurchaseLines()
        {
            Create("MstrSeries (SeriesNumber int, SeriesCode varchar(20))",
                   "ConfigComLocation (LocationNumber int, LocationName varchar(50), LocationCode varchar(20))",
                   "TransPurchaseHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, LocationNumber int)",
                   "TransPurchaseDetails (TransHeadNumber bigint, ItemQuantity float, GrossAmount float, ItemDiscAmount float, SpecialDiscAmount float, " +
                       "ItemNetAmount float, SalesTaxAmount float, ItemCessAmount float, ItemTotalAmount float)",
                   "TransSalesDetails (TransHeadNumber bigint, ItemQuantity float, GrossAmount float, ItemDiscAmount float, SpecialDiscAmount float, " +
                       "ItemNetAmount float, SalesTaxAmount float, ItemCessAmount float, ItemTotalAmount float)");
            Run("INSERT INTO MstrSeries VALUES (1, 'PU')");
            Run("INSERT INTO ConfigComLocation VALUES (1, 'Main Store', 'MS')");
            Run("INSERT INTO TransPurchaseHead VALUES (1, 1, 7, " + SqlDate(2) + ", 1)");
            Run("INSERT INTO TransPurchaseDetails VALUES (1, 2, 100, 0, 0, 100, 18, 0, 118)");
            Run("INSERT INTO TransPurchaseDetails VALUES (1, 1, 50, 0, 0, 50, 9, 0, 59)");
            // A sales line under the same head number, which the purchase totals must not take.
            Run("INSERT INTO TransSalesDetails VALUES (1, 5, 500, 0, 0, 500, 90, 0, 590)");

            foreach (int intReport in new[] { (int)ReportNumbers.LocationInvoiceTotal, (int)ReportNumbers.LocationDateWiseTotal })
            {
                TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = intReport, ReportTypeNumber = (int)eTransTypes.Purchase,
                    ReportStartDate = new DateTime(2026, 4, 1), ReportStopDate = new DateTime(2026, 4, 30) };
                DataTable dtbTotal = new BLReportInventory().ShowReport(boReport);

                // One purchase of two lines, 3 units worth 177.
                Assert.NotNull(dtbTotal);
                DataRow drwTotal = Assert.Single(dtbTotal.Select());
                // CountOfHeadNumberItem counts lines, giving 2; a count of heads would give 1.
                Assert.Equal(2L, Convert.ToInt64(drwTotal["CountOfHeadNumberItem"]));
                Assert.Equal(3.0, Convert.ToDouble(drwTotal["SumOfItemQuantity"]));
                Assert.Equal(177.0, Convert.ToDouble(drwTotal["SumOfItemTotalAmount"]));
            }
        }

        /// <summary>
        /// Opens the real filter form on report 1 with the inventory report logic, and checks that
        /// the grid shows the series code GT under a column headed Series. The only invoice is
        /// dated today, because the test sets no period on the form.
        /// </summary>
        [Fact]
        public void FilterScreenShowsTheInvoicesUnderTheInvoiceLayout()
        {
            Create("MstrSeries (SeriesNumber int, SeriesCode varchar(20))",
                   "TransSalesHead (TransHeadNumber bigint, SeriesNumber int, TransactionNumber int, TransactionDate datetime, EnrtyDateTime datetime, AccountType int, " +
                       "CustomerName varchar(50), CustomerAddress varchar(50), CustomerPlace varchar(50), CustomerPhone varchar(20), GSTNumber varchar(20), " +
                       "InvoiceExpense float, OtherCharges float, DiscountAmount float, RoundOffAmount float, TransactionRemarks varchar(50), " +
                       "TransactionAmount float, LocationNumber int, LedgerNumber int)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GT')");
            string strToday = "'" + DateTime.Today.ToString("dd/MMM/yyyy") + "'";
            Run("INSERT INTO TransSalesHead VALUES (1, 1, 4, " + strToday + ", " + strToday + ", 1, 'Walk-in', '', '', '', '', 0, 0, 0, 0, '', 47.2, 0, 0)");
            // Static settings, set before the form is built and shown.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.LocationNumber = 0;

            // Invoice Wise from the Report menu: the filter screen takes the report's own layout.
            TransTools.UIL.frmFilterReports frmReport = new TransTools.UIL.frmFilterReports { ReportNumber = 1, blReport = new BLReportInventory() };
            // Every 300 ms the timer closes each visible form other than the report, so another
            // form opened while the report loads cannot wait for a user and hold up the test.
            // WinForms timers tick on the UI thread, including inside a modal form's message loop.
            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 300 };
            tmrClose.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f != frmReport && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            // The using block disposes the form when the checks end; the timer is disposed after
            // it.
            using (frmReport)
            {
                frmReport.Show();
                // ShowReport is called right after Show, which fills the grid without a button
                // click.
                frmReport.ShowReport();
                // The grid is the dgcMain of the ReportGridControl named egcReport, found by
                // searching all child controls.
                System.Windows.Forms.DataGridView dgvReport = ((UserControls.UIL.ReportGridControl)frmReport.Controls.Find("egcReport", true)[0]).dgcMain;
                // Single throws unless exactly one column has the header Series.
                System.Windows.Forms.DataGridViewColumn dgcSeries = dgvReport.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.HeaderText == "Series");
                Assert.Equal("GT", dgvReport.Rows[0].Cells[dgcSeries.Index].FormattedValue);
            }
            tmrClose.Dispose();
        }

        /// <summary>
        /// Follows one item's stock over a period that starts on day 5. The opening stock is the 5
        /// taken in on day 3, and each purchase and sale then gets a row with the running stock: 5
        /// + 10 = 15 after the purchase and 15 − 4 = 11 after the sale. ReportKeyNumber selects
        /// item 1 here and item 3 later, so the sale of 2 of item 2 never appears.
        /// </summary>
        [Fact]
        public void LegalMetrologyRunsTheItemsStockThroughPurchasesAndSales()
        {
            Create("MstrItems (ItemNumber int, ItemName varchar(50), ItemCode varchar(20))",
                   "TransItemStock (TransTypeNumber int, TransactionDate datetime, LocationNumber int, ItemNumber int, StockInward float, StockOutward float)",
                   "TransPurchaseHead (TransHeadNumber bigint, TransactionNumber int, TransactionDate datetime, CustomerName varchar(50))",
                   "TransPurchaseDetails (TransHeadNumber bigint, ItemNumber int, ItemQuantity float)",
                   "TransSalesHead (TransHeadNumber bigint, TransactionNumber int, TransactionDate datetime, CustomerName varchar(50))",
                   "TransSalesDetails (TransHeadNumber bigint, ItemNumber int, ItemQuantity float)");
            Run("INSERT INTO MstrItems VALUES (1, 'Pen', 'P1')");
            Run("INSERT INTO MstrItems VALUES (2, 'Ink', 'I1')");
            // 5 in stock before the report starts; then a purchase of 10 and a sale of 4 pens, and a sale of ink.
            Run("INSERT INTO TransItemStock VALUES (101, " + SqlDate(3) + ", 0, 1, 5, 0)");
            // Purchase head 1 has transaction number 31, which the purchase row reports as its
            // PurchaseInvoice.
            Run("INSERT INTO TransPurchaseHead VALUES (1, 31, " + SqlDate(10) + ", 'Anu Traders')");
            Run("INSERT INTO TransPurchaseDetails VALUES (1, 1, 10)");
            Run("INSERT INTO TransSalesHead VALUES (1, 7, " + SqlDate(12) + ", 'Walk-in')");
            Run("INSERT INTO TransSalesDetails VALUES (1, 1, 4)");
            Run("INSERT INTO TransSalesDetails VALUES (1, 2, 2)");
            // Rice, sold by weight: 2.5 kg before the report starts, 10.25 kg bought and 4.5 kg sold.
            Run("INSERT INTO MstrItems VALUES (3, 'Rice', 'R1')");
            Run("INSERT INTO TransItemStock VALUES (101, " + SqlDate(3) + ", 0, 3, 2.5, 0)");
            Run("INSERT INTO TransPurchaseDetails VALUES (1, 3, 10.25)");
            Run("INSERT INTO TransSalesDetails VALUES (1, 3, 4.5)");
            // The opening-stock date lies before the day-3 inward, and the test expects that
            // inward to be part of the report's opening stock.
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);
            BOGlobal.LocationNumber = 0;

            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.LegalMetroReport, ReportKeyNumber = 1,
                ReportStartDate = new DateTime(2026, 4, 5), ReportStopDate = new DateTime(2026, 4, 30) };
            DataTable dtbStock = new BLReportInventory().ShowReport(boReport);

            // A purchase row (no sales invoice) and a sales row (no purchase invoice), the stock running on from the opening.
            Assert.Equal(new[] { 5.0, 15.0 }, dtbStock.Select().Select(drw => Convert.ToDouble(drw["OpeningStock"])).ToArray());
            Assert.Equal(new[] { 15.0, 11.0 }, dtbStock.Select().Select(drw => Convert.ToDouble(drw["ClosingStock"])).ToArray());
            // The sales row has no purchase invoice, shown as 0. The purchase row has an empty
            // Customer even though its head carries a customer name, so Customer shows only the
            // buyer of a sale.
            Assert.Equal(new[] { 31, 0 }, dtbStock.Select().Select(drw => Convert.ToInt32(drw["PurchaseInvoice"])).ToArray());
            Assert.Equal(new[] { "", "Walk-in" }, dtbStock.Select().Select(drw => (string)drw["Customer"]).ToArray());

            // The fractions of the stock are kept.
            boReport.ReportKeyNumber = 3;
            dtbStock = new BLReportInventory().ShowReport(boReport);
            Assert.Equal(new[] { 2.5, 12.75 }, dtbStock.Select().Select(drw => Convert.ToDouble(drw["OpeningStock"])).ToArray());
            Assert.Equal(new[] { 12.75, 8.25 }, dtbStock.Select().Select(drw => Convert.ToDouble(drw["ClosingStock"])).ToArray());
        }

        /// <summary>
        /// Lists the sales invoices edited in the period, with the number of edits for each. Head
        /// 11 has two rows, the second at 18:40 on the stop day, so the count of 2 also shows that
        /// the whole stop day is included. Head 12's row has another trash type and head 13's is of
        /// another transaction type, and neither may appear.
        /// </summary>
        [Fact]
        public void TrashReportCountsTheEditsOfEachInvoice()
        {
            Create("MstrSeries (SeriesNumber int, SeriesName varchar(20))",
                   "TransactionTrashHead (TrashTransNumber int, TrashTypeNumber int, TrashDateTime datetime, TransTypeNumber int, TransHeadNumber bigint, " +
                       "SeriesNumber int, TransactionNumber int, LocationNumber int)");
            Run("INSERT INTO MstrSeries VALUES (1, 'GST Sales')");
            Run("INSERT INTO TransactionTrashHead VALUES (1, 3, '05/Apr/2026 10:15', 102, 11, 1, 4, 0)");
            Run("INSERT INTO TransactionTrashHead VALUES (2, 3, '09/Apr/2026 18:40', 102, 11, 1, 4, 0)");
            Run("INSERT INTO TransactionTrashHead VALUES (3, 5, '09/Apr/2026 18:45', 102, 12, 1, 5, 0)");
            Run("INSERT INTO TransactionTrashHead VALUES (4, 3, '09/Apr/2026 18:50', 101, 13, 1, 6, 0)");
            BOGlobal.LocationNumber = 0;

            // The trash screen's first level: one row per edited sales invoice, with its count.
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)ReportNumbers.TransactionTrash, GroupTypeNumber = 1,
                ReportTypeNumber = (int)eTransTypes.Sales, ReportKeyNumber = (int)eTrashType.Edit, ReportStartDate = new DateTime(2026, 4, 5), ReportStopDate = new DateTime(2026, 4, 9) };
            // SeriesName is expected to come from the series master through the head's
            // SeriesNumber.
            DataRow drwTrash = Assert.Single(new BLReportInventory().ShowReport(boReport).Select());
            Assert.Equal(11L, Convert.ToInt64(drwTrash["TransHeadNumber"]));
            Assert.Equal(2, Convert.ToInt32(drwTrash["TrashCount"]));
            Assert.Equal("GST Sales", drwTrash["SeriesName"]);
        }

        /// <summary>
        /// Lists card payments of sales with their reconcile state. Head 21's payment has a
        /// ReconcileDate and should be reported with PaymentReceived 1; head 22's has none and gets
        /// 0. Once PaymentPending is set, only head 22 remains.
        /// </summary>
        [Fact]
        public void ReconciliationListsTheCardPaymentsStillPending()
        {
            Create("MstrCreditCards (CreditCardNumber int, CreditCardName varchar(50))",
                   "TransSalesHead (TransHeadNumber bigint, TransactionNumber int, TransactionDate datetime, CustomerName varchar(50), CustomerPhone varchar(20))",
                   "TransCardPayment (TransTypeNumber int, TransHeadNumber bigint, CreditCardNumber int, PaymentReference varchar(50), ReconcileDate datetime, TransactionAmount float)");
            Run("INSERT INTO MstrCreditCards VALUES (1, 'Visa')");
            Run("INSERT INTO TransSalesHead VALUES (21, 8, " + SqlDate(2) + ", 'Anu', '9447')");
            Run("INSERT INTO TransSalesHead VALUES (22, 9, " + SqlDate(3) + ", 'Binu', '9446')");
            Run("INSERT INTO TransCardPayment VALUES (102, 21, 1, 'R1', " + SqlDate(4) + ", 300)");
            Run("INSERT INTO TransCardPayment VALUES (102, 22, 1, 'R2', NULL, 450)");

            // The sales reconciliation screen's list: every card sale, or only those not yet received.
            // The screen hands its dates on as text in the Indian order the program runs with.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under en-IN, DateTime.ToString produces day-first text. The culture is restored
            // before any assertion runs, so a failed check cannot leave it changed.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            BOFilterReconcile boFilter = new BOFilterReconcile { StartDate = new DateTime(2026, 4, 1).ToString(), StopDate = new DateTime(2026, 4, 30).ToString(),
                TypeNumber = (int)eTransTypes.Sales };
            DataTable dtbPayments = new BLTransSalesGroupHead().ShowSalesReconciliation(boFilter);
            // The same filter object is reused with PaymentPending switched on; everything else is
            // unchanged.
            boFilter.PaymentPending = true;
            DataTable dtbPending = new BLTransSalesGroupHead().ShowSalesReconciliation(boFilter);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.Equal(new[] { 1, 0 }, dtbPayments.Select().Select(drw => Convert.ToInt32(drw["PaymentReceived"])).ToArray());
            Assert.Equal(22L, Convert.ToInt64(Assert.Single(dtbPending.Select())["TransHeadNumber"]));
        }

        /// <summary>
        /// The popup should list the items in the same item group as item 2, the ReportKeyNumber.
        /// Items 1 and 2 in group 4 appear; item 3 in group 6 does not.
        /// </summary>
        [Fact]
        public void SameItemPopupListsTheItemsOfTheGroup()
        {
            Create("MstrItems (ItemNumber int, ItemName varchar(50), ItemCode varchar(20), ItemGroupNumber int, CategoryNumber int, HSNNumber int)");
            Run("INSERT INTO MstrItems VALUES (1, 'Pen Blue', 'P1', 4, 0, 0)");
            Run("INSERT INTO MstrItems VALUES (2, 'Pen Red', 'P2', 4, 0, 0)");
            Run("INSERT INTO MstrItems VALUES (3, 'Book', 'B1', 6, 0, 0)");

            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = (int)eReportPopup.ReportSameItem,
                ReportTypeNumber = (int)eTypeReportSameItem.ItemSameGroup, ReportKeyNumber = 2 };
            DataTable dtbItems = new BLTransReportPopup().ShowReportPopup(boReport);
            Assert.Equal(new[] { "Pen Blue", "Pen Red" }, dtbItems.Select().Select(drw => (string)drw["ItemName"]).ToArray());
            // SlNumber numbers the rows from 1, so the second row has 2.
            Assert.Equal(2, Convert.ToInt32(dtbItems.Rows[1]["SlNumber"]));
        }
    }

    /// <summary>
    /// A purchase of 45 at 60 and a sale of 4 at 100 (cost 60) on a database made by the program's
    /// own Update Database, in the stock reports and the price recalculation screen.
    /// </summary>
    [Collection("Database")]
    public class InventoryStockReportTests : IClassFixture<InventoryPurchaseDatabase>
    {
        /// <summary>
        /// Connects to the database the fixture prepared and sets the static dates: the opening
        /// stock, a report period covering the last month of the year, and today at that month's
        /// end. Tests in this class add rows to the shared database instead of recreating tables,
        /// so a later test can see an earlier test's rows; each test uses its own item numbers.
        /// </summary>
        public InventoryStockReportTests(InventoryPurchaseDatabase dbReports)
        {
            dbReports.Connect();
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);
            BOGlobal.DateReportStart = new DateTime(2026, 12, 1);
            BOGlobal.DateReportStop = new DateTime(2026, 12, 31);
            BOGlobal.DateToday = new DateTime(2026, 12, 31);
        }

        /// <summary>
        /// Adds a quotation with an advance of 250 in the middle of the period's month, then runs
        /// the general report directly through its data-access class under de-DE, where month names
        /// differ from the English abbreviations in the insert. The quotation must still fall
        /// inside the period and show as a receipt of 250 under the ledger Cash.
        /// </summary>
        [Fact]
        public void GeneralReportReadsItsPeriodUnderAGermanCulture()
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransQuotationHead (TransHeadNumber, TransactionDate, AccountType, DiscountAmount, AdvanceAmount, LocationNumber) VALUES (31, '15/Dec/2026', 1, 0, 250, 0)"), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            BOGlobal.LocationNumber = 0;
            TransTools.BOL.BOReportBasic boReport = new TransTools.BOL.BOReportBasic { ReportStartDate = new DateTime(2026, 12, 1), ReportStopDate = new DateTime(2026, 12, 31) };

            // The quotation's advance of 250 is a cash receipt of December also where months are named in German.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            DataTable dtbGeneral = new Inventory.DAL.DAReportGeneral().ShowReportGeneral(boReport);
            // The culture is restored before the assertions, so a failing check cannot leave it on
            // de-DE for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.NotNull(dtbGeneral);
            DataRow drwQuotation = Assert.Single(dtbGeneral.Select("TransTypeName = 'Quotation'"));
            Assert.Equal("Cash", drwQuotation["LedgerName"]);
            Assert.Equal(250, Convert.ToDouble(drwQuotation["ReceiptAmount"]));
        }

        /// <summary>
        /// Seeds item 21 with a purchase of 45 at 60 (2700), a sale of 4 at 100 (400) and the
        /// matching stock rows, then checks the same movement in three reports and two screens.
        /// </summary>
        [Fact]
        public void StockReportsShowTheSaleAtItsCost()
        {
            // Each string is the tail of an INSERT. Naming the columns lets the rows leave out the
            // other columns of the full schema.
            foreach (string strInsert in new[] { "MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (21, 'SALT', 'Salt', 1, 1)",
                "MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, ItemCostPrice, RetailSalesPrice) VALUES (21, 21, 1, 0, 60, 100)",
                "TransPurchaseHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate) VALUES (1, 1, 1, 1, '10/Dec/2026')",
                "TransPurchaseDetails (TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, ItemQuantity, ItemUnitPrice, ItemTotalAmount) VALUES (1, 1, 21, 1, 45, 60, 2700)",
                "TransSalesHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, TransactionAmount) VALUES (1, 1, 1, 1, '11/Dec/2026', 400)",
                "TransSalesDetails (TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemCostAmount, GrossAmount, ItemNetAmount, ItemTotalAmount) VALUES (1, 1, 21, 1, 0, 4, 100, 60, 400, 400, 400)",
                "TransItemStock (TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutward) VALUES (1, 101, '10/Dec/2026', 21, 1, 0, 60, 60, 45, 0)",
                "TransItemStock (TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutward) VALUES (1, 102, '11/Dec/2026', 21, 1, 0, 100, 60, 0, 4)" })
                Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO " + strInsert), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            TransTools.BOL.BOReportBasic boReport = new TransTools.BOL.BOReportBasic { ReportStartDate = new DateTime(2026, 12, 1), ReportStopDate = new DateTime(2026, 12, 31) };

            // Inventory Profit Loss: 41 left at cost 60 close at 2460; 400 sold less the 240 it cost is 160.
            DataTable dtbProfit = new Inventory.DAL.DAReportDataQuery().ShowReportInventoryProfitLoss(boReport);
            // The closing stock is 45 − 4 = 41 units at a cost of 60, and 41 × 60 = 2460.
            Assert.Equal(2460, Convert.ToDouble(dtbProfit.Select("CreditLedger = 'Sub Total (Closing Stock)'")[0]["CreditTotal"]));
            // The gross profit is the sales of 400 less the cost of the sold units, 4 × 60 = 240.
            Assert.Equal(160, Convert.ToDouble(dtbProfit.Select("DebitLedger = 'Gross Profit (C/D)'")[0]["DebitAmount"]));

            // Transaction Liability, Item Wise, with no price type chosen: the sale's line.
            boReport.ReportTypeNumber = (int)eTransTypes.Sales;
            // SumOfGrossAmount is expected to be the sale's gross of 400.
            boReport.ReportKeyNumber = 2;
            DataRow drwLine = Assert.Single(new Inventory.DAL.DAReportDataQuery().ShowTransactionLiability(boReport).Select());
            Assert.Equal("Salt", drwLine["ItemName"]);
            Assert.Equal(400, Convert.ToDouble(drwLine["SumOfGrossAmount"]));

            // Sales Reports > Item Movement opens on Month Wise and shows December's 4.
            using (TransTools.UIL.frmGeneralReports frmMovement = new TransTools.UIL.frmGeneralReports { ReportNumber = (int)ReportNumbers.ItemMovement, blReport = new BLReportInventory() })
            {
                frmMovement.Show();
                // The default report type is read from the lookup's text right after Show, before
                // any report runs.
                Assert.Equal("Month Wise", frmMovement.Controls.Find("cboReportTypeLookup", true)[0].Text);
                frmMovement.ShowReport();
                System.Windows.Forms.DataGridView dgvMovement = ((UserControls.UIL.ReportGridControl)frmMovement.Controls.Find("egcReport", true)[0]).dgcMain;
                // Month12 holds the quantity moved in the twelfth month, which is the 4 sold.
                Assert.Equal(4, Convert.ToDouble(dgvMovement.Rows[0].Cells["Month12"].Value));
            }

            // Stock Reports > Transaction Liability opens on Purchase, Invoice Wise (over last month) and lists the purchase.
            BOGlobal.DateToday = new DateTime(2027, 1, 15);
            using (TransTools.UIL.frmExtendedReport frmLiability = new TransTools.UIL.frmExtendedReport { ReportNumber = 20, blReport = new BLReportInventory() })
            {
                frmLiability.Show();
                Assert.Equal("Purchase", frmLiability.Controls.Find("cboReportTypeLookup", true)[0].Text);
                Assert.Equal("Invoice Wise", frmLiability.Controls.Find("cboReportDataLookup", true)[0].Text);
                frmLiability.ShowReport();
                // Only the presence of rows in the grid's ReportSource is checked.
                Assert.NotEmpty(((UserControls.UIL.ReportGridControl)frmLiability.Controls.Find("egcReport", true)[0]).ReportSource.Select());
            }
        }

        /// <summary>
        /// GroupClosingStock, taken at a month-end after both inwards, must value only the current
        /// location's stock. Location 1 holds 10 at a cost of 30, so CreditAmount should total 300;
        /// counting the 5 at location 2 as well would give 450.
        /// </summary>
        [Fact]
        public void ClosingStockByGroupCountsOnlyTheLocationsStockLikeTheOpeningStock()
        {
            foreach (string strInsert in new[] { "MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (22, 'SUGAR', 'Sugar', 1, 1)",
                "MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, ItemCostPrice, RetailSalesPrice) VALUES (22, 22, 1, 0, 30, 40)",
                "TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutward) VALUES (2, 101, 1, '10/Jan/2027', 22, 1, 0, 30, 30, 10, 0)",
                "TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutward) VALUES (3, 101, 2, '10/Jan/2027', 22, 1, 0, 30, 30, 5, 0)" })
                Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO " + strInsert), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);

            // At location 1 the 10 bags there close at cost 30; the 5 at location 2 are not counted.
            BOGlobal.LocationNumber = 1;
            DataTable dtbClosing = new Inventory.DAL.DAReportDataQuery().GroupClosingStock(new DateTime(2027, 1, 31));
            // The location is set back to 0 before the assertion, so a failed check still leaves
            // later tests at location 0.
            BOGlobal.LocationNumber = 0;
            // Compute sums CreditAmount over every returned row, because the filter is empty.
            Assert.Equal(300, Convert.ToDouble(dtbClosing.Compute("SUM(CreditAmount)", "")));
        }

        /// <summary>
        /// Opens the price recalculation form at 1400 × 900. The price type, discount rate,
        /// select-all and save controls must each start at or below the bottom of the invoice grid,
        /// so the enlarged grid never covers them.
        /// </summary>
        [Fact]
        public void PriceRecalculationControlsStayBelowTheInvoiceGrid()
        {
            // The screen opens in the main window, larger than designed.
            using (Inventory.UIL.frmSalesPriceRecalculate frmRecalculate = new Inventory.UIL.frmSalesPriceRecalculate { Size = new System.Drawing.Size(1400, 900) })
            {
                frmRecalculate.Show();
                System.Windows.Forms.Control dgvInvoices = frmRecalculate.Controls.Find("dgvInvoices", true)[0];
                // Each control's name is used as the assertion message, so a failure names the
                // control that overlaps the grid.
                foreach (string strControl in new[] { "cboPriceType", "txtDiscountRate", "btnSelectAll", "btnSave" })
                    Assert.True(dgvInvoices.Bottom <= frmRecalculate.Controls.Find(strControl, true)[0].Top, strControl);
            }
        }
    }
}
