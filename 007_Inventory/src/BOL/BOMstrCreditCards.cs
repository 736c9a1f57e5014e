/*
 * Declares the credit card master business object, a static holder of column settings and two
 * small enumerations. BOMstrCreditCards supplies, through overrides, the table name and the key,
 * name, status, code and remarks column names, and these strings match the ones DAMstrCreditCards
 * writes into its SQL. MasterDataSynchronize builds its key query straight from KeyField and
 * MasterTableName. The extra auto-properties carry the ledger link, price type and charge values
 * that DAMstrCreditCards reads and writes. BOColumnSettings keeps every setting in static
 * properties, so one set of values is shared across the process.
 */
using BasicTools.BLL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Number, Name, Status, Code, Remarks, EditMode, KeyValue and DataImport are not declared here
    /// but are used on this type by DAMstrCreditCards, which fills them alongside the properties
    /// below.
    /// </summary>
    public class BOMstrCreditCards : BOMasterDetail
    {
        #region Public properties
        public override string MasterCaption
        {
            get { return "CREDITCARDS"; }
        }

        /// <summary>
        /// Must stay equal to the table named in DAMstrCreditCards, because MasterDataSynchronize
        /// splices this string into a FROM clause sent to both the local and the central database.
        /// </summary>
        public override string MasterTableName
        {
            get { return "MstrCreditCards"; }
        }

        /// <summary>
        /// Spliced into the synchronisation query as the selected key and its ORDER BY column;
        /// every query in DAMstrCreditCards also filters on this column.
        /// </summary>
        public override string KeyField
        {
            get { return "CreditCardNumber"; }
        }

        public override string NameField
        {
            get { return "CreditCardName"; }
        }

        public override string StatusField
        {
            get { return "CreditCardStatus"; }
        }

        public override string CodeField
        {
            get { return "CreditCardCode"; }
        }

        public override string RemarkField
        {
            get { return "CreditCardRemarks"; }
        }

        public override long PrivilegeNumber
        {
            get { return 11307; }
        }

        /// <summary>
        /// Stored in column LedgerNumberCard rather than in a column of this name; the read query
        /// joins that column to MstrLedger.LedgerNumber.
        /// </summary>
        public long LedgerNumber
        {
            set;
            get;
        }

        /// <summary>
        /// Filled only when reading, from the ledger join; insert and update never write it, so
        /// changing it does not change the stored record.
        /// </summary>
        public string LedgerName
        {
            set;
            get;
        }

        /// <summary>
        /// A byte, the same width as ePrice_Type, so that enum's values 1 to 8 convert to and from
        /// it without loss; a new object starts at 0, which is not a member of ePrice_Type.
        /// </summary>
        public byte PriceTypeNumber
        {
            set;
            get;
        }

        /// <summary>
        /// Written into SQL with the invariant culture, so 12.5 goes out as 12.5 whatever the
        /// machine's locale; starts at 0 on a new object.
        /// </summary>
        public double ChargableAmount
        {
            set;
            get;
        }

        public double ServiceChargeRate
        {
            set;
            get;
        }
        #endregion
    }
    /// <summary>
    /// Every property is static and stays null until some code assigns it. The properties fall into
    /// three groups by prefix: Head, Item and Serve.
    /// </summary>
    public class BOColumnSettings
    {
        public static ColsSettings HeadSeries { get; set; }
        public static ColsSettings HeadNumber { get; set; }
        public static ColsSettings HeadDate { get; set; }
        public static ColsSettings HeadDebtor { get; set; }
        public static ColsSettings HeadCustomer { get; set; }
        public static ColsSettings HeadAddress { get; set; }
        public static ColsSettings HeadGSTIN { get; set; }
        public static ColsSettings HeadPhone { get; set; }
        public static ColsSettings HeadPlace { get; set; }
        public static ColsSettings HeadPrice { get; set; }
        public static ColsSettings HeadState { get; set; }
        public static ColsSettings HeadPayment { get; set; }
        public static ColsSettings HeadDocNumber { get; set; }
        public static ColsSettings HeadDocDate { get; set; }
        public static ColsSettings HeadDocAmount { get; set; }
        public static ColsSettings HeadEWayBillNo { get; set; }
        public static ColsSettings HeadVehicle { get; set; }
        public static ColsSettings HeadDelTerms { get; set; }
        public static ColsSettings HeadDelAddress { get; set; }
        public static ColsSettings HeadMember { get; set; }
        public static ColsSettings HeadSalesman { get; set; }
        public static ColsSettings HeadAgent { get; set; }
        public static ColsSettings HeadIncentive { get; set; }
        public static ColsSettings HeadCommission { get; set; }
        public static ColsSettings HeadExpense { get; set; }
        public static ColsSettings HeadOthers { get; set; }
        public static ColsSettings HeadDiscount { get; set; }
        public static ColsSettings HeadSpDiscount { get; set; }
        public static ColsSettings HeadRoundOff { get; set; }
        public static ColsSettings HeadTenderCash { get; set; }

        /// <summary>
        /// The Item and Serve groups mirror each other. Only Item has batch, unit, expiry, MRPrice,
        /// extra and net unit price, special discount and KFC entries, while Serve has a SAC code
        /// where Item has an HSN code.
        /// </summary>
        public static ColsSettings ItemSlNumber { get; set; }
        public static ColsSettings ItemItemCode { get; set; }
        public static ColsSettings ItemItemName { get; set; }
        public static ColsSettings ItemBatchCode { get; set; }
        public static ColsSettings ItemUnitCode { get; set; }
        public static ColsSettings ItemHSNCode { get; set; }
        public static ColsSettings ItemExpiryDate { get; set; }
        public static ColsSettings ItemMRPrice { get; set; }
        public static ColsSettings ItemUnitPrice { get; set; }
        public static ColsSettings ItemQuantity { get; set; }
        public static ColsSettings ItemExtraPrice { get; set; }
        public static ColsSettings ItemNetUnitPrice { get; set; }
        public static ColsSettings ItemGrossAmount { get; set; }
        public static ColsSettings ItemDiscRate { get; set; }
        public static ColsSettings ItemDiscAmount { get; set; }
        public static ColsSettings ItemSpDiscRate { get; set; }
        public static ColsSettings ItemSpDiscAmount { get; set; }
        public static ColsSettings ItemNetAmount { get; set; }
        public static ColsSettings ItemGSTRate { get; set; }
        public static ColsSettings ItemGSTAmount { get; set; }
        public static ColsSettings ItemCessRate { get; set; }
        public static ColsSettings ItemCessAmount { get; set; }
        public static ColsSettings ItemKFCRate { get; set; }
        public static ColsSettings ItemKFCAmount { get; set; }
        public static ColsSettings ItemTotalAmount { get; set; }
        public static ColsSettings ItemCostAmount { get; set; }
        public static ColsSettings ItemItemRemarks { get; set; }

        /// <summary>
        /// IGST, CGST and SGST settings are kept apart from the combined GST rate and amount above;
        /// the Serve group repeats the same six.
        /// </summary>
        public static ColsSettings ItemIGSTRate { get; set; }
        public static ColsSettings ItemIGSTAmount { get; set; }
        public static ColsSettings ItemCGSTRate { get; set; }
        public static ColsSettings ItemCGSTAmount { get; set; }
        public static ColsSettings ItemSGSTRate { get; set; }
        public static ColsSettings ItemSGSTAmount { get; set; }

        public static ColsSettings ServeSlNumber { get; set; }
        public static ColsSettings ServeItemCode { get; set; }
        public static ColsSettings ServeItemName { get; set; }
        public static ColsSettings ServeSACCode { get; set; }
        public static ColsSettings ServeUnitPrice { get; set; }
        public static ColsSettings ServeQuantity { get; set; }
        public static ColsSettings ServeGrossAmount { get; set; }
        public static ColsSettings ServeDiscRate { get; set; }
        public static ColsSettings ServeDiscAmount { get; set; }
        public static ColsSettings ServeNetAmount { get; set; }
        public static ColsSettings ServeGSTRate { get; set; }
        public static ColsSettings ServeGSTAmount { get; set; }
        public static ColsSettings ServeCessRate { get; set; }
        public static ColsSettings ServeCessAmount { get; set; }
        public static ColsSettings ServeTotalAmount { get; set; }
        public static ColsSettings ServeCostAmount { get; set; }
        public static ColsSettings ServeItemRemarks { get; set; }

        public static ColsSettings ServeIGSTRate { get; set; }
        public static ColsSettings ServeIGSTAmount { get; set; }
        public static ColsSettings ServeCGSTRate { get; set; }
        public static ColsSettings ServeCGSTAmount { get; set; }
        public static ColsSettings ServeSGSTRate { get; set; }
        public static ColsSettings ServeSGSTAmount { get; set; }

    }
    /// <summary>
    /// Values start at 1, so default(eItemMovement), which is 0, matches no member.
    /// </summary>
    public enum eItemMovement
    {
        Day_Wise = 1,
        Month_Wise = 2
    }
    /// <summary>
    /// Backed by byte to match PriceTypeNumber; 0 is not a member, so an unset PriceTypeNumber of 0
    /// casts to an unnamed value.
    /// </summary>
    public enum ePrice_Type : byte
    {
        P_Price = 1,
        P_Cost = 2,
        MR_Price = 3,
        S_Price_1 = 4,
        S_Price_2 = 5,
        S_Price_3 = 6,
        S_Price_4 = 7,
        MO_Price = 8
    }
}
