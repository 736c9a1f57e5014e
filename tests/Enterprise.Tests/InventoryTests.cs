/*
 * Checks Inventory's price arithmetic and invoice rounding without a database, then a few data
 * classes against a live one. Each price test builds a BOPriceCalculation, runs a BLMstrPriceGroup
 * method that writes its results back onto that same object, and compares the fields. The database
 * class connects as the settings tests do and creates only the tables each test queries.
 */
using System.Collections.Generic;
using System.Data;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.DAL;
using BasicTools.BOL;
using Xunit;

namespace Enterprise.Tests
{
    public class InventoryTests
    {
        /// <summary>
        /// Cost 100, MRP 150 and purchase 80 are fixed, so only the method and the rate vary.
        /// </summary>
        private static BOPriceCalculation Price(byte bytMethod, double dblRate)
        {
            return new BOPriceCalculation { PriceCalculation = bytMethod, ItemCostPrice = 100, MaxRetailPrice = 150, PurchasePrice = 80, ProfitRate = dblRate };
        }

        [Fact]
        public void PriceGroupMethodsPriceFromCostAndMrp()
        {
            // Markup on cost, discount off MRP, cost plus and MRP minus a share of the margin.
            double[] dblExpected = { 110, 135, 105, 145 };
            // Rate 10 by method: 1 gives 100 + 10% = 110; 2 gives 150 − 10% = 135; 3 gives 100 +
            // 10% of the 50 margin = 105; 4 gives 150 − 5 = 145.
            for (byte bytMethod = 1; bytMethod <= 4; bytMethod++)
            {
                BOPriceCalculation boPrice = Price(bytMethod, 10);
                Assert.True(new BLMstrPriceGroup().PriceCalculation(boPrice));
                Assert.Equal(dblExpected[bytMethod - 1], boPrice.ItemSalesPrice);
                // CostRate 25 = (100 − 80) / 80 × 100 and MarginRate 33.3333 = (150 − 100) / 150 ×
                // 100 to four places, the same for every method.
                Assert.Equal(25, boPrice.CostRate);
                Assert.Equal(33.3333, boPrice.MarginRate);
            }
        }

        [Fact]
        public void ReversePriceGivesBackTheRate()
        {
            BOPriceCalculation boPrice = Price(3, 0);
            boPrice.ItemSalesPrice = 105;
            // Method 3 backwards: 105 is 5 over cost, and 5 is 10% of the 50 margin, so ProfitRate
            // comes back as 10 to six places.
            Assert.True(new BLMstrPriceGroup().PriceReverseCalculation(boPrice));
            Assert.Equal(10, boPrice.ProfitRate, 6);
        }

        [Fact]
        public void PriceWithoutRateOrMarginIsRefused()
        {
            BLMstrPriceGroup blPrice = new BLMstrPriceGroup();
            // A zero rate is refused.
            Assert.False(blPrice.PriceCalculation(Price(1, 0)));

            BOPriceCalculation boPrice = Price(4, 0);
            // MRP equal to cost leaves a zero margin, so method 4 cannot turn a price back into a
            // share of it, and the method returns false.
            boPrice.MaxRetailPrice = boPrice.ItemCostPrice;
            Assert.False(blPrice.PriceReverseCalculation(boPrice));
        }

        [Fact]
        public void CostRateFollowsTheCostAmount()
        {
            BOPriceCalculation boPrice = new BOPriceCalculation { PurchasePrice = 80, ItemCostPrice = 100, MaxRetailPrice = 120 };
            // CostRate 25 = (100 − 80) / 80 × 100, and MarginAmount 20 = 120 − 100.
            Assert.True(new BLMstrPriceGroup().CostRateCalculation(boPrice));
            Assert.Equal(25, boPrice.CostRate);
            Assert.Equal(20, boPrice.MarginAmount);

            boPrice.CostRate = 50;
            // The other way round: CostRate 50 on purchase 80 gives cost 80 × 1.5 = 120.
            Assert.True(new BLMstrPriceGroup().PriceCostCalculation(boPrice));
            Assert.Equal(120, boPrice.ItemCostPrice);
        }

        [Fact]
        public void InvoiceTotalRoundsByTheRoundOffMode()
        {
            // Mode 3 rounds down, 2 up, 1 to the nearest (halves to even); others leave the total.
            double[] dblTotals = { 10.4, 10.4, 10.6, 10.5, 10.4 };
            // The pairs 10.5 with mode 1 and 10.6 with mode 1 give 10 and 11: halves go to the
            // even whole number.
            byte[] bytModes = { 3, 2, 1, 1, 0 };
            double[] dblRounded = { 10, 11, 11, 10, 10.4 };
            for (int i = 0; i < dblTotals.Length; i++)
            {
                double dblTotal = dblTotals[i];
                // The total is rounded in place through ref, and the returned adjustment is
                // rounded minus original; for 10.4 in mode 2 that is 11 and +0.6. It is compared
                // to six places because of double subtraction.
                double dblRoundOff = new BLTransInventoryHead().RoundTransactionAmount(ref dblTotal, bytModes[i]);
                Assert.Equal(dblRounded[i], dblTotal);
                Assert.Equal(dblRounded[i] - dblTotals[i], dblRoundOff, 6);
            }
        }
    }

    /// <summary>Inventory's data classes against the SQL Server stand-in.</summary>
    [Collection("Database")]
    public class InventoryDatabaseTests : IClassFixture<DatabaseFixture>
    {
        public InventoryDatabaseTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
        }

        static void Run(string strQuery)
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
        }

        [Fact]
        public void ItemUnitsConvertToTheBasicUnit()
        {
            Run("CREATE TABLE MstrUnits (UnitNumber tinyint, UnitName varchar(250), UnitStatus tinyint, UnitCode varchar(250))");
            Run("CREATE TABLE MstrItems (ItemNumber int, ItemName varchar(250), UnitNumberBasic smallint)");
            Run("CREATE TABLE MstrItemUnits (ItemUnitNumber int, ItemNumber int, UnitNumber tinyint, BasicQuantity float, SecondQuantity float, ItemUnitCode varchar(250))");
            Run("INSERT INTO MstrUnits (UnitNumber, UnitName, UnitStatus, UnitCode) VALUES (1, 'Nos', 1, 'N')");
            Run("INSERT INTO MstrUnits (UnitNumber, UnitName, UnitStatus, UnitCode) VALUES (2, 'Box', 1, 'B')");
            // Item 7's basic unit is Nos (unit 1); only the box is saved as an extra unit.
            Run("INSERT INTO MstrItems (ItemNumber, ItemName, UnitNumberBasic) VALUES (7, 'Pen', 1)");

            DAMstrItemUnits daUnits = new DAMstrItemUnits();
            // The code holds an apostrophe, to check how it is stored.
            List<BOMstrItemUnits> lstUnits = new List<BOMstrItemUnits> { new BOMstrItemUnits { ItemNumber = 7, UnitNumber = 2, BasicQuantity = 12, SecondQuantity = 1, ItemUnitCode = "PEN'S BOX" } };
            Assert.True(daUnits.SaveDetails(lstUnits), daUnits.objErr.ErrorMessage);

            // The basic unit lists first with 1; the box holds 12 of them.
            DataTable dtbUnits = daUnits.ListItemUnits(7);
            // ListItemUnits adds the basic unit from MstrItems with quantity 1 ahead of the saved
            // box, giving two rows from one saved unit.
            Assert.Equal(2, dtbUnits.Rows.Count);
            Assert.Equal("Nos", dtbUnits.Rows[0]["NameColumn"]);
            Assert.Equal(1.0, System.Convert.ToDouble(dtbUnits.Rows[0]["BasicQuantity"]));
            Assert.Equal("Box", dtbUnits.Rows[1]["NameColumn"]);
            Assert.Equal(12.0, System.Convert.ToDouble(dtbUnits.Rows[1]["BasicQuantity"]));

            // Saving the units read back replaces the stored ones instead of adding to them.
            lstUnits = daUnits.FindDetails(7);
            Assert.Single(lstUnits);
            // Units read back carry EditMode true, which is what makes the next save replace them.
            Assert.True(lstUnits[0].EditMode);
            // The apostrophe is stored as a backtick.
            Assert.Equal("PEN`S BOX", lstUnits[0].ItemUnitCode);
            lstUnits[0].BasicQuantity = 10;
            Assert.True(daUnits.SaveDetails(lstUnits));
            Assert.Equal(10.0, Assert.Single(daUnits.FindDetails(7)).BasicQuantity);

            // An edit whose second unit the database refuses is not saved, and the units saved before stay.
            Run("ALTER TABLE MstrItemUnits ADD CONSTRAINT UnitHoldsSome CHECK (BasicQuantity > 0)");
            lstUnits[0].BasicQuantity = 6;
            // The valid first unit (6) comes before the refused second one (0). The stored
            // quantity must stay 10, so the whole save is undone.
            lstUnits.Add(new BOMstrItemUnits { EditMode = true, ItemNumber = 7, UnitNumber = 1, BasicQuantity = 0 });
            Assert.False(daUnits.SaveDetails(lstUnits));
            Assert.Equal(10.0, Assert.Single(daUnits.FindDetails(7)).BasicQuantity);
        }

        [Fact]
        public void InvoiceIsFoundByItsSeriesAndNumber()
        {
            Run("CREATE TABLE TransSalesHead (TransHeadNumber bigint, YearNumber int, SeriesNumber int, TransactionNumber int)");
            // Series 1 and 2 each have invoice 5 this year, and number 6 of series 2 exists only
            // in the next year.
            Run("INSERT INTO TransSalesHead VALUES (501, " + BOGlobal.YearNumber + ", 1, 5)");
            Run("INSERT INTO TransSalesHead VALUES (502, " + BOGlobal.YearNumber + ", 2, 5)");
            Run("INSERT INTO TransSalesHead VALUES (503, " + (BOGlobal.YearNumber + 1) + ", 2, 6)");

            // Each series numbers its invoices on its own, within the year.
            BLTransInventoryHead blHead = new BLTransInventoryHead();
            Assert.Equal(501, blHead.SearchTransHeadNumber((int)eTransTypes.Sales, 1, 5));
            Assert.Equal(502, blHead.SearchTransHeadNumber((int)eTransTypes.Sales, 2, 5));
            // Only the current year is searched, so next year's number 6 is not found and 0 is
            // returned.
            Assert.Equal(0, blHead.SearchTransHeadNumber((int)eTransTypes.Sales, 2, 6));
        }
    }
}
