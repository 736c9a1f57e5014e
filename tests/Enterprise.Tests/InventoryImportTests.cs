using System;
using System.Data;
using BasicTools.BOL;
using Inventory.BLL;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Excel price and discount updation (frmExcelPriceUpdation, frmExcelUpdateDiscount) on the stand-in.</summary>
    [Collection("Database")]
    public class InventoryImportTests : IClassFixture<DatabaseFixture>
    {
        public InventoryImportTests(DatabaseFixture fixture)
        {
            BODBInfo.UserName = Database.UserName;
            BODBInfo.Password = Database.Password;
            Assert.True(DataAccess.BLL.BLDataAccess.DataConnection(Database.Server, fixture.Name));
            Run("DROP TABLE IF EXISTS ExcelPriceUpdation; DROP TABLE IF EXISTS MstrItems; DROP TABLE IF EXISTS MstrItemPrice; DROP TABLE IF EXISTS MstrItemRates");
            Run("CREATE TABLE ExcelPriceUpdation (ItemCode varchar(250), RetailSalesPrice float, DealerSalesPrice float, MemberSalesPrice float, BranchSalesPrice float, MinOperatingPrice float, MaxRetailPrice float, ItemCostPrice float, DiscRateMaxPrice float, DiscRateRetail float, DiscRateMember float, DiscRateDealer float, DiscRateBranch float, DiscRateMinPrice float)");
            Run("CREATE TABLE MstrItems (ItemNumber int, ItemCode varchar(250), ItemName varchar(250), UnitNumberBasic smallint)");
            Run("CREATE TABLE MstrItemPrice (PriceNumber int, ItemNumber int, UnitNumber int, BatchNumber int, PriceGrpNumber int, PurchasePrice float, ItemCostPrice float, MinOperatingPrice float, BranchSalesPrice float, DealerSalesPrice float, MemberSalesPrice float, RetailSalesPrice float, MaxRetailPrice float)");
            Run("CREATE TABLE MstrItemRates (ItemNumber int, DiscRateMaxPrice float, DiscRateRetail float, DiscRateMember float, DiscRateDealer float, DiscRateBranch float, DiscRateMinPrice float)");
            Run("INSERT INTO MstrItems VALUES (1, 'P1', 'Pen', 1)");
            Run("INSERT INTO MstrItems VALUES (2, 'B1', 'Book', 1)");
        }

        static void Run(string strQuery)
        {
            Assert.True(DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery), DataAccess.BLL.BLDataAccess.objErr.ErrorMessage);
        }

        /// <summary>A sheet as BLFileAccess.ReadExcelData gives it: text columns named by the header row.</summary>
        static DataTable Sheet(params string[][] strRows)
        {
            DataTable dtSheet = new DataTable();
            foreach (string strColumn in strRows[0]) dtSheet.Columns.Add(strColumn, typeof(string));
            for (int i = 1; i < strRows.Length; i++) dtSheet.Rows.Add(strRows[i]);
            return dtSheet;
        }

        [Fact]
        public void SheetPricesReachTheItemPrice()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "MRP", "RetailPrice", "Cost" }, new[] { "P1", "20", "18", "12" }, new[] { "XX", "5", "4", "3" })));

            // Codes the item master does not hold are left out.
            DataTable dtPrice = blPrice.SearchExcelPrice();
            DataRow drPen = Assert.Single(dtPrice.Select());
            Assert.Equal("Pen", drPen["ItemName"]);
            Assert.True(blPrice.ValidateExcelPrice(), BLExcelPrice.objErr.ErrorMessage);

            Assert.True(blPrice.SaveExcelItemPrice(dtPrice));
            DataTable dtItem = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MaxRetailPrice, RetailSalesPrice, ItemCostPrice, DealerSalesPrice FROM MstrItemPrice WHERE ItemNumber = 1 AND BatchNumber = 0");
            Assert.Equal(20.0, Convert.ToDouble(dtItem.Rows[0]["MaxRetailPrice"]));
            Assert.Equal(18.0, Convert.ToDouble(dtItem.Rows[0]["RetailSalesPrice"]));
            Assert.Equal(12.0, Convert.ToDouble(dtItem.Rows[0]["ItemCostPrice"]));
            Assert.Equal(DBNull.Value, dtItem.Rows[0]["DealerSalesPrice"]);

            // A later sheet changes only the prices it gives.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "19" })));
            Assert.True(blPrice.SaveExcelItemPrice(blPrice.SearchExcelPrice()));
            dtItem = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT MaxRetailPrice, RetailSalesPrice FROM MstrItemPrice WHERE ItemNumber = 1");
            Assert.Single(dtItem.Select());
            Assert.Equal(20.0, Convert.ToDouble(dtItem.Rows[0]["MaxRetailPrice"]));
            Assert.Equal(19.0, Convert.ToDouble(dtItem.Rows[0]["RetailSalesPrice"]));
        }

        [Fact]
        public void ValidationRefusesPricesOutOfOrder()
        {
            BLExcelPrice blPrice = new BLExcelPrice();

            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "MRP", "RetailPrice" }, new[] { "P1", "10", "12" })));
            Assert.False(blPrice.ValidateExcelPrice());
            Assert.Contains("MRP", BLExcelPrice.objErr.ErrorMessage);

            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice", "Cost" }, new[] { "P1", "10", "12" })));
            Assert.False(blPrice.ValidateExcelPrice());
            Assert.Contains("Cost", BLExcelPrice.objErr.ErrorMessage);

            // An item with no price at all fails until the zero rows are deleted.
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "10" }, new[] { "B1", "0" })));
            Assert.False(blPrice.ValidateExcelPrice());
            Assert.True(blPrice.DeleteZeroPrice());
            Assert.True(blPrice.ValidateExcelPrice(), BLExcelPrice.objErr.ErrorMessage);
            Assert.Single(blPrice.SearchExcelPrice().Select());
        }

        [Fact]
        public void EditedRowsAloneAreSavedBackToTheSheet()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            Assert.True(blPrice.SaveExcelPrice(Sheet(new[] { "ItemCode", "RetailPrice" }, new[] { "P1", "10" }, new[] { "B1", "30" })));
            DataTable dtPrice = blPrice.SearchExcelPrice();
            foreach (DataRow drRow in dtPrice.Rows) drRow["RetailSalesPrice"] = 5;
            dtPrice.Select("ItemCode = 'B1'")[0]["PriceEdited"] = "1";

            Assert.True(blPrice.SaveExcelPrice(dtPrice));
            DataTable dtSheet = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemCode, RetailSalesPrice FROM ExcelPriceUpdation ORDER BY ItemCode");
            Assert.Equal(5.0, Convert.ToDouble(dtSheet.Rows[0]["RetailSalesPrice"]));
            Assert.Equal(10.0, Convert.ToDouble(dtSheet.Rows[1]["RetailSalesPrice"]));
        }

        [Fact]
        public void SheetDiscountsReplaceTheItemRates()
        {
            BLExcelPrice blPrice = new BLExcelPrice();
            Run("INSERT INTO MstrItemRates VALUES (2, 1, 1, 1, 1, 1, 1)");
            Assert.True(blPrice.SaveExcelDiscount(Sheet(new[] { "ItemCode", "RetailDisc", "MRPDisc" }, new[] { "P1", "5", "2" }, new[] { "B1", "7", "" })));

            Assert.True(blPrice.SaveExcelItemDiscount(blPrice.SearchExcelDiscount()));
            DataTable dtRates = DataAccess.BLL.BLDataAccess.ExecuteDataQuery("SELECT ItemNumber, DiscRateRetail, DiscRateMaxPrice, DiscRateDealer FROM MstrItemRates ORDER BY ItemNumber");
            Assert.Equal(2, dtRates.Rows.Count);
            Assert.Equal(5.0, Convert.ToDouble(dtRates.Rows[0]["DiscRateRetail"]));
            Assert.Equal(2.0, Convert.ToDouble(dtRates.Rows[0]["DiscRateMaxPrice"]));
            // A rate the sheet leaves out is written as zero over the old one.
            Assert.Equal(7.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateRetail"]));
            Assert.Equal(0.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateMaxPrice"]));
            Assert.Equal(0.0, Convert.ToDouble(dtRates.Rows[1]["DiscRateDealer"]));
        }
    }
}
