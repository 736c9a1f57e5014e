/*
 * Holds one line of item price data for a transaction: unit, batch, price group, purchase and cost
 * figures, and each price level as a rate next to a price, with the Master* fields alongside. The
 * caption, table name and key field are fixed strings. Through boPriceCurrent and boPricePrevious,
 * one instance can hold two further instances of the same type, giving a current and a previous
 * price set.
 */
namespace Inventory.BOL
{
    public class BOTransItemPrice
    {
        public string MasterCaption { get { return "TRANSITEMPRICE"; } }
        public string MasterTableName { get { return "TransItemPrice"; } }
        public string KeyField { get { return "TransItemPriceNumber"; } }

        /// <summary>
        /// These references stay null until set. Each nested instance can itself hold more, so the
        /// caller decides how deep the nesting goes.
        /// </summary>
        public BOTransItemPrice boPriceCurrent { get; set; }
        public BOTransItemPrice boPricePrevious { get; set; }
        public bool EditMode { get; set; }

        public long TransHeadNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public int SlNumber { get; set; }
        public long ItemNumber { get; set; }
        public int UnitNumber { get; set; }
        public long BatchNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string UnitName { get; set; }
        public int PriceGrpNumber { get; set; }
        public double UnitQuantity { get; set; }
        public double MRPriceRate { get; set; }
        public double MaxRetailPrice { get; set; }
        public double ItemMaxRetailPrice { get; set; }
        public double PurchasePrice { get; set; }

        public double ItemCostRate { get; set; }
        public double ItemCostAmount { get; set; }
        public double InwardCostAmount { get; set; }

        public double RetailRate { get; set; }
        public double RetailSalesPrice { get; set; }
        public double MemberRate { get; set; }
        public double MemberSalesPrice { get; set; }
        public double DealerRate { get; set; }
        public double DealerSalesPrice { get; set; }
        public double BranchRate { get; set; }
        public double BranchSalesPrice { get; set; }
        public double MOPRate { get; set; }
        public double MinOperatingPrice { get; set; }
        /// <summary>
        /// Unlike the EditMode flag, UpdateItemPrice is a string here, not a bool.
        /// </summary>
        public string UpdateItemPrice { get; set; }

        public double BasicUnitQuantity { get; set; }
        public double InwardBasicUnit { get; set; }

        public double MasterMaximumPrice { get; set; }
        public double MasterRetailPrice { get; set; }
        public double MasterMemberPrice { get; set; }
        public double MasterDealerPrice { get; set; }
        public double MasterBranchPrice { get; set; }
        public double MasterMinimumPrice { get; set; }
    }
}
