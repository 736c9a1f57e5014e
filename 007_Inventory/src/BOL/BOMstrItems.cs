namespace Inventory.BOL
{
    /// <summary>
    /// Full item record on the MstrItems table. Every name, status, code and remark field maps to
    /// an Item column here.
    /// </summary>
    public class BOMstrItems : BOMstrItemPrice
    {
        public override string MasterCaption { get { return "ITEMS"; } }
        public override string MasterTableName { get { return "MstrItems"; } }
        public override string KeyField { get { return "ItemNumber"; } }
        public override string NameField { get { return "ItemName"; } }
        public override string StatusField { get { return "ItemStatus"; } }
        public override string CodeField { get { return "ItemCode"; } }
        public override string RemarkField { get { return "ItemRemarks"; } }
        /// <summary>Price type numbers (ePriceType) that a sales line takes its price from.</summary>
        public const byte PRICETYPE_PURCHASE = (byte)ePriceType.Purchase;
        public const byte PRICETYPE_COST = (byte)ePriceType.Cost;
        public const byte PRICETYPE_MRP = (byte)ePriceType.MRP;
        public const byte PRICETYPE_CUSTOMER = (byte)ePriceType.Retail;
        public const byte PRICETYPE_MEMBER = (byte)ePriceType.Member;
        public const byte PRICETYPE_DEALER = (byte)ePriceType.Dealer;
        public const byte PRICETYPE_BRANCH = (byte)ePriceType.Branch;
        public const byte PRICETYPE_OPERATING = (byte)ePriceType.MOP;
        /// <summary>Base of incentive and commission (eCommCalcBase): sales price, cost or margin.</summary>
        public const byte CALC_ON_SALES = (byte)eCommCalcBase.Sales_Price;
        public const byte CALC_ON_COST = (byte)eCommCalcBase.Cost_Amount;
        public const byte CALC_ON_MARGIN = (byte)eCommCalcBase.Item_Profit;
        /// <summary>Batch option (eBatchType): medical batches are picked in the item grid, textile
        /// qualities in the option area beside it.</summary>
        public const byte BATCH_GRID = (byte)eBatchType.Medical;
        public const byte BATCH_OPTAREA = (byte)eBatchType.Textile;
        /// <summary>
        /// CategoryNumber, ItemGroupNumber and BrandNumber hold group numbers rather than names.
        /// </summary>
        public int CategoryNumber { get; set; }
        public int ItemGroupNumber { get; set; }
        public int BrandNumber { get; set; }

        public string PrintName { get; set; }
        public string BarPrintName { get; set; }
        
    }
}
