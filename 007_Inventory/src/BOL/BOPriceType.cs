/*
 * Defines the settings for one price type and a fixed set of eight named price types. BOPriceType
 * holds the type's number, name, code, caption, colour and default rates, plus byte flags for
 * where the type is enabled. BOPriceTypes owns one BOPriceType per named price and creates all of
 * them in its constructor, so none is null once it is built. BOGeneralOption keeps one shared
 * BOPriceTypes in its static PriceTypes.
 */
namespace Inventory.BOL
{
    public class BOPriceType
    {
        public int PriceTypeNumber { get; set; }
        public string PriceTypeName { get; set; }
        public byte PriceTypeStatus { get; set; }
        public string PriceTypeCode { get; set; }
        public string PriceTypeCaption { get; set; }
        public int PriceTypeColour { get; set; }
        public double SalesPrice { get; set; }
        public double ProfitRate { get; set; }
        public double DiscountRate { get; set; }
        public double IncentiveRate { get; set; }
        public double CommissionRate { get; set; }
        /// <summary>
        /// The EnableIn values are bytes rather than bools, one for each area named.
        /// </summary>
        public byte EnableInPurchase { get; set; }
        public byte EnableInSales { get; set; }
        public byte EnableInTransfer { get; set; }
        public byte EnableInStockEntry { get; set; }
        public byte EnableInProduction { get; set; }
    }

    public class BOPriceTypes
    {
        public BOPriceType PurchasePrice { get; set; }
        public BOPriceType PurchaseCost { get; set; }
        public BOPriceType MaxRetailPrice { get; set; }
        public BOPriceType RetailPrice { get; set; }
        public BOPriceType MemberPrice { get; set; }
        public BOPriceType DealerPrice { get; set; }
        public BOPriceType BranchPrice { get; set; }
        public BOPriceType MinOperatePrice { get; set; }

        public BOPriceTypes()
        {
            this.PurchasePrice = new BOPriceType();
            this.PurchaseCost = new BOPriceType();
            this.MaxRetailPrice = new BOPriceType();
            this.RetailPrice = new BOPriceType();
            this.MemberPrice = new BOPriceType();
            this.DealerPrice = new BOPriceType();
            this.BranchPrice = new BOPriceType();
            this.MinOperatePrice = new BOPriceType();
        }
    }
}
