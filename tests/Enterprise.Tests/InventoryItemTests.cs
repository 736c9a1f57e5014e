/*
 * Exercises the inventory item masters against a real database, through the business layer, the
 * data layer and the item screens. The constructor connects to the fixture's database before every
 * test, builds the tables from DBUpdate.xml when MstrItems is missing, and sets the user type and
 * sales options that the item rules read. The tests share static state: BOGlobal,
 * OptionInventory.Sales, the objErr holders and the thread culture. So tests that switch the
 * culture or a global option put it back before asserting. The screen tests open real forms, read
 * private controls by reflection, and close modal dialogs with a timer so that nothing waits for a
 * click.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using MasterTools.BLL;
using Xunit;
using BLGeneral = Inventory.BLL.BLGeneral;

namespace Enterprise.Tests
{
    /// <summary>
    /// Inventory's item masters (items, prices, codes, opening stock, group settings) on a database
    /// the program's own Update Database made from the shipped table structure.
    /// </summary>
    [Collection("Database")]
    public class InventoryItemTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs every time. The
        /// credentials must be copied into BODBInfo before DataConnection uses them, and a failed
        /// connection fails the test at once.
        /// </summary>
        public InventoryItemTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            // The fixture's database is shared by the class, so only the first test to find
            // MstrItems missing builds the tables; later tests skip this step.
            if (!SQLDBAccess.DAL.DADataAccess.CheckTableExists("MstrItems"))
            {
                // Walks up from the build output one directory at a time until a directory
                // containing bin/DBUpdate.xml is found, so the test finds the shipped table
                // structure wherever it is run from.
                string strDir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(strDir, "bin", "DBUpdate.xml"))) strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
                Assert.True(SQLDBAccess.BLL.BLDataAccess.UpdateDatabase(Path.Combine(strDir, "bin", "DBUpdate.xml")));
            }
            // The administrator (user type 1) holds every privilege the item rules ask for.
            BOGlobal.UserTypeNumber = 1;
            // Clears sales options that a test may have set, so a switched MRP rule from one test
            // never carries into the next.
            OptionInventory.Sales = null;
        }

        /// <summary>
        /// Builds an item that passes the save rules: cost 80 is under retail 100, which is under
        /// MRP 120. Tests change single fields of it to trigger one rule at a time.
        /// </summary>
        static BOMstrItems NewItem(string strName, string strCode)
        {
            return new BOMstrItems { ItemName = strName, ItemCode = strCode, ItemStatus = 1, UnitNumberBasic = 1, ItemCostPrice = 80,
                RetailSalesPrice = 100, MaxRetailPrice = 120, PrivilegeValue = "1111111" };
        }

        [Fact]
        public void ItemIsSavedWithItsPriceAndCodeAndReadBack()
        {
            // Saving fills in the new ItemNumber on the same object, which the test then uses as
            // the key for the read-back.
            BLMstrItems blItems = new BLMstrItems();
            BOMstrItems boItem = NewItem("Sugar", "SUG");
            // The error holder's text is passed as the assertion message, so a refused save
            // reports which rule stopped it.
            Assert.True(blItems.SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            Assert.NotEqual(0, boItem.ItemNumber);

            BOMstrItems boFound = blItems.FindDetails(boItem.ItemNumber);
            Assert.Equal("Sugar", boFound.ItemName);
            Assert.Equal("SUG", boFound.ItemCode);
            Assert.Equal(80, boFound.ItemCostPrice);
            Assert.Equal(100, boFound.RetailSalesPrice);
            Assert.Equal(120, boFound.MaxRetailPrice);
        }

        [Fact]
        public void ItemWithoutNameOrWithAnotherItemsCodeIsRefused()
        {
            BLMstrItems blItems = new BLMstrItems();
            // A blank name is refused before the code is checked, and the holder carries that
            // rule's message.
            Assert.False(blItems.SaveDetails(NewItem("", "NONAME")));
            Assert.Equal("Name field can not be blank", BLMaster.objErr.ErrorMessage);

            Assert.True(blItems.SaveDetails(NewItem("Salt", "SLT")), BLMaster.objErr.ErrorMessage);
            // "SLT" already belongs to Salt, so a second item with the same code is refused even
            // though its name differs.
            Assert.False(blItems.SaveDetails(NewItem("Rock Salt", "SLT")));

            // An item's own codes must differ from each other.
            BOMstrItems boItem = NewItem("Tea", "TEA");
            // Setting the bar code equal to the item code triggers the rule that an item's own
            // codes must differ.
            boItem.BARCode = "TEA";
            Assert.False(blItems.SaveDetails(boItem));
            Assert.Equal("Item Code and Bar Code are same", BLMaster.objErr.ErrorMessage);
        }

        [Fact]
        public void PriceAboveMrpIsRefusedOnlyWhileTheSalesOptionForbidsIt()
        {
            BOMstrItems boItem = NewItem("Rice", "RCE");
            boItem.RetailSalesPrice = 130;
            // Retail 130 is over the MRP of 120, and MRPGreater is disabled, so the save must fail
            // with the message checked below.
            OptionInventory.Sales = new BOInventoryOptions { MRPGreater = new OptionBase { Enabled = false } };
            Assert.False(new BLMstrItems().SaveDetails(boItem));
            Assert.Equal("Item Retail Sales Price is greater than Max Retail Price", BLMaster.objErr.ErrorMessage);

            // The same options object is changed in place. Enabling MRPGreater lets the identical
            // item, still at 130 against 120, be saved.
            OptionInventory.Sales.MRPGreater.Enabled = true;
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
        }

        [Fact]
        public void ChangedValuesKeepPriceAndExpenseBetweenCostAndMrpAndArchiveTheOldPrice()
        {
            BOMstrItems boItem = NewItem("Oil", "OIL");
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            BLMstrItemDetails blDetails = new BLMstrItemDetails();
            // Starts from the item's saved cost of 80 and MRP of 120, so only the sales price and
            // the expense decide each outcome below.
            BOMstrItemDetails boChange = new BOMstrItemDetails { ItemNumber = boItem.ItemNumber, UnitNumber = 1, ItemCostPrice = 80, RetailSalesPrice = 110, MaxRetailPrice = 120 };

            // 110 + 15 expense is over the MRP of 120; 70 + 5 is under the cost of 80.
            boChange.SalesExpense = 15;
            // The price alone, 110, is under the MRP of 120; the refusal shows that the rule tests
            // the price plus the expense, 125.
            Assert.False(blDetails.SaveChangeItemValues(boChange));
            boChange.RetailSalesPrice = 70;
            boChange.SalesExpense = 5;
            Assert.False(blDetails.SaveChangeItemValues(boChange));

            // The old price is archived with the time read back in the day-first culture the programs run in.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is set before the save because the archive time is read back during
            // SaveChangeItemValues.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            boChange.RetailSalesPrice = 110;
            boChange.SalesExpense = 10;
            Assert.True(blDetails.SaveChangeItemValues(boChange));
            // The culture is restored before any assert, so a failing assert cannot leave en-IN on
            // the thread for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            // The list holds every item, so the row for this item is picked out by its number.
            DataRow drwItem = blDetails.ListChangeItemValues(0, 0, 0).Select("ItemNumber = " + boItem.ItemNumber)[0];
            Assert.Equal(110, Convert.ToDouble(drwItem["RetailSalesPrice"]));
            Assert.Equal(10, Convert.ToDouble(drwItem["SalesExpense"]));
            // Exactly one archive row must exist, holding the price 100 that NewItem saved, which
            // the change to 110 replaced.
            DataTable dtbOld = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT RetailSalesPrice FROM RecycleItemPrice WHERE ItemNumber = " + boItem.ItemNumber);
            Assert.Equal(100, Convert.ToDouble(((DataRow)Assert.Single(dtbOld.Rows))[0]));

            // On a month-first machine the old price is archived as well, under today's date.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            boChange.RetailSalesPrice = 105;
            // The result is stored and the culture restored before asserting, for the same reason
            // as above.
            bool blnSaved = blDetails.SaveChangeItemValues(boChange);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.True(blnSaved);
            // Ordering by TrashPriceNumber puts the first archive at Rows[0] (100) and this
            // change's archive at Rows[1] (110, replaced by 105).
            dtbOld = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT RetailSalesPrice, TrashDateTime FROM RecycleItemPrice WHERE ItemNumber = " + boItem.ItemNumber + " ORDER BY TrashPriceNumber");
            Assert.Equal(110, Convert.ToDouble(dtbOld.Rows[1]["RetailSalesPrice"]));
            // Only the date part is compared, so the time of day the row was written does not
            // matter.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(dtbOld.Rows[1]["TrashDateTime"]).Date);
        }

        [Fact]
        public void ChangeItemTaxRateLeavesTheRateOfAnItemUntickedByHand()
        {
            BOMstrItems boKept = NewItem("Ghee", "GHE");
            boKept.ItemGroupNumber = 7;
            boKept.GSTRate = 5;
            BOMstrItems boChanged = NewItem("Honey", "HNY");
            boChanged.ItemGroupNumber = 7;
            boChanged.GSTRate = 5;
            Assert.True(new BLMstrItems().SaveDetails(boKept), BLMaster.objErr.ErrorMessage);
            Assert.True(new BLMstrItems().SaveDetails(boChanged), BLMaster.objErr.ErrorMessage);

            // A WinForms timer ticks only while messages are pumped, which happens inside a modal
            // dialog's loop. Every 300 ms it closes any visible modal form the screen opens, so
            // the test cannot hang on one.
            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 300 };
            tmrClose.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.Close());
            tmrClose.Start();
            using (Inventory.UIL.frmChangeItemTaxRate frmRate = new Inventory.UIL.frmChangeItemTaxRate())
            {
                frmRate.Show();
                System.Windows.Forms.Application.DoEvents();
                // Reads a private instance field of the form by name; a renamed control makes
                // GetField return null and the test fail here.
                T Field<T>(string strName) => (T)typeof(Inventory.UIL.frmChangeItemTaxRate).GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmRate);
                // Choosing the item group type and group 7, then calling ShowDetails, loads the
                // items of that group. Exactly two rows are expected, so no other item in the
                // shared database may be put in group 7.
                Field<UserControls.UIL.ComboControl>("cboGroupType").SelectedValue = (int)eGroupType.ItemGroup;
                Field<MasterTools.UIL.TextMaster>("txtGroupElement").NumberColumn = 7;
                frmRate.ShowDetails();
                UserControls.UIL.DataGridControl dgvItems = Field<UserControls.UIL.DataGridControl>("dgvItems");
                Assert.Equal(2, dgvItems.Rows.Count);

                // Apply 18 to every listed item, untick Ghee's row by hand, move to Honey's row and save.
                Field<UserControls.UIL.TextControl>("txtSalesRate").Text = "18";
                // Apply writes the typed rate, 18, into every listed row before one row is
                // unticked.
                Field<System.Windows.Forms.Button>("btnApply").PerformClick();
                // Ghee's row is found by name rather than by position, since the grid's order is
                // not fixed by the test.
                int intRow = dgvItems.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(r => Convert.ToString(r.Cells["ItemName"].Value) == "Ghee").Index;
                // A checkbox cell is changed by entering edit mode and setting its editing value.
                // NotifyCurrentCellDirty then commits the change to the cell, and EndEdit closes
                // the edit.
                dgvItems.CurrentCell = dgvItems["GroupItem", intRow];
                dgvItems.BeginEdit(true);
                ((System.Windows.Forms.IDataGridViewEditingCell)dgvItems.CurrentCell).EditingCellFormattedValue = false;
                dgvItems.NotifyCurrentCellDirty(true);
                dgvItems.EndEdit();
                // With two rows, 1 - intRow is the other row: 0 gives 1 and 1 gives 0.
                dgvItems.CurrentCell = dgvItems["ItemName", 1 - intRow];
                frmRate.SaveDetails();
                frmRate.Close();
            }
            tmrClose.Dispose();

            // Ghee keeps its original 5 because its row was unticked, while Honey takes the
            // applied 18.
            Assert.Equal(5, new BLMstrItems().FindDetails(boKept.ItemNumber).GSTRate);
            Assert.Equal(18, new BLMstrItems().FindDetails(boChanged.ItemNumber).GSTRate);
        }

        [Fact]
        public void ItemCodesAreEditedTogetherAndABlankItemCodeIsRefused()
        {
            BOMstrItems boItem = NewItem("Soap", "SOP");
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            BLItemCodeEditing blCodes = new BLItemCodeEditing();

            // FindDetails returns the codes stored for the item, starting with "SOP" from NewItem.
            BOItemCodeEditing boCodes = blCodes.FindDetails(boItem.ItemNumber);
            Assert.Equal("SOP", boCodes.ItemCode);
            boCodes.ItemCode = "";
            Assert.False(blCodes.SaveDetails(boCodes));
            // This class reports through its own objErr, not BLMaster's, so the message is read
            // from BLItemCodeEditing.
            Assert.Equal("Item Code can not be blank", BLItemCodeEditing.objErr.ErrorMessage);

            boCodes.ItemCode = "SOAP1";
            boCodes.BARCode = "890123";
            Assert.True(blCodes.SaveDetails(boCodes), BLItemCodeEditing.objErr.ErrorMessage);
            // Reading the codes back again shows that both the new item code and the bar code were
            // written, not only kept on the object.
            boCodes = blCodes.FindDetails(boItem.ItemNumber);
            Assert.Equal("SOAP1", boCodes.ItemCode);
            Assert.Equal("890123", boCodes.BARCode);
        }

        [Fact]
        public void ItemDetailsAndOpeningStockThatTheDatabaseRefusesKeepTheirSavedRows()
        {
            // Opening stock is tied to this date in the global settings, so it is set before any
            // save.
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);
            Inventory.DAL.DAMstrItemDetails daDetails = new Inventory.DAL.DAMstrItemDetails();
            // Item 908 is used as a raw number with no item master row; the data layer saves
            // details and opening stock for it directly.
            BOMstrItemDetails boDetails = new BOMstrItemDetails { ItemNumber = 908, StockMinimum = 2, OpeningStock = 10, OpeningPrice = 4, OpeningCost = 4 };
            Assert.True(daDetails.SaveDetails(boDetails), MasterTools.DAL.DAMaster.objErr.ErrorMessage);
            Assert.True(daDetails.SaveStockOpening(boDetails), MasterTools.DAL.DAMaster.objErr.ErrorMessage);

            // The database refuses a negative minimum stock and an opening stock over 1000: the edit keeps what was saved.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE MstrItemDetails ADD CONSTRAINT MinimumNotNegative CHECK (StockMinimum >= 0)");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE TransItemStock ADD CONSTRAINT OpeningUpToThousand CHECK (StockInward <= 1000)");
            // EditMode sends the saves down the update path, over the rows that the first saves
            // created.
            boDetails.EditMode = true;
            boDetails.StockMinimum = -1;
            boDetails.OpeningStock = 5000;
            bool blnDetails = daDetails.SaveDetails(boDetails);
            bool blnOpening = daDetails.SaveStockOpening(boDetails);
            // The constraints are dropped before asserting, so a failing assert cannot leave them
            // on tables that other tests use.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE MstrItemDetails DROP CONSTRAINT MinimumNotNegative");
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("ALTER TABLE TransItemStock DROP CONSTRAINT OpeningUpToThousand");
            Assert.False(blnDetails);
            Assert.False(blnOpening);
            // The minimum of 2 and the opening quantity of 10 must still be there in all three
            // tables, so a refused edit must not have removed the earlier rows.
            Assert.Equal(2, daDetails.FindDetails(908).StockMinimum);
            Assert.Equal(10, Convert.ToDouble(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemQuantity FROM TransItemOpening WHERE ItemNumber = 908").Rows[0][0]));
            Assert.Equal(10, Convert.ToDouble(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT StockInward FROM TransItemStock WHERE ItemNumber = 908").Rows[0][0]));
        }

        [Fact]
        public void ExtraCodesThatCannotAllBeSavedKeepTheCodesSavedBefore()
        {
            BOMstrItems boItem = NewItem("Pencil", "PNCL");
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            BLItemCodeMultiple blCodes = new BLItemCodeMultiple();
            BOItemCodeMultiple boCodes = new BOItemCodeMultiple { MultipleCode = new System.Collections.Generic.List<BOItemCodeMaster> {
                new BOItemCodeMaster { ItemNumber = boItem.ItemNumber, ItemCode = "PN-1", UnitNumber = 1 } } };
            // The first list holds one code, PN-1, which saves normally.
            Assert.True(blCodes.SaveDetails(boCodes), BLItemCodeMultiple.objErr.ErrorMessage);

            // The second new code's batch number is past the column's range, so the database refuses it.
            boCodes.MultipleCode = new System.Collections.Generic.List<BOItemCodeMaster> {
                new BOItemCodeMaster { ItemNumber = boItem.ItemNumber, ItemCode = "PN-2", UnitNumber = 1 },
                new BOItemCodeMaster { ItemNumber = boItem.ItemNumber, ItemCode = "PN-3", UnitNumber = 1, BatchNumber = 9999999999 } };
            Assert.False(blCodes.SaveDetails(boCodes));
            // Only PN-1 remains. PN-2 was valid but was saved in the same call as the refused
            // PN-3, so it is not kept either.
            Assert.Equal(new[] { "PN-1" }, blCodes.FindDetails(boItem.ItemNumber).Select().Select(drw => (string)drw["ItemCode"]).ToArray());
        }

        [Fact]
        public void EditingABatchKeepsItsExpiryDate()
        {
            // The expiry text is read in the day-first culture the programs run in.
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN");
            BLMstrItemBatch blBatch = new BLMstrItemBatch();
            // ExpiryDateInfo is month and year text only. The expected stored date, checked below,
            // is the last day of that month: 31 December 2027.
            BOMstrItemBatch boBatch = new BOMstrItemBatch { ItemNumber = 905, BatchCode = "EXP27", BatchName = "Expiry 27", BatchStatus = 1, ExpiryDateInfo = "12/2027" };
            // Both results are kept, the culture restored, and only then asserted together, so no
            // assert runs while en-IN is still set.
            bool blnInserted = blBatch.SaveDetails(boBatch);
            boBatch.EditMode = true;
            boBatch.BatchName = "Expiry 2027";
            bool blnEdited = blBatch.SaveDetails(boBatch);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.True(blnInserted && blnEdited, BLMaster.objErr.ErrorMessage);

            object objExpiry = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemExpiryDate FROM MstrItemBatch WHERE BatchNumber = " + boBatch.BatchNumber).Rows[0][0];
            // The edit changed only the name, and the stored expiry must still be 31 December 2027
            // after it.
            Assert.Equal(new DateTime(2027, 12, 31), Convert.ToDateTime(objExpiry));
        }

        [Fact]
        public void BatchRectificationMovesBatchZeroPricesOntoTheDefaultBatch()
        {
            BOMstrItemBatch boBatch = new BOMstrItemBatch { ItemNumber = 906, BatchCode = "DEF906", BatchName = "Default 906", BatchStatus = 1, BatchSouce = 1 };
            // Saving fills in BatchNumber on the object; that number is what the moved price row
            // must point at.
            Assert.True(new BLMstrItemBatch().SaveDetails(boBatch), BLMaster.objErr.ErrorMessage);
            // Inserts a price row on batch 0 directly, bypassing the business layer, as data left
            // without a batch.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, RetailSalesPrice) VALUES (9060, 906, 1, 0, 50)");

            bool blnMultipleWas = Inventory.BOL.BOGeneralOption.MultipleBatch;
            // The batch move is run with MultipleBatch switched on, and the previous value is put
            // back before asserting.
            Inventory.BOL.BOGeneralOption.MultipleBatch = true;
            bool blnMoved = new BLMstrItemBatch().UpdateBatchFromDefaultItem();
            Inventory.BOL.BOGeneralOption.MultipleBatch = blnMultipleWas;
            Assert.True(blnMoved, BLMaster.objErr.ErrorMessage);
            DataTable dtbPrice = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT BatchNumber FROM MstrItemPrice WHERE ItemNumber = 906");
            // The single price row for item 906 now carries the new batch's number instead of 0.
            Assert.Equal(boBatch.BatchNumber, Convert.ToInt64(((DataRow)Assert.Single(dtbPrice.Rows))[0]));
        }

        [Fact]
        public void AnItemsSavedOpeningStockIsReportedAsFound()
        {
            BOGlobal.OpeningStock = new DateTime(2026, 4, 1);
            Inventory.DAL.DAMstrItemDetails daDetails = new Inventory.DAL.DAMstrItemDetails();
            Assert.True(daDetails.SaveStockOpening(new BOMstrItemDetails { ItemNumber = 909, OpeningStock = 6, OpeningPrice = 5, OpeningCost = 4 }));
            BOMstrItemDetails boFound = new BOMstrItemDetails { ItemNumber = 909 };
            // FindStockOpening reports success and fills OpeningStock on the object it is given,
            // which starts with only the item number.
            Assert.True(daDetails.FindStockOpening(boFound));
            Assert.Equal(6, boFound.OpeningStock);
        }

        [Fact]
        public void OpeningStockIsReplacedAndAZeroQuantityClearsIt()
        {
            BLMstrItemOpening blOpening = new BLMstrItemOpening();
            BOMstrItemOpening boOpening = new BOMstrItemOpening { YearNumber = BOGlobal.YearNumber, ItemNumber = 901, ItemQuantity = 10, ItemUnitPrice = 8, ItemTotalAmount = 80 };
            // The second argument is false for the first save and true for the later ones on the
            // same item.
            Assert.True(blOpening.SaveDetails(boOpening, false));
            boOpening.ItemQuantity = 12;
            boOpening.ItemTotalAmount = 96;
            Assert.True(blOpening.SaveDetails(boOpening, true));
            // The result is 12, not 10 + 12 = 22, so a later save replaces the quantity rather
            // than adding to it.
            Assert.Equal(12, blOpening.FindDetails(901).ItemQuantity);

            boOpening.ItemQuantity = 0;
            Assert.True(blOpening.SaveDetails(boOpening, true));
            // A zero quantity still saves successfully, and the read-back quantity is 0.
            Assert.Equal(0, blOpening.FindDetails(901).ItemQuantity);
        }

        [Fact]
        public void GroupSettingsKeepOnlySlabsWithIncentiveOrCommission()
        {
            // Group 7 is inserted directly so the settings have a group to attach to.
            DataAccess.BLL.BLDataAccess.ExecuteNonQuery("INSERT INTO MstrItemGroups (ItemGroupNumber, ItemGroupName, ItemGroupStatus) VALUES (7, 'Grocery', 1)");
            BOMstrItemGroups boGroup = new BOMstrItemGroups { Number = 7, TotalSalesAmount = 5000, IncentiveAmount = 100, SalesPromotion = new DataTable() };
            foreach (string strColumn in new[] { "TotalSalesMinimum", "TotalSalesMaximum", "IncentiveAmount", "CommissionAmount" })
                boGroup.SalesPromotion.Columns.Add(strColumn, typeof(double));
            // The first slab has neither incentive nor commission (0 and 0) and is dropped; the
            // second (10 and 5) is kept.
            boGroup.SalesPromotion.Rows.Add(0, 1000, 0, 0);
            boGroup.SalesPromotion.Rows.Add(1000, 5000, 10, 5);
            BLItemGroupCategory blGroups = new BLItemGroupCategory();
            Assert.True(blGroups.SaveGroupSettings(boGroup));

            BOMstrItemGroups boFound = blGroups.FindGroupSettings(7);
            Assert.Equal(5000, boFound.TotalSalesAmount);
            DataRow drwSlab = (DataRow)Assert.Single(boFound.SalesPromotion.Rows);
            // The kept slab starts at 1000, showing it is the second row that was added.
            Assert.Equal(1000, Convert.ToDouble(drwSlab["TotalSalesMinimum"]));

            Assert.True(blGroups.RemoveGroupSettings(7));
            // After removal, FindGroupSettings still returns an object, with a total of 0.
            Assert.Equal(0, blGroups.FindGroupSettings(7).TotalSalesAmount);

            // A fractional slab is saved as typed also under a comma-decimal culture.
            boGroup.SalesPromotion.Rows.Clear();
            boGroup.SalesPromotion.Rows.Add(0, 1000, 2.5, 0);
            System.Globalization.CultureInfo ciWas = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes 2.5 as 2,5, and the read-back must still be 2.5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            bool blnSaved = blGroups.SaveGroupSettings(boGroup);
            System.Threading.Thread.CurrentThread.CurrentCulture = ciWas;
            Assert.True(blnSaved);
            drwSlab = (DataRow)Assert.Single(blGroups.FindGroupSettings(7).SalesPromotion.Rows);
            Assert.Equal(2.5, Convert.ToDouble(drwSlab["IncentiveAmount"]));
        }

        [Fact]
        public void OpeningStockDateReadsDayFirstAndFallsBackToTheYearStart()
        {
            // "05-04-2023" is read day first, giving 5 April 2023.
            Assert.Equal(new DateTime(2023, 4, 5), BLGeneral.OpeningStockDate("05-04-2023"));
            BOGlobal.DateYearStart = new DateTime(2026, 4, 1);
            // Text that is not a date gives the year start held in BOGlobal.DateYearStart.
            Assert.Equal(new DateTime(2026, 4, 1), BLGeneral.OpeningStockDate("no date"));
        }

        [Fact]
        public void CreateItemsStartsOnUnitOneAndShowsAFoundItemsUnit()
        {
            BLMstrUnits blUnits = new BLMstrUnits();
            // Unit number 1 is created if it is missing, since the form is expected to select unit
            // 1.
            if (blUnits.SearchDetails().Select("NumberColumn = 1").Length == 0)
                Assert.True(blUnits.SaveDetails(new BOMstrUnits { Name = "Numbers", UnitCode = "Nos", Status = 1 }), BLMaster.objErr.ErrorMessage);
            BOMstrItems boItem = NewItem("Ink", "INK");
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            using (Inventory.UIL.frmItemCreationBasic frmItem = new Inventory.UIL.frmItemCreationBasic())
            {
                // Controls.Find searches nested containers because the second argument is true;
                // [0] takes the first match.
                System.Windows.Forms.ComboBox cboUnits = (System.Windows.Forms.ComboBox)frmItem.Controls.Find("cboUnits", true)[0];
                frmItem.Show();
                // Showing the form runs its load, which selects unit 1 before any item is found.
                Assert.Equal(1, Convert.ToInt32(cboUnits.SelectedValue));
                // The selection is cleared first, so the check below shows that FindDetails itself
                // selected the item's unit.
                cboUnits.SelectedIndex = -1;
                frmItem.FindDetails(boItem.ItemNumber);
                Assert.Equal(1, Convert.ToInt32(cboUnits.SelectedValue));
            }
        }

        [Fact]
        public void CreateItemsShowsAFoundItemsHsnAndASaveUnchangedKeepsIt()
        {
            BLMstrUnits blUnits = new BLMstrUnits();
            if (blUnits.SearchDetails().Select("NumberColumn = 1").Length == 0)
                Assert.True(blUnits.SaveDetails(new BOMstrUnits { Name = "Numbers", UnitCode = "Nos", Status = 1 }), BLMaster.objErr.ErrorMessage);
            // Saving fills in the HSN record's Number, which the item then refers to.
            GeneralTools.BOL.BOMstrHSNCode boHSN = new GeneralTools.BOL.BOMstrHSNCode { Name = "Tea leaves", Code = "0902", Status = 1, GSTRate = 5 };
            Assert.True(new GeneralTools.BLL.BLMstrHSNCode().SaveDetails(boHSN));
            BOMstrItems boItem = NewItem("Green Tea", "GTEA");
            boItem.HSNNumber = boHSN.Number;
            boItem.GSTRate = 5;
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            string strMessages = "";
            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer { Interval = 300 };
            // Besides closing modal forms, the timer records each one's title, so any dialog
            // raised during the save is caught.
            tmrClose.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { strMessages += f.Text + ";"; f.Close(); });
            tmrClose.Start();
            using (Inventory.UIL.frmItemCreationBasic frmItem = new Inventory.UIL.frmItemCreationBasic())
            {
                System.Windows.Forms.ComboBox cboHSNCode = (System.Windows.Forms.ComboBox)frmItem.Controls.Find("cboHSNCode", true)[0];
                frmItem.Show();
                frmItem.FindDetails(boItem.ItemNumber);
                Assert.Equal("Tea leaves", cboHSNCode.Text);
                frmItem.SaveDetails();
            }
            tmrClose.Dispose();
            // An empty record means the unchanged save raised no dialog.
            Assert.Equal("", strMessages);
            // The stored HSN number is still the one the item was saved with.
            Assert.Equal(boHSN.Number, Convert.ToInt64(DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT HSNNumber FROM MstrItems WHERE ItemNumber = " + boItem.ItemNumber).Rows[0][0]));
        }

        [Fact]
        public void PriceModificationKeepsARowTheUserUntickedOutOfTheSave()
        {
            BOMstrItems boItem = NewItem("Ruler", "RULR");
            Assert.True(new BLMstrItems().SaveDetails(boItem), BLMaster.objErr.ErrorMessage);
            // The price type captions that the screen shows, as the program's start reads them.
            BLConfigPriceTypes.PriceTypeObject(new BLConfigPriceTypes().FindPriceTypes());
            using (Inventory.UIL.frmPriceModification frmPrice = new Inventory.UIL.frmPriceModification())
            {
                System.Windows.Forms.DataGridView dgvPrice = (System.Windows.Forms.DataGridView)frmPrice.Controls.Find("dgvItemPrice", true)[0];
                frmPrice.Show();
                frmPrice.ShowDetails();
                // The row is found through the bound DataRowView's ItemNumber, not by its position
                // in the grid.
                int intRow = dgvPrice.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(r => Convert.ToInt64(((DataRowView)r.DataBoundItem)["ItemNumber"]) == boItem.ItemNumber).Index;
                // A price typed into the row ticks it for the save; the user then unticks it.
                dgvPrice.CurrentCell = dgvPrice["MaxRetailPrice", intRow];
                dgvPrice.BeginEdit(true);
                // Setting the MRP cell and ending the edit ticks UpdatePrice, which is checked
                // before it is unticked.
                dgvPrice.CurrentCell.Value = 130;
                dgvPrice.EndEdit();
                Assert.True(Convert.ToBoolean(dgvPrice["UpdatePrice", intRow].Value));
                dgvPrice.CurrentCell = dgvPrice["UpdatePrice", intRow];
                dgvPrice.BeginEdit(true);
                ((System.Windows.Forms.IDataGridViewEditingCell)dgvPrice.CurrentCell).EditingCellFormattedValue = false;
                dgvPrice.NotifyCurrentCellDirty(true);
                dgvPrice.EndEdit();
                // The untick must stand after the edit ends, so typing into the row does not tick
                // it back.
                Assert.False(Convert.ToBoolean(dgvPrice["UpdatePrice", intRow].Value));
            }
        }
    }
}
