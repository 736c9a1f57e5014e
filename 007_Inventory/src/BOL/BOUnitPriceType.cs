/*
 * Price shapes for items. BOUnitPriceType holds one unit's quantity with its retail, member,
 * dealer, branch and MinOpr prices. BOInwardItemPrice holds an item batch's cost and the same five
 * rates, and lists per-unit prices in UnitPrices.
 */
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class BOUnitPriceType
    {
        public string         UnitName { get; set; }
        public long           UnitNumber { get; set; }
        public double         UnitQuantity { get; set; }
        public double         RetailPrice { get; set; }
        public double         MemberPrice { get; set; }
        public double         DealerPrice { get; set; }
        public double         BranchPrice { get; set; }
        public double         MinOprPrice { get; set; }
    }

    public class BOInwardItemPrice
    {
        public string       ItemName { get; set; }
        public long         ItemNumber { get; set; }
        public string       BatchName { get; set; }
        public long         BatchNumber { get; set; }
        public double       CostAmount { get; set; }
        public double       RetailRate { get; set; }
        public double       MemberRate { get; set; }
        public double       DealerRate { get; set; }
        public double       BranchRate { get; set; }
        public double       MinOprRate { get; set; }
        /// <summary>
        /// Nothing here creates the list, so it is null until a caller assigns one.
        /// </summary>
        public List<BOUnitPriceType>   UnitPrices { get; set; }
    }
}
