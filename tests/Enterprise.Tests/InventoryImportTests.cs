/*
 * Exercises the import paths that turn spreadsheet-shaped DataTables and another database's tables
 * into this database's staging and master tables. Each class connects through BLDataAccess to the
 * fixture database in its constructor. InventoryImportTests also drops and recreates the price and
 * item tables before every test, so each test starts with items P1 and B1 and no prices; later
 * tests create any further tables they need themselves. Sheet builds all-text tables like the
 * Excel reader's, which the tests pass to BLExcelPrice, BLItemMasterExcel, BLFoxproTransactions
 * and frmReadExcel before reading the results back with SQL. InventoryDataImportTests points the
 * static ExtraAccess settings at a separate source database and always clears the name and drops
 * that database in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Excel price and discount updation (frmExcelPriceUpdation, frmExcelUpdateDiscount) on the stand-in.</summary>
    [Collection("Database")]
    public class InventoryImportTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit creates this class for each test, so the drop and create below reset the tables
        /// between tests that share the fixture database.
        /// </summary>
        public InventoryImportTests(DatabaseFixture fixture)
        {
            // The credentials must be in BODBInfo before DataConnection opens the connection.
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // The connection must open, or every test in the class would fail further on with less
            // clear errors.
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            // DROP TABLE IF EXISTS lets the script run whether or not an earlier test left the
            // tables behind.
            Run("DROP TABLE IF EXISTS ExcelPriceUpdation; DROP TABLE IF EXISTS MstrItems; DROP TABLE IF EXISTS MstrItemPrice; DROP TABLE IF EXISTS MstrItemRates");
            Run("CREATE TABLE ExcelPriceUpdation (ItemCode varchar(250), RetailSalesPrice float, DealerSalesPrice float, MemberSalesPrice float, BranchSalesPrice float, MinOperatingPrice float, MaxRetailPrice float, ItemCostPrice float, DiscRateMaxPrice float, DiscRateRetail float, DiscRateMember float, DiscRateDealer float, DiscRateBranch float, DiscRateMinPrice float)");
            Run("CREATE TABLE MstrItems (ItemNumber int, ItemCode varchar(250), ItemName varchar(250), UnitNumberBasic smallint)");
            Run("CREATE TABLE MstrItemPrice (PriceNumber int, ItemNumber int, UnitNumber int, BatchNumber int, PriceGrpNumber int, PurchasePrice float, ItemCostPrice float, MinOperatingPrice float, BranchSalesPrice float, DealerSalesPrice float, MemberSalesPrice float, RetailSalesPrice float, MaxRetailPrice float)");
            Run("CREATE TABLE MstrItemRates (ItemNumber int, DiscRateMaxPrice float, DiscRateRetail float, DiscRateMember float, DiscRateDealer float, DiscRateBranch float, DiscRateMinPrice float)");
            // Items 1 'P1' and 2 'B1' are the only codes the item master holds, so other codes in
            // a sheet have nothing to match.
            Run("INSERT INTO MstrItems VALUES (1, 'P1', 'Pen', 1)");
            Run("INSERT INTO MstrItems VALUES (2, 'B1', 'Book', 1)");
        }

        static void Run(string strQuery)
        {
            // A failed statement fails the test with the data access layer's error text as the
            // message.
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
        }

        /// <summary>A sheet as BLFileAccess.ReadExcelData gives it: text columns named by the header row.</summary>
        static DataTable Sheet(params string[][] strRows)
        {
            DataTable dtSheet = new DataTable();
            // The first array is the header, and every column is typed string because the Excel
            // reader yields text cells.
            foreach (string strColumn in strRows[0]) dtSheet.Columns.Add(strColumn, typeof(string));
            // Each later array fills one row in column order. A row longer than the header makes
            // Rows.Add throw ArgumentException, and an empty strRows makes strRows[0] throw.
            for (int i = 1; i < strRows.Length; i++) dtSheet.Rows.Add(strRows[i]);
            return dtSheet;
        }

        [Fact]
        public void PriceScreenLetsThePricesBeEdited()
        {
            // The using block disposes the form even when the assert fails.
            using (Inventory.UIL.frmExcelPriceUpdation frmPrice = new Inventory.UIL.frmExcelPriceUpdation())
            {
                // Show runs the form's load, which builds the grid and its columns.
                frmPrice.Show();
                // The grid is the dgcMain inside the form's EntryGridControl named 'egcReport'.
                System.Windows.Forms.DataGridView dgvPrice = ((UserControls.UIL.EntryGridControl)frmPrice.Controls.Find("egcReport", true)[0]).dgcMain;
                // Edited prices are marked in CellEndEdit and saved back by SaveExcelPrice.
                Assert.False(dgvPrice.Columns["RetailSalesPrice"].ReadOnly);
            }
        }

        [Fact]
        public void SheetPricesReachTheItemPrice()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            // Sheet headers differ from the table's columns: MRP, RetailPrice and Cost land in
            // MaxRetailPrice, RetailSalesPrice and ItemCostPrice, as the asserts further down
            // show. 'XX' is a code the item master does not hold.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "MRP", "RetailPrice", "Cost" }, new[] { "P1", "20", "18", "12" }, new[] { "XX", "5", "4", "3" })));

            // Codes the item master does not hold are left out.
            DataTable dtPrice = blPrice.SearchExcelPrice();
            // Assert.Single both checks that one row is left and returns it.
            DataRow drPen = Assert.Single(dtPrice.Select());
            Assert.Equal("Pen", drPen["ItemName"]);
            // For P1, MRP 20 ≥ retail 18 ≥ cost 12, so the order checks pass.
            Assert.True(blPrice.ValidateExcelPrice(), BLExcelPrice.objErr.ErrorMessage);

            // The searched table, not the raw sheet, is what SaveExcelItemPrice writes into
            // MstrItemPrice.
            Assert.True(blPrice.SaveExcelItemPrice(dtPrice));
            // The price row is written with BatchNumber 0.
            DataTable dtItem = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MaxRetailPrice, RetailSalesPrice, ItemCostPrice, DealerSalesPrice FROM MstrItemPrice WHERE ItemNumber = 1 AND BatchNumber = 0");
            Assert.Equal(20.0, Convert.ToDouble(dtItem.Rows[0]["MaxRetailPrice"]));
            Assert.Equal(18.0, Convert.ToDouble(dtItem.Rows[0]["RetailSalesPrice"]));
            Assert.Equal(12.0, Convert.ToDouble(dtItem.Rows[0]["ItemCostPrice"]));
            // A price that the sheet does not give is left NULL rather than zero.
            Assert.Equal(DBNull.Value, dtItem.Rows[0]["DealerSalesPrice"]);

            // A later sheet changes only the prices it gives.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "19" })));
            // The second save updates the existing row in place instead of adding one.
            Assert.True(blPrice.SaveExcelItemPrice(blPrice.SearchExcelPrice()));
            dtItem = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MaxRetailPrice, RetailSalesPrice FROM MstrItemPrice WHERE ItemNumber = 1");
            // One row for item 1 proves that no second price row was inserted.
            Assert.Single(dtItem.Select());
            // MRP keeps the 20 from the first sheet because the later sheet has no MRP column.
            Assert.Equal(20.0, Convert.ToDouble(dtItem.Rows[0]["MaxRetailPrice"]));
            Assert.Equal(19.0, Convert.ToDouble(dtItem.Rows[0]["RetailSalesPrice"]));
        }

        [Fact]
        public void ValidationRefusesPricesOutOfOrder()
        {
            BLExcelPrice blPrice = new BLExcelPrice();

            // MRP 10 below retail 12 breaks the order MRP ≥ retail.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "MRP", "RetailPrice" }, new[] { "P1", "10", "12" })));
            Assert.False(blPrice.ValidateExcelPrice());
            // objErr is static on BLExcelPrice, so the message is read from the class and not from
            // blPrice.
            Assert.Contains("MRP", BLExcelPrice.objErr.ErrorMessage);

            // Each SaveExcelPrice replaces the staged sheet, so only this row is checked now:
            // retail 10 below cost 12.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice", "Cost" }, new[] { "P1", "10", "12" })));
            Assert.False(blPrice.ValidateExcelPrice());
            Assert.Contains("Cost", BLExcelPrice.objErr.ErrorMessage);

            // An item with no price at all fails until the zero rows are deleted.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "10" }, new[] { "B1", "0" })));
            Assert.False(blPrice.ValidateExcelPrice());
            // DeleteZeroPrice removes the zero-price rows from the staged sheet, here B1's.
            Assert.True(blPrice.DeleteZeroPrice());
            Assert.True(blPrice.ValidateExcelPrice(), BLExcelPrice.objErr.ErrorMessage);
            // Only P1 is left staged.
            Assert.Single(blPrice.SearchExcelPrice().Select());
        }

        [Fact]
        public void EditedRowsAloneAreSavedBackToTheSheet()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            // Staged values are P1 10 and B1 30.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "10" }, new[] { "B1", "30" })));
            DataTable dtPrice = blPrice.SearchExcelPrice();
            // Every row in memory is changed to 5, but only B1 is flagged as edited.
            foreach (DataRow drRow in dtPrice.Rows) drRow["RetailSalesPrice"] = 5;
            // PriceEdited is a text column, and "1" marks a row that was changed.
            dtPrice.Select("ItemCode = 'B1'")[0]["PriceEdited"] = "1";

            // Passed the searched table, SaveExcelPrice writes back only the flagged rows to
            // ExcelPriceUpdation.
            Assert.True(blPrice.SaveExcelPrice(dtPrice));
            DataTable dtSheet = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemCode, RetailSalesPrice FROM ExcelPriceUpdation ORDER BY ItemCode");
            // ORDER BY ItemCode puts B1 before P1: B1 took the 5, and P1 kept its 10 because it
            // was not flagged.
            Assert.Equal(5.0, Convert.ToDouble(dtSheet.Rows[0]["RetailSalesPrice"]));
            Assert.Equal(10.0, Convert.ToDouble(dtSheet.Rows[1]["RetailSalesPrice"]));
        }

        [Fact]
        public void SheetDiscountsReplaceTheItemRates()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            // Item 2 already has every rate at 1, so the test can show which of them are
            // overwritten.
            Run("INSERT INTO MstrItemRates VALUES (2, 1, 1, 1, 1, 1, 1)");
            // RetailDisc and MRPDisc land in DiscRateRetail and DiscRateMaxPrice. B1's empty
            // MRPDisc cell is read as no rate.
            Assert.True(blPrice.SaveExcelDiscount(Sheet(new[] { "ItemCode", "RetailDisc", "MRPDisc" }, new[] { "P1", "5", "2" }, new[] { "B1", "7", "" })));

            // The rates are written from the searched table, as for prices.
            Assert.True(blPrice.SaveExcelItemDiscount(blPrice.SearchExcelDiscount()));
            DataTable dtRates = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemNumber, DiscRateRetail, DiscRateMaxPrice, DiscRateDealer FROM MstrItemRates ORDER BY ItemNumber");
            // Two rows mean item 1 got a new row and item 2's existing row was replaced rather
            // than duplicated.
            Assert.Equal(2, dtRates.Rows.Count);
            Assert.Equal(5.0, Convert.ToDouble(dtRates.Rows[0]["DiscRateRetail"]));
            Assert.Equal(2.0, Convert.ToDouble(dtRates.Rows[0]["DiscRateMaxPrice"]));
            // A rate the sheet leaves out is written as zero over the old one.
            Assert.Equal(7.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateRetail"]));
            // B1's blank MRP discount became 0, replacing the old 1.
            Assert.Equal(0.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateMaxPrice"]));
            Assert.Equal(0.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateDealer"]));
        }
        [Fact]
        public void ExcelItemSheetIsStagedAndItsDuplicateCodesReported()
        {
            // These tables exist only for this test, so they are dropped and made here rather than
            // in the constructor.
            Run("DROP TABLE IF EXISTS ExcelMasterItem; DROP TABLE IF EXISTS MstrUnits; DROP TABLE IF EXISTS MstrHSNCode; DROP TABLE IF EXISTS MstrLedger");
            Run("CREATE TABLE ExcelMasterItem (SlNo int, ItemCode varchar(250), ItemName nvarchar(250), Unit varchar(250), MRP float, Price float, Cost float, Tax float, Cess float, Stock float, Category varchar(250), Price2 float, Price3 float, Price4 float, PPRice float, DiscRate float, HSNCode varchar(250), EANCode varchar(250), BARCode varchar(250), Supplier varchar(250), Remarks nvarchar(250), ItemGroup varchar(250), BrandName varchar(250), Description nvarchar(250), UnitNumber tinyint, LedgerNumber int, BrandNumber int, CategoryNumber int, HSNNumber int, ItemGroupNumber int)");
            Run("CREATE TABLE MstrUnits (UnitNumber tinyint, UnitName varchar(250), UnitStatus tinyint, UnitCode varchar(250))");
            Run("CREATE TABLE MstrHSNCode (HSNNumber int, HSNCode varchar(250))");
            Run("CREATE TABLE MstrLedger (LedgerNumber int, LedgerCode varchar(250))");
            // Unit code 'NOS' maps to unit 3, and HSN code '4820' maps to HSN 9.
            Run("INSERT INTO MstrUnits VALUES (3, 'Numbers', 1, 'NOS')");
            Run("INSERT INTO MstrHSNCode VALUES (9, '4820')");

            // The sheet as the user fills it, read back through the Excel file access.
            string strFile = Path.Combine(Path.GetTempPath(), Database.NewName("Items") + ".xlsx");
            using (ClosedXML.Excel.XLWorkbook wbItems = new ClosedXML.Excel.XLWorkbook())
            {
                ClosedXML.Excel.IXLWorksheet wsItems = wbItems.Worksheets.Add("Sheet1");
                // The header row is followed by two items. N1's EANCode 'P1' equals the first
                // item's ItemCode, and this is the duplicate that validation should find. Every
                // cell is written as text.
                string[,] strCells = { { "ItemCode", "ItemName", "Unit", "MRP", "HSNCode", "EANCode" }, { "P1", "Pen", "NOS", "20", "4820", "" }, { "N1", "Note", "NOS", "40", "", "P1" } };
                for (int intRow = 0; intRow < 3; intRow++)
                    for (int intCol = 0; intCol < 6; intCol++) wsItems.Cell(intRow + 1, intCol + 1).Value = strCells[intRow, intCol];
                wbItems.SaveAs(strFile);
            }
            // The file is read back through the same reader the application uses, and it is
            // deleted as soon as the table is in memory.
            DataTable dtSheet = FileAccess.BLL.BLFileAccess.ReadExcelData(strFile);
            File.Delete(strFile);

            List<BOItemMasterExcel> lstItems = new List<BOItemMasterExcel>();
            foreach (DataRow drRow in dtSheet.Rows)
            {
                lstItems.Add(new BOItemMasterExcel { SlNumber = lstItems.Count + 1, ItemCode = drRow["ItemCode"].ToString(), ItemName = drRow["ItemName"].ToString(), Unit = drRow["Unit"].ToString(), MRP = Convert.ToDouble(drRow["MRP"]), HSNCode = drRow["HSNCode"].ToString(), EANCode = drRow["EANCode"].ToString() });
            }
            BLItemMasterExcel blItems = new BLItemMasterExcel();
            // SaveDetails stages the list in ExcelMasterItem and resolves the unit and HSN numbers
            // from the masters.
            Assert.True(blItems.SaveDetails(lstItems), BLItemMasterExcel.objErr.ErrorMessage);

            // The unit and HSN codes of the sheet are tied to the masters that hold them.
            DataTable dtStaged = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemCode, UnitNumber, HSNNumber, MRP FROM ExcelMasterItem ORDER BY SlNo");
            // Row 0 is P1, with 'NOS' resolved to 3 and '4820' resolved to 9.
            Assert.Equal(3, Convert.ToInt32(dtStaged.Rows[0]["UnitNumber"]));
            Assert.Equal(9, Convert.ToInt32(dtStaged.Rows[0]["HSNNumber"]));
            // N1's MRP text "40" is staged as the number 40.
            Assert.Equal(40.0, Convert.ToDouble(dtStaged.Rows[1]["MRP"]));

            // The second item's EAN repeats the first item's code: validation fails on it, and the
            // correction screen's code check lists it.
            BOGlobal.AppStartupPath = Path.GetTempPath();
            Assert.False(blItems.SaveValidation());
            // The CODE_DUPLICATION summary returns exactly one row, and it is the duplicated code.
            DataRow drDuplicate = Assert.Single(blItems.ShowSummaryValidation((int)UserDefinedOrder.VALIDATION.CODE_DUPLICATION).Select());
            Assert.Equal("P1", drDuplicate["ItemCode"]);
        }
        [Fact]
        public void SalesSheetIsStagedWithItsHeadNumbersAndLedgers()
        {
            Run("DROP TABLE IF EXISTS ExcelTransHead; DROP TABLE IF EXISTS MstrLedger");
            // The staging table adds YearNumber, TransHeadNumber and LedgerNumber beside the
            // sheet's columns, to be filled while staging.
            Run("CREATE TABLE ExcelTransHead (SerialNumber int, TransactionNumber int, TransactionDate datetime, SeriesName varchar(250), TransactionRemarks varchar(250), GSTNumber varchar(250), DocumentNumber varchar(250), DocumentDate datetime, TransDescription varchar(250), YearNumber tinyint, AccountType tinyint, PriceTypeNumber tinyint, CustomerName varchar(250), LedgerCode varchar(250), LedgerCodeSman varchar(250), FreightCharge float, CoolyCharge float, CommissionAmount float, TenderCash float, AdvanceAmount float, OtherExpAmount float, DisplayCharges float, DiscountAmount float, RoundOffAmount float, TransactionAmount float, TransHeadNumber int, LedgerNumber int)");
            Run("CREATE TABLE MstrLedger (LedgerNumber int, LedgerCode varchar(250))");
            // Ledger code 'C5' is the only one that resolves, to ledger 1005.
            Run("INSERT INTO MstrLedger VALUES (1005, 'C5')");

            // The sales sheet's columns as frmReadExcel lays them out.
            DataTable dtSales = new DataTable();
            foreach (string strColumn in "SlNumber,TransactionNumber,TransactionDate,SeriesName,TransactionRemarks,GSTNumber,DocumentNumber,DocumentDate,TransDescription,YearNumber,AccountType,PriceTypeNumber,CustomerName,LedgerCode,LedgerCodeSman,FreightCharge,CoolyCharge,CommissionAmount,TenderCash,AdvanceAmount,OtherExpAmount,DisplayCharges,DiscountAmount,RoundOffAmount,TransactionAmount".Split(','))
                dtSales.Columns.Add(strColumn, typeof(string));
            DataRow drSale = dtSales.Rows.Add();
            // Sale 41 for 250 has a customer name with a single quote and the known ledger code.
            drSale["SlNumber"] = "1"; drSale["TransactionNumber"] = "41"; drSale["TransactionDate"] = "05/01/2024"; drSale["CustomerName"] = "O'Neil"; drSale["LedgerCode"] = "C5"; drSale["TransactionAmount"] = "250";
            drSale = dtSales.Rows.Add();
            // Sale 42 for 90 names a ledger code, 'XX', that MstrLedger does not hold.
            drSale["SlNumber"] = "2"; drSale["TransactionNumber"] = "42"; drSale["TransactionDate"] = "06/01/2024"; drSale["LedgerCode"] = "XX"; drSale["TransactionAmount"] = "90";

            BLFoxproTransactions blTrans = new BLFoxproTransactions();
            Assert.True(blTrans.SaveDetails(dtSales), BLFoxproTransactions.objErr.ErrorMessage);
            // Saving the same table again must also succeed, and the count below shows it did not
            // add rows.
            Assert.True(blTrans.SaveDetails(dtSales));

            // A second staging replaces the first; each head takes its invoice number as key and
            // the ledger whose code it names, if any. Text quotes come back as backquotes.
            DataTable dtHead = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber, CustomerName, LedgerNumber, TransactionAmount FROM ExcelTransHead ORDER BY TransHeadNumber");
            // Two rows after two saves of two sales.
            Assert.Equal(2, dtHead.Rows.Count);
            Assert.Equal(41, Convert.ToInt32(dtHead.Rows[0]["TransHeadNumber"]));
            // The quote is swapped for a backquote, so the name survives being put into SQL.
            Assert.Equal("O`Neil", dtHead.Rows[0]["CustomerName"]);
            Assert.Equal(1005, Convert.ToInt32(dtHead.Rows[0]["LedgerNumber"]));
            // The unknown code leaves LedgerNumber NULL instead of failing the save.
            Assert.Equal(DBNull.Value, dtHead.Rows[1]["LedgerNumber"]);
            Assert.Equal(90.0, Convert.ToDouble(dtHead.Rows[1]["TransactionAmount"]));
        }
        [Fact]
        public void SalesLinesAreStagedWithTheBatchOfTheirOwnItem()
        {
            Run("DROP TABLE IF EXISTS ExcelTransDetails; DROP TABLE IF EXISTS MstrItems; DROP TABLE IF EXISTS MstrItemBatch; DROP TABLE IF EXISTS MstrUnits");
            // ItemNumber, BatchNumber and UnitNumber at the end are filled while staging, from the
            // item, batch and unit masters.
            Run("CREATE TABLE ExcelTransDetails (SerialNumber int, TransactionNumber int, YearNumber tinyint, SeriesName varchar(250), ItemCode varchar(250), UnitCode varchar(250), BatchCode varchar(250), ExpiryDateInfo varchar(250), MaxRetailPrice float, ItemQuantity float, ItemUnitPrice float, GrossAmount float, ItemDiscRate float, ItemDiscAmount float, SalesTaxRate float, SalesTaxAmount float, ItemCessRate float, ItemCessAmount float, AddCessRate float, AddCessAmount float, TransHeadNumber int, ItemNumber int, BatchNumber int, UnitNumber tinyint)");
            Run("CREATE TABLE MstrItems (ItemNumber int, ItemCode varchar(250))");
            Run("CREATE TABLE MstrItemBatch (BatchNumber int, ItemNumber int, BatchCode varchar(250))");
            Run("CREATE TABLE MstrUnits (UnitNumber tinyint, UnitCode varchar(250))");
            Run("INSERT INTO MstrItems VALUES (1, 'P1')");
            Run("INSERT INTO MstrItems VALUES (2, 'P2')");
            // Two items whose batches share the code B1.
            Run("INSERT INTO MstrItemBatch VALUES (11, 1, 'B1')");
            Run("INSERT INTO MstrItemBatch VALUES (12, 2, 'B1')");

            DataTable dtLines = new DataTable();
            foreach (string strColumn in "SlNumber,TransactionNumber,YearNumber,SeriesName,ItemCode,UnitCode,BatchCode,ExpiryDateInfo,MaxRetailPrice,ItemQuantity,ItemUnitPrice,GrossAmount,ItemDiscRate,ItemDiscAmount,SalesTaxRate,SalesTaxAmount,ItemCessRate,ItemCessAmount,AddCessRate,AddCessAmount".Split(','))
                dtLines.Columns.Add(strColumn, typeof(string));
            DataRow drLine = dtLines.Rows.Add();
            // Both lines, one for P1 and one for P2, name batch code B1 on invoice 41.
            drLine["SlNumber"] = "1"; drLine["TransactionNumber"] = "41"; drLine["ItemCode"] = "P1"; drLine["BatchCode"] = "B1"; drLine["ItemQuantity"] = "1";
            drLine = dtLines.Rows.Add();
            drLine["SlNumber"] = "2"; drLine["TransactionNumber"] = "41"; drLine["ItemCode"] = "P2"; drLine["BatchCode"] = "B1"; drLine["ItemQuantity"] = "1";

            Assert.True(new BLFoxproTransactions().SaveItemDetails(dtLines), BLFoxproTransactions.objErr.ErrorMessage);
            DataTable dtStaged = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemNumber, BatchNumber FROM ExcelTransDetails ORDER BY SerialNumber");
            // Each line got the batch of its own item (11 for P1, 12 for P2), so the batch is
            // matched on item and code together, not on the code alone.
            Assert.Equal(11, Convert.ToInt32(dtStaged.Rows[0]["BatchNumber"]));
            Assert.Equal(12, Convert.ToInt32(dtStaged.Rows[1]["BatchNumber"]));
        }
        [Fact]
        public void LedgerSheetRowsWithoutASerialTakeKeysNoSheetSerialUses()
        {
            Run("DROP TABLE IF EXISTS ExcelMasterLedger; DROP TABLE IF EXISTS ExcelAreaCode");
            // The staging table takes the sheet's serial as its key SlNumber, along with numbers
            // resolved for area and salesman.
            Run("CREATE TABLE ExcelMasterLedger (SlNumber int, LedgerCode varchar(250), LedgerName varchar(250), GroupCode varchar(250), LedgerOpening float, LedgerAddress varchar(250), LedgerPlace varchar(250), LedgerPost varchar(250), LedgerPhone varchar(250), GSTNumber varchar(250), AreaCode varchar(250), LedgerSalesman varchar(250), LedgerRemarks varchar(250), AreaCodeNumber int, LedgerNumberSalesman int)");
            Run("CREATE TABLE ExcelAreaCode (SlNumber int, AreaCode varchar(250))");
            // AppStartupPath is set to the temp folder before the form runs.
            BOGlobal.AppStartupPath = Path.GetTempPath();
            // The ledger sheet as Open lists it: the first row has no serial, the second serial 1.
            DataTable dtSheet = Sheet(new[] { "SlNumber", "LedgerCode", "LedgerName", "LedgerAddress", "LedgerPlace", "LedgerPost", "LedgerPhone", "GSTNumber", "LedgerOpening", "GroupCode", "AreaCode", "Salesman", "LedgerRemarks" },
                new[] { "", "C1", "Ravi", "", "", "", "", "", "0", "", "", "", "" }, new[] { "1", "C2", "Anu", "", "", "", "", "", "0", "", "", "", "" });

            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 300 };
            // Any visible modal window is closed so that message boxes cannot block the test.
            // OpenForms is copied to a list first because closing a form changes the collection,
            // and enumerating it directly would throw InvalidOperationException.
            tmrClose.Tick += (sender, e) => { foreach (System.Windows.Forms.Form frmOpen in new List<System.Windows.Forms.Form>(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms))) if (frmOpen.Modal && frmOpen.Visible) frmOpen.Close(); };
            tmrClose.Start();
            // The main window's status label and progress bar, as EAInventory.ReadExcel hands them over.
            using (Inventory.UIL.frmReadExcel frmRead = new Inventory.UIL.frmReadExcel { DataFileType = FileAccess.BOL.eFileTypes.Excel, tsLblExcel = new System.Windows.Forms.ToolStripLabel(), tsPbrExcel = new System.Windows.Forms.ToolStripProgressBar() })
            {
                // Show runs the load that fills cboTableType and the grid.
                frmRead.Show();
                // Ledger picked as the sheet type, then the sheet opened.
                System.Windows.Forms.ComboBox cboType = (System.Windows.Forms.ComboBox)frmRead.Controls.Find("cboTableType", true)[0];
                DataTable dtTypes = (DataTable)cboType.DataSource;
                // The row whose NumberColumn equals eImpDataExcel.Ledger is selected by its
                // position in the combo's DataTable.
                cboType.SelectedIndex = dtTypes.Rows.IndexOf(dtTypes.Select("NumberColumn = " + (int)eImpDataExcel.Ledger)[0]);
                ((UserControls.UIL.EntryGridControl)frmRead.Controls.Find("egcReport", true)[0]).dgcMain.DataSource = dtSheet;
                // Validate's step for a ledger sheet.
                typeof(Inventory.UIL.frmReadExcel).GetMethod("ReadLedgerMaster", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmRead, null);
            }
            // The closing timer lives only while the form is open.
            tmrClose.Dispose();

            // Each row is staged under a key of its own: serial 1 takes 10001, the blank one the next free key.
            DataTable dtStaged = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT SlNumber, LedgerName FROM ExcelMasterLedger ORDER BY LedgerName");
            Assert.Equal(2, dtStaged.Rows.Count);
            // Ordering by name puts the serial-1 row first. The blank serial did not reuse 10001,
            // which was already taken by serial 1.
            Assert.Equal(10001, Convert.ToInt32(dtStaged.Rows[0]["SlNumber"]));
            Assert.Equal(10002, Convert.ToInt32(dtStaged.Rows[1]["SlNumber"]));
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>Data importing (frmDataImporting): another package's masters read through the extra connection and written here.</summary>
    [Collection("Database")]
    public class InventoryDataImportTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Each test gets a new instance and so a source database name of its own.
        /// </summary>
        readonly string strSource = Database.NewName("Source");

        public InventoryDataImportTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
        }

        static void Run(string strDatabase, string strQuery)
        {
            // Run goes through a SqlConnection of its own to the named database, so statements
            // reach the source database and not the one BLDataAccess is connected to.
            using (System.Data.SqlClient.SqlConnection cnRun = new System.Data.SqlClient.SqlConnection(Database.ConnectionString(strDatabase)))
            {
                cnRun.Open();
                // The connection is disposed when the using block ends, whether or not the
                // statement succeeds.
                new System.Data.SqlClient.SqlCommand(strQuery, cnRun).ExecuteNonQuery();
            }
        }

        [Fact]
        public void SourceMastersAreImportedUnderTheirOwnNumbersOnce()
        {
            Run(strSource, "CREATE TABLE MstrCategory (CategoryNumber int, CategoryName varchar(50))");
            // The source holds categories 5 and 7, with names only.
            Run(strSource, "INSERT INTO MstrCategory VALUES (5, 'Stationery')");
            Run(strSource, "INSERT INTO MstrCategory VALUES (7, 'Books')");
            // The local table has columns that the source lacks, status and code, which the import
            // must fill.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE MstrCategory (CategoryNumber int, CategoryName varchar(250), CategoryStatus tinyint, CategoryCode varchar(250))");
            // These static settings are the connection through which BLDataImporting reads the
            // source. They stay set until the finally block clears the database name.
            ExtraAccess.BOL.BOExtraAccess.ServerName = Database.Server;
            ExtraAccess.BOL.BOExtraAccess.DatabaseName = strSource;
            ExtraAccess.BOL.BOExtraAccess.UserName = Database.UserName;
            ExtraAccess.BOL.BOExtraAccess.Password = Database.Password;
            try
            {
                // AppsImport selects which source package's layout is read.
                BLDataImporting blImport = new BLDataImporting { AppsImport = (byte)GeneralTools.BOL.Params.AppsImport.Garsatro };
                // ReadDataMaster returns the source's categories as a table, two rows here.
                DataTable dtCategory = blImport.ReadDataMaster((int)AccConfigApps.BOL.ConfigTransactions.Category);
                Assert.Equal(2, dtCategory.Rows.Count);

                // Importing twice keeps one row per source number.
                Assert.True(blImport.WriteDataMaster((int)AccConfigApps.BOL.ConfigTransactions.Category, dtCategory), blImport.objErr.ErrorMessage);
                // A second write of the same table must succeed without adding rows.
                Assert.True(blImport.WriteDataMaster((int)AccConfigApps.BOL.ConfigTransactions.Category, dtCategory));
                DataTable dtLocal = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT CategoryNumber, CategoryName, CategoryStatus FROM MstrCategory ORDER BY CategoryNumber");
                // Two rows after two writes mean each source number is written once.
                Assert.Equal(2, dtLocal.Rows.Count);
                // Row 1 in number order is category 7, kept under its source number.
                Assert.Equal(7, Convert.ToInt32(dtLocal.Rows[1]["CategoryNumber"]));
                Assert.Equal("Books", dtLocal.Rows[1]["CategoryName"]);
                // CategoryStatus, which the source lacks, is written as 1.
                Assert.Equal(1, Convert.ToInt32(dtLocal.Rows[1]["CategoryStatus"]));
            }
            finally
            {
                // The name is cleared so later tests do not read from a database about to be
                // dropped.
                ExtraAccess.BOL.BOExtraAccess.DatabaseName = null;
                // Dropping in finally removes the source even when an assert fails.
                Database.Drop(strSource);
            }
        }

        [Fact]
        public void SeriesSalesImportKeepsThePriceTypeOfSalesImportedBefore()
        {
            // A sale imported earlier, its price type already mapped to the local Retail (4).
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("CREATE TABLE TransSalesHead (TransHeadNumber int, PriceTypeNumber int)");
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead VALUES (1, 4)"));

            // The series import finds no further sales in the source.
            Assert.True(new BLDataImporting { AppsImport = (byte)GeneralTools.BOL.Params.AppsImport.Garsatro }.WriteDataSeriesItemSales(new DataTable(), 2));
            // The earlier sale's price type stays at 4.
            Assert.Equal(4, Convert.ToInt32(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT PriceTypeNumber FROM TransSalesHead WHERE TransHeadNumber = 1").Rows[0][0]));
        }

        [Fact]
        public void RenumberingTheSourceAccountsReportsAnUpdateThatFails()
        {
            // Account 120 is the last system account; 121 moves up by 1000, but 32000 in the small
            // column of AccBudget (listed before AccHeadMaster) cannot.
            Run(strSource, "CREATE TABLE AccBudget (AccountNumber smallint)");
            // 32000 + 1000 = 33000, above the 32767 that a smallint can hold, so this row's update
            // must fail.
            Run(strSource, "INSERT INTO AccBudget VALUES (32000)");
            Run(strSource, "CREATE TABLE AccHeadMaster (AccountNumber int, AccHeadStatus varchar(1))");
            // Account 120 has status '9', and 121 has status '1'.
            Run(strSource, "INSERT INTO AccHeadMaster VALUES (120, '9')");
            Run(strSource, "INSERT INTO AccHeadMaster VALUES (121, '1')");
            ExtraAccess.BOL.BOExtraAccess.ServerName = Database.Server;
            ExtraAccess.BOL.BOExtraAccess.DatabaseName = strSource;
            ExtraAccess.BOL.BOExtraAccess.UserName = Database.UserName;
            ExtraAccess.BOL.BOExtraAccess.Password = Database.Password;
            try
            {
                // ResetAccountNumber returns false when any renumbering update fails rather than
                // ignoring the failure.
                Assert.False(new BLDataImporting { AppsImport = (byte)GeneralTools.BOL.Params.AppsImport.Garsatro }.ResetAccountNumber());
            }
            finally
            {
                // The source settings are cleared and the source dropped in finally, as in the
                // category test.
                ExtraAccess.BOL.BOExtraAccess.DatabaseName = null;
                Database.Drop(strSource);
            }
        }
    }
}
