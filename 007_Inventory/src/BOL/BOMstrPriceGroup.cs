/*
 * Describes the price group master on MstrPriceGroup together with the rate settings of one group.
 * PriceCalculation holds a byte taken from ePriceCalculation, and SALES_COST_CALC is the cost-plus
 * value. Twenty-four rate properties give profit, discount, incentive and commission rates for six
 * price tiers. The rates are plain doubles with no range checks here.
 */
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrPriceGroup : BOMasterDetail
    {
        #region Declarations ...
        /// <summary>
        /// Calculation used when a group has none: sales price as a markup on cost.
        /// </summary>
        public const byte SALES_COST_CALC = (byte)ePriceCalculation.CostPlusRate;

        public override string MasterCaption
        {
            get { return "PRICE GROUPS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrPriceGroup"; }
        }

        public override string KeyField
        {
            get { return "PriceGroupNumber"; }
        }

        public override string NameField
        {
            get { return "PriceGroupName"; }
        }

        public override string StatusField
        {
            get { return "PriceGroupStatus"; }
        }

        public override string CodeField
        {
            get { return "PriceGroupCode"; }
        }

        public override string RemarkField
        {
            get { return "PriceGroupRemarks"; }
        }

        public override long PrivilegeNumber
        {
            get { return 11306; }
        }

        /// <summary>
        /// Stores an ePriceCalculation member cast to byte, the same type as SALES_COST_CALC, so
        /// the two can be compared directly.
        /// </summary>
        public byte PriceCalculation { get; set; }

        /// <summary>
        /// Each of the six tiers, from MaxPrice through MinPrice, repeats the same four rates in
        /// the same order: profit, discount, incentive, commission.
        /// </summary>
        public double ProfitRateMaxPrice { get; set; }
        public double DiscRateMaxPrice { get; set; }
        public double IncenRateMaxPrice { get; set; }
        public double CommRateMaxPrice { get; set; }

        public double ProfitRateCustomer { get; set; }
        public double DiscRateCustomer { get; set; }
        public double IncenRateCustomer { get; set; }
        public double CommRateCustomer { get; set; }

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
        #endregion Declarations
    }
}
