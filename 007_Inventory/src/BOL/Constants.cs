/*
 * Gives DAReportInventory its own names for report numbers while every value stays tied to
 * ReportNumbers, so the two enums always agree on the number and a value can pass between them by
 * cast. The type sits in namespace GeneralTools.Model although it uses Inventory.BOL, so code
 * reaches it as GeneralTools.Model.Constants. A second enum, ReportTypeConstantsKey, ties a key
 * value to eTransReconcile the same way. Adding a report means adding a ReportNumbers member
 * first, then a name here that points to it.
 */
using Inventory.BOL;

namespace GeneralTools.Model
{
    /// <summary>
    /// Report numbers under the names that DAReportInventory dispatches by. Each name takes the
    /// ReportNumbers member whose report runs the query its case calls, so a name may differ from
    /// the ReportNumbers name of the same number (InvoiceRegister is the invoice-wise report 1,
    /// SalesRegister the sales register 7).
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// No member carries a number of its own; each value comes from ReportNumbers, so
        /// renumbering a report there changes it here with no edit. Two names pointing to the same
        /// ReportNumbers member would share one value, and a switch cannot list them as separate
        /// case labels.
        /// </summary>
        public enum ReportTypeConstants
        {
            InvoiceRegister = ReportNumbers.InvoiceWise,
            /// <summary>
            /// InvoiceRegisterDateOnly takes the value of ReportNumbers.InvoiceItemSplit, another
            /// name that differs from its counterpart.
            /// </summary>
            InvoiceRegisterDateOnly = ReportNumbers.InvoiceItemSplit,
            InvoiceRegisterTotal = ReportNumbers.InvoiceWiseTotal,
            InvoiceRegisterDocumentDateTotal = ReportNumbers.DocumentDateWise,
            InvoiceAreaWise = ReportNumbers.InvoiceAreaWise,
            InvoiceRegisterCostCentre = ReportNumbers.InvoiceCostCentre,
            ItemwiseSales = ReportNumbers.ItemWise,
            InvoiceSummary = ReportNumbers.InvoiceSummary,
            ItemSalesSummary = ReportNumbers.ItemSummary,
            TaxReport = ReportNumbers.TaxWiseReports,
            HSNWise = ReportNumbers.ItemHSNSummary,
            ItemGroupWise = ReportNumbers.ItemGroupWise,
            TaxwiseSimple = ReportNumbers.TaxSimpleReport,
            StockRegister = ReportNumbers.StockRegister,
            StockLedger = ReportNumbers.StockLedger,
            /// <summary>
            /// ItemAccount here and OpeningStock below also point to members with other names,
            /// StockVolume and MasterOpeningStock.
            /// </summary>
            ItemAccount = ReportNumbers.StockVolume,
            StockValuation = ReportNumbers.StockValue,
            StockSummary = ReportNumbers.StockSummary,
            StockValueSummary = ReportNumbers.ValueSummary,
            OpeningStock = ReportNumbers.MasterOpeningStock,
            ItemMovement = ReportNumbers.ItemMovement,
            MovementSummary = ReportNumbers.MovementSummary,
            WeeklySummary = ReportNumbers.WeeklySummary,
            MonthlySummary = ReportNumbers.MonthlySummary,
            /// <summary>
            /// Converting between the two enums by name, such as parsing a ToString result, would
            /// pick another report here; only a numeric cast keeps the same report.
            /// </summary>
            SalesRegister = ReportNumbers.InvoiceRegister,
            PurchaseRegister = ReportNumbers.PurchaseRegister,
            ProfitCalculation = ReportNumbers.ProfitReports,
            BatchStockLedger = ReportNumbers.BatchStock,
            BatchStockRegister = ReportNumbers.BatchRegister,
            BatchStockValuation = ReportNumbers.BatchStockValue,
            BatchStockAmount = ReportNumbers.BatchStockAmount,
            BatchExpiry = ReportNumbers.BatchExpiry,
            ReportGeneral = ReportNumbers.GeneralReport,
            EInvoice = ReportNumbers.eInvoiceReport,
            EWayBill = ReportNumbers.eWayBillReport,
            DateWiseAccountStatement = ReportNumbers.DateWiseSummary,
            CustomerAccountSummary = ReportNumbers.CustomerSummary,
            SalesmanAccountSummary = ReportNumbers.SalesmanSummary,
            SalesmanDateWiseSummary = ReportNumbers.SalesmanDateWise,
            SalesmanItemwiseSummary = ReportNumbers.SalesmanItemDetail,
            SalesmanServicewiseSummary = ReportNumbers.SalesmanServiceDetail,
            ItemwiseSalesSalesman = ReportNumbers.ItemWiseSalesman,
            /// <summary>
            /// GroupWiseSalesman points to ReportNumbers.GroupWiseIncentive; the salesman name here
            /// and the incentive name there denote one number.
            /// </summary>
            GroupWiseSalesman = ReportNumbers.GroupWiseIncentive,
            AgentAccountSummary = ReportNumbers.AgentSummary,
            AccountRegister = ReportNumbers.MainTransactions,
            LiabilityRegister = ReportNumbers.LiabilityRegister,
            PurchaseLiability = ReportNumbers.PurchaseLiability,
            TransactionLiability = ReportNumbers.TransactionLiability,
            PaymentTrackingSummary = ReportNumbers.LiabilitySummary,
            ItemMaster = ReportNumbers.ItemListView,
            ItemMasterPrice = ReportNumbers.PriceListView,
            /// <summary>
            /// The names cross here: TransactionTrash takes TaxValueValidation, and
            /// TransactionValidation takes ReportNumbers.TransactionTrash, so the same word names
            /// different numbers in the two enums.
            /// </summary>
            TransactionTrash = ReportNumbers.TaxValueValidation,
            TransactionValidation = ReportNumbers.TransactionTrash,
            TransactionTransfer = ReportNumbers.TransactionTransfer,
            CounterWiseCollection = ReportNumbers.CounterReports,
            StockLevels = ReportNumbers.StockLevels,
            ItemMasterExpiry = ReportNumbers.ItemMasterExpiry,
            PurchaseVariation = ReportNumbers.PurchaseVariation,
            /// <summary>
            /// SalesVariation points to ReportNumbers.ItemPriceTrash, not to a member named for
            /// sales.
            /// </summary>
            SalesVariation = ReportNumbers.ItemPriceTrash,
            ServiceInvoiceRegister = ReportNumbers.ServiceItemWise,
            ServiceInvoiceRegisterTotal = ReportNumbers.ServiceSummary,
            ServiceInvoiceRegisterGroupTotal = ReportNumbers.ServiceGroupWise,
            RouteStatement = ReportNumbers.RouteStatement,
            LoadingSheet = ReportNumbers.LoadingSheet,
            TripSheet = ReportNumbers.TripSheet,
            CreditCardTotal = ReportNumbers.SalesCreditCards,
            LegalMetrology = ReportNumbers.LegalMetroReport,
            InventoryProfit = ReportNumbers.InventoryProfitLoss,
            PRequisitionWise = ReportNumbers.PurchaseRequisition,
            CreditCardWise = ReportNumbers.CreditCardDetails,
            MemberInvoiceRegister = ReportNumbers.MemberInvoice,
            MemberItemSummary = ReportNumbers.MemberItemSummary,
            MemberItemWise = ReportNumbers.MemberWiseItem,
            CollectionCounterSummary = ReportNumbers.CollectionReport,
            CollectionDetails = ReportNumbers.CollectionDetails,
            CollectionPending = ReportNumbers.CollectionPending,
            /// <summary>
            /// CollectionPostponed points to the ReportNumbers member spelled CollectionPostpond,
            /// which must be written that way here.
            /// </summary>
            CollectionPostponed = ReportNumbers.CollectionPostpond,
            ExportDataForExcelTally = ReportNumbers.ExportDataExcel,
            SalesmanGroup = ReportNumbers.SalesmanGroupWise,
            LocationWise = ReportNumbers.LocationWiseInvoice,
            LocationWiseInvoice = ReportNumbers.LocationInvoiceTotal,
            LocationWiseDate = ReportNumbers.LocationDateWiseTotal,
            CustomerPhoneNo = ReportNumbers.CustomerPhone,
            SalesmanWisePending = ReportNumbers.SalesmanDocument,
            SalesmanProfit = ReportNumbers.SalesmanProfit,
            PaymentMethodSales = ReportNumbers.TransPaymentWise,
            FinanceReportInstallment = ReportNumbers.FinanceInstallment,
            InventoryStoreWisePdf = ReportNumbers.StoreInventory,
            ItemBatchWiseSales = ReportNumbers.FinanceItemBatch,
            FinanceReportItemWise = ReportNumbers.FinanceItemWise,
            BatchTransaction = ReportNumbers.BatchTransactions,
            TopNumberItems = ReportNumbers.TopTenTransaction,
            InvoiceDataComparison = ReportNumbers.ReportDifference,
            PurchasePrice = ReportNumbers.PurchasePrice,
            PurchasePriceItem = ReportNumbers.PurchasePriceItem,
            LiabilityComparison = ReportNumbers.ReportDiffLiability,
            CardPaymentComparison = ReportNumbers.ReportDiffCardPayment,
            PriceTypeVariation = ReportNumbers.PriceTypeVariation,
            /// <summary>
            /// AuthenticationReport ends the list and points to ReportNumbers.ShowAuthentication.
            /// New names can follow it in any order, since every value is given explicitly and none
            /// depends on position.
            /// </summary>
            AuthenticationReport = ReportNumbers.ShowAuthentication
        }

        /// <summary>
        /// ReportKeyNumber of the counter report: the sales transactions (eTransReconcile).
        /// </summary>
        public enum ReportTypeConstantsKey
        {
            /// <summary>
            /// The member name is lower case; casting sales to an integer gives the same number as
            /// eTransReconcile.Sales.
            /// </summary>
            sales = eTransReconcile.Sales
        }
    }
}
