/*
 * Describes one stock line on top of BOTransDetails. It holds the item, HSN, unit and batch
 * identity, prices, tax and cess rates, costs, stock figures and per-price-level rates. The
 * constructors forward the type and head numbers to the base class, and detail rows key on
 * TransHeadNumber. The only logic is in ValidationNumber, which lets the validation level rise or
 * reset to 0 but never drop to a lower non-zero value.
 */
using System;
using TransTools.BOL;

namespace Inventory.BOL
{
    public class BOTransStockDetails : BOTransDetails
    {
        public BOTransStockDetails() { }
        public BOTransStockDetails(int TypeNumber) : base(TypeNumber) { }
        public BOTransStockDetails(int TypeNumber, Int64 HeadNumber) : base(TypeNumber, HeadNumber) { }

        public override string TransactionName { get { return "INVENTORYDETAILS"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }

        #region MasterDetails
        public Int64 ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public string HSNCode { get; set; }
        public Int64 HSNNumber { get; set; }
        public int UnitNumber { get; set; }
        public string UnitCode { get; set; }
        public int UnitTypeNumber { get; set; }
        public Int64 BatchNumber { get; set; }
        public string BatchCode { get; set; }
        public string BatchName { get; set; }
        public double MaxRetailPrice { get; set; }
        public double ItemDefaultPrice { get; set; }
        public double ItemNetPrice { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ExtraPrice { get; set; }
        public double NetUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double GrossAmount { get; set; }
        public double SalesTaxRate { get; set; }
        public double ItemCessRate { get; set; }
        public double ItemKFCRate { get; set; }
        public double AddCessRate { get; set; }
        /// <summary>
        /// The four *Cache fields match the four rate fields above by name, and nothing in this
        /// class copies between them.
        /// </summary>
        public double TaxRateCache { get; set; }
        public double CessRateCache { get; set; }
        public double KFCRateCache { get; set; }
        public double AddCessCache { get; set; }
        public double ItemCostRate { get; set; }
        public double WastageRate { get; set; }
        public double PackingExpRate { get; set; }
        public double OtherExpRate { get; set; }
        public int PriceGroupNumber { get; set; }
        public int PriceGroupCalculation { get; set; }
        public double ItemCostAmount { get; set; }
        public double PurchasePrice { get; set; }
        public double MinOperatingPrice { get; set; }
        public double BranchSalesPrice { get; set; }
        public double DealerSalesPrice { get; set; }
        public double MemberSalesPrice { get; set; }
        public double RetailSalesPrice { get; set; }
        /// <summary>
        /// Each price level (MaxPrice, Retail, Member, Dealer, Branch, MinPrice) has its own
        /// discount, incentive and commission rate, which makes six sets of three.
        /// </summary>
        public double DiscRateMaxPrice { get; set; }
        public double IncenRateMaxPrice { get; set; }
        public double CommRateMaxPrice { get; set; }

        public double DiscRateRetail { get; set; }
        public double IncenRateRetail { get; set; }
        public double CommRateRetail { get; set; }

        public double DiscRateMember { get; set; }
        public double IncenRateMember { get; set; }
        public double CommRateMember { get; set; }

        public double DiscRateDealer { get; set; }
        public double IncenRateDealer { get; set; }
        public double CommRateDealer { get; set; }

        public double DiscRateBranch { get; set; }
        public double IncenRateBranch { get; set; }
        public double CommRateBranch { get; set; }
        public double DiscRateMinPrice { get; set; }
        public double IncenRateMinPrice { get; set; }
        public double CommRateMinPrice { get; set; }
        /// <summary>
        /// PriceTypeNumber is a byte, so its range is 0 to 255.
        /// </summary>
        public byte PriceTypeNumber { get; set; }
        public string PriceTypeCode { get; set; }
        public double CurrentStock { get; set; }
        public double PhysicalStock { get; set; }
        public string ItemExpiryDate { get; set; }
        public string ExpiryDateInfo { get; set; }
        public string ItemRemarks { get; set; }
        public double BasicQuantity { get; set; }
        public double StockQuantity { get; set; }
        public double VolumeQuantity { get; set; }
        public int ItemGroupNumber { get; set; }
        /// <summary>
        /// AvoidFraction is a byte and MergeItemRow an int, and the class stores both without
        /// interpreting them.
        /// </summary>
        public byte AvoidFraction { get; set; }
        public int MergeItemRow { get; set; }
        #endregion

        #region
        public string ValidationNote { get; set; }

        /// <summary>
        /// Backing field for ValidationNumber; it starts at 0.
        /// </summary>
        private byte bytValNumber;
        public byte ValidationNumber
        {
            get { return this.bytValNumber; }
            set
            {
                // Accepts 0 or any value above the current one, and ignores every other value
                // without an error. Example: at 3, setting 2 leaves 3, setting 5 stores 5, and
                // setting 0 resets the field so that a lower level can be set afterwards.
                if ((value == 0 || value > this.bytValNumber))
                {
                    this.bytValNumber = value;
                }
            }
        }

        #endregion
        #region ReturnValues
        /// <summary>
        /// These hold who edited the price, quantity and discount, and the price and discount
        /// before the edit. This class stores them but never sets them.
        /// </summary>
        public long UserNumberPriceEdit { get; set; }
        public long UserNumberQuantity { get; set; }
        public long UserNumberDiscount { get; set; }

        public double PriceBeforeEdit { get; set; }
        public double DiscBeforeEdit { get; set; }
        #endregion
    }
}
