/*
 * Declares sixteen plain row classes for inventory and accounting reports. Each has a long
 * SlNumber, and all other members are auto-properties of type string, long, int or double. None
 * has a constructor, method or check, so they do no calculation and only carry values from
 * whatever fills them to whatever shows them. Totals, sums, averages and balances are stored
 * values that are never worked out from the other properties, so the code that fills a row must
 * keep them consistent. Unassigned numbers read 0 and unassigned strings read null.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// Receipt and payment are separate columns, and nothing here makes one of them zero, so a row
    /// can carry both.
    /// </summary>
    public class BOGeneralReport
    {
        /// <summary>
        /// SlNumber is a plain settable long, and no class here assigns it or checks it for order
        /// or uniqueness, so the filler supplies any numbering.
        /// </summary>
        public long SlNumber { get; set; }
        public string TransTypeName { get; set; }
        public string LedgerName { get; set; }
        /// <summary>
        /// Amounts are binary doubles, so sums can carry tiny remainders (0.1 + 0.2 gives
        /// 0.30000000000000004), and displays should round them.
        /// </summary>
        public double ReceiptAmount { get; set; }
        public double PaymentAmount { get; set; }
    }
    /// <summary>
    /// The charge, discount, incentive, commission and round-off columns sit beside
    /// TransactionAmount with no formula linking them, so changing one does not change the others.
    /// </summary>
    public class RPTInvoiceSummary
    {
        public long SlNumber { get; set; }
        public string MasterKeyName { get; set; }
        public double InvoiceExpense { get; set; }
        public double OtherCharges { get; set; }
        public double DiscountAmount { get; set; }
        public double SpecialDiscAmount { get; set; }
        public double IncentiveAmount { get; set; }
        public double CommissionAmount { get; set; }
        /// <summary>
        /// Nothing restricts the sign, so a negative round-off is stored as given.
        /// </summary>
        public double RoundOffAmount { get; set; }
        public double TransactionAmount { get; set; }
    }
    /// <summary>
    /// Both dates are strings, so ordering rows by them is text ordering, which matches date order
    /// only if the filler writes a fixed year-first format.
    /// </summary>
    public class BOInvoiceWiseReport
    {
        public long SlNumber { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string AccountType { get; set; }
        public string CustomerName { get; set; }
        public double DiscountAmount { get; set; }
        public double TransactionAmount { get; set; }
        /// <summary>
        /// TransHeadNumber and TransactionNumber are separate longs, while DocumentNumber is free
        /// text and may hold non-numeric characters.
        /// </summary>
        public long TransHeadNumber { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
    }
    /// <summary>
    /// SumOfTransAmount is stored on its own and is not recomputed from the cash, credit and card
    /// sums.
    /// </summary>
    public class BODateWiseReport
    {
        public long SlNumber { get; set; }
        public string TransactionDate { get; set; }
        public string CounterName { get; set; }
        public double SumOfCashAmount { get; set; }
        public double SumOfCreditAmount { get; set; }
        public double SumOfCardAmount { get; set; }
        public double SumOfTransAmount { get; set; }

    }
    /// <summary>
    /// AvgOfNetUnitPrice is a finished average, so merging two rows by averaging it gives a wrong
    /// result. For 10 units at 2 and 1 unit at 4, the true average is about 2.18, but the mean of
    /// the two averages is 3.
    /// </summary>
    public class RPTItemSummary
    {
        public long SlNumber { get; set; }
        public string MasterKeyName { get; set; }
        /// <summary>
        /// MasterKeyNumber sits beside MasterKeyName, so rows can be matched by number instead of
        /// by text.
        /// </summary>
        public long MasterKeyNumber { get; set; }
        public double AvgOfNetUnitPrice { get; set; }
        public double SumOfItemQuantity { get; set; }
        public double SumOfDiscQuantity { get; set; }
        public double SalesTaxRate { get; set; }
        public double SumOfGrossAmount { get; set; }
        public double SumOfItemNetAmount { get; set; }
        public double SumOfItemDiscAmount { get; set; }
        public double SumOfSalesTaxAmount { get; set; }
        public double SumOfItemCessAmount { get; set; }
        public double SumOfKFCAmount { get; set; }
        public double SumOfItemTotalAmount { get; set; }

    }
    /// <summary>
    /// Each movement kind has a quantity and value pair, and no value is worked out as quantity
    /// times a price here.
    /// </summary>
    public class BOReportMainTrans
    {
        public long SlNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public double PurchaseQty { get; set; }
        public double PurchaseValue { get; set; }
        public double SalesQty { get; set; }
        public double SalesValue { get; set; }
        public double SalesReturnQty { get; set; }
        public double SalesReturnValue { get; set; }
        public double PurchReturnQty { get; set; }
        public double PurchReturnValue { get; set; }
    }
    /// <summary>
    /// The quantity and the four amount sums are independent doubles, and SumOfMasterPrice is not
    /// derived from them.
    /// </summary>
    public class RPTPurchLiability
    {
        public long SlNumber { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string ItemName { get; set; }
        public double SumOfItemQuantity { get; set; }
        public double SumOfGrossAmount { get; set; }
        public double SumOfNetAmount{ get; set; }
        public double SumOfTotalAmount { get; set; }
        public double SumOfSalesAmount { get; set; }
         public double SumOfMasterPrice { get; set; }

    }
    /// <summary>
    /// The price columns are independent doubles, and nothing here keeps any ordering between them,
    /// such as cost below retail.
    /// </summary>
    public class RPTPriceList
    {
        public long SlNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public string UnitName { get; set; }
        public double PurchasePrice { get; set; }
        public double ItemCostPrice { get; set; }
        public double MinOperatingPrice { get; set; }
        public double BranchSalesPrice { get; set; }
        public double DealerSalesPrice { get; set; }
        public double MemberSalesPrice { get; set; }
        public double RetailSalesPrice { get; set; }
        public double MaxRetailPrice { get; set; }

    }
    /// <summary>
    /// TotalSales, TotalReturn and CashDifference are stored fields. Nothing adds up the cash,
    /// credit and card columns, so a stale total stays stale.
    /// </summary>
    public class RPTCounterReport
    {
        public long SlNumber { get; set; }
        public string CounterUser { get; set; }
        public double SalesCash { get; set; }
        public double SalesCredit { get; set; }
        public double SalesCard { get; set; }
        public double TotalSales { get; set; }
        public double ReturnCash { get; set; }
        public double ReturnCredit { get; set; }
        public double ReturnCard { get; set; }
        public double TotalReturn { get; set; }
        public double CashReceipt { get; set; }
        public double CashPayment { get; set; }
        public double CashDifference { get; set; }

    }

    /// <summary>
    /// The fields are the same as RPTItemSummary but without MasterKeyNumber, gross, net and
    /// discount-quantity sums, so these rows can only be matched by MasterKeyName text.
    /// </summary>
    public class RPTCustomerSummary
    {
        public long SlNumber { get; set; }
        public string MasterKeyName { get; set; }
        public double AvgOfNetUnitPrice { get; set; }
        public double SumOfItemQuantity { get; set; }
        public double SumOfItemDiscAmount { get; set; }
        public double SumOfSalesTaxAmount { get; set; }
        public double SumOfItemCessAmount { get; set; }
        public double SumOfKFCAmount { get; set; }
        public double SumOfItemTotalAmount { get; set; }
    }
    /// <summary>
    /// Each row pairs one ledger with one item and its sum. If a ledger spans several rows,
    /// LedgerBalance repeats on each, and adding it up over the rows counts it more than once.
    /// </summary>
    public class RPTRouteStatement
    {
        public long SlNumber { get; set; }
        public string LedgerName { get; set; }
        public double LedgerBalance { get; set; }
        public string SalesItemName { get; set; }
        public double SumOfTransAmount { get; set; }
    }
    /// <summary>
    /// One flat row mixes item pricing, customer, salesman, transaction and balance fields. Every
    /// value repeats on every item row of the same transaction or ledger.
    /// </summary>
    public class RPTLoadingSheet
    {
        public long SlNumber { get; set; }
        public string AreaCodeName { get; set; }
        public string LedgerName { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public double MaxRetailPrice { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ItemNetPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double DiscQuantity { get; set; }
        public double ItemNetAmount { get; set; }
        public double ItemTotalAmount { get; set; }
        public string LedgerNameSalesman { get; set; }
        public string CustomerName { get; set; }
        public long TransactionNumber { get; set; }
        public double TransactionAmount { get; set; }
        public double LedgerBalance { get; set; }
        public double TotalBalance { get; set; }
    }
    public class RPTTaxWiseSummary
    {
        public long SlNumber { get; set; }
        public string UnitName { get; set; }
        public string HSNCode { get; set; }
        public string HSNName { get; set; }
        public string SeriesName { get; set; }
        public string CustomerState { get; set; }
        public string TransactionDate { get; set; }
        /// <summary>
        /// MinOfTransNumber and MaxOfTransNumber are a pair of long bounds, and nothing checks that
        /// the minimum is not above the maximum.
        /// </summary>
        public long MinOfTransNumber { get; set; }
        public long MaxOfTransNumber { get; set; }
        public double SalesTaxRate { get; set; }
        public double SumOfItemQuantity { get; set; }
        public double SumOfItemNetAmount { get; set; }
        public double SumOfSalesTaxAmount { get; set; }
        public double SumOfIGSTAmount { get; set; }
        public double SumOfCGSTAmount { get; set; }
        public double SumOfSGSTAmount { get; set; }
        public double SumOfItemTotalAmount { get; set; }
    }
    /// <summary>
    /// Each row holds a single item line of a member's transaction, with a quantity, unit price,
    /// discount and total that are set on their own.
    /// </summary>
    public class RPTMemberWiseItem
    {
        public long SlNumber { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string MemberName { get; set; }
        public string ItemName { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemDiscAmount { get; set; }
        public double ItemTotalAmount { get; set; }
    }
    public class RPTCounterSummary
    {
        public long SlNumber { get; set; }
        /// <summary>
        /// TransTypeName is an int here but a string in BOGeneralReport, so a value cannot pass
        /// between the two rows without conversion.
        /// </summary>
        public int TransTypeName { get; set; }
        public double CashAmount { get; set; }
        public double CardAmount { get; set; }
        public double CreditAmount { get; set; }
        public double TotalAmount { get; set; }
    }
    /// <summary>
    /// Holds one card payment amount per card name and date string, with no total field.
    /// </summary>
    public class RPTCardSummary
    {
        public long SlNumber { get; set; }
        public string CreditCardName { get; set; }
        public string TransactionDate { get; set; }
        public double PaymentAmount { get; set; }
    }
}
