/*
 * Holds one set of report filter values as plain settable properties, with no logic tying them
 * together. The prefixed groups (TRN_, MST_, ITM_) are separate properties that nothing in this
 * class checks or links. Whatever reads the object decides which values apply.
 */
namespace TransTools.BOL
{
    public class BOReportFilter
    {
        public byte FilterType { get; set; }
        public byte ConditionType { get; set; }
        public bool FilterEnabled { get; set; }
        public int TRN_SeriesNumber { get; set; }
        public long TRN_LedgerNumberCustomer { get; set; }
        public string TRN_CustomerName { get; set; }
        public string TRN_PhoneNumber { get; set; }
        public string TRN_GSTNumber { get; set; }
        public long TRN_LedgerNumberSalesman { get; set; }
        public long TRN_LedgerNumberAgent { get; set; }
        public long TRN_CostCentreNumber { get; set; }
        public long TRN_MemberNumber { get; set; }
        public long TRN_UserNumber { get; set; }
        public string TRN_CounterName { get; set; }
        /// <summary>
        /// The Start and Stop values are independent properties, and nothing here checks their
        /// order against each other, so that order is left to whoever fills them.
        /// </summary>
        public long TRN_TransNumberStart { get; set; }
        public long TRN_TransNumberStop { get; set; }
        public double TRN_TransAmountStart { get; set; }
        public double TRN_TransAmountStop { get; set; }
        public byte TRN_AccountType { get; set; }
        public int TRN_PriceTypeNumber { get; set; }
        public long TRN_StockPointNumber { get; set; }
        public long TRN_AreaCodeNumber { get; set; }
        public int MST_ItemNumber { get; set; }
        public string MST_GSTRate { get; set; }
        public int ITM_CategoryNumber { get; set; }
        public int ITM_GroupNumber { get; set; }
        public int ITM_SupplierNumber { get; set; }
        public int ITM_ManufactureNumber { get; set; }
        public int ITM_PriceGroupNumber { get; set; }
        public string ITM_GSTRate { get; set; }
        public int ITM_HSNNumber { get; set; }
        public int ITM_SeriesNumber { get; set; }
        public int ITM_BrandNumber { get; set; }

        /// <summary>
        /// The constructor sets nothing, so numbers start at zero, strings at null and
        /// FilterEnabled at false until a caller assigns them.
        /// </summary>
        public BOReportFilter()
        {
        }
    }
}
