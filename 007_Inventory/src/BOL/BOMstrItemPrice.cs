/*
 * Price layer mapped to MstrItemPrice with PriceNumber as key. It holds eight price amounts and,
 * for six price levels, a set of four rates: profit, discount, incentive and commission.
 * ResetItemPrice and ResetItemRate clear these two groups independently, so a caller can zero the
 * prices and keep the rates, or the reverse.
 */
namespace Inventory.BOL
{
    public class BOMstrItemPrice : BOMstrItemCodes
    {
        public override string MasterCaption { get { return "ITEMPRICE"; } }
        public override string MasterTableName { get { return "MstrItemPrice"; } }
        public override string KeyField { get { return "PriceNumber"; } }
        public bool PriceChanged { get; set; }
        public bool PriceExists { get; set; }
        public byte PriceTypeNumber { get; set; }
        public long PriceNumber { get; set; }
        public string PriceSource { get; set; }
        /// <summary>
        /// Hides BOMstrItemBatch.PriceGroupNumber with a separate value of the same type; which one
        /// is read depends on the reference's static type.
        /// </summary>
        public int PriceGroupNumber { get; set; }
        public int PriceCalculation { get; set; }
        public double PurchasePrice { get; set; }
        public double ItemCostPrice { get; set; }
        public double MinOperatingPrice { get; set; }
        public double BranchSalesPrice { get; set; }
        public double DealerSalesPrice { get; set; }
        public double MemberSalesPrice { get; set; }
        public double RetailSalesPrice { get; set; }
        public double MaxRetailPrice { get; set; }
        /// <summary>
        /// The rates come in sets of four per level, in the same order each time: profit, discount,
        /// incentive, commission.
        /// </summary>
        public double ProfitRateMaxPrice { get; set; }
        public double DiscRateMaxPrice { get; set; }
        public double IncenRateMaxPrice { get; set; }
        public double CommRateMaxPrice { get; set; }
        public double ProfitRateRetail { get; set; }
        public double DiscRateRetail { get; set; }
        public double IncenRateRetail { get; set; }
        public double CommRateRetail { get; set; }
        public double ProfitRateMember { get; set; }
        public double DiscRateMember { get; set; }
        public double IncenRateMember { get; set; }
        public double CommRateMember { get; set; }
        public double ProfitRateDealer { get; set; }
        public double DiscRateDealer { get; set; }
        public double IncenRateDealer { get; set; }
        public double CommRateDealer { get; set; }
        public double ProfitRateBranch { get; set; }
        public double DiscRateBranch { get; set; }
        public double IncenRateBranch { get; set; }
        public double CommRateBranch { get; set; }
        public double ProfitRateMinPrice { get; set; }
        public double DiscRateMinPrice { get; set; }
        public double IncenRateMinPrice { get; set; }
        public double CommRateMinPrice { get; set; }

        /// <summary>
        /// Zeros only the eight price amounts; PriceChanged, PriceExists, the price type, number,
        /// source, group, calculation and every rate field keep their values.
        /// </summary>
        public void ResetItemPrice()
        {

            PurchasePrice = 0;
            ItemCostPrice = 0;
            MinOperatingPrice = 0;
            BranchSalesPrice = 0;
            DealerSalesPrice = 0;
            MemberSalesPrice = 0;
            RetailSalesPrice = 0;
            MaxRetailPrice = 0;
        }

        /// <summary>
        /// Zeros all 24 rate fields, four for each of max price, retail, member, dealer, branch and
        /// min price; the price amounts stay as they are.
        /// </summary>
        public void ResetItemRate()
        {
            ProfitRateMaxPrice = 0;
            DiscRateMaxPrice = 0;
            IncenRateMaxPrice = 0;
            CommRateMaxPrice = 0;
            ProfitRateRetail = 0;
            DiscRateRetail = 0;
            IncenRateRetail = 0;
            CommRateRetail = 0;
            ProfitRateMember = 0;
            DiscRateMember = 0;
            IncenRateMember = 0;
            CommRateMember = 0;
            ProfitRateDealer = 0;
            DiscRateDealer = 0;
            IncenRateDealer = 0;
            CommRateDealer = 0;
            ProfitRateBranch = 0;
            DiscRateBranch = 0;
            IncenRateBranch = 0;
            CommRateBranch = 0;
            ProfitRateMinPrice = 0;
            DiscRateMinPrice = 0;
            IncenRateMinPrice = 0;
            CommRateMinPrice = 0;


        }
    }
}
