/*
 * Numeric identifiers for the program's reports, grouped under heading comments by kind. Every
 * member has an explicit value and no two share one, so the number, not the position, identifies a
 * report. Moving a line to another group leaves its value unchanged, while editing a number
 * changes the integer the member stands for. The numbering has gaps (29, 30 and 40 are unused, for
 * example), and values within a group need not be adjacent.
 */
namespace Inventory.BOL
{
    public enum ReportNumbers
    {
        /// ITEM DOCUMENT REPORTS
        InvoiceWise  = 1,
        ItemWise = 2,
        InvoiceItem = 3,
        InvoiceSummary = 4,
        ItemSummary = 5,
        ItemGroupWise = 6,
        InvoiceRegister = 7,
        DateWiseSummary = 8,
        CustomerSummary = 9,
        InvoiceAreaWise = 10,
        /// <summary>
        /// 127 places this member in the item document group even though the other members there
        /// use 1 to 10.
        /// </summary>
        InvoiceItemSplit = 127,
        /// STOCK SALES REPORTS
        StockRegister = 11,
        StockLedger = 12,
        StockValue = 13,
        StockSummary = 14,
        /// <summary>
        /// Stock sales values run 11 to 14 and then jump to 63, 64, 44, 113 and 23, so a group's
        /// values cannot be inferred from its neighbours.
        /// </summary>
        InventoryProfitLoss = 63,
        ValueSummary = 64,
        StockLevels = 44,
        StockVolume = 113,
        ItemMovement = 23,
        /// BATCH WISE REPORTS
        BatchStock = 15,
        BatchRegister = 16,
        BatchExpiry = 17,
        /// <summary>
        /// Batch values 15 to 17 follow the stock group's 11 to 14, and this member then starts a
        /// separate run from 101 to 103.
        /// </summary>
        MasterOpeningStock = 101,
        BatchStockValue = 102,
        BatchStockAmount = 103,
        BatchTransactions = 130,
        /// PURCHASE REPORTS
        LiabilityRegister = 18,
        PurchaseRegister = 114,
        PurchasePrice = 142,
        PurchasePriceItem = 143,
        /// PURCHASE SALES LIABILITY
        PurchaseLiability = 19,
        TransactionLiability = 20,
        PurchaseVariation = 36,
        PurchaseRequisition = 71,
        /// LIABILITY PAYMENT REPORTS
        LiabilitySummary = 72,
        CustomerPhone = 121,
        /// PROFIT REPORTS
        ProfitReports = 22,
        TaxWiseReports = 21,
        /// COUNTER SALES REPORTS
        CounterReports = 26,
        SalesCreditCards = 61,
        CreditCardDetails = 65,
        /// ITEM LIST REPORTS
        ItemListView = 24,
        PriceListView = 25,
        /// FINANCE INSTALLMENT
        FinanceInstallment = 125,
        FinanceItemBatch = 128,
        FinanceItemWise = 129,
        LocationWiseInvoice = 131,
        LocationInvoiceTotal = 132,
        LocationDateWiseTotal = 133,
        /// MISCELLANEOUS REPORTS
        TaxReportFiling = 27,
        ItemHSNSummary = 28,
        GeneralReport = 31,
        TopTenTransaction = 32,
        TransactionTrash = 33,
        MainTransactions = 34,
        TaxValueValidation = 35,
        ItemPriceTrash = 37,
        DocumentDateWise = 38,
        InwardPriceCompare = 39,
        InvoiceCostCentre = 41,
        LegalMetroReport = 62,
        /// AGENT SALESMAN REPORTS
        SalesmanSummary = 42,
        SalesmanDateWise = 50,
        ServiceItemWise = 51,
        ServiceSummary = 52,
        ServiceGroupWise = 53,
        ServiceRenewal = 54,
        SalesmanItemDetail = 91,
        SalesmanGroupWise = 92,
        ItemWiseSalesman = 93,
        SalesmanServiceDetail = 94,
        ServiceWiseSalesman = 95,
        AgentSummary = 49,
        /// STOCK TRANSACTIONS
        StoreInventory = 126,
        TransactionTransfer = 43,
        /// ITEM MASTER REPORTS
        ItemMasterExpiry = 45,
        /// ROUTE DELIVERY REPORTS
        RouteStatement = 46,
        LoadingSheet = 47,
        TripSheet = 48,
        /// COLLECTION REPORTS
        CollectionReport = 76,
        CollectionDetails = 77,
        CollectionPending = 78,
        CollectionPostpond = 79,
        /// EINVOICE REPORTS
        eInvoiceReport = 115,
        eWayBillReport = 116,
        /// MEMBER POS OUTLET
        MemberInvoice = 81,
        MemberItemSummary = 82,
        MemberWiseItem = 83,
        /// EXPORTS REPORTS
        TaxSimpleReport = 111,
        ExportDataExcel = 112,
        /// <summary>
        /// 155 is the second-highest value; only GroupWiseIncentive, at 156, is higher.
        /// </summary>
        ShowAuthentication = 155,
        /// CUSTOMER REPORTS
        SalesmanDocument = 122,
        SalesmanProfit = 123,
        TransPaymentWise = 124,
        InvoiceWiseTotal = 137,
        WeeklySummary = 138,
        MonthlySummary = 139,
        /// STOCK RECONCILATION
        ReportDifference = 151,
        ReportDiffLiability = 152,
        ReportDiffCardPayment = 153,
        /// ITEM PRICE REPORTS
        PriceTypeVariation = 154,
        /// INCENTIVE AND COMMISSION PAYMENT
        GroupWiseIncentive = 156,
        /// CONSOLIDATED REPORTS
        MovementSummary = 136,
    }
}
