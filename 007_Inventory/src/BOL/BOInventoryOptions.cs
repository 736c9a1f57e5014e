/*
 * Describes inventory options and a table that links each option to its number.
 * InvOptIndex.ColumnNumbers returns 62 pairs, each made of an eInvOptNumber value and a code of 1,
 * 2 or 3. The pairs are listed mostly in the same order as the properties of BOInventoryOptions.
 * BOInventoryOptions holds the option values themselves: bools and bytes for simple switches,
 * strings for list-like values, and OptionBase objects for the checks that carry an enabled flag,
 * a warning flag and a per-user byte. BOCounterOption holds a smaller set of defaults beside a
 * transaction type number and a counter name.
 */
using BasicTools;
using INVOptionColumn = Inventory.BOL.eInvOptNumber;

namespace Inventory.BOL
{
    /// <summary>
    /// The class is stateless; its only member is a static lookup table.
    /// </summary>
    public class InvOptIndex
    {
        /// <summary>
        /// The getter builds a new jagged array on every read. A caller may change the returned
        /// rows without affecting later reads, but each read allocates 63 arrays again, so a loop
        /// should read this once and keep the result.
        /// </summary>
        public static int[][] ColumnNumbers
        {
            get
            {
                // The size must equal the number of rows assigned below. Adding a row without
                // raising 62 throws IndexOutOfRangeException at that row. Raising the size without
                // adding a row leaves a null entry, and any caller that reads [i][0] on that entry
                // fails.
                int[][] InvOptIndex = new int[62][];
                    // Each row is { option number, code }. Element 0 is the enum member cast to
                    // int through the INVOptionColumn alias, and element 1 is a code of 1, 2 or 3.
                    // For example, row 0 holds SameSeriesOnly's number with code 1.
                    InvOptIndex[0]  = new int[2] { (int)INVOptionColumn.SameSeriesOnly, 1 };
                    InvOptIndex[1]  = new int[2] { (int)INVOptionColumn.ExplicitAction, 1 };
                    InvOptIndex[2]  = new int[2] { (int)INVOptionColumn.PreviousPrice, 1 };
                    InvOptIndex[3]  = new int[2] { (int)INVOptionColumn.ChangePriceType, 1 };
                    InvOptIndex[4]  = new int[2] { (int)INVOptionColumn.LedgerBalance, 1 };
                    InvOptIndex[5]  = new int[2] { (int)INVOptionColumn.TaxInclusive, 1 };
                    InvOptIndex[6]  = new int[2] { (int)INVOptionColumn.KFCInclusive, 1 };
                    InvOptIndex[7]  = new int[2] { (int)INVOptionColumn.DiscInclusive, 1 };
                    InvOptIndex[8]  = new int[2] { (int)INVOptionColumn.UpdateSupplier, 1 };
                    InvOptIndex[9]  = new int[2] { (int)INVOptionColumn.SuplrItemsOnly, 1 };
                    InvOptIndex[10]  = new int[2] { (int)INVOptionColumn.CostAutoCalc, 1 };
                    InvOptIndex[11]  = new int[2] { (int)INVOptionColumn.CostDiscExclude, 1 };
                    InvOptIndex[12]  = new int[2] { (int)INVOptionColumn.UpdateItemCost, 1 };
                    InvOptIndex[13]  = new int[2] { (int)INVOptionColumn.UpdateMRPrice, 1 };
                    InvOptIndex[14]  = new int[2] { (int)INVOptionColumn.UpdateUnitPrice, 1 };
                    InvOptIndex[15]  = new int[2] { (int)INVOptionColumn.UpdateSalesPrice, 1 };
                    InvOptIndex[16]  = new int[2] { (int)INVOptionColumn.UpdateHSNumber, 1 };
                    InvOptIndex[17]  = new int[2] { (int)INVOptionColumn.UpdateExpiryDate, 1 };
                    InvOptIndex[18]  = new int[2] { (int)INVOptionColumn.ShowItemCost, 1 };
                    // Rows 0 to 18 carry code 1; rows 19 to 31 carry code 2.
                    InvOptIndex[19]  = new int[2] { (int)INVOptionColumn.ShowItemProfit, 2 };
                    InvOptIndex[20]  = new int[2] { (int)INVOptionColumn.ShowItemStock, 2 };
                    InvOptIndex[21]  = new int[2] { (int)INVOptionColumn.DiscByAmount, 2 };
                    InvOptIndex[22]  = new int[2] { (int)INVOptionColumn.SendTextMessage, 2 };
                    InvOptIndex[23]  = new int[2] { (int)INVOptionColumn.SendEmailMessage, 2 };
                    InvOptIndex[24]  = new int[2] { (int)INVOptionColumn.EnableRandomDate, 2 };
                    InvOptIndex[25]  = new int[2] { (int)INVOptionColumn.GSTINCompulsory, 2 };
                    InvOptIndex[26]  = new int[2] { (int)INVOptionColumn.PhoneCompulsory, 2 };
                    InvOptIndex[27]  = new int[2] { (int)INVOptionColumn.SalesmanCompulsory, 2 };
                    InvOptIndex[28]  = new int[2] { (int)INVOptionColumn.AgentCompulsory, 2 };
                    InvOptIndex[29]  = new int[2] { (int)INVOptionColumn.ItemLedgerVital, 2 };
                    InvOptIndex[30]  = new int[2] { (int)INVOptionColumn.GSTINRequired, 2 };
                    InvOptIndex[31]  = new int[2] { (int)INVOptionColumn.PhoneRequired, 2 };
                    // Rows 32 to 40 cover the options that BOInventoryOptions stores as
                    // OptionBase, all with code 1. The next four OptionBase options, PriceEdit to
                    // SundaysTrans, use code 3, so the code does not follow the property's type.
                    InvOptIndex[32]  = new int[2] { (int)INVOptionColumn.ItemRepeat, 1 };
                    InvOptIndex[33]  = new int[2] { (int)INVOptionColumn.CostLess, 1 };
                    InvOptIndex[34]  = new int[2] { (int)INVOptionColumn.MRPGreater, 1 };
                    InvOptIndex[35]  = new int[2] { (int)INVOptionColumn.MOPLess, 1 };
                    InvOptIndex[36]  = new int[2] { (int)INVOptionColumn.ZeroPrice, 1 };
                    InvOptIndex[37]  = new int[2] { (int)INVOptionColumn.ZeroQuantity, 1 };
                    InvOptIndex[38]  = new int[2] { (int)INVOptionColumn.UnderStock, 1 };
                    InvOptIndex[39]  = new int[2] { (int)INVOptionColumn.MinusQuantity, 1 };
                    InvOptIndex[40]  = new int[2] { (int)INVOptionColumn.CreditExceeds, 1 };
                    InvOptIndex[41]  = new int[2] { (int)INVOptionColumn.PriceEdit, 3 };
                    InvOptIndex[42]  = new int[2] { (int)INVOptionColumn.DiscountEdit, 3 };
                    InvOptIndex[43]  = new int[2] { (int)INVOptionColumn.ExpiredItem, 3 };
                    InvOptIndex[44]  = new int[2] { (int)INVOptionColumn.SundaysTrans, 3 };
                    InvOptIndex[45]  = new int[2] { (int)INVOptionColumn.DefaultSeries, 3 };
                    InvOptIndex[46]  = new int[2] { (int)INVOptionColumn.DefaultQuanty, 3 };
                    InvOptIndex[47]  = new int[2] { (int)INVOptionColumn.DefaultACType, 3 };
                    InvOptIndex[48]  = new int[2] { (int)INVOptionColumn.DefaultPRType, 3 };
                    InvOptIndex[49]  = new int[2] { (int)INVOptionColumn.DefaultImport, 3 };
                    InvOptIndex[50]  = new int[2] { (int)INVOptionColumn.RoundOffLimit, 3 };
                    InvOptIndex[51]  = new int[2] { (int)INVOptionColumn.RoundOffMethod, 3 };
                    InvOptIndex[52]  = new int[2] { (int)INVOptionColumn.WindowColour, 1 };
                    InvOptIndex[53]  = new int[2] { (int)INVOptionColumn.GoodsServiceItem, 1 };
                    // SeriesEnabledList sits here although its property comes later in
                    // BOInventoryOptions, so row order is not exactly property order.
                    // SalesPriceColumn, AmountDecimalPoints, ProfitRateCostBased and
                    // CounterWiseSettings have no row in this table.
                    InvOptIndex[54]  = new int[2] { (int)INVOptionColumn.SeriesEnabledList, 1 };
                    InvOptIndex[55]  = new int[2] { (int)INVOptionColumn.LookupWinColWidth, 3 };
                    InvOptIndex[56]  = new int[2] { (int)INVOptionColumn.LookupDropColWidth, 3 };
                    InvOptIndex[57]  = new int[2] { (int)INVOptionColumn.SalesExpFromMaster, 3 };
                    InvOptIndex[58]  = new int[2] { (int)INVOptionColumn.OtherExpFromMaster, 3 };
                    InvOptIndex[59]  = new int[2] { (int)INVOptionColumn.CalcBaseIncentive, 1 };
                    InvOptIndex[60]  = new int[2] { (int)INVOptionColumn.CalcBaseCommission, 1 };
                    InvOptIndex[61]  = new int[2] { (int)INVOptionColumn.ExcludeZeroQuantity, 3 };
                return InvOptIndex;
            }
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show each OptionBase value as an expandable
    /// node. Enabled, Warning and LetUser then appear as child rows instead of one read-only text
    /// value.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]     // opens on the Inventory Settings grid
    public class OptionBase
    {
        public bool Enabled { get; set; }
        public bool Warning { get; set; }
        /// <summary>
        /// LetUser is a byte rather than a bool like the two flags above, so it can hold more than
        /// two states.
        /// </summary>
        public byte LetUser { get; set; }
    }

    /// <summary>
    /// A plain holder with no logic. Bool and byte members start at false and 0, while OptionBase
    /// and string members start null. An OptionBase such as ItemRepeat must therefore be assigned
    /// before its Enabled or Warning is read.
    /// </summary>
    public class BOInventoryOptions
    {
        public bool SameSeriesOnly { get; set; }
        public bool ExplicitAction { get; set; }
        public bool PreviousPrice { get; set; }
        public bool ChangePriceType { get; set; }
        public bool LedgerBalance { get; set; }
        public bool TaxInclusive { get; set; }
        public bool KFCInclusive { get; set; }
        public bool DiscInclusive { get; set; }
        public bool UpdateSupplier { get; set; }
        public bool SuplrItemsOnly { get; set; }
        public bool CostAutoCalc { get; set; }
        public bool CostDiscExclude { get; set; }
        public bool UpdateItemCost { get; set; }
        public bool UpdateMRPrice { get; set; }
        public bool UpdateUnitPrice { get; set; }
        public bool UpdateSalesPrice { get; set; }
        public bool UpdateHSNumber { get; set; }
        public bool UpdateExpiryDate { get; set; }

        public bool ShowItemCost { get; set; }
        public bool ShowItemProfit { get; set; }
        public bool ShowItemStock { get; set; }

        public bool DiscByAmount { get; set; }
        public bool SendTextMessage { get; set; }
        public bool SendEmailMessage { get; set; }
        public bool EnableRandomDate { get; set; }

        public bool GSTINCompulsory { get; set; }
        public bool PhoneCompulsory { get; set; }
        public bool SalesmanCompulsory { get; set; }
        public bool AgentCompulsory { get; set; }
        public bool ItemLedgerVital { get; set; }

        public bool GSTINRequired { get; set; }
        public bool PhoneRequired { get; set; }

        public OptionBase ItemRepeat { get; set; }
        public OptionBase CostLess { get; set; }
        public OptionBase MRPGreater { get; set; }
        public OptionBase MOPLess { get; set; }
        public OptionBase ZeroPrice { get; set; }
        public OptionBase ZeroQuantity { get; set; }
        public OptionBase UnderStock { get; set; }
        public OptionBase MinusQuantity { get; set; }
        public OptionBase CreditExceeds { get; set; }

        public OptionBase PriceEdit { get; set; }
        public OptionBase DiscountEdit { get; set; }
        public OptionBase ExpiredItem { get; set; }
        public OptionBase SundaysTrans { get; set; }

        /// <summary>
        /// These defaults are kept as byte codes; RoundOffLimit is the one int in the group.
        /// </summary>
        public byte DefaultSeries { get; set; }
        public byte DefaultQuanty { get; set; }
        public byte DefaultACType { get; set; }
        public byte DefaultPRType { get; set; }
        public byte DefaultImport { get; set; }
        public int RoundOffLimit { get; set; }
        public byte RoundOffMethod { get; set; }

        /// <summary>
        /// WindowColour and the two lookup width values are kept as text, not as a colour or
        /// numbers. Whoever reads them has to parse them.
        /// </summary>
        public string WindowColour { get; set; }
        public byte GoodsServiceItem { get; set; }
        public string LookupWinColWidth { get; set; }
        public string LookupDropColWidth { get; set; }

        public bool SalesExpFromMaster { get; set; }
        public bool OtherExpFromMaster { get; set; }
        public byte CalcBaseIncentive { get; set; }
        public byte CalcBaseCommission { get; set; }
        public byte SalesPriceColumn { get; set; }
        public string AmountDecimalPoints { get; set; }
        public string SeriesEnabledList { get; set; }
        public bool ProfitRateCostBased { get; set; }
        public bool ExcludeZeroQuantity { get; set; }
        public bool CounterWiseSettings { get; set; }
    
    }

    /// <summary>
    /// Holds three of the same defaults as BOInventoryOptions (DefaultSeries, DefaultACType and
    /// DefaultPRType, with the same byte type) beside a transaction type number and a counter name.
    /// It has no DefaultQuanty or DefaultImport.
    /// </summary>
    public class BOCounterOption
    {
        public int TransTypeNumber { get; set; }
		public string CounterName { get; set; }
        public byte DefaultSeries { get; set; }
        public byte DefaultACType { get; set; }
        public byte DefaultPRType { get; set; }
    }
}
