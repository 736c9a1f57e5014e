namespace Inventory.BOL
{
    /// <summary>
    /// The privileges to entity classes
    /// </summary>
    public enum eAppPrivileges
    {
        // MASTER PRIVILEGES

        /// <summary>Item master creating, modify</summary>
        PRV_MST_INV_ItemMaster = 11301,
        /// <summary>Item batch assigning, modify</summary>
        PRV_MST_INV_ItemBatch = 11302,
        /// <summary>Item units assigning, modify</summary>
        PRV_MST_INV_ItemUnits = 11303,
        /// <summary>Item group create, modify</summary>
        PRV_MST_INV_ItemGroup = 11304,
        /// <summary>Category create, modify</summary>
        PRV_MST_INV_Category = 11305,
        /// <summary>Price grouping create, modify</summary>
        PRV_MST_INV_PriceGroup = 11306,
        /// <summary>Credit cards create, modify</summary>
        PRV_MST_INV_CreditCards = 11307,
        /// <summary>Size create group create, modify</summary>
        PRV_MST_INV_SizeGroup = 11308,
        /// <summary>Color group create, modify</summary>
        PRV_MST_INV_ColorGroup = 11309,
        /// <summary>Quantity group create, modify</summary>
        PRV_MST_INV_QuantityGroup = 11310,
        /// <summary>Manufacture create, modify</summary>
        PRV_MST_INV_Manufacture = 11311,
        /// <summary>Basic details in item master creating, modify</summary>
        PRV_MST_INV_ItemMasterBasic = 11321,
        /// <summary>Detail Details in item master creating, modify</summary>
        PRV_MST_INV_ItemMasterDetail = 11322,
        /// <summary>Nutritional details in item master creating, modify</summary>
        PRV_MST_INV_NutritionalValues = 11323,
        /// <summary>Brand group create, modify</summary>
        PRV_MST_INV_BrandGroup = 11324,
        /// <summary>Group Type create, modify</summary>
        PRV_MST_INV_GroupType = 11325,
        /// <summary>Group Elements create, modify</summary>
        PRV_MST_INV_GroupElements = 11326,
        /// <summary>Category group create, modify</summary>
        PRV_MST_INV_CategoryGroup = 11327,
        /// <summary>Event Type create, modify</summary>
        PRV_MST_INV_EventType = 11331,

        // TRANSACTION PRIVILEGES


        /// <summary>The Purchase transaction create, modify</summary>
        PRV_TRN_INV_Purchase = 21301,
        /// <summary>The Sales transaction create, modify</summary>
        PRV_TRN_INV_Sales = 21302,
        /// <summary>The Sales return transaction create, modify</summary>
        PRV_TRN_INV_SalesReturn = 21303,
        /// <summary>The Purchase return transaction create, modify</summary>
        PRV_TRN_INV_PurchaseReturn = 21304,
        /// <summary>The Transfer inward transaction create, modify</summary>
        PRV_TRN_INV_TransferInward = 21305,
        /// <summary>The Transfer outward transaction create, modify</summary>
        PRV_TRN_INV_TransferOutward = 21306,
        /// <summary>The Physical stock create, modify</summary>
        PRV_TRN_INV_PhysicalStock = 21307,
        /// <summary>The Stock adjust create, modify</summary>
        PRV_TRN_INV_StockAdjust = 21308,
        /// <summary>The Stock convertion create, modify</summary>
        PRV_TRN_INV_StockConvertion = 21309,
        /// <summary>The Production create, modify</summary>
        PRV_TRN_INV_Production = 21310,
        /// <summary>The Consumption create, modify</summary>
        PRV_TRN_INV_Consumption = 21311,
        /// <summary>The Damage stock create, modify</summary>
        PRV_TRN_INV_DamageStock = 21312,
        /// <summary>The Quotation create, modify</summary>
        PRV_TRN_INV_Quotation = 21313,
        /// <summary>The Sales order create, modify</summary>
        PRV_TRN_INV_SalesOrder = 21314,
        /// <summary>The Purchase order create, modify</summary>
        PRV_TRN_INV_PurchaseOrder = 21315,
        /// <summary>The Procurement home create, modify</summary>
        PRV_TRN_INV_ProcureHomely = 21316,
        /// <summary>The Procurement centre create, modify</summary>
        PRV_TRN_INV_ProcureCentre = 21317,
        /// <summary>The Delivery chellan create, modify</summary>
        PRV_TRN_INV_DeliveryChellan = 21318,
        /// <summary>The Goods received note create, modify</summary>
        PRV_TRN_INV_GoodsReceiveNote = 21319,
        /// <summary>The Opening stock entry create, modify</summary>
        PRV_TRN_INV_OpeningStockEntry = 21320,
        /// <summary>The Counter sales create, modify</summary>
        PRV_TRN_INV_SalesCounter = 21331,
        /// <summary>The Counter submission create, modify</summary>
        PRV_TRN_INV_CounterSubmission = 21332,
        /// <summary>The Payment collection create, modify</summary>
        PRV_TRN_INV_CounterCollection = 21333,
        /// <summary>The Cash remittance create, modify</summary>
        PRV_TRN_INV_CounterRemittance = 21334,
        /// <summary>The inter server amount create, modify</summary>
        PRV_TRN_INV_InterServerAmount = 21335,
        /// <summary>The Store issue create, modify</summary>
        PRV_TRN_INV_StoreIssue = 21336,
        /// <summary>The Store return create, modify</summary>
        PRV_TRN_INV_StoreReturn = 21337,

        // REPORTS PRIVILEGES

        /// <summary>General Reports</summary>
        PRV_RPT_INV_GeneralReport = 31301,
        /// <summary>Stock Register report</summary>
        PRV_RPT_INV_StockRegister = 31302,
        /// <summary>Stock Ledger report</summary>
        PRV_RPT_INV_StockLedger = 31303,
        /// <summary>Stock levels report</summary>
        PRV_RPT_INV_StockLevels = 31304,
        /// <summary>The Stock valuation report</summary>
        PRV_RPT_INV_StockValuation = 31305,
        /// <summary>Stock liability report</summary>
        PRV_RPT_INV_StockLiability = 31306,
        /// <summary>Stock summary report</summary>
        PRV_RPT_INV_StockSummary = 31307,
        /// <summary>Group wise batch reports</summary>
        PRV_RPT_INV_BatchWiseReports = 31308,
        /// <summary>The Profit calculation report</summary>
        PRV_RPT_INV_ProfitCalculation = 31309,
        /// <summary>The Item movement report</summary>
        PRV_RPT_INV_ItemMovement = 31310,
        /// <summary>Trnasactionwise report</summary>
        PRV_RPT_INV_TransactionWise = 31311,
        /// <summary>Transactionitems report</summary>
        PRV_RPT_INV_TransactionItems = 31312,
        /// <summary>Tax wise report</summary>
        PRV_RPT_INV_TaxWiseReport = 31313,
        /// <summary>Group wise report</summary>
        PRV_RPT_INV_GroupWiseReport = 31314,
        /// <summary>Area wise report</summary>
        PRV_RPT_INV_AreaWiseReport = 31315,
        /// <summary>Transaction summary report</summary>
        PRV_RPT_INV_TransactionSummary = 31316,
        /// <summary>Item summary report</summary>
        PRV_RPT_INV_ItemSummaryReports = 31317,
        /// <summary>Customer summary report</summary>
        PRV_RPT_INV_CustomerSummary = 31318,
        /// <summary>Date wise summary report</summary>
        PRV_RPT_INV_DateWiseSummary = 31319,
        /// <summary>Transaction registers reports</summary>
        PRV_RPT_INV_TransactionRegisters = 31320,
        /// <summary>Other reports</summary>
        PRV_RPT_INV_OtherReports = 31321,
        /// <summary>The Batch expiry report</summary>
        PRV_RPT_INV_BatchExpiryReport = 31322,
        /// <summary>The Batch stock register.</summary>
        PRV_RPT_INV_BatchStockRegister = 31323,
        /// <summary>GSTR filing report</summary>
        PRV_RPT_INV_GSTRFilingReport = 31324,
        /// <summary>Cost centre report</summary>
        PRV_RPT_INV_CostCentreReport = 31325,
        /// <summary>Salesman reports</summary>
        PRV_RPT_INV_SalesmanReports = 31326,
        /// <summary>Purchase liability reports</summary>
        PRV_RPT_INV_PurchaseLiability = 31327,
        /// <summary>The Purchase variation reports</summary>
        PRV_RPT_INV_PurchaseVariation = 31328,
        /// <summary>Invoice pending report</summary>
        PRV_RPT_INV_InvoicePendingReport = 31331,
        /// <summary>Generate purchase order report</summary>
        PRV_RPT_INV_GeneratePurchaseOrder = 31332,
        /// <summary>Counter user report</summary>
        PRV_RPT_INV_CounterUserReport = 31338,
        /// <summary>Top ten item report</summary>
        PRV_RPT_INV_TopTenItemReport = 31339,
        /// <summary>Main transactions report</summary>
        PRV_RPT_INV_MainTransactions = 31340,
        /// <summary>Tax validation report</summary>
        PRV_RPT_INV_TaxValidationReport = 31341,
        /// <summary>Item master expiry date report</summary>
        PRV_RPT_INV_ItemMasterExpiryDate = 31342,
        /// <summary>The transactions trash report</summary>
        PRV_RPT_INV_TransactionsTrash = 31351,
        /// <summary>The Transactions transfer report</summary>
        PRV_RPT_INV_TransactionsTransfer = 31352,
        /// <summary>The legal metrology reports</summary>
        PRV_RPT_INV_LegalMetrology = 31353,
        /// <summary>Item price change report</summary>
        PRV_RPT_INV_ItemPriceChange = 31354,
        /// <summary>Document date wise report</summary>
        PRV_RPT_INV_DocumentDateWise = 31355,
        /// <summary>View list item master</summary>
        PRV_RPT_INV_ViewListItemMaster = 31361,
        /// <summary>View list item price report</summary>
        PRV_RPT_INV_ViewListItemPrice = 31362,
        /// <summary>Value summary report</summary>
        PRV_RPT_INV_ValueSummary = 31363,
        /// <summary>Liability summary report</summary>
        PRV_RPT_INV_LiabilitySummary = 31364,
        /// <summary>Volume stock report</summary>
        PRV_RPT_INV_VolumeStock = 31365,
        /// <summary>Opening stock report</summary>
        PRV_RPT_INV_OpeningStock = 31366,
        /// <summary>Batch stock value reports</summary>
        PRV_RPT_INV_BatchStockValue = 31367,
        /// <summary>Batch stock amount reports</summary>
        PRV_RPT_INV_BatchStockAmount = 31368,
        /// <summary>Route statement report</summary>
        PRV_RPT_INV_RouteStatement = 31369,
        /// <summary>Loading sheet report</summary>
        PRV_RPT_INV_LoadingSheet = 31370,
        /// <summary>Trip sheet report</summary>
        PRV_RPT_INV_TripSheet = 31371,
        /// <summary>Credit card details report</summary>
        PRV_RPT_INV_CreditCardDetails = 31372,
        /// <summary>Credit card summary report</summary>
        PRV_RPT_INV_CreditCardSummary = 31373,
        /// <summary>Invoice payment wise reports</summary>
        PRV_RPT_INV_InvoicePaymentWise = 31374,
        /// <summary>Collection report</summary>
        PRV_RPT_INV_CollectionReport = 31375,
        /// <summary>Collection details report</summary>
        PRV_RPT_INV_CollectionDetails = 31376,
        /// <summary>Collection pending report</summary>
        PRV_RPT_INV_CollectionPending = 31377,
        /// <summary>Collection postpond report</summary>
        PRV_RPT_INV_CollectionPostpond = 31378,
        /// <summary>eInvoice report</summary>
        PRV_RPT_INV_eInvoiceReport = 31379,
        /// <summary>eWay bill report</summary>
        PRV_RPT_INV_eWayBillReport = 31380,
        /// <summary>Customer phone countdown</summary>
        PRV_RPT_INV_CustomerPhone = 31381,
        /// <summary>Tax HSN summary report</summary>
        PRV_RPT_INV_TaxHSNReports = 31382,
        /// <summary>Tax Invoice wise summary report</summary>
        PRV_RPT_INV_TaxInvoiceWise = 31383,
        /// <summary>Salesman summary report</summary>
        PRV_RPT_INV_SalesmanSummary = 31384,
        /// <summary>Salesman date wise report</summary>
        PRV_RPT_INV_SalesmanDateWise = 31385,
        /// <summary>Item details report</summary>
        PRV_RPT_INV_ItemDetailsReport = 31386,
        /// <summary>Item wise salesman report</summary>
        PRV_RPT_INV_ItemWiseSalesman = 31387,
        /// <summary>Agent commission report</summary>
        PRV_RPT_INV_AgentCommission = 31388,
        /// <summary>Salesman group wise report</summary>
        PRV_RPT_INV_SalesmanGroupWise = 31389,
        /// <summary>Salesman document report</summary>
        PRV_RPT_INV_SalesmanDocument = 31390,
        /// <summary>Salesman profit report</summary>
        PRV_RPT_INV_SalesmanProfitReport = 31391,
        /// <summary>Store inventory report</summary>
        PRV_RPT_INV_StoreInventory = 31392,
        /// <summary>Batch transactions report</summary>
        PRV_RPT_INV_BatchTransactions = 31393,
        /// <summary>Item price type variation report</summary>
        PRV_RPT_INV_PriceTypeVariation = 31394,
        /// <summary>Finance installment report</summary>
        PRV_RPT_INV_FinanceInstallment = 31395,
        /// <summary>Finance item batch report</summary>
        PRV_RPT_INV_FinanceItemBatch = 31396,
        /// <summary>Finance item wise report</summary>
        PRV_RPT_INV_FinanceItemWise = 31397,
        /// <summary>Purchase price report</summary>
        PRV_RPT_INV_PurchasePrice = 31398,
        /// <summary>Selected item price report</summary>
        PRV_RPT_INV_SelectedItemPrice = 31399,
        
        /// <summary>Liability difference report</summary>
        PRV_RPT_INV_LiabilityDifference = 39100,
        /// <summary>Card payment difference report</summary>
        PRV_RPT_INV_CardPaymentDifference = 39101,
        /// <summary>Invoice item wise report</summary>
        PRV_RPT_INV_InvoiceItemReport = 39102,
        /// <summary>Authentication report</summary>
        PRV_RPT_INV_AuthenticationReport = 39103,
        /// <summary>Invoice wise total report</summary>
        PRV_RPT_INV_InvoiceWiseTotal = 39104,
        /// <summary>Group wise discount report</summary>
        PRV_RPT_INV_GroupWiseIncentive = 39105,
        /// <summary>Weekday wise summary report</summary>
        PRV_RPT_INV_WeekDaySummaryReport = 39106,
        /// <summary>Monthly wise summary report</summary>
        PRV_RPT_INV_MonthlySummaryReport = 39107,
        /// <summary>Item movement summary report</summary>
        PRV_RPT_INV_MovementSummaryReport = 39108,
        /// <summary>Consolidated invoice summary report</summary>
        PRV_RPT_INV_ConsolidatedInvoiceSummary = 39109,
        /// <summary>Consolidated date wise summary report</summary>
        PRV_RPT_INV_ConsolidatedDateWiseSummary = 39110,
        /// <summary>Location wise invoice report</summary>
        PRV_RPT_INV_LocationInvoiceReport = 39111,
        /// <summary>Location wise invoice total report</summary>
        PRV_RPT_INV_LocationInvoiceTotal = 39112,
        /// <summary>Location date wise summary report</summary>
        PRV_RPT_INV_LocationDateWiseTotal = 39113,

        // SETTINGS PRIVILEGES

        /// <summary>Inventory sertting options</summary>
        PRV_SET_INV_InventoryOptions = 41301,
        /// <summary>Inventory settings</summary>
        PRV_SET_INV_InventorySettings = 41302,
        /// <summary>Column settings</summary>
        PRV_SET_INV_ColumnSettings = 41303,
        /// <summary>Barcode settings</summary>
        PRV_SET_INV_BarCodeSettings = 41304,
        /// <summary>Print settings</summary>
        PRV_SET_INV_PrintSettings = 41305,
        /// <summary>Report settings</summary>
        PRV_SET_INV_ReportSettings = 41306,
        /// <summary>Other options</summary>
        PRV_SET_INV_OtherOptions = 41307,
        /// <summary>Other settings</summary>
        PRV_SET_INV_OtherSettings = 41308,
        /// <summary>Scheme settings</summary>
        PRV_SET_INV_SchemeSettings = 41309,
        /// <summary>Price type settings</summary>
        PRV_SET_INV_PriceTypeSettings = 41310,
        /// <summary>GSPOnline service settings</summary>
        PRV_SET_INV_GSPOnlineSettings = 41311,
        /// <summary>Lock transactions settings</summary>
        PRV_SET_INV_LockTransaction = 41313,
        /// <summary>Software license key</summary>
        PRV_SET_INV_SoftwareLicense = 41315,
        /// <summary>Series wise column settings</summary>
        PRV_SET_INV_SeriesWiseSettings = 41316,

        // OTHERS PRIVILEGES

        /// <summary>Price list updation</summary>
        PRV_OTH_INV_PriceDefinition = 51301,
        /// <summary>Barcode Printing</summary>
        PRV_OTH_INV_BarCodePrinting = 51302,
        /// <summary>Customer barcode printing</summary>
        PRV_OTH_INV_CustomerPrice = 51303,
        /// <summary>Replace item code</summary>
        PRV_OTH_INV_MultipleItemCode = 51304,
        /// <summary>Change item group</summary>
        PRV_OTH_INV_ChangeItemValue = 51305,
        /// <summary>Sales Reconciliation</summary>
        PRV_OTH_INV_SalesReconciliation = 51306,
        /// <summary>Update items price from excel</summary>
        PRV_OTH_INV_ExcelPriceUpdation = 51307,
        /// <summary>Update purchase price</summary>
        PRV_OTH_INV_UpdateItemPrice = 51308,
        /// <summary>Update Data from another program</summary>
        PRV_OTH_INV_ExternalDeviceData = 51309,
        /// <summary>Item grouping</summary>
        PRV_OTH_INV_ItemGrouping = 51311,
        /// <summary>Item merging</summary>
        PRV_OTH_INV_ItemMerging = 51312,
        /// <summary>Change item purchase rate</summary>
        PRV_OTH_INV_ChangeItemPrice = 51313,
        /// <summary>Change item short code</summary>
        PRV_OTH_INV_ChangeItemCode = 51314,
        /// <summary>Customer wise price</summary>
        PRV_OTH_INV_CustomerWisePrice = 51315,
        /// <summary>Collection / Receipts voucher</summary>
        PRV_OTH_INV_CollectionReceipts = 51316,
        /// <summary>Collection Postpond</summary>
        PRV_OTH_INV_CollectionPostpond = 51317,
        /// <summary>Damage Entry</summary>
        PRV_OTH_INV_DamageEntry = 51318,
        /// <summary>Damage Issue</summary>
        PRV_OTH_INV_DamageIssue = 51319,
        /// <summary>Damage Return</summary>
        PRV_OTH_INV_DamageReturn = 51320,
        /// <summary>Damage Disposal</summary>
        PRV_OTH_INV_DamageDisposal = 51321,
        /// <summary>Invoice Printing</summary>
        PRV_OTH_INV_InvoicePrinting = 51325,
        /// <summary>
        /// Privilege codes encode their section in the leading digit: 1 for masters, 2 for
        /// transactions, 3 for reports, 4 for settings and 5 for others, followed by 13. Codes
        /// 51322 to 51324 fill the gap between DamageDisposal (51321) and InvoicePrinting (51325),
        /// even though they are listed after InvoicePrinting. Privilege numbers identify stored
        /// user rights, so changing one takes that right away from every user who already holds it.
        /// </summary>
        PRV_OTH_INV_OnlineSalesOrder = 51322,
        PRV_OTH_INV_BatchGrouping = 51323,
        PRV_OTH_INV_ItemGroupImages = 51324,
        /// <summary>Export Data in TXT or Excel</summary>
        PRV_OTH_INV_ExportDataExcel = 51326,
        /// <summary>Merge HSN Code</summary>
        PRV_OTH_INV_MergeHSNCode = 51327,
        /// <summary>Delete items</summary>
        PRV_OTH_INV_DeleteItems = 51328,
        /// <summary>Excel discount updation</summary>
        PRV_OTH_INV_ExcelUpdateDiscount = 51329,
    }
}
