/*
 * Tests the sales entry code: how a sales line's amounts and tax are worked out, the checks run
 * before an invoice is saved, and edits in the entry grid. Most tests need the database: they save
 * invoices and read them back, preview and print them, search heads by date range, and drive the
 * ledger and sales entry screens through their private fields and methods. The shared helpers are
 * meant to be called in order: Options, then SalesItems on those options, then SalesLine on that
 * logic, then Invoice on the lines. The two database classes share the "Database" collection, so
 * xUnit runs their tests one at a time. Several tests set static globals such as
 * BOGlobal.UserTypeNumber, BOGlobal.StateNumber, EAPrintInvoice.frmMdiParent and
 * OptionInventory.Sales.UnderStock, and none of them put these back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Sales entry: the amounts of a sales line and the checks before an invoice is saved.</summary>
    public class InventorySalesTests
    {
        /// <summary>
        /// Builds a fresh options object for every test that needs one, so no test sees another
        /// test's option changes.
        /// </summary>
        internal static BOInventoryOptions Options()
        {
            BOInventoryOptions boOption = new BOInventoryOptions { AmountDecimalPoints = "22222222" };
            // Only properties declared exactly as OptionBase are replaced, because the check
            // compares types with ==. A property declared as a subclass of OptionBase, or of any
            // other type, keeps its default.
            foreach (System.Reflection.PropertyInfo piOption in typeof(BOInventoryOptions).GetProperties())
            {
                if (piOption.PropertyType == typeof(OptionBase)) piOption.SetValue(boOption, new OptionBase { Enabled = true, LetUser = 9 });
            }
            return boOption;
        }

        /// <summary>
        /// Sales logic for transaction type 102 on series type 1, the taxed series, as the estimate
        /// case later in this file shows by switching to series type 2. SetAmountDecimalPoints runs
        /// only after the initializer has assigned TransOptions.
        /// </summary>
        internal static BLTransSalesGroupDetails SalesItems(BOInventoryOptions boOption)
        {
            BLTransSalesGroupDetails blItems = new BLTransSalesGroupDetails { TransTypeNumber = 102, TransSeriesType = 1, TransOptions = boOption };
            blItems.SetAmountDecimalPoints();
            return blItems;
        }

        /// <summary>3 pens at 50 less 10%, taxed at 18%, entered through the quantity column.</summary>
        internal static BOTransSalesGroupDetails SalesLine(BLTransSalesGroupDetails blItems)
        {
            // Gives 3 × 50 = 150 gross, 150 less 10% = 135 net, and 18% of 135 = 24.30 tax, so the
            // total is 159.30. None of these amounts are set here; they exist only after the
            // cell-edit call below.
            BOTransSalesGroupDetails boLine = new BOTransSalesGroupDetails { ItemNumber = 1, ItemName = "Pen", ItemQuantity = 3, ItemUnitPrice = 50, ItemDiscRate = 10, TaxRateCache = 18 };
            // Runs the same recalculation as a finished edit of the quantity column. The amounts
            // checked in the tests are read only after this call has run.
            blItems.CellEditCompleted(boLine, (int)eColTransSales.Quantity);
            return boLine;
        }

        /// <summary>
        /// Builds the head as a BOTransSalesHead but types it as the group head. Its total is the
        /// sum of the line totals, so it matches the lines until a test changes either one.
        /// </summary>
        internal static BOTransSalesGroupHead Invoice(params BOTransSalesGroupDetails[] boLines)
        {
            BOTransSalesGroupHead boHead = new BOTransSalesHead { AccountType = 1 };
            boHead.TransDetails = new List<BOTransSalesGroupDetails>(boLines);
            // Each line adds its ItemTotalAmount. With one SalesLine the head total is 159.3.
            foreach (BOTransSalesGroupDetails boLine in boLines) boHead.TransactionAmount += boLine.ItemTotalAmount;
            return boHead;
        }

        /// <summary>
        /// Runs the same line three times on one logic object. Each run changes the logic's state,
        /// and that state carries into the next run.
        /// </summary>
        [Fact]
        public void SalesLineTaxIsSplitInStateAndWholeAcrossStates()
        {
            BLTransSalesGroupDetails blItems = SalesItems(Options());
            // 150 less 10% is 135; 18% tax on it is 24.30, half CGST and half SGST.
            BOTransSalesGroupDetails boLine = SalesLine(blItems);
            Assert.Equal(150, boLine.GrossAmount);
            Assert.Equal(135, boLine.ItemNetAmount);
            Assert.Equal(12.15, boLine.CGSTAmount, 2);
            Assert.Equal(12.15, boLine.SGSTAmount, 2);
            Assert.Equal(159.3, boLine.ItemTotalAmount, 2);

            // The same blItems is reused with the inter-state flag on. A fresh line then puts the
            // whole 24.30 into IGST and leaves CGST at 0, while the total stays 159.30.
            blItems.TransInterState = true;
            boLine = SalesLine(blItems);
            Assert.Equal(24.3, boLine.IGSTAmount, 2);
            Assert.Equal(0, boLine.CGSTAmount);
            Assert.Equal(159.3, boLine.ItemTotalAmount, 2);

            // An estimate series carries no tax.
            blItems.TransSeriesType = 2;
            // TransInterState is still true at this point, so the untaxed 135 is checked on an
            // inter-state estimate.
            Assert.Equal(135, SalesLine(blItems).ItemTotalAmount, 2);
        }

        [Fact]
        public void InclusivePriceAddsTheAdditionalCessAsAFlatAmount()
        {
            BLTransSalesGroupDetails blItems = SalesItems(Options());
            // 200 at 18% is 236; an additional cess of 5 a unit makes 241, as the exclusive price takes it back off.
            BOTransSalesGroupDetails boLine = new BOTransSalesGroupDetails { SalesTaxRate = 18, AddCessRate = 5 };
            // The last argument makes xUnit round both values to 2 decimal places before comparing
            // them.
            Assert.Equal(241, blItems.CalculatePriceInclusive(boLine, 200), 2);
            Assert.Equal(200, blItems.CalculatePriceExclusive(boLine, 241), 2);
        }

        [Fact]
        public void InvoiceWithoutItemsOrWithAWrongTotalIsNotSaved()
        {
            // The global user type is static. It stays at 1 for any test that runs after this one.
            BOGlobal.UserTypeNumber = 1;
            BLTransSalesGroupHead blHead = new BLTransSalesGroupHead { TransOptions = Options() };
            BLTransSalesGroupDetails blItems = SalesItems(blHead.TransOptions);

            // This line has no item, and the head total of 100 does not match it. The expected
            // failure is the missing-items check, so that check must come before any amount check.
            BOTransSalesGroupHead boHead = Invoice(new BOTransSalesGroupDetails());
            boHead.TransactionAmount = 100;
            Assert.False(blHead.SaveValidation(boHead));
            // objErr holds the message of the latest failed validation, so each message is read
            // right after its own SaveValidation call.
            Assert.Equal("No items or services entered in this transaction", blHead.objErr.ErrorMessage);

            BOTransSalesGroupDetails boLine = SalesLine(blItems);
            // The line total is raised from 159.3 to 164.3. Invoice then sums 164.3 into the head,
            // so the head matches its lines and only the line's own recalculation can fail.
            boLine.ItemTotalAmount += 5;
            Assert.False(blHead.SaveValidation(Invoice(boLine)));
            Assert.StartsWith("Item calculation mismatch in Sl.No. 1", blHead.objErr.ErrorMessage);

            boHead = Invoice(SalesLine(blItems));
            // This time the line is correct, but the head total becomes 169.3 against a line sum
            // of 159.3, so the invoice-level check is the one that fails.
            boHead.TransactionAmount += 10;
            Assert.False(blHead.SaveValidation(boHead));
            Assert.StartsWith("Invoice calculation mismatch", blHead.objErr.ErrorMessage);
        }

        [Fact]
        public void QuantityTypedInTheGridEndsItsOwnEdit()
        {
            // The entry screens move the cursor to the item code when the grid is entered.
            using (Form frmHost = new Form())
            {
                // The grid has two visible, focusable columns: item code at index 0 and quantity
                // at index 1.
                UserControls.UIL.EntryGridControl egcItems = new UserControls.UIL.EntryGridControl();
                frmHost.Controls.Add(egcItems);
                egcItems.GridColumns = new UserControls.UIL.DGVColumn[] {
                    new UserControls.UIL.DGVColumn { Name = "ItemCode", Title = "Code", Visible = true, Focus = true },
                    new UserControls.UIL.DGVColumn { Name = "Quantity", Title = "Quantity", Visible = true, Focus = true } };
                // Each time the grid is entered, this handler moves the current cell back to the
                // item code cell.
                egcItems.Enter += (sender, e) => egcItems.dgcMain.CurrentCell = egcItems.dgcMain[0, 0];
                int intEndEditColumn = -1;
                // Records the column of the latest ended edit. It stays -1 if no edit end event
                // fires.
                egcItems.CellEndEdit += (sender, e) => intEndEditColumn = e.ColumnIndex;
                // The form is shown so the controls get window handles and can take focus.
                frmHost.Show();
                egcItems.dgcMain.Rows.Add("1", "0");
                egcItems.dgcMain.Focus();
                // Pumping messages lets the Enter handler run before the quantity cell is chosen.
                Application.DoEvents();

                egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, 0];
                egcItems.dgcMain.BeginEdit(true);
                egcItems.dgcMain.EditingControl.Text = "3";
                // Focusing the editing control re-enters the grid. The test then requires the edit
                // to still end in column 1 with "3" committed, and not be moved to the item code
                // cell.
                egcItems.dgcMain.EditingControl.Focus();
                Application.DoEvents();
                egcItems.dgcMain.EndEdit();

                Assert.Equal(1, intEndEditColumn);
                Assert.Equal("3", egcItems.dgcMain[1, 0].Value);
            }
        }
    }

    /// <summary>A sales invoice saved, read back and shown in the invoice preview, on the stand-in.</summary>
    [Collection("Database")]
    public class InventorySalesDatabaseTests : IClassFixture<AccountsDatabase>
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Connect runs on the shared fixture before
        /// every test in this class.
        /// </summary>
        public InventorySalesDatabaseTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        /// <summary>
        /// Walks up from the program's folder until it finds tests/Enterprise.Tests/InventorySales
        /// and returns that folder. If no ancestor holds it, the walk reaches the root, where
        /// GetDirectoryName returns null and Path.Combine throws, so the test fails instead of
        /// looping.
        /// </summary>
        static string LayoutFolder()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(strDir, "tests", "Enterprise.Tests", "InventorySales"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(strDir, "tests", "Enterprise.Tests", "InventorySales");
        }

        [Fact]
        public void SalesInvoiceIsSavedReadBackAndPreviewed()
        {
            // Item number 1 matches the ItemNumber that SalesLine gives its line.
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (1, 'P1', 'Pen', 1, 1)"));
            BLTransSalesGroupHead blHead = new BLTransSalesGroupHead { TransOptions = InventorySalesTests.Options() };
            BLTransSalesGroupDetails blItems = InventorySalesTests.SalesItems(blHead.TransOptions);
            BOTransSalesGroupHead boHead = InventorySalesTests.Invoice(InventorySalesTests.SalesLine(blItems));
            boHead.YearNumber = 1;
            boHead.SeriesNumber = 1;
            boHead.TransactionNumber = 7;
            // The date strings carry their own single quotes.
            boHead.TransactionDate = "'10/Apr/2026'";
            boHead.DocumentDate = "'10/Apr/2026'";
            boHead.CustomerName = "Walk-in";
            // The second argument is shown as the failure message if the save returns false.
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            // The test never sets TransHeadNumber, so the key used here is the one the save left
            // on boHead. 102 is the same type number the sales logic is built with.
            BOTransSalesGroupHead boRead = blHead.FindDetails(102, boHead.TransHeadNumber);
            Assert.Equal("Walk-in", boRead.CustomerName);
            Assert.Equal(159.3, boRead.TransactionAmount, 2);
            BOTransSalesGroupDetails boLine = Assert.Single(blItems.FindDetails(102, boHead.TransHeadNumber));
            Assert.Equal(3, boLine.ItemQuantity);
            // The 12.15 CGST and 12.15 SGST come back as one sales tax figure of 24.3.
            Assert.Equal(24.3, boLine.SalesTaxAmount, 2);

            // The invoice document read back for printing, shown in the preview window.
            BLPrintInvoice blPrint = new BLPrintInvoice();
            InvoiceDocument objInvoice = blPrint.FindInvoiceDetails(boRead);
            Assert.Equal(0, blPrint.objErr.ErrorNumber);
            objInvoice.TransTypeNumber = 102;
            objInvoice.ShowPreview = true;
            // The preview loads its layout from the InventorySales folder that LayoutFolder finds.
            objInvoice.ReportFilePath = LayoutFolder();
            // The preview opens on its own, not inside a main window another test left behind.
            EAPrintInvoice.frmMdiParent = null;
            Assert.True(EAPrintInvoice.PrintWinInvoice(objInvoice), EAPrintInvoice.objErr.ErrorMessage);
            // The preview form is found among the open forms, and Last takes the most recently
            // opened one.
            TransTools.UIL.frmInvoicePreview frmPreview = Application.OpenForms.OfType<TransTools.UIL.frmInvoicePreview>().Last();
            // Reads the header data source by its name, then the details source, which must hold
            // exactly one row for the one line saved.
            ReportDataSource rdsHeader = frmPreview.rptVwrInvoice.LocalReport.DataSources.Single(r => r.Name == "DSInvoiceHead");
            Assert.Equal("Walk-in", ((List<PrintInvoiceHeader>)rdsHeader.Value)[0].CustName);
            Assert.Single((List<PrintInvoiceDetails>)frmPreview.rptVwrInvoice.LocalReport.DataSources.Single(r => r.Name == "DSInvoiceDetails").Value);
            frmPreview.Close();
        }

        [Fact]
        public void SalesLinesWhosePriceEditRecordIsRefusedAreReportedAsNotSaved()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (45, 'P45', 'Eraser', 1, 1)");
            // No head is saved. Head number 51 is only handed to the details save.
            BOTransSalesHead boHead = new BOTransSalesHead { TransHeadNumber = 51 };
            List<BOTransSalesGroupDetails> lboLines = new List<BOTransSalesGroupDetails> {
                new BOTransSalesGroupDetails { ItemNumber = 45, UnitNumber = 1, ItemQuantity = 1, UserNumberPriceEdit = 1, PriceBeforeEdit = 5000 },
                new BOTransSalesGroupDetails { ItemNumber = 45, UnitNumber = 1, ItemQuantity = 2 } };

            // The database refuses a price before the edit over 1000: the first line's record has one.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE TransAuthentication ADD CONSTRAINT PriceUpToThousand CHECK (ItemDefaultValue <= 1000)");
            // The details save is called directly on the data layer, without the business logic in
            // front of it.
            bool blnSaved = new Inventory.DAL.DATransSalesDetails().SaveDetails(lboLines, boHead);
            // The constraint is dropped before the assert. A failing assert therefore does not
            // leave it on the database shared with later tests.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE TransAuthentication DROP CONSTRAINT PriceUpToThousand");
            Assert.False(blnSaved);
        }

        [Fact]
        public void SalesAndPurchaseSearchesListTheTransactionsOfTheirHeadTables()
        {
            // Both head tables get the same head number, 61, with different remarks. Each search
            // must return the row from its own table.
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, TransactionDate, TransactionRemarks, TransactionAmount) VALUES (61, '12/Apr/2026', 'Counter sale', 75)"));
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransPurchaseHead (TransHeadNumber, TransactionDate, TransactionRemarks, TransactionAmount) VALUES (61, '12/Apr/2026', 'Stock in', 90)"));
            System.Data.DataTable dtbSales = new Inventory.DAL.DATransSalesDetails().SearchDetails(new TransTools.BOL.BOTransSearch { TransactionTableName = "TransSalesHead", TransDetailsTableName = "TransSalesDetails" });
            System.Data.DataTable dtbPurchases = new Inventory.DAL.DATransPurchaseDetails().SearchDetails(new TransTools.BOL.BOTransSearch { TransactionTableName = "TransPurchaseHead", TransDetailsTableName = "TransPurchaseDetails" });
            Assert.NotNull(dtbSales);
            // Single fails if the filter finds no row or more than one.
            Assert.Equal("Counter sale", dtbSales.Select("TransHeadNumber = 61").Single()["TransactionRemarks"]);
            Assert.NotNull(dtbPurchases);
            Assert.Equal("Stock in", dtbPurchases.Select("TransHeadNumber = 61").Single()["TransactionRemarks"]);
        }

        [Fact]
        public void SalesAndPurchaseSearchesReadTheirDateRangeUnderAGermanCulture()
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, TransactionDate, TransactionAmount) VALUES (62, '14/Dec/2026', 80)"));
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransPurchaseHead (TransHeadNumber, TransactionDate, TransactionAmount) VALUES (62, '14/Dec/2026', 95)"));
            // The range runs through December only, so head 62 must fall inside it.
            TransTools.BOL.BOTransSearch boSales = new TransTools.BOL.BOTransSearch { TransactionTableName = "TransSalesHead", DateCondition = true, StartDate = new DateTime(2026, 12, 1), StopDate = new DateTime(2026, 12, 31) };
            TransTools.BOL.BOTransSearch boPurchases = new TransTools.BOL.BOTransSearch { TransactionTableName = "TransPurchaseHead", DateCondition = true, StartDate = new DateTime(2026, 12, 1), StopDate = new DateTime(2026, 12, 31) };
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Only the two searches run under de-DE, whose date formats differ from the English
            // month text stored in the rows. The culture is put back before any assert, so a
            // failure does not leave it set.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            System.Data.DataTable dtbSales = new Inventory.DAL.DATransSalesDetails().SearchDetails(boSales);
            System.Data.DataTable dtbPurchases = new Inventory.DAL.DATransPurchaseDetails().SearchDetails(boPurchases);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.NotNull(dtbSales);
            Assert.Single(dtbSales.Select("TransHeadNumber = 62"));
            Assert.NotNull(dtbPurchases);
            Assert.Single(dtbPurchases.Select("TransHeadNumber = 62"));
        }

        [Fact]
        public void SalesReturnIsPreviewedWithTheLayoutShippedBesideTheProgram()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (2, 'P2', 'Pencil', 1, 1)");
            BLTransSalesGroupHead blHead = new BLTransSalesGroupHead { TransOptions = InventorySalesTests.Options() };
            BOTransSalesGroupDetails boLine = InventorySalesTests.SalesLine(InventorySalesTests.SalesItems(blHead.TransOptions));
            // The item number is changed to 2 to match the item inserted above.
            boLine.ItemNumber = 2;
            // A return head is typed as the group head, and its total is the line's 159.3, so it
            // agrees with its one line.
            BOTransSalesGroupHead boReturn = new BOTransSalesReturnHead { AccountType = 1, YearNumber = 1, SeriesNumber = 1, TransactionNumber = 3,
                TransactionDate = "'12/Apr/2026'", DocumentDate = "'12/Apr/2026'", CustomerName = "Walk-in", TransactionAmount = boLine.ItemTotalAmount };
            boReturn.TransDetails = new List<BOTransSalesGroupDetails> { boLine };
            Assert.True(blHead.SaveDetails(boReturn), blHead.objErr.ErrorMessage);

            // As the sales return screen prints it: its print file, looked for beside the program.
            BOTransSalesGroupHead boRead = blHead.FindDetails(103, boReturn.TransHeadNumber);
            InvoiceDocument objReturn = new BLPrintInvoice().FindInvoiceDetails(boRead);
            objReturn.TransTypeNumber = 103;
            objReturn.ShowPreview = true;
            // The print report name comes from the head as read back from the database.
            objReturn.TransInfo.PrintReportName = boRead.PrintReportName;
            // LayoutFolder is <root>/tests/Enterprise.Tests/InventorySales. Three levels up is
            // <root>, so the report is looked for in <root>/bin.
            objReturn.ReportFilePath = Path.GetFullPath(Path.Combine(LayoutFolder(), "..", "..", "..", "bin"));
            EAPrintInvoice.frmMdiParent = null;
            Assert.True(EAPrintInvoice.PrintWinInvoice(objReturn), EAPrintInvoice.objErr.ErrorMessage);
            TransTools.UIL.frmInvoicePreview frmPreview = Application.OpenForms.OfType<TransTools.UIL.frmInvoicePreview>().Last();
            Assert.Equal("Walk-in", ((List<PrintInvoiceHeader>)frmPreview.rptVwrInvoice.LocalReport.DataSources.Single(r => r.Name == "DSInvoiceHead").Value)[0].CustName);
            frmPreview.Close();
        }

        /// <summary>Where stock may not go below zero, as on a new database, a found invoice saved unchanged is not held against its own quantity.</summary>
        [Fact]
        public void FoundInvoiceIsSavedAgainUnchangedWhereUnderStockIsNotAllowed()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (3, 'MILK', 'Milk', 1, 1)");
            BLTransPurchGroupHead blPurchase = new BLTransPurchGroupHead();
            // The purchase head is built with the privilege string as it stands. Its key and
            // transaction number are taken from the purchase logic below.
            BOTransPurchaseGroupHead boPurchase = new BOTransPurchaseHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'09/Apr/2026'", DocumentNumber = "B-1", DocumentDate = "'09/Apr/2026'", DocumentAmount = 100, TransactionAmount = 100 };
            boPurchase.TransHeadNumber = blPurchase.NextKeyNumber(boPurchase);
            boPurchase.TransactionNumber = blPurchase.NextTransNumber(boPurchase);
            // The purchase puts 10 units of item 3 into stock.
            boPurchase.TransDetails.Add(new BOTransPurchGroupDetails { ItemNumber = 3, UnitNumber = 1, ItemTotalAmount = 100, ItemQuantity = 10, StockQuantity = 10 });
            Assert.True(blPurchase.SaveDetails(boPurchase), blPurchase.objErr.ErrorMessage);

            BLTransSalesGroupHead blHead = new BLTransSalesGroupHead { TransOptions = InventorySalesTests.Options() };
            // Replaces the enabled UnderStock option that Options set with a default OptionBase.
            // The options object is shared with the blItems built next.
            blHead.TransOptions.UnderStock = new OptionBase();
            BLTransSalesGroupDetails blItems = InventorySalesTests.SalesItems(blHead.TransOptions);
            BOTransSalesGroupDetails boLine = InventorySalesTests.SalesLine(blItems);
            boLine.ItemNumber = 3;
            // Batch 0's stock after the purchase is what the sales line carries into the save.
            boLine.CurrentStock = new BLMstrItemDetails().FindBatchStock(3, 0);
            BOTransSalesGroupHead boHead = InventorySalesTests.Invoice(boLine);
            boHead.YearNumber = 1;
            boHead.SeriesNumber = 1;
            boHead.TransactionNumber = 8;
            boHead.TransactionDate = "'10/Apr/2026'";
            boHead.DocumentDate = "'10/Apr/2026'";
            // Selling 3 of the 10 leaves 7 in stock.
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            // Found as the sales screen finds it (head, then its item lines) and saved unchanged.
            BOTransSalesGroupHead boFound = new BOTransSalesHead { TransHeadNumber = boHead.TransHeadNumber };
            Assert.True(blHead.FindDetails(boFound));
            // The lines are read for the found head only after the head itself has been found.
            boFound.TransDetails = blItems.FindDetails(boFound);
            boFound.TransactionDate = boFound.DocumentDate = "'10/Apr/2026'";    // as the screen's date boxes hand them back
            Assert.True(blHead.SaveDetails(boFound), blHead.objErr.ErrorMessage);
            // The expected 7 is 10 − 3. The unchanged save was neither refused nor counted again,
            // which would have left 4.
            Assert.Equal(7, new BLMstrItemDetails().FindCurrentStock(3));
        }

        [Fact]
        public void InvoicePrintedDirectGoesOnToASecondPageWhenItsItemsPassTheFirst()
        {
            // A design file with a unique name in the temp folder, deleted at the end of the test.
            string strDesign = Path.Combine(Path.GetTempPath(), Database.NewName("Design") + ".xml");
            // The design has a single item column, 300 wide.
            File.WriteAllText(strDesign, "<Invoice><Item><Column><ColNo>2</ColNo><Text>Item</Text><Size>10</Size><Bold>0</Bold><Width>300</Width><Align>0</Align></Column></Item></Invoice>");
            InvoiceDocument objInvoice = new InvoiceDocument();
            // Sixty detail rows, which must need more than one page but fewer than three.
            for (int i = 1; i <= 60; i++) objInvoice.Details.Add(new PrintInvoiceDetails { ItemName = "Item " + i });
            // The static sales print settings are created only if no earlier test has set them.
            if (BOTransSalesGroupHead.PrintSettingsSales == null) BOTransSalesGroupHead.PrintSettingsSales = new BOSettingsPrinting();
            // The page as PrintWindowsDirect sets it up: A4, margins of 100.
            Type typContext = typeof(EAPrintInvoice).GetNestedType("PrintPageContext", System.Reflection.BindingFlags.NonPublic);
            object objContext = Activator.CreateInstance(typContext);
            // Fits an 827 × 1169 page: the net width is 827 − 100 = 727 and the bottom is 1169 −
            // 100 = 1069.
            foreach (KeyValuePair<string, object> kvField in new Dictionary<string, object> { { "objInvDoc", objInvoice }, { "strFileName", strDesign }, { "penLine", new System.Drawing.Pen(System.Drawing.Color.Black, 2) },
                { "intMarginLeft", 100 }, { "intNetWidth", 727 }, { "fltYPos", 100f }, { "intMarginTop", 100 }, { "intPageBottom", 1069 } })
                typContext.GetField(kvField.Key).SetValue(objContext, kvField.Value);
            // Pages are drawn as the printer asks for them, until none more is asked for.
            int intPages = 0;
            System.Drawing.Printing.PrintPageEventArgs ePage;
            using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(827, 1169))
            using (System.Drawing.Graphics grPage = System.Drawing.Graphics.FromImage(bmpPage))
            {
                do
                {
                    // The margin rectangle is the page less 100 on each side: 827 − 200 = 627 wide
                    // and 1169 − 200 = 969 high.
                    ePage = new System.Drawing.Printing.PrintPageEventArgs(grPage, new System.Drawing.Rectangle(100, 100, 627, 969), new System.Drawing.Rectangle(0, 0, 827, 1169), null);
                    // The sender argument is null. Only the event arguments are passed to the
                    // print handler.
                    typContext.GetMethod("OnPrintPage").Invoke(objContext, new object[] { null, ePage });
                    intPages++;
                } while (ePage.HasMorePages && intPages < 5);
            }
            Assert.Equal(2, intPages);
            File.Delete(strDesign);
        }

        [Fact]
        public void ItemCountPrintSettingsReachTheInvoiceReadForPrinting()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (4, 'P4', 'Ink', 1, 1)");
            BLTransSalesGroupHead blHead = new BLTransSalesGroupHead { TransOptions = InventorySalesTests.Options() };
            BOTransSalesGroupDetails boLine = InventorySalesTests.SalesLine(InventorySalesTests.SalesItems(blHead.TransOptions));
            boLine.ItemNumber = 4;
            BOTransSalesGroupHead boHead = InventorySalesTests.Invoice(boLine);
            boHead.YearNumber = 1;
            boHead.SeriesNumber = 1;
            boHead.TransactionNumber = 9;
            boHead.TransactionDate = "'10/Apr/2026'";
            boHead.DocumentDate = "'10/Apr/2026'";
            Assert.True(blHead.SaveDetails(boHead), blHead.objErr.ErrorMessage);

            BLPrintInvoice blPrint = new BLPrintInvoice();
            // Set on the print logic before the invoice is read, so the read can copy them into
            // the header.
            blPrint.boPrintSetting.PrintItemCount = 15;
            blPrint.boPrintSetting.PrintItemCountLast = 10;
            InvoiceDocument objInvoice = blPrint.FindInvoiceDetails(blHead.FindDetails(102, boHead.TransHeadNumber));
            Assert.Equal(15, objInvoice.Header.PrintItemCount);
            Assert.Equal(10, objInvoice.Header.PrintItemCountLast);
        }

        [Fact]
        public void EnlargedPageHeightIsPutBackWhenPrintingFails()
        {
            // The layout is copied into a new folder, so the rewrite that this test provokes never
            // touches the original file.
            string strFolder = Path.Combine(Path.GetTempPath(), "DynamicPaper" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(LayoutFolder(), "SalesInvoice.rdlc"), Path.Combine(strFolder, "SalesInvoice.rdlc"));
            // The printer name matches no printer, so PrintWinInvoice fails after dynamic paper
            // sizing has run on the two detail rows.
            InvoiceDocument objInvoice = new InvoiceDocument { TransTypeNumber = 102, ReportFilePath = strFolder, PrinterName = "No Such Printer",
                DynamicPaperSize = 1, DefaultPaperSize = 12, DynamicHeightItem = 1, DynamicHeightTax = 1 };
            objInvoice.Details.Add(new PrintInvoiceDetails());
            objInvoice.Details.Add(new PrintInvoiceDetails());
            Assert.False(EAPrintInvoice.PrintWinInvoice(objInvoice));
            // Whatever height the print gave the copy, the copy holds the 12cm default again after
            // the failure.
            Assert.Contains("<PageHeight>12cm</PageHeight>", File.ReadAllText(Path.Combine(strFolder, "SalesInvoice.rdlc")));
            Directory.Delete(strFolder, true);
        }
    }

    /// <summary>The sales entry screen on the stand-in, with the shipped configuration.</summary>
    [Collection("Database")]
    public class InventorySalesEntryTests : IClassFixture<AccountsDatabase>
    {
        public InventorySalesEntryTests(AccountsDatabase dbAccounts)
        {
            dbAccounts.Connect();
        }

        /// <summary>
        /// Walks up from the program's folder to the first ancestor holding
        /// 012_SQLDBAccess/Database/DBConfig.xml, loads that file into the database, then reads the
        /// settings, with a new ProgressBar that nothing displays.
        /// </summary>
        static void ShippedConfiguration()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBConfig.xml"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDir, "012_SQLDBAccess", "Database", "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            new BLConfiguration().ReadSettings(new ProgressBar());
        }

        /// <summary>Account Details as Inventory opens it, with Dealer Price enabled besides Retail Price.</summary>
        static Accounts.UIL.frmLedgerDetails AccountDetails(string strSeriesRows = null)
        {
            ShippedConfiguration();
            // The rows are appended as text to a VALUES clause, so each caller passes complete
            // tuples in the column order of the insert.
            if (strSeriesRows != null) DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrSeries (SeriesNumber, SeriesName, SeriesStatus, SeriesTypeNumber, ServerNumber, LocationNumber) VALUES " + strSeriesRows);    // beside the shipped series 1, Main, which the configuration loads anew
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("DELETE FROM MstrLedgerDetails");    // the details of earlier tests' ledgers, which the shipped configuration drops; a new ledger takes their number
            // Enables price types 4 and 6 for sales. The first ledger test shows that 6 is stored
            // for Dealer Price.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("UPDATE ConfigPriceTypes SET PriceTypeStatus = 1, EnableInSales = 1 WHERE PriceTypeNumber IN (4, 6)");
            // The price type lists are rebuilt from the table after the update, so the opened
            // screen offers the enabled types.
            BLConfigPriceTypes.PriceTypeObject(new BLConfigPriceTypes().FindPriceTypes());
            EAInventory.frmMdiParent = null;
            EAInventory.LedgerDetails();
            // The screen that LedgerDetails opened is found among the open forms as the most
            // recent one.
            return Application.OpenForms.OfType<Accounts.UIL.frmLedgerDetails>().Last();
        }

        static T Field<T>(Form frmHost, string strName)
        {
            // Reads a private instance field by name. If no field has that name, GetField returns
            // null and the call throws.
            return (T)frmHost.GetType().GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmHost);
        }

        /// <summary>A ledger named on Account Details under Sundry Debtors, each box's entry picked by its text as a user picks it, saved.</summary>
        static long SaveLedger(Accounts.UIL.frmLedgerDetails frmLedger, string strName, params string[] strBoxEntries)
        {
            // The code is the name with its spaces removed, in capitals: "Dealer One" becomes
            // "DEALERONE".
            Field<Control>(frmLedger, "txtLedgerCode").Text = strName.Replace(" ", "").ToUpper();
            Field<Control>(frmLedger, "txtLedgerName").Text = strName;
            ComboBox cboGroup = Field<ComboBox>(frmLedger, "cboLedgerGroup");
            cboGroup.SelectedIndex = cboGroup.FindStringExact("Sundry Debtors");
            // The box entries come in pairs: a field name, then the text to pick. If no item
            // matches the text, FindStringExact gives -1 and the box ends with no selection.
            for (int i = 0; i < strBoxEntries.Length; i += 2)
            {
                ComboBox cboBox = Field<ComboBox>(frmLedger, strBoxEntries[i]);
                cboBox.SelectedIndex = cboBox.FindStringExact(strBoxEntries[i + 1]);
            }
            // SaveMaster is private, so it is called through reflection. Its result must be true.
            Assert.True((bool)typeof(Accounts.UIL.frmLedgerDetails).GetMethod("SaveMaster", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmLedger, null), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // The ledger number is read back by name from the first matching row.
            return BasicTools.BLL.BLCommon.UnboxLongInt(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT LedgerNumber FROM MstrLedger WHERE LedgerName = '" + strName + "'").Rows[0][0]);
        }

        [Fact]
        public void LedgerPriceTypeIsChosenByNameOnAccountDetailsStoredAndShownWhenFound()
        {
            using (Accounts.UIL.frmLedgerDetails frmLedger = AccountDetails())
            {
                ComboBox cboPriceType = Field<ComboBox>(frmLedger, "cboPriceType");
                Assert.Contains("Dealer Price", cboPriceType.Items.Cast<object>().Select(cboPriceType.GetItemText));
                long lngLedger = SaveLedger(frmLedger, "Dealer One", "cboPriceType", "Dealer Price");
                Assert.Equal(6, Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT PriceTypeNumber FROM MstrLedgerDetails WHERE LedgerNumber = " + lngLedger).Rows[0][0]));

                frmLedger.NewDetails();
                // Retail Price is selected first, so the find has to change the box for the assert
                // to pass.
                cboPriceType.SelectedIndex = cboPriceType.FindStringExact("Retail Price");
                frmLedger.FindDetails(lngLedger);
                Assert.Equal("Dealer Price", cboPriceType.Text);
            }
        }

        [Fact]
        public void NewLedgerSavedWithPriceTypeStateAndSeriesUntouchedStoresNone()
        {
            // A state is inserted so the state box has an entry the ledger could pick but does
            // not.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrStateCode (StateNumber, StateName, StateStatus, StateCode) VALUES (29, 'Karnataka', 1, '29')");
            using (Accounts.UIL.frmLedgerDetails frmLedger = AccountDetails("(3, 'Counter', 1, 1, 0, 0)"))
            {
                long lngSalem = SaveLedger(frmLedger, "Salem Stores", "cboPriceType", "Dealer Price");
                frmLedger.NewDetails();    // as the save leaves the screen
                long lngLedger = SaveLedger(frmLedger, "Walk In");
                frmLedger.FindDetails(lngSalem);
                frmLedger.FindDetails(lngLedger);    // found after one with a price type, and saved unchanged
                SaveLedger(frmLedger, "Walk In");
                // Joins the three stored numbers. The ledger found right after Salem Stores must
                // not pick up Dealer Price, or any state or series.
                Assert.Equal("0,0,0", string.Join(",", DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT PriceTypeNumber, StateNumber, SeriesNumber FROM MstrLedgerDetails WHERE LedgerNumber = " + lngLedger).Rows[0].ItemArray));
            }
        }

        [Fact]
        public void CustomersPriceTypeStateAndSeriesFromAccountDetailsComeIntoANewSalesInvoice()
        {
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrStateCode (StateNumber, StateName, StateStatus, StateCode) VALUES (32, 'Kerala', 1, '32'), (33, 'Tamil Nadu', 1, '33')");
            // The home state is 32, and the customer's state of 33 differs from it, which is the
            // case in which the test expects the invoice to turn inter-state.
            BOGlobal.StateNumber = 32;
            long lngLedger;
            using (Accounts.UIL.frmLedgerDetails frmLedger = AccountDetails("(2, 'Branch', 1, 1, 0, 0)"))
            {
                lngLedger = SaveLedger(frmLedger, "Chennai Stores", "cboPriceType", "Dealer Price", "cboState", "Tamil Nadu - 33", "cboSeries", "Branch");
            }
            EAInventory.SalesTransaction((int)Inventory.eTransType.SALES);
            using (Inventory.UIL.frmTransSalesEntry frmSales = Application.OpenForms.OfType<Inventory.UIL.frmTransSalesEntry>().Last())
            {
                frmSales.lblStatus = new ToolStripStatusLabel();    // the main window's status strip
                Assert.False(frmSales.TransInterState);
                // The customer picked in the debtor box, as its lookup hands the ledger on.
                typeof(Inventory.UIL.frmTransSalesEntry).GetMethod("SearchAccountsDetails", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmSales, new object[] { lngLedger });
                Assert.Equal("Dealer Price", Field<ComboBox>(frmSales, "cboPriceType").Text);
                Assert.Equal("Tamil Nadu - 33", Field<ComboBox>(frmSales, "cboState").Text);
                Assert.Equal("Branch", Field<ComboBox>(frmSales, "cboSeries").Text);
                // Choosing the customer switched the invoice to inter-state, where before the
                // customer was picked it was not.
                Assert.True(frmSales.TransInterState);
            }
        }

        [Fact]
        public void SalesInvoiceKeepsItsCustomerWhenTheLedgerSearchIsClosedWithoutAChoice()
        {
            ShippedConfiguration();
            EAInventory.frmMdiParent = null;
            EAInventory.SalesTransaction((int)Inventory.eTransType.SALES);
            using (Timer tmrClose = new Timer { Interval = 300 })
            using (Inventory.UIL.frmTransSalesEntry frmSales = Application.OpenForms.OfType<Inventory.UIL.frmTransSalesEntry>().Last())
            {
                // While SearchCustomer is open, each tick closes every visible search popup, as a
                // user closing it without a choice would.
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<BasicTools.UIL.frmSearchPopup>().Where(f => f.Visible).ToList().ForEach(f => f.Close());
                tmrClose.Start();
                Control txtDebtor = frmSales.Controls.Find("txtDebtor", true)[0];
                txtDebtor.Tag = "5";    // the customer picked before
                typeof(Inventory.UIL.frmTransSalesEntry).GetMethod("SearchCustomer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmSales, null);
                // Closing the search without a choice leaves the earlier customer tag untouched.
                Assert.Equal("5", txtDebtor.Tag.ToString());
            }
        }

        /// <summary>The same item entered in a second row of the sales grid merges into the first row as the cursor moves on.</summary>
        [Fact]
        public void RepeatedItemMergesIntoItsEarlierRowAsTheCursorMovesOn()
        {
            ShippedConfiguration();
            // Sets the sales under-stock option, which is static, to enabled. It stays set after
            // this test.
            OptionInventory.Sales.UnderStock = new OptionBase { Enabled = true };
            // The item is saved through the master logic, with the privilege string as it stands.
            Assert.True(new BLMstrItems().SaveDetails(new BOMstrItems { ItemName = "Ink", ItemCode = "INK", ItemStatus = 1, UnitNumberBasic = 1, ItemCostPrice = 30, RetailSalesPrice = 50, MaxRetailPrice = 60, PrivilegeValue = "1111111" }), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            EAInventory.frmMdiParent = null;
            EAInventory.SalesTransaction((int)Inventory.eTransType.SALES);
            using (Inventory.UIL.frmTransSalesEntry frmSales = Application.OpenForms.OfType<Inventory.UIL.frmTransSalesEntry>().Last())
            {
                DataGridView dgvItems = ((UserControls.UIL.EntryGridControl)frmSales.Controls.Find("egcItems", true)[0]).dgcMain;
                // Each call focuses the grid, moves to the cell, starts an edit and types the
                // text, then pumps messages. It does not end the edit.
                Action<int, int, string> Type = (intColumn, intRow, strText) => { dgvItems.Focus(); dgvItems.CurrentCell = dgvItems[intColumn, intRow]; dgvItems.BeginEdit(true); dgvItems.EditingControl.Text = strText; Application.DoEvents(); };
                Type(1, 0, "INK");
                dgvItems.EndEdit();
                Type((int)eColTransSales.Quantity, 0, "2");
                dgvItems.EndEdit();
                Type(1, 1, "INK");
                dgvItems.EndEdit();
                // The second row's quantity is left in edit. Only moving the current cell ends it,
                // as Tab would.
                Type((int)eColTransSales.Quantity, 1, "3");
                // The cursor moves on from the repeated row's quantity, as Tab moves it.
                dgvItems.CurrentCell = dgvItems[(int)eColTransSales.DiscQuantity, 1];
                Application.DoEvents();

                Assert.Equal(2, dgvItems.Rows.Count);
                // The first row now holds 2 + 3 = 5, and the second row's entry has merged into
                // it.
                Assert.Equal(5, Convert.ToDouble(dgvItems[(int)eColTransSales.Quantity, 0].Value));
            }
        }
    }
}
