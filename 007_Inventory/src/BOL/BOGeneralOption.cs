/*
 * Holds general inventory settings, the column layout of transaction screens, and one
 * configuration-option record. BOGeneralOption extends the shared BasicTools general options with
 * static properties. There is one set of these values for the whole process, and callers read them
 * through the class name. Creating an instance replaces the shared PriceTypes with a fresh
 * BOPriceTypes. TransColumnSettings likewise keeps one static ColsSettings per header, item-grid
 * and service-grid column, each with a caption, width, focus flag and lock flag.
 * BOConfigOptionValues is an ordinary per-instance record that describes one stored option row.
 */
using BasicTools.BOL;
using BasicTools;

namespace Inventory.BOL
{
    /// <summary>
    /// The base type is written fully qualified because this class has the same simple name. Inside
    /// this namespace an unqualified BOGeneralOption, as in the constructor below, means this
    /// derived class and not the base.
    /// </summary>
    public class BOGeneralOption : BasicTools.BOL.BOGeneralOption
    {
        /// <summary>
        /// Every static member here starts at its type's default (0, false or null) until something
        /// assigns it. Because the members are static, one assignment is seen by all code in the
        /// process and no instance is needed to read them.
        /// </summary>
        public static byte PriceTypeMember { get; set; }
        public static byte PriceTypeCredit { get; set; }
        public static bool MultipleUnits { get; set; }
        public static bool MultipleBatch { get; set; }
        /// <summary>
        /// Batch settings use byte codes, except MultipleBatch and ItemBatchDefault, which are
        /// plain switches. A byte caps each code at 255.
        /// </summary>
        public static byte ItemBatchType { get; set; }
        public static byte BatchListMethod { get; set; }
        public static byte BatchListCount { get; set; }
        public static bool ItemBatchDefault { get; set; }
        public static bool VolumeBasedPrice { get; set; }
        public static bool StockConsolidated { get; set; }
        public static bool EnableBarCode { get; set; }
        public static byte BarCodeLength { get; set; }
        public static byte TexCodeLength { get; set; }
        public static byte LetterCaseItem { get; set; }
        public static byte LetterCaseMaster { get; set; }

        /// <summary>
        /// TaxCalculation and PresumptiveScheme are bytes, not bools, so they read 0 until loaded.
        /// OPTION_ON below gives the byte value that means on.
        /// </summary>
        public static byte TaxCalculation { get; set; }
        public static byte PresumptiveScheme { get; set; }
        /// <summary>The value a byte option (such as PresumptiveScheme) holds when it is on.</summary>
        public const byte OPTION_ON = 1;
        public static bool ItemNameDuplication { get; set; }
        public static bool HidePriceCompareRatio { get; set; }
        public static bool HidePriceCompareMargin { get; set; }
        public static long PriceUpdateSettings { get; set; }
        public static long KFCWithdrawed { get; set; }
        public static string TaxCaption { get; set; }
        public static bool EnableMemberCard { get; set; }
        public static bool EnablePeymentPopup { get; set; }
        public static bool EnableMultiplePayment { get; set; }
        public static bool EnableCounterCollection { get; set; }
        public static bool DefaultCounterPayment { get; set; }
        public static bool CostTaxExclusive { get; set; }
        public static double CardPointFactor { get; set; }
        public static string ProfitCaption { get; set; }
        /// <summary>
        /// PriceTypes is assigned only by the instance constructor, so it stays null until some
        /// BOGeneralOption is created. Each new instance then discards the previous BOPriceTypes
        /// together with any values loaded into it.
        /// </summary>
        public static BOPriceTypes PriceTypes { get; set; }
        public static byte StockValueMethod { get; set; }
        public static byte StockValuePrice { get; set; }
        public static int RentServiceItem { get; set; }
        public static int PaymentMethods { get; set; }

        /// <summary>
        /// These are five independent switches. Nothing here stops several of them from being true
        /// at the same time.
        /// </summary>
        public static bool SchemeCustomerPrice { get; set; }
        public static bool SchemeItemWisePrice { get; set; }
        public static bool SchemeInvoicePrice { get; set; }
        public static bool SchemeItemWiseFree { get; set; }
        public static bool SchemeInvoiceFree { get; set; }

        /// <summary>
        /// These PLU layout values are settable. Each has a get-only counterpart below whose name
        /// adds Default.
        /// </summary>
        public static byte PLUCodeLength { get; set; }
        public static byte PLUCheckDigits { get; set; }
        public static byte PLUMassLength { get; set; }
        public static byte PLUDigitCount { get; set; }
        public static byte PLUDigitWeight { get; set; }

        /// <summary>
        /// These get-only properties return the same constants on every read and cannot be
        /// assigned: for example, PLUCodeLengthDefault is always 14, PLUCheckDigitsDefault is 1 and
        /// PLUDigitWeightDefault is 0. They pair one-to-one, in the same order, with the five
        /// settable PLU properties above.
        /// </summary>
        public static byte PLUCodeLengthDefault { get { return 14; } }
        public static byte PLUCheckDigitsDefault { get { return 1; } }
        public static byte PLUMassLengthDefault { get { return 5; } }
        public static byte PLUDigitCountDefault { get { return 1; } }
        public static byte PLUDigitWeightDefault { get { return 0; } }

        /// <summary>
        /// The base constructor runs first. This body then points the shared static PriceTypes at a
        /// new BOPriceTypes, whose constructor fills all eight members with new, empty BOPriceType
        /// objects.
        /// </summary>
        public BOGeneralOption()
        {
            BOGeneralOption.PriceTypes = new BOPriceTypes();
        }

    }

    /// <summary>
    /// Holds one static ColsSettings per screen column, grouped by prefix: Head, Item and Serve.
    /// Every property starts null, so a column's settings object must be assigned before its
    /// caption, width or flags can be read.
    /// </summary>
    public class TransColumnSettings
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
        /// Rate and amount columns come in pairs, such as ItemDiscRate with ItemDiscAmount. The
        /// combined GST pair sits beside separate IGST, CGST and SGST pairs.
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
        public static ColsSettings ItemIGSTRate { get; set; }
        public static ColsSettings ItemIGSTAmount { get; set; }
        public static ColsSettings ItemCGSTRate { get; set; }
        public static ColsSettings ItemCGSTAmount { get; set; }
        public static ColsSettings ItemSGSTRate { get; set; }
        public static ColsSettings ItemSGSTAmount { get; set; }

        /// <summary>
        /// The Serve group repeats most Item columns, but it uses ServeSACCode where items use
        /// ItemHSNCode. It has no batch, unit, expiry, MRP, extra price, net unit price, special
        /// discount or KFC columns.
        /// </summary>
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
    /// Holds the display and input settings for one grid column: the header caption, the width,
    /// whether the column takes focus, and whether editing it is locked.
    /// </summary>
    public class ColsSettings
    {
        public string ViewCaption { get; set; }
        public int ViewWidth { get; set; }
        public bool FieldFocus { get; set; }
        public bool FieldLocked { get; set; }
    }

    /// <summary>
    /// Unlike the classes above, this holds per-instance data for one option row. MasterCaption,
    /// MasterTableName and KeyField are get-only and return the same fixed strings for every
    /// instance.
    /// </summary>
    public class BOConfigOptionValues
    {

        public string MasterCaption { get { return "CONFIGOPTIONVALUES"; } }
        public string MasterTableName { get { return "ConfigOptionValues"; } }
        public string KeyField { get { return "ConfigOptionValuesNumber"; } }

        public long OptionNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public byte OptionType { get; set; }
        /// <summary>
        /// The enable, warning and user values are stored as bytes, not bools. OptionValue and
        /// OptionValueOthers are free text.
        /// </summary>
        public byte OptionValueEnable { get; set; }
        public byte OptionValueWarning { get; set; }
        public byte OptionValueUser { get; set; }
        public string OptionValueOthers { get; set; }
        public string OptionName { get; set; }
        public string OptionRemarks { get; set; }
        public string OptionValue { get; set; }
    }
}
