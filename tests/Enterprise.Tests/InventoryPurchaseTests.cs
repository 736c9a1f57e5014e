/*
 * Tests purchase costing and checks, stock movements, damage and stock conversion entries, price
 * grouping and some of their screens against one database per class. InventoryPurchaseDatabase
 * builds that database once, with the program's Update Database and shipped configuration plus two
 * items. Connect runs again before every test because connection, user and year are static and
 * other classes in the collection set their own. Entries get a key and a transaction number, are
 * saved through their business layer, and are checked by SQL or by reading back. Many tests add
 * their own items so they do not depend on each other's stock.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// A fresh database made by the program's own Update Database, with one item that the
    /// purchases and stock entries move.
    /// </summary>
    public class InventoryPurchaseDatabase : DatabaseFixture
    {
        /// <summary>
        /// xUnit builds a class fixture once for the test class, so the schema and items below are
        /// created once and shared by all its tests.
        /// </summary>
        public InventoryPurchaseDatabase()
        {
            // Connects first, since the update and insert calls below all go through the
            // connection.
            Connect();
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "bin", "DBUpdate.xml"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            // Builds the tables; the configuration step then ships the option and settings rows,
            // and shows its error message if it fails.
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "bin", "DBUpdate.xml")));
            Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateConfiguration(Path.Combine(strDir, "bin", "DBConfig.xml")), SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
            // Pen (7) and Ink (8), both active with basic unit 1; Line and the stock tests move
            // these items.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (7, 'PEN', 'Pen', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (8, 'INK', 'Ink', 1, 1)");
        }

        /// <summary>
        /// Public so that each test's constructor can connect again to this fixture's database.
        /// </summary>
        public void Connect()
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            // Name comes from DatabaseFixture and picks this class's database.
            Assert.True(BLDataAccess.DataConnection(Database.Server, Name), BLDataAccess.objErr.ErrorMessage);
            // User type and the year's number and range are set as a session would have them,
            // since entries are saved into the current year.
            BOGlobal.UserTypeNumber = 1;
            BOGlobal.YearNumber = 1;
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            BOGlobal.DateYearStop = new DateTime(2027, 3, 31);
        }
    }

    /// <summary>
    /// Purchase costing and checks, and the stock that purchases and stock entries leave, through
    /// the purchase and stock business layers.
    /// </summary>
    [Collection("Database")]
    public class InventoryPurchaseTests : IClassFixture<InventoryPurchaseDatabase>
    {
        /// <summary>
        /// Runs before every test, so the connection and globals point at this database even after
        /// another test class has changed them.
        /// </summary>
        public InventoryPurchaseTests(InventoryPurchaseDatabase dbPurchase)
        {
            dbPurchase.Connect();
        }

        /// <summary>
        /// A purchase line of item 7 in unit 1 whose stock quantity equals its quantity, for
        /// example Line(400, 10) for 10 units worth 400.
        /// </summary>
        static BOTransPurchGroupDetails Line(double dblAmount, double dblQuantity)
        {
            return new BOTransPurchGroupDetails { ItemNumber = 7, UnitNumber = 1, ItemTotalAmount = dblAmount, ItemQuantity = dblQuantity, StockQuantity = dblQuantity };
        }

        [Fact]
        public void PurchaseChargesAreSpreadOverTheLinesByAmount()
        {
            // 100 in charges, 60 expense plus 40 other, on 1000 of items.
            BOTransPurchaseGroupHead boHead = new BOTransPurchaseHead { ItemTotalAmount = 1000, InvoiceExpense = 60, OtherCharges = 40 };
            boHead.TransDetails.Add(Line(400, 10));
            boHead.TransDetails.Add(Line(600, 20));
            // Ten free units on the second line, so its cost is spread over 20 + 10 = 30 units.
            boHead.TransDetails[1].DiscQuantity = 10;
            // Costing fills each line's cost amount and cost rate in place on the head's details.
            new BLTransPurchGroupHead().CalculateCostAmount(boHead);

            // The first line carries 40% of the 100 in charges: (400 + 40) / 10. Free quantity
            // lowers the unit cost of the second: (600 + 60) / 30.
            Assert.Equal(44, boHead.TransDetails[0].ItemCostAmount);
            // 100 in charges on 1000 of items is 10%, the cost rate the first line must carry.
            Assert.Equal(10, boHead.TransDetails[0].ItemCostRate);
            // 600 plus its 60% share of 100 is 660, and 660 / 30 = 22.
            Assert.Equal(22, boHead.TransDetails[1].ItemCostAmount);

            // A purchase order is not costed.
            BOTransPurchaseGroupHead boOrder = new BOTransPurchOrderHead { ItemTotalAmount = 1000, InvoiceExpense = 100 };
            boOrder.TransDetails.Add(Line(400, 10));
            new BLTransPurchGroupHead().CalculateCostAmount(boOrder);
            // The order's line keeps a cost of 0 although it carries a 100 expense.
            Assert.Equal(0, boOrder.TransDetails[0].ItemCostAmount);
        }

        [Fact]
        public void PurchaseNeedsTheSupplierBillAmountAndAnItem()
        {
            // A fresh layer object for each check, since objErr holds the message of the last
            // failure.
            BLTransPurchGroupHead blHead = new BLTransPurchGroupHead();
            // A purchase with no document amount and no lines must stop on the missing amount, so
            // the amount is checked before the items.
            Assert.False(blHead.SaveValidation(new BOTransPurchaseHead { PrivilegeValue = "1111111" }));
            Assert.Equal("Document Amount not specified", blHead.objErr.ErrorMessage);

            // A goods receive note comes without a bill, so it is stopped only by having no item.
            blHead = new BLTransPurchGroupHead();
            // Also without lines, but this head type needs no document amount, so the items check
            // is what fails.
            Assert.False(blHead.SaveValidation(new BOTransGoodsReceiveHead { PrivilegeValue = "1111111" }));
            Assert.Equal("No items or services entered in this transaction", blHead.objErr.ErrorMessage);
        }

        [Fact]
        public void PurchaseIsReadBackAndAddsItsQuantityToStock()
        {
            BLTransPurchGroupHead blPurchase = new BLTransPurchGroupHead();
            // Dates are given as quoted SQL text, the form these heads carry into their queries.
            BOTransPurchaseGroupHead boPurchase = new BOTransPurchaseHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'10/Apr/2026'", DocumentNumber = "B-17", DocumentDate = "'09/Apr/2026'", DocumentAmount = 500, TransactionAmount = 500 };
            // The key and transaction numbers are taken before lines are added and the entry is
            // saved.
            boPurchase.TransHeadNumber = blPurchase.NextKeyNumber(boPurchase);
            boPurchase.TransactionNumber = blPurchase.NextTransNumber(boPurchase);
            boPurchase.TransDetails.Add(Line(500, 10));
            // On failure the layer's error message is shown with the assertion.
            Assert.True(blPurchase.SaveDetails(boPurchase), blPurchase.objErr.ErrorMessage);

            // Read back by type and head number as the base purchase head.
            BOTransPurchaseGroupHead boRead = blPurchase.FindDetails((int)eTransTypes.Purchase, boPurchase.TransHeadNumber);
            Assert.Equal("B-17", boRead.DocumentNumber);
            Assert.Equal(500, boRead.TransactionAmount);
            // Item 7's stock must be the 10 units this purchase brought in.
            Assert.Equal(10, new BLMstrItemDetails().FindCurrentStock(7));
        }

        [Fact]
        public void PurchaseIsEditedAndDeletedThroughTheTrashCopy()
        {
            BLTransPurchGroupHead blPurchase = new BLTransPurchGroupHead();
            BOTransPurchaseGroupHead boPurchase = new BOTransPurchaseHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'10/Apr/2026'", DocumentNumber = "B-18", DocumentDate = "'10/Apr/2026'", DocumentAmount = 100, TransactionAmount = 100 };
            boPurchase.TransHeadNumber = blPurchase.NextKeyNumber(boPurchase);
            boPurchase.TransactionNumber = blPurchase.NextTransNumber(boPurchase);
            // Ink, so this purchase does not change the Pen stock other tests check.
            boPurchase.TransDetails.Add(new BOTransPurchGroupDetails { ItemNumber = 8, UnitNumber = 1, ItemTotalAmount = 100, ItemQuantity = 5, StockQuantity = 5 });
            Assert.True(blPurchase.SaveDetails(boPurchase), blPurchase.objErr.ErrorMessage);

            // Editing copies the saved purchase, its lines and services to the trash first (the trash
            // time is read back in the day-first culture the programs run in).
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            // EditMode makes the next save an edit of the saved purchase rather than a new one.
            boPurchase.EditMode = true;
            // The chained assignment sets document, transaction and line amount all to 120.
            boPurchase.DocumentAmount = boPurchase.TransactionAmount = boPurchase.TransDetails[0].ItemTotalAmount = 120;
            Assert.True(blPurchase.SaveDetails(boPurchase), blPurchase.objErr.ErrorMessage);
            // The reread must show the edited 120 and not the saved 100.
            Assert.Equal(120, blPurchase.FindDetails((int)eTransTypes.Purchase, boPurchase.TransHeadNumber).TransactionAmount);

            // Deletes the edited purchase through the same layer.
            Assert.True(blPurchase.DeleteDetails(boPurchase), blPurchase.objErr.ErrorMessage);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            // No head row may remain for the purchase.
            Assert.Equal(0, Convert.ToInt32(BLDataAccess.ExecuteDataQuery("SELECT COUNT(*) AS N FROM TransPurchaseHead WHERE TransHeadNumber = " + boPurchase.TransHeadNumber).Rows[0]["N"]));
        }

        [Fact]
        public void ImportedSalesOrderLinesTakeTheItemStockSoTheInvoiceSaves()
        {
            // Rice: 10 bought, 2 ordered by a sales order (which moves no stock).
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (9, 'RICE', 'Rice', 1, 1)");
            BLTransPurchGroupHead blPurchase = new BLTransPurchGroupHead();
            BOTransPurchaseGroupHead boPurchase = new BOTransPurchaseHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'10/Apr/2026'", DocumentNumber = "B-19", DocumentDate = "'10/Apr/2026'", DocumentAmount = 1000, TransactionAmount = 1000 };
            boPurchase.TransHeadNumber = blPurchase.NextKeyNumber(boPurchase);
            boPurchase.TransactionNumber = blPurchase.NextTransNumber(boPurchase);
            boPurchase.TransDetails.Add(new BOTransPurchGroupDetails { ItemNumber = 9, UnitNumber = 1, ItemTotalAmount = 1000, ItemQuantity = 10, StockQuantity = 10 });
            Assert.True(blPurchase.SaveDetails(boPurchase), blPurchase.objErr.ErrorMessage);
            // A sales order inserted directly, with one line of 2 Rice whose stored stock is 0.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesOrderHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate) VALUES (31, 1, 1, 31, '13/Apr/2026')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesOrderDetails (TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, ItemQuantity, CurrentStock) VALUES (31, 1, 9, 1, 2, 0)");

            // The invoice's import reads the order's lines with the sales options; under-stock
            // sales not allowed, so the lines need the stock, as typed lines get it.
            BOInventoryOptions boOption = InventorySalesTests.Options();
            boOption.UnderStock = new OptionBase { Enabled = false };
            BLTransSalesGroupDetails blItems = InventorySalesTests.SalesItems(boOption);
            // The order's lines are read as the invoice import reads them.
            BOTransSalesGroupDetails boLine = blItems.FindDetails((int)eTransTypes.SalesOrder, 31)[0];
            // The line carries the item's stock of 10 from the purchase, not the 0 stored with the
            // order.
            Assert.Equal(10, boLine.CurrentStock);
            blItems.RowItemValidations(boLine);
            // With that stock the line's validation must not end in the error category.
            Assert.NotEqual(BOValidation.CATEGORY_ERROR, boLine.ValidationNumber);
        }

        [Fact]
        public void InwardItemPricesThatTheDatabaseRefusesKeepThePricesSavedBefore()
        {
            // The data layer is used directly with an update target of type 101 and head 41.
            Inventory.DAL.DATransItemPrice daPrice = new Inventory.DAL.DATransItemPrice { boUpdate = new BOItemPriceUpdate { TransTypeNumber = 101, TransHeadNumber = 41 } };
            // Saves two prices for item 7, 100 and 200, as the prices already stored.
            Assert.True(daPrice.SaveDetails(new[] { 100.0, 200.0 }.Select(dblPrice => new BOTransItemPrice { ItemNumber = 7, UnitNumber = 1, RetailSalesPrice = dblPrice }).ToList()));

            // The database refuses a price over 1000: the edit's first line has one, its last line not.
            BLDataAccess.ExecuteNonQuery("ALTER TABLE TransItemPrice ADD CONSTRAINT PriceUpToThousand CHECK (RetailSalesPrice <= 1000)");
            // 5000 breaks the check, 300 would pass, so the save as a whole must fail.
            bool blnSaved = daPrice.SaveDetails(new[] { 5000.0, 300.0 }.Select(dblPrice => new BOTransItemPrice { ItemNumber = 7, UnitNumber = 1, RetailSalesPrice = dblPrice }).ToList());
            // The constraint is dropped before asserting, so it cannot stay on the table for later
            // tests even when the assertion fails.
            BLDataAccess.ExecuteNonQuery("ALTER TABLE TransItemPrice DROP CONSTRAINT PriceUpToThousand");
            Assert.False(blnSaved);
            // The stored rows, ordered by serial, must still be exactly 100 and 200: nothing of
            // the failed edit remains.
            Assert.Equal(new[] { 100.0, 200.0 }, BLDataAccess.ExecuteDataQuery("SELECT RetailSalesPrice FROM TransItemPrice WHERE TransHeadNumber = 41 ORDER BY TransSerialNumber").Select().Select(drw => Convert.ToDouble(drw[0])).ToArray());
        }

        [Fact]
        public void PriceGroupCustomerRateIsTheRetailRateOfItsItems()
        {
            // Dal (10) is put into a new price group below.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (10, 'DAL', 'Dal', 1, 1)");
            BOMstrPriceGroup boGroup = new BOMstrPriceGroup { Name = "Grains", Status = 1, PriceCalculation = 3, ProfitRateCustomer = 12.5, ProfitRateMember = 8 };
            // Saving gives the group its Number; on failure the master layer's shared error
            // message is shown.
            Assert.True(new BLMstrPriceGroup().SaveDetails(boGroup), MasterTools.BLL.BLMaster.objErr.ErrorMessage);
            // A one-column table of item numbers is what the grouping save takes; here it holds
            // only Dal.
            System.Data.DataTable dtbItems = new System.Data.DataTable();
            dtbItems.Columns.Add("ItemNumber", typeof(long));
            dtbItems.Rows.Add(10L);
            // RateUpdate asks the save to copy the group's rates onto its items.
            Assert.True(new BLMstrItems().SaveItemGrouping(new BOItemGrouping { GroupTypeNumber = (int)BOEnums.GroupTypes.PriceGroup, GroupElementNumber = boGroup.Number, ItemNumbers = dtbItems, RateUpdate = true }), MasterTools.BLL.BLMaster.objErr.ErrorMessage);

            // The customer (retail) level keeps the typed rate wherever the group's rates are read.
            Assert.Equal(12.5, Convert.ToDouble(BLDataAccess.ExecuteDataQuery("SELECT ProfitRateRetail FROM MstrItemRates WHERE ItemNumber = 10").Rows[0][0]));
            // The sales price calculation for Dal must read the same 12.5 retail and 8 member
            // rates.
            BOInwardItemPrice boPrice = new BLTransInventoryDetails().ItemSalesPriceCalculation(10);
            Assert.Equal(12.5, boPrice.RetailRate);
            Assert.Equal(8, boPrice.MemberRate);
        }

        [Fact]
        public void RequisitionOrdersTheDaysToCoverOfTheAverageSalesPlusTheExtra()
        {
            // One sale of 300 Pens inserted directly.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate) VALUES (901, 1, 1, 901, '15/Apr/2026')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesDetails (TransHeadNumber, TransSerialNumber, ItemNumber, ItemQuantity) VALUES (901, 1, 7, 300)");

            // 300 sold in the 30 days of April is 10 a day; 7 days of it and 10% more is 77.
            BLReportInventory blReport = new BLReportInventory();
            // The report is picked by number and initialized before its range and grouping are
            // set.
            TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral { ReportNumber = 71 };
            blReport.ReportInitialize(boReport);
            boReport.ReportStartDate = new DateTime(2026, 4, 1);
            boReport.ReportStopDate = new DateTime(2026, 4, 30);
            boReport.GroupTypeNumber = 7;
            boReport.GroupKeyNumber = 10;
            // The row is picked by item code, so other items in the result do not affect the
            // check.
            System.Data.DataRow drwPen = blReport.ShowReport(boReport).Select("ItemCode = 'PEN'")[0];
            // SalesAvarage and OrderQuantity are the report's column names as spelled.
            Assert.Equal(10, Convert.ToDouble(drwPen["SalesAvarage"]));
            Assert.Equal(77, Convert.ToDouble(drwPen["OrderQuantity"]));
        }

        [Fact]
        public void ShippedColumnSettingsShowThePurchaseGridColumns()
        {
            // The purchase grid's third column (the item name, column number 103) as the screen's
            // own list gives it; the MRP (108), which that list leaves at 0, shows at a plain width.
            System.Data.DataTable dtbColumns = new BLConfigSettingsColumn().FindDetails((int)eTransTypes.Purchase, eInvOptColType.Items);
            // The shipped purchase item grid settings hold 44 columns.
            Assert.Equal(44, dtbColumns.Rows.Count);
            System.Data.DataRow drwItem = dtbColumns.Select("ColumnNumber = 103")[0];
            // Width and caption of the item name column as shipped.
            Assert.Equal(250, Convert.ToInt32(drwItem["ValueViewWidth"]));
            Assert.Equal("Item", drwItem["ValueViewCaption"]);
            // MRP's shipped width of 0 must be read as a plain 80.
            Assert.Equal(80, Convert.ToInt32(dtbColumns.Select("ColumnNumber = 108")[0]["ValueViewWidth"]));
        }

        [Fact]
        public void PhysicalStockLineTakesTheDifferenceFromTheCurrentStock()
        {
            // Counted 7 where the books hold 10: the line moves 3 out, at the line's price.
            BOTransStockDetails boCount = new BOTransStockDetails { ItemNumber = 7, UnitNumber = 1, CurrentStock = 10, PhysicalStock = 7, NetUnitPrice = 5 };
            // The call is told which column was edited, the physical stock column here.
            new BLTransStockDetails().CellEditCompleted(boCount, (int)eColTransStock.PhysicalStock);
            // 7 − 10 = −3, and −3 × 5 = −15 as the gross amount.
            Assert.Equal(-3, boCount.ItemQuantity);
            Assert.Equal(-15, boCount.GrossAmount);
        }

        [Fact]
        public void PhysicalStockEntrySetsTheStockToTheCount()
        {
            // Ink has no stock yet; a count of 4 brings it to 4.
            BOTransStockDetails boCount = new BOTransStockDetails { ItemNumber = 8, UnitNumber = 1, CurrentStock = new BLMstrItemDetails().FindCurrentStock(8), PhysicalStock = 4, NetUnitPrice = 2 };
            new BLTransStockDetails().CellEditCompleted(boCount, (int)eColTransStock.PhysicalStock);

            BLTransStockHead blStock = new BLTransStockHead();
            // A physical stock head saved through the stock layer like any stock entry.
            BOTransStockHead boStock = new BOTransPhysicalStockHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'11/Apr/2026'" };
            boStock.TransHeadNumber = blStock.NextKeyNumber(boStock);
            boStock.TransactionNumber = blStock.NextTransNumber(boStock);
            boStock.TransDetails.Add(boCount);
            Assert.True(blStock.SaveDetails(boStock), blStock.objErr.ErrorMessage);
            // After the save, Ink's stock must equal the count of 4, whatever it was before.
            Assert.Equal(4, new BLMstrItemDetails().FindCurrentStock(8));
        }

        [Fact]
        public void DamageStockLowersTheStock()
        {
            // Measured against the stock before the entry, so the result does not depend on which
            // tests ran first.
            double dblBefore = new BLMstrItemDetails().FindCurrentStock(8);
            BLTransStockHead blStock = new BLTransStockHead();
            BOTransStockHead boDamage = new BOTransDamageStockHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'11/Apr/2026'" };
            boDamage.TransHeadNumber = blStock.NextKeyNumber(boDamage);
            boDamage.TransactionNumber = blStock.NextTransNumber(boDamage);
            // 2 units at 5, gross 10.
            boDamage.TransDetails.Add(new BOTransStockDetails { ItemNumber = 8, UnitNumber = 1, ItemQuantity = 2, StockQuantity = 2, BasicQuantity = 1, NetUnitPrice = 5, GrossAmount = 10 });
            Assert.True(blStock.SaveDetails(boDamage), blStock.objErr.ErrorMessage);
            // The damage entry must take exactly its 2 units off Ink's stock.
            Assert.Equal(dblBefore - 2, new BLMstrItemDetails().FindCurrentStock(8));
        }

        [Fact]
        public void DamageLineTaxFollowsTheTaxRateTyped()
        {
            // A damage line of 50 net: 18% typed in the tax rate cell gives 9 tax and 59 in all.
            BOTransDamageDetails boLine = new BOTransDamageDetails { ItemQuantity = 2, ItemUnitPrice = 25, ItemNetAmount = 50 };
            // CellValidating takes the edited column and the typed text, and returns true when it
            // accepts them.
            Assert.True(new BLTransDamageDetails().CellValidating(boLine, (int)eTranColsDamage.SalesTaxRate, "18"));
            // 18% of 50 is 9 and 50 + 9 is 59, compared to two decimal places.
            Assert.Equal(9, boLine.SalesTaxAmount, 2);
            Assert.Equal(59, boLine.ItemTotalAmount, 2);
        }

        [Fact]
        public void DamageSearchFindsTheDamageEntryByItsNumber()
        {
            // A damage head inserted directly with head number 41 and transaction number 6.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransDamageHead (TransHeadNumber, TransTypeNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, TransactionRemarks, TransactionAmount) " +
                "VALUES (41, 110, 1, 1, 6, '14/Apr/2026', 'Broken in transit', 59)");
            BLTransDamageDetails blDamage = new BLTransDamageDetails();
            // The search is given 6 as its key, matching the inserted row's transaction number.
            System.Data.DataTable dtbFound = blDamage.SearchDetails(new TransTools.BOL.BOTransSearch { TransKeyNumber = 6 });
            // Checked for null first, so a failed search shows the layer's error message.
            Assert.True(dtbFound != null && dtbFound.Rows.Count == 1, blDamage.objErr.ErrorMessage);
            Assert.Equal("Broken in transit", dtbFound.Rows[0]["TransactionRemarks"]);
            // The amount is converted first, since the database may return it as a type other than
            // double.
            Assert.Equal(59.0, Convert.ToDouble(dtbFound.Rows[0]["TransactionAmount"]));
        }

        [Fact]
        public void DamageEntryKeepsItsCustomerWhenTheLedgerSearchIsClosedWithoutAChoice()
        {
            // This timer closes only the search popups, leaving the damage screen open.
            using (Timer tmrClose = new Timer { Interval = 300 })
            using (Inventory.UIL.frmDamageProcessing frmDamage = new Inventory.UIL.frmDamageProcessing { boHead = new BOTransDamageEntryHead { PrivilegeValue = "1111111" } })
            {
                // A popup closed this way returns without a choice, the case under test.
                tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<BasicTools.UIL.frmSearchPopup>().Where(f => f.Visible).ToList().ForEach(f => f.Close());
                tmrClose.Start();
                frmDamage.Show();
                // The debtor box holds the shown text, while its Tag holds the ledger number.
                Control txtDebtor = frmDamage.Controls.Find("txtDebtor", true)[0];
                txtDebtor.Text = "CUST";
                txtDebtor.Tag = "5";    // the customer picked before
                ((Button)frmDamage.Controls.Find("btnSearchDebtor", true)[0]).PerformClick();
                // Both the earlier number and the text must survive the empty search.
                Assert.Equal("5", txtDebtor.Tag.ToString());
                Assert.Equal("CUST", txtDebtor.Text);
            }
        }

        [Fact]
        public void FoundDamageEntryAndStockConversionShowAndKeepTheirDocumentDate()
        {
            BLTransDamageHead blDamage = new BLTransDamageHead();
            // A damage entry whose document date lies before its transaction date, so the two
            // cannot be confused.
            BOTransDamageHead boDamage = new BOTransDamageEntryHead { YearNumber = 1, SeriesNumber = 1, TransactionDate = "'15/Apr/2026'", DocumentNumber = "DN-9", DocumentDate = "'03/Apr/2026'" };
            boDamage.TransactionNumber = blDamage.NextTransNumber(boDamage);
            boDamage.TransDetails.Add(new BOTransDamageDetails { ItemNumber = 8, UnitNumber = 1, ItemQuantity = 1, ItemUnitPrice = 5, ItemNetAmount = 5, ItemTotalAmount = 5 });
            Assert.True(blDamage.SaveDetails(boDamage), blDamage.objErr.ErrorMessage);
            // Clay (23) and Pot (24) go in with one multi-row insert, for the conversion below.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (23, 'CLAY', 'Clay', 1, 1), (24, 'POT', 'Pot', 1, 1)");
            BOTransStockConversion boConversion = SavedConversion(23, 24, 1);
            // SavedConversion stores no document date, so one is written directly.
            BLDataAccess.ExecuteNonQuery("UPDATE TransConvertionHead SET DocumentDate = '03/Apr/2026' WHERE TransHeadNumber = " + boConversion.TransHeadNumber);

            // On a machine that writes dates month first, a found entry shows its document date
            // day first, as its transaction date, and saving it unchanged keeps it.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // A month-first culture, so a date read or written in the wrong order would show or
            // store day and month swapped.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                using (Inventory.UIL.frmDamageProcessing frmDamage = new Inventory.UIL.frmDamageProcessing { boHead = new BOTransDamageEntryHead { PrivilegeValue = "1111111" } })
                {
                    frmDamage.Show();
                    // Finds the saved entry by head number, as the screen's own search would.
                    frmDamage.FindDetails(boDamage.TransHeadNumber);
                    // The masked box shows the document date day first.
                    Assert.Equal("03-04-2026", frmDamage.Controls.Find("mskDocDate", true)[0].Text);
                    // Saved unchanged; the stored date is checked after the culture is restored.
                    frmDamage.SaveDetails();
                }
                using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
                {
                    frmConversion.Show();
                    frmConversion.FindDetails(boConversion.TransHeadNumber);
                    Assert.Equal("03-04-2026", frmConversion.Controls.Find("mskBatchDate", true)[0].Text);
                    frmConversion.SaveDetails();
                }
            }
            finally
            {
                // The culture is restored even when an assertion inside fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            }
            // Both stored document dates must still be the ones written before the screens opened.
            Assert.Equal(new DateTime(2026, 4, 3), Convert.ToDateTime(BLDataAccess.ExecuteDataQuery("SELECT DocumentDate FROM TransDamageHead WHERE TransHeadNumber = " + boDamage.TransHeadNumber).Rows[0][0]));
            Assert.Equal(new DateTime(2026, 4, 3), Convert.ToDateTime(BLDataAccess.ExecuteDataQuery("SELECT DocumentDate FROM TransConvertionHead WHERE TransHeadNumber = " + boConversion.TransHeadNumber).Rows[0][0]));
        }

        [Fact]
        public void StockEntryShowsTheSeriesOfAFoundEntry()
        {
            // A series of its own, so the check below cannot pass by showing a default series.
            GeneralTools.BOL.BOMstrSeries boSeries = SavedSeries("Store Counter", "SC");
            BLTransStockHead blStock = new BLTransStockHead();
            BOTransStockHead boDamage = new BOTransDamageStockHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = (int)boSeries.Number, TransactionDate = "'12/Apr/2026'" };
            boDamage.TransHeadNumber = blStock.NextKeyNumber(boDamage);
            boDamage.TransactionNumber = blStock.NextTransNumber(boDamage);
            boDamage.TransDetails.Add(new BOTransStockDetails { ItemNumber = 8, UnitNumber = 1, ItemQuantity = 1, StockQuantity = 1, BasicQuantity = 1, NetUnitPrice = 5, GrossAmount = 5 });
            Assert.True(blStock.SaveDetails(boDamage), blStock.objErr.ErrorMessage);
            // The screen's kind comes from the head object given to it before Show.
            using (Inventory.UIL.frmTransStockEntry frmStock = new Inventory.UIL.frmTransStockEntry { boMain = new BOTransDamageStockHead() })
            {
                frmStock.Show();
                // Finds the damage stock entry by head number.
                frmStock.FindDetails(boDamage.TransHeadNumber);
                // The series combo must show the entry's own series name.
                Assert.Equal("Store Counter", frmStock.Controls.Find("cboSeries", true)[0].Text);
            }
        }

        [Fact]
        public void StockEntryGridTakesTheColumnSettingsOfItsType()
        {
            // Stock adjust settings that name only the item (103) and the quantity (109).
            System.Data.DataTable dtbColumns = new System.Data.DataTable();
            // Number, width, focus and locked columns are ints; the caption column keeps the
            // default string type.
            foreach (string strColumn in new[] { "ColumnNumber", "ValueViewWidth", "ValueColumnFocus", "ValueColumnLocked" }) dtbColumns.Columns.Add(strColumn, typeof(int));
            dtbColumns.Columns.Add("ValueViewCaption");
            // Each row gives column number, width, focus, locked and caption.
            dtbColumns.Rows.Add(103, 200, 1, 0, "Article");
            dtbColumns.Rows.Add(109, 90, 1, 0, "Qty");
            // A static, so these settings apply to every stock adjust screen opened afterwards in
            // this process.
            BOTransInventoryHead.ColumnSettingsStockAdjust = new BOSettingsInventory { SettingsDetails = dtbColumns };
            using (Inventory.UIL.frmTransStockEntry frmStock = new Inventory.UIL.frmTransStockEntry { boMain = new BOTransStockAdjustHead() })
            {
                frmStock.Show();
                System.Windows.Forms.DataGridView dgvItems = ((UserControls.UIL.EntryGridControl)frmStock.Controls.Find("egcItems", true)[0]).dgcMain;
                // The grid takes the caption set for the item column.
                Assert.Equal("Article", dgvItems.Columns["ItemName"].HeaderText);
                Assert.True(dgvItems.Columns["Quantity"].Visible);
                // A column missing from the settings, the unit price, is hidden.
                Assert.False(dgvItems.Columns["UnitPrice"].Visible);
            }
        }

        [Fact]
        public void OpeningStockScreenLeavesStockThatCanBeSold()
        {
            // Tools > Advanced Tools > Opening Stock: 20 of an item, then corrected to 15.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (11, 'OATS', 'Oats', 1, 1)");
            // Sets the opening stock date global before the screen opens.
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);
            using (Inventory.UIL.frmItemStockOpening frmOpening = new Inventory.UIL.frmItemStockOpening())
            {
                frmOpening.Show();
                // Only the form's direct child boxes that can be edited, in their control order:
                // the quantity first, then the value.
                TextBox[] txtValues = frmOpening.Controls.OfType<TextBox>().Where(t => !t.ReadOnly).ToArray();
                // Saving twice shows that the second save replaces the first: 15 remains, not 20 +
                // 15.
                foreach (string strQuantity in new[] { "20", "15" })
                {
                    // Reloads Oats before each entry, as a user picking the item again would.
                    frmOpening.FindDetails(11);
                    txtValues[0].Text = strQuantity;
                    txtValues[1].Text = "120";
                    // The Save button is found by its caption, with "&" marking its access key.
                    frmOpening.Controls.OfType<Button>().Single(b => b.Text == "&Save").PerformClick();
                }
            }
            // The stock a sales line is checked against.
            Assert.Equal(15, new BLMstrItemDetails().FindBatchStock(11, 0));
        }

        [Fact]
        public void StockConversionTakesTheRawMaterialsGrossAsItsTotal()
        {
            // 2 of an item at 120 (its MRP, chosen in the Price box, not its retail price of 110; GST 5%) typed into the raw material grid.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic, GSTRate) VALUES (12, 'WHEAT', 'Wheat', 1, 1, 5)");
            // Price row for Wheat: retail 110, MRP 120, cost 100.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, RetailSalesPrice, MaxRetailPrice, ItemCostPrice) VALUES (112, 12, 1, 0, 110, 120, 100)");
            // Item code row, so the code typed into the grid resolves to Wheat.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItemCodes (ItemNumber, UnitNumber, BatchNumber, ItemCode) VALUES (12, 1, 0, 'WHEAT')");
            using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
            {
                frmConversion.Show();
                ((ComboBox)frmConversion.Controls.Find("cboPriceType", true)[0]).SelectedValue = (byte)ePriceType.MRP;
                DataGridView dgvItems = ((UserControls.UIL.EntryGridControl)frmConversion.Controls.Find("egcItems", true)[0]).dgcMain;
                // An empty row for TypeCells to fill; the grid gets focus so its cells can enter
                // edit mode.
                dgvItems.Rows.Add();
                dgvItems.Focus();
                TypeCells(dgvItems, new[] { "ItemCode", "WHEAT" }, new[] { "Quantity", "2" });
                // 2 × 120 = 240; retail would give 220 and adding 5% GST would give 252, so the
                // total is the gross at MRP.
                Assert.Equal(240, BasicTools.BLL.BLCommon.UnboxDouble(frmConversion.Controls.Find("txtTransAmount", true)[0].Text));
            }
        }

        /// <summary>Types each (column, text) pair into row 0 of an entry grid, one cell edit after another, as a user does.</summary>
        static void TypeCells(DataGridView dgvGrid, params string[][] strCells)
        {
            // Each pair is a column name and the text typed into row 0 of that column.
            foreach (string[] strCell in strCells)
            {
                // Makes the cell current first, because BeginEdit edits the current cell.
                dgvGrid.CurrentCell = dgvGrid.Rows[0].Cells[strCell[0]];
                // BeginEdit(true) selects the cell's text; EditingControl is null if the edit does
                // not start, for example on a read-only cell, and the next line then throws.
                dgvGrid.BeginEdit(true);
                dgvGrid.EditingControl.Text = strCell[1];
                // The editing control gets focus and DoEvents handles the queued input messages,
                // as a real keystroke would.
                dgvGrid.EditingControl.Focus();
                Application.DoEvents();
                // EndEdit commits the text and raises the grid's end-of-edit events, so each pair
                // is handled before the next cell is typed.
                dgvGrid.EndEdit();
            }
        }

        [Fact]
        public void StockConversionKeepsTheQuantityTypedBeforeThePriceInBothGrids()
        {
            // Plate (21) with its item code, so the code cell resolves.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (21, 'PLATE', 'Plate', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItemCodes (ItemNumber, UnitNumber, BatchNumber, ItemCode) VALUES (21, 1, 0, 'PLATE')");
            using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
            {
                frmConversion.Show();
                // Item, quantity 2, then price 60, in the raw material grid and the production grid.
                foreach (string strGrid in new[] { "egcItems", "egcService" })
                {
                    DataGridView dgvGrid = ((UserControls.UIL.EntryGridControl)frmConversion.Controls.Find(strGrid, true)[0]).dgcMain;
                    dgvGrid.Rows.Add();
                    dgvGrid.Focus();
                    // Quantity is typed before the price, the order under test.
                    TypeCells(dgvGrid, new[] { "ItemCode", "PLATE" }, new[] { "Quantity", "2" }, new[] { "UnitPrice", "60" });
                    // The quantity must still be 2 after the price is typed.
                    Assert.Equal(2, BasicTools.BLL.BLCommon.UnboxDouble(dgvGrid.Rows[0].Cells["Quantity"].Value));
                    // 2 × 60 = 120 as the line's gross.
                    Assert.Equal(120, BasicTools.BLL.BLCommon.UnboxDouble(dgvGrid.Rows[0].Cells["GrossAmount"].Value));
                }
            }
        }

        /// <summary>
        /// Saves an active series in the tax series group and returns it; callers read its Number,
        /// set by the save.
        /// </summary>
        static GeneralTools.BOL.BOMstrSeries SavedSeries(string strName, string strCode)
        {
            GeneralTools.BOL.BOMstrSeries boSeries = new GeneralTools.BOL.BOMstrSeries { Name = strName, Code = strCode, Remarks = "", Status = 1 };
            boSeries.Group.Number = (long)GeneralTools.BOL.eSeriesType.TaxSeries;
            Assert.True(new GeneralTools.BLL.BLMstrSeries().SaveDetails(boSeries), GeneralTools.BLL.BLMstrSeries.objErr.ErrorMessage);
            return boSeries;
        }

        static BOTransStockConversion SavedConversion(int intItemFrom, int intItemTo, int intSeries, double dblTaxRate = 0)
        {
            // 1 of one item converted into 1 of another, at MRP, its lines at the items' GST rate.
            BLTransStockConversion blConversion = new BLTransStockConversion();
            // DocumentDate is the SQL text null, so no document date is stored; prices follow MRP.
            BOTransStockConversion boConversion = new BOTransStockConversion { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = intSeries, TransactionDate = "'13/Apr/2026'", DocumentDate = "null", PriceTypeNumber = (int)ePriceType.MRP };
            // Key and transaction numbers are taken before the save, like every other entry here.
            boConversion.TransHeadNumber = blConversion.NextKeyNumber(boConversion);
            boConversion.TransactionNumber = blConversion.NextTransNumber(boConversion);
            // The consumed item goes into TransDetails and the produced item into TransServices,
            // one unit each.
            boConversion.TransDetails.Add(new BOTransStockDetails { ItemNumber = intItemFrom, UnitNumber = 1, ItemQuantity = 1, StockQuantity = 1, BasicQuantity = 1, SalesTaxRate = dblTaxRate });
            boConversion.TransServices.Add(new BOTransStockDetails { ItemNumber = intItemTo, UnitNumber = 1, ItemQuantity = 1, StockQuantity = 1, BasicQuantity = 1, SalesTaxRate = dblTaxRate });
            Assert.True(blConversion.SaveDetails(boConversion), blConversion.objErr.ErrorMessage);
            return boConversion;
        }

        [Fact]
        public void StockAdjustSavesItsLinesAfterAStockConversionIsSavedAndFound()
        {
            // Salt (13) is produced by the conversion, Brine (15) consumed.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (13, 'SALT', 'Salt', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (15, 'BRINE', 'Brine', 1, 1)");
            BOTransStockConversion boConversion = SavedConversion(15, 13, 1);
            BLTransStockHead blStock = new BLTransStockHead();
            // Adjusts saved twice: first right after the conversion, then after the conversion's
            // lines have been read back as its screen does.
            foreach (bool blnFound in new[] { false, true })
            {
                // The conversion screen reads its produced lines from the service table.
                if (blnFound) new BLTransStockDetails().FindDetails(boConversion, (byte)110);
                BOTransStockHead boAdjust = new BOTransStockAdjustHead { PrivilegeValue = "1111111", YearNumber = 1, SeriesNumber = 1, TransactionDate = "'13/Apr/2026'" };
                boAdjust.TransHeadNumber = blStock.NextKeyNumber(boAdjust);
                boAdjust.TransactionNumber = blStock.NextTransNumber(boAdjust);
                boAdjust.TransDetails.Add(new BOTransStockDetails { ItemNumber = 13, UnitNumber = 1, ItemQuantity = 5, StockQuantity = 5, BasicQuantity = 1, NetUnitPrice = 2, GrossAmount = 10 });
                Assert.True(blStock.SaveDetails(boAdjust), blStock.objErr.ErrorMessage);
                // Each adjust must store exactly its one line.
                Assert.Equal(1, Convert.ToInt32(BLDataAccess.ExecuteDataQuery("SELECT COUNT(*) AS N FROM TransStockAdjustDetails WHERE TransHeadNumber = " + boAdjust.TransHeadNumber).Rows[0]["N"]));
            }
            // 1 made by the conversion and 5 by each adjust.
            Assert.Equal(11, new BLMstrItemDetails().FindCurrentStock(13));
        }

        [Fact]
        public void FoundStockConversionKeepsItsPriceTypeThroughASave()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (14, 'SUGAR', 'Sugar', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (16, 'CANE', 'Cane', 1, 1)");
            // A series of its own, so the conversion is not found in series 1.
            GeneralTools.BOL.BOMstrSeries boSeries = SavedSeries("Kitchen", "KT");
            BOTransStockConversion boConversion = SavedConversion(16, 14, (int)boSeries.Number);
            using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
            {
                frmConversion.Show();
                // Finds the saved conversion by head number.
                frmConversion.FindDetails(boConversion.TransHeadNumber);
                // The price type combo must show MRP, the type the conversion was saved with.
                Assert.Equal("MRP", frmConversion.Controls.Find("cboPriceType", true)[0].Text);
                // Saved unchanged from the screen.
                frmConversion.SaveDetails();
            }
            // The stored price type must still be the MRP number written by SavedConversion.
            Assert.Equal(3, Convert.ToInt32(BLDataAccess.ExecuteDataQuery("SELECT PriceTypeNumber FROM TransConvertionHead WHERE TransHeadNumber = " + boConversion.TransHeadNumber).Rows[0][0]));
        }

        [Fact]
        public void FoundStockConversionSavedUnchangedKeepsEveryColumnOfItsLines()
        {
            // Flour (19) and Bread (20), both at 18% GST.
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic, GSTRate) VALUES (19, 'FLOUR', 'Flour', 1, 1, 18), (20, 'BREAD', 'Bread', 1, 1, 18)");
            BOTransStockConversion boConversion = SavedConversion(19, 20, (int)SavedSeries("Bakery", "BK").Number, 18);
            // Joins all values of the first consumption row and the first production row, so any
            // column the resave changes alters the string.
            Func<string> Lines = () => string.Join(";", new[] { "TransConvertConsumption", "TransConvertProduction" }.Select(strTable => string.Join(",", BLDataAccess.ExecuteDataQuery("SELECT * FROM " + strTable + " WHERE TransHeadNumber = " + boConversion.TransHeadNumber).Rows[0].ItemArray)));
            string strSaved = Lines();
            // The 18% rate must be among the stored values before the resave.
            Assert.Contains(",18,", strSaved);
            using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
            {
                frmConversion.Show();
                frmConversion.FindDetails(boConversion.TransHeadNumber);
                frmConversion.SaveDetails();
            }
            // The screen's unchanged save must leave every value of both lines as stored.
            Assert.Equal(strSaved, Lines());
        }

        [Fact]
        public void StockConversionBrowsesBackRightAfterItOpensForAUserWithTheViewRight()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (27, 'WOOL', 'Wool', 1, 1), (28, 'YARN', 'Yarn', 1, 1)");
            BOTransStockConversion boConversion = SavedConversion(27, 28, 1);
            // The privilege row named Stock Conversion and user 7's value row for it, so the
            // rights come from these rows.
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber, PrivilegeName) VALUES (21309, 'Stock Conversion')");
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) VALUES (21309, 7, '1111111')");
            string strDialogs = "";
            Timer tmrClose = new Timer { Interval = 300 };
            // Records each modal dialog's caption and closes it, so the test can require that none
            // appeared.
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { strDialogs += f.Text + ";"; f.Close(); });
            tmrClose.Start();
            // The user number is kept so the finally block can restore it.
            long lngUserWas = BOGlobal.UserNumber;
            BOGlobal.UserTypeNumber = 2;    // a user with every Stock Conversion right
            BOGlobal.UserNumber = 7;
            try
            {
                using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
                {
                    frmConversion.Show();
                    // Browses back from a freshly opened screen.
                    frmConversion.BrowseDetails(false);
                    // The shown conversion is read from the screen's private head field.
                    BOTransStockConversion boShown = (BOTransStockConversion)typeof(Inventory.UIL.frmTransStockConversion).GetField("boHead", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmConversion);
                    // The entry shown must be the conversion saved by this test.
                    Assert.Equal(boConversion.TransHeadNumber, boShown.TransHeadNumber);
                }
            }
            finally
            {
                // Restored even when an assertion fails; user type goes back to 1, the value the
                // other tests use.
                BOGlobal.UserTypeNumber = 1;
                BOGlobal.UserNumber = lngUserWas;
                tmrClose.Dispose();
            }
            // Any dialog, including a rights warning, fails the test.
            Assert.Equal("", strDialogs);
        }

        [Fact]
        public void StockConversionFoundRightAfterItOpensIsDeletedForAUserWithTheDeleteRight()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (29, 'CANE', 'Cane', 1, 1), (30, 'JAGG', 'Jaggery', 1, 1)");
            BOTransStockConversion boConversion = SavedConversion(29, 30, 1);
            // Adds the privilege row only when it is missing, since the browse test may already
            // have added it.
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeItems (PrivilegeNumber, PrivilegeName) SELECT 21309, 'Stock Conversion' WHERE NOT EXISTS (SELECT 1 FROM ConfigPrivilegeItems WHERE PrivilegeNumber = 21309)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) VALUES (21309, 8, '1111111')");
            string strDialogs = "";
            Timer tmrAnswer = new Timer { Interval = 300 };
            // Every modal dialog is answered Yes; setting DialogResult on a modal form also closes
            // it.
            tmrAnswer.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { strDialogs += f.Text + ";"; f.DialogResult = DialogResult.Yes; });
            tmrAnswer.Start();
            long lngUserWas = BOGlobal.UserNumber;
            BOGlobal.UserTypeNumber = 2;    // a user with every Stock Conversion right
            BOGlobal.UserNumber = 8;
            try
            {
                using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
                {
                    frmConversion.Show();
                    // The conversion is found right after the screen opens, then deleted.
                    frmConversion.FindDetails(boConversion.TransHeadNumber);
                    frmConversion.DeleteDetails();
                }
            }
            finally
            {
                BOGlobal.UserTypeNumber = 1;
                BOGlobal.UserNumber = lngUserWas;
                tmrAnswer.Dispose();
            }
            // Confirmation dialogs are allowed, but none may be the rights warning.
            Assert.DoesNotContain("User Privileges", strDialogs);
            // The conversion's head row must be gone.
            Assert.Equal(0, BLDataAccess.ExecuteDataQuery("SELECT TransHeadNumber FROM TransConvertionHead WHERE TransHeadNumber = " + boConversion.TransHeadNumber).Rows.Count);
        }

        [Fact]
        public void StockConversionFoundThreeTimesAndSavedKeepsItsOwnLines()
        {
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (17, 'MILK', 'Milk', 1, 1)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItems (ItemNumber, ItemCode, ItemName, ItemStatus, UnitNumberBasic) VALUES (18, 'CURD', 'Curd', 1, 1)");
            GeneralTools.BOL.BOMstrSeries boSeries = SavedSeries("Dairy", "DA");
            BOTransStockConversion boFirst = SavedConversion(17, 18, (int)boSeries.Number);
            // Two conversions in opposite directions: 17 into 18, then 18 into 17.
            BOTransStockConversion boSecond = SavedConversion(18, 17, (int)boSeries.Number);
            // Its consumed, produced and stock lines (item numbers), as saved and after the resave.
            Func<string> Lines = () => string.Join(";", new[] { "TransConvertConsumption", "TransConvertProduction", "TransItemStock" }.Select(strTable => string.Join(",", BLDataAccess.ExecuteDataQuery("SELECT ItemNumber FROM " + strTable + " WHERE TransHeadNumber = " + boSecond.TransHeadNumber + (strTable == "TransItemStock" ? " AND TransTypeNumber = 109" : "") + " ORDER BY ItemNumber").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()))));
            // Consumed 18, produced 17, and stock rows for both items.
            Assert.Equal("18;17;17,18", Lines());
            // The head number the search dialog must pick; the timer reads it at each tick, so
            // changing it retargets the next search.
            long lngPick = 0;
            using (Timer tmrPick = new Timer { Interval = 300 })
            using (Inventory.UIL.frmTransStockConversion frmConversion = new Inventory.UIL.frmTransStockConversion())
            {
                // Picks the conversion in the search dialog: Show, its row, Accept.
                tmrPick.Tick += (sender, e) => Application.OpenForms.OfType<TransTools.UIL.frmSearchTransaction>().Where(f => f.Visible).ToList().ForEach(f =>
                {
                    ((Button)f.Controls.Find("btnShow", true)[0]).PerformClick();
                    DataGridView dgvSearch = (DataGridView)f.Controls.Find("dgvSearch", true)[0];
                    // Single throws unless exactly one row holds that head number; the row's first
                    // visible cell becomes current, since a hidden cell cannot be.
                    dgvSearch.CurrentCell = dgvSearch.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["TransHeadNumber"].Value) == lngPick).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    ((Button)f.Controls.Find("btnSubmit", true)[0]).PerformClick();
                });
                tmrPick.Start();
                frmConversion.Show();
                // Finds the second, then the first, then the second again, so lines of the first
                // left on the screen would show in the resave.
                foreach (BOTransStockConversion boFind in new[] { boSecond, boFirst, boSecond })
                {
                    lngPick = boFind.TransHeadNumber;
                    frmConversion.SearchDetails();
                }
                // Saves the second conversion as the screen now holds it.
                frmConversion.SaveDetails();
            }
            // The second conversion's rows must be unchanged.
            Assert.Equal("18;17;17,18", Lines());
        }

        [Fact]
        public void PurchaseOpensInTheDefaultSeriesOfInventorySettings()
        {
            // Two series, the second saved as the purchase default (a byte) by Inventory Settings; the list holds smallints.
            GeneralTools.BOL.BOMstrSeries boSeries = null;
            foreach (string strName in new[] { "Retail Purchase", "Wholesale Purchase" })
            {
                // The first two letters serve as each series' code.
                boSeries = SavedSeries(strName, strName.Substring(0, 2));
            }
            new BLConfiguration().ReadSettings(new ProgressBar());
            // Stored as a byte, so the series number must fit in one.
            OptionInventory.Purchase.DefaultSeries = (byte)boSeries.Number;
            Assert.True(new BLConfigOptionInventory().SaveDetails((int)eTransInventory.Purchase, (byte)eInvOptType.All), BLConfigOptionInventory.objErr.ErrorMessage);
            new BLConfiguration().ReadSettings(new ProgressBar());
            using (Inventory.UIL.frmMDIMain frmMain = new Inventory.UIL.frmMDIMain())
            {
                frmMain.Show();
                // Opens a purchase screen through the same call the menus use.
                Inventory.EAL.EAInventory.PurchaseTransaction((int)eTransTypes.Purchase);
                // The new screen must start on the saved default series.
                Assert.Equal("Wholesale Purchase", frmMain.ActiveMdiChild.Controls.Find("cboSeries", true)[0].Text);
            }
        }

        [Fact]
        public void PurchaseItemDropdownRowsAreTallEnoughForItsFont()
        {
            // A bare host form, so the grid control can be shown without any inventory screen.
            using (Form frmHost = new Form())
            {
                // The purchase grid's item column and the screen's item list.
                UserControls.UIL.EntryGridControl egcItems = new UserControls.UIL.EntryGridControl();
                frmHost.Controls.Add(egcItems);
                // A single item name column with a lookup filled from the item list.
                egcItems.GridColumns = new UserControls.UIL.DGVColumn[] {
                    new UserControls.UIL.DGVColumn { Name = "ItemName", Title = "Item", Visible = true, Focus = true, HasLookup = true, LookupData = new BLMstrItems().SearchDetails() } };
                frmHost.Show();
                // One empty row whose item cell is edited below.
                egcItems.dgcMain.Rows.Add("");
                egcItems.dgcMain.Focus();
                Application.DoEvents();
                // An edit of the item cell opens the drop-down of the items.
                egcItems.dgcMain.CurrentCell = egcItems.dgcMain[0, 0];
                // Starting the edit opens the item drop-down.
                egcItems.dgcMain.BeginEdit(true);
                Application.DoEvents();
                // The drop-down is a private field of the grid control, read by reflection.
                DataGridView dgvSearch = ((UserControls.UIL.frmSearchDropdown)typeof(UserControls.UIL.EntryGridControl).GetField("searchDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(egcItems)).dgvSearch;
                // Mono draws no text in a row lower than this.
                Assert.True(dgvSearch.Rows[0].Height >= dgvSearch.DefaultCellStyle.Font.Height + 9);
                // Ends the edit before the host form is disposed.
                egcItems.dgcMain.EndEdit();
            }
        }

        [Fact]
        public void SalesReconciliationSavesTheRowTickedInTheSortedGrid()
        {
            // Two card sales: number 1 to Anu, number 2 to Zara.
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, CustomerPhone, TransactionAmount) VALUES (901, 1, '12/Apr/2026', 'Anu', '111', 50)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransSalesHead (TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, CustomerPhone, TransactionAmount) VALUES (902, 2, '12/Apr/2026', 'Zara', '222', 70)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransCardPayment (TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, TransactionAmount) VALUES (901, 102, 1, 0, '', 50)");
            BLDataAccess.ExecuteNonQuery("INSERT INTO TransCardPayment (TransHeadNumber, TransTypeNumber, TransSerialNumber, CreditCardNumber, PaymentReference, TransactionAmount) VALUES (902, 102, 1, 0, '', 70)");
            // The report dates are kept and restored below, since the screen reads these globals.
            DateTime dteStartWas = BOGlobal.DateReportStart, dteStopWas = BOGlobal.DateReportStop;
            BOGlobal.DateReportStart = new DateTime(2026, 4, 1);
            BOGlobal.DateReportStop = new DateTime(2026, 4, 30);

            // The screen reads its dates in the day-first culture the programs run in.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is switched for the screen and put back after it closes.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            Timer tmrClose = new Timer { Interval = 300 };
            tmrClose.Tick += (sender, e) => Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            using (Inventory.UIL.frmSalesReconciliation frmReconcile = new Inventory.UIL.frmSalesReconciliation { TransTypeNumber = (int)eTransReconcile.Sales })
            {
                frmReconcile.Show();
                // Loads the card sales in the report range into the grid.
                frmReconcile.ShowDetails();
                // Sorted by customer, last name first (two clicks on its header), and Zara's payment reference entered and ticked.
                DataGridView dgvReconcile = (DataGridView)frmReconcile.Controls.Find("dgvItemPrice", true)[0];
                // Descending by name puts Zara's sale in row 0, so row order no longer matches
                // load order.
                dgvReconcile.Sort(dgvReconcile.Columns["CustomerName"], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal("Zara", dgvReconcile.Rows[0].Cells["CustomerName"].Value);
                // Enters the reference in the sorted row 0 and ticks it for saving.
                dgvReconcile.Rows[0].Cells["PaymentReference"].Value = "REF-Z";
                dgvReconcile.Rows[0].Cells["UpdatePrice"].Value = 1;
                // The save must find the record behind the sorted row.
                frmReconcile.SaveDetails();
            }
            tmrClose.Dispose();
            // Culture and report dates are put back before the assertions.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            BOGlobal.DateReportStart = dteStartWas;
            BOGlobal.DateReportStop = dteStopWas;
            // Zara's payment, head 902, must carry the reference.
            Assert.Equal("REF-Z", BLDataAccess.ExecuteDataQuery("SELECT PaymentReference FROM TransCardPayment WHERE TransHeadNumber = 902").Rows[0][0]);
            // Anu's payment, head 901, must keep its empty reference, so the save did not write to
            // the row that had been first before sorting.
            Assert.Equal("", BLDataAccess.ExecuteDataQuery("SELECT PaymentReference FROM TransCardPayment WHERE TransHeadNumber = 901").Rows[0][0]);
        }
    }
}
