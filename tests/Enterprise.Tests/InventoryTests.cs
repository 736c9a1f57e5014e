using Inventory.BLL;
using Inventory.BOL;
using Xunit;

namespace Enterprise.Tests
{
    public class InventoryTests
    {
        private static BOPriceCalculation Price(byte bytMethod, double dblRate)
        {
            return new BOPriceCalculation { PriceCalculation = bytMethod, ItemCostPrice = 100, MaxRetailPrice = 150, PurchasePrice = 80, ProfitRate = dblRate };
        }

        [Fact]
        public void PriceGroupMethodsPriceFromCostAndMrp()
        {
            // Markup on cost, discount off MRP, cost plus and MRP minus a share of the margin.
            double[] dblExpected = { 110, 135, 105, 145 };
            for (byte bytMethod = 1; bytMethod <= 4; bytMethod++)
            {
                BOPriceCalculation boPrice = Price(bytMethod, 10);
                Assert.True(new BLMstrPriceGroup().PriceCalculation(boPrice));
                Assert.Equal(dblExpected[bytMethod - 1], boPrice.ItemSalesPrice);
                Assert.Equal(25, boPrice.CostRate);
                Assert.Equal(33.3333, boPrice.MarginRate);
            }
        }

        [Fact]
        public void ReversePriceGivesBackTheRate()
        {
            BOPriceCalculation boPrice = Price(3, 0);
            boPrice.ItemSalesPrice = 105;
            Assert.True(new BLMstrPriceGroup().PriceReverseCalculation(boPrice));
            Assert.Equal(10, boPrice.ProfitRate, 6);
        }

        [Fact]
        public void PriceWithoutRateOrMarginIsRefused()
        {
            BLMstrPriceGroup blPrice = new BLMstrPriceGroup();
            Assert.False(blPrice.PriceCalculation(Price(1, 0)));

            BOPriceCalculation boPrice = Price(4, 0);
            boPrice.MaxRetailPrice = boPrice.ItemCostPrice;
            Assert.False(blPrice.PriceReverseCalculation(boPrice));
        }

        [Fact]
        public void CostRateFollowsTheCostAmount()
        {
            BOPriceCalculation boPrice = new BOPriceCalculation { PurchasePrice = 80, ItemCostPrice = 100, MaxRetailPrice = 120 };
            Assert.True(new BLMstrPriceGroup().CostRateCalculation(boPrice));
            Assert.Equal(25, boPrice.CostRate);
            Assert.Equal(20, boPrice.MarginAmount);

            boPrice.CostRate = 50;
            Assert.True(new BLMstrPriceGroup().PriceCostCalculation(boPrice));
            Assert.Equal(120, boPrice.ItemCostPrice);
        }
    }
}
