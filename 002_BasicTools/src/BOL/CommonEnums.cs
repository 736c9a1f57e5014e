using System;

namespace BasicTools.BOL
{
    /// <summary>
    /// The status of the object
    /// </summary>
    public enum eStatusAll : byte
    {
        /// <summary>
        /// The disabled state of the object
        /// </summary>
        Disabled,

        /// <summary>
        /// The enabled state of the object
        /// </summary>
        Enabled,

        /// <summary>
        /// The cancelled state of the object
        /// </summary>
        Cancelled,

        /// <summary>
        /// The removed state of the object
        /// </summary>
        Removed,

        /// <summary>
        /// The ready state of the object
        /// </summary>
        Ready,

        /// <summary>
        /// The issued state of the object
        /// </summary>
        Issued,

        /// <summary>
        /// The pending state of the object
        /// </summary>
        Pending,

        /// <summary>
        /// The progress state of the object
        /// </summary>
        Progress,

        /// <summary>
        /// The completed state of the object
        /// </summary>
        Completed,

        /// <summary>
        /// The received state of the object
        /// </summary>
        Received,

        /// <summary>
        /// The returned state of the object
        /// </summary>
        Returned,

        /// <summary>
        /// The expired state of the object
        /// </summary>
        Expired,

        /// <summary>
        /// The invoiced state of the object
        /// </summary>
        Invoiced,

        /// <summary>
        /// The enquiry state of the object
        /// </summary>
        Enquiry,
    }

    /// <summary>
    /// The group of the transaction type
    /// </summary>
    public enum eTransTypeGroup : byte
    {
        /// <summary>
        /// The account purpose
        /// </summary>
        Account = 1,

        /// <summary>
        /// The inventory purpose
        /// </summary>
        Inventory,

        /// <summary>
        /// The service purpose
        /// </summary>
        Service,

        /// <summary>
        /// The payroll purpose
        /// </summary>
        Payroll,

        /// <summary>
        /// The finance purpose
        /// </summary>
        Finance,

        /// <summary>
        /// The vehicle purpose
        /// </summary>
        Vehicle,

        /// <summary>
        /// The member purpose
        /// </summary>
        Member,

        /// <summary>
        /// The school purpose
        /// </summary>
        School,

        /// <summary>
        /// The harbour purpose
        /// </summary>
        Harbour,

        /// <summary>
        /// The tarakan purpose
        /// </summary>
        Tarakan,

        /// <summary>
        /// The fuel pump purpose
        /// </summary>
        FuelPump,

        /// <summary>
        /// The studio purpose
        /// </summary>
        Studio,

        /// <summary>
        /// The temple purpose
        /// </summary>
        Temple,

        /// <summary>
        /// The we care purpose
        /// </summary>
        WeCare = 101,
    }

    /// <summary>
    /// The sub group of the transaction type
    /// </summary>
    public enum eTransTypeSubGroup : byte
    {
        /// <summary>
        /// The purchase purpose
        /// </summary>
        Purchase = 1,
        /// <summary>
        /// The sales purpose
        /// </summary>
        Sales,
        /// <summary>
        /// The stock purpose
        /// </summary>
        Stock,
        /// <summary>
        /// The transfer purpose
        /// </summary>
        Transfer,
        /// <summary>
        /// The production purpose
        /// </summary>
        Production
    }

    /// <summary>
    /// The transaction types
    /// </summary>
    public enum eTransTypes : int
    {
        /// <summary>
        /// The ledger main purpose
        /// </summary>
        LedgerMain = 1,

        /// <summary>
        /// The ledger head purpose
        /// </summary>
        LedgerHead = 2,

        /// <summary>
        /// The receipt entry purpose
        /// </summary>
        ReceiptEntry = 11,

        /// <summary>
        /// The payment entry purpose
        /// </summary>
        PaymentEntry = 12,

        /// <summary>
        /// The contra entry purpose
        /// </summary>
        ContraEntry = 13,

        /// <summary>
        /// BookEntry has no summary of its own and is fixed at 14. Value 15 is not used by any
        /// member of this list. eTransAccounts.BookEntry takes its number from here, so changing it
        /// changes that list too.
        /// </summary>
        BookEntry = 14,

        /// <summary>
        /// The multiple entry purpose
        /// </summary>
        MultipleEntry = 16,

        /// <summary>
        /// The opening purpose
        /// </summary>
        LedgerOpening = 18,

        /// <summary>
        /// The journal entry purpose
        /// </summary>
        JournalEntry = 20,

        /// <summary>
        /// The receipt cost centre purpose
        /// </summary>
        ReceiptCostCentre = 21,

        /// <summary>
        /// The payment cost centre purpose
        /// </summary>
        PaymentCostCentre = 22,

        /// <summary>
        /// The journal receipt purpose
        /// </summary>
        JournalReceipt = 23,

        /// <summary>
        /// The journal payment purpose
        /// </summary>
        JournalPayment,

        /// <summary>
        /// The collection receipt purpose
        /// </summary>
        CollectionReceipt = 25,

        /// <summary>
        /// The receipt member purpose
        /// </summary>
        ReceiptMember = 31,

        /// <summary>
        /// The payment member purpose
        /// </summary>
        PaymentMember = 32,

        /// <summary>
        /// The employee wages purpose
        /// </summary>
        EmployeeWages = 36,

        /// <summary>
        /// The receipt customer purpose
        /// </summary>
        ReceiptCustomer = 37,

        /// <summary>
        /// The payment customer purpose
        /// </summary>
        PaymentCustomer = 38,

        /// <summary>
        /// The voucher member purpose
        /// </summary>
        MemberVoucher = 39,

        /// <summary>
        /// The voucher customer purpose
        /// </summary>
        CustomerVoucher = 40,

        /// <summary>
        /// The reconcile sales purpose
        /// </summary>
        ReconcileSales = 41,

        /// <summary>
        /// The reconcile delivery purpose
        /// </summary>
        ReconcileDelivery = 42,

        /// <summary>
        /// AccountsEntry has no explicit value, so it takes the next number after ReconcileDelivery
        /// (42) and becomes 43. JournalMemberReceipt then becomes 44 and JournalMemberPayment 45.
        /// Adding a member between ReconcileDelivery and AccountsEntry shifts all three. Any number
        /// already stored for them would then point at a different member.
        /// </summary>
        AccountsEntry,

        /// <summary>
        /// The journal member receipt purpose
        /// </summary>
        JournalMemberReceipt,

        /// <summary>
        /// The journal member payment purpose
        /// </summary>
        JournalMemberPayment,

        /// <summary>
        /// The asset purchase purpose
        /// </summary>
        AssetPurchase = 63,

        /// <summary>
        /// The asset donation purpose
        /// </summary>
        AssetDonation,

        /// <summary>
        /// The asset disposal purpose
        /// </summary>
        AssetDisposal,

        /// <summary>
        /// The asset hand over purpose
        /// </summary>
        AssetHandOver,

        /// <summary>
        /// The mark attendance purpose
        /// </summary>
        MarkAttendance = 71,

        /// <summary>
        /// The member attendance purpose
        /// </summary>
        MemberAttendance = 72,

        /// <summary>
        /// The purchase invoice purpose
        /// </summary>
        Purchase = 101,

        /// <summary>
        /// The sales invoice purpose
        /// </summary>
        Sales = 102,

        /// <summary>
        /// The sales return purpose
        /// </summary>
        SalesReturn = 103,

        /// <summary>
        /// The purchase return purpose
        /// </summary>
        PurchaseReturn = 104,

        /// <summary>
        /// The transfer inwards purpose
        /// </summary>
        TransferInward = 105,

        /// <summary>
        /// The transfer outwards purpose
        /// </summary>
        TransferOutward = 106,

        /// <summary>
        /// The physical stock purpose
        /// </summary>
        PhysicalStock = 107,

        /// <summary>
        /// The stock adjust purpose
        /// </summary>
        StockAdjust = 108,

        /// <summary>
        /// The stock conversion purpose
        /// </summary>
        StockConvertion = 109,

        /// <summary>
        /// The production purpose
        /// </summary>
        Production = 110,

        /// <summary>
        /// The Consumption purpose
        /// </summary>
        Consumption = 111,

        /// <summary>
        /// The damage stock purpose
        /// </summary>
        DamageStock = 112,

        /// <summary>
        /// The quotation purpose
        /// </summary>
        Quotation = 113,

        /// <summary>
        /// The sales order purpose
        /// </summary>
        SalesOrder = 114,

        /// <summary>
        /// The Purchase Order purpose
        /// </summary>
        PurchaseOrder = 115,

        /// <summary>
        /// The Procure Homely purpose
        /// </summary>
        ProcureHomely,

        /// <summary>
        /// The Procure Centre purpose
        /// </summary>
        ProcureCentre,

        /// <summary>
        /// OpeningStock is counted on from PurchaseOrder = 115. ProcureHomely is 116, ProcureCentre
        /// 117, OpeningStock 118 and DeliveryChellan 119. GoodsReceiveNote is set explicitly to
        /// 120, so this run has exactly one free slot left. If another member is inserted here,
        /// DeliveryChellan moves to 120 and shares GoodsReceiveNote's number. C# allows duplicate
        /// enum values without any error, so the clash would not be reported.
        /// </summary>
        OpeningStock,

        /// <summary>
        /// The Delivery Chellan purpose
        /// </summary>
        DeliveryChellan,

        /// <summary>
        /// The goods receipt note purpose
        /// </summary>
        GoodsReceiveNote = 120,

        /// <summary>
        /// The service receipt purpose
        /// </summary>
        ServiceReceipt = 121,

        /// <summary>
        /// The service advance purpose
        /// </summary>
        ServiceAdvance,

        /// <summary>
        /// The service discount purpose
        /// </summary>
        ServiceDiscount,

        /// <summary>
        /// The service payment purpose
        /// </summary>
        ServicePayment,

        /// <summary>
        /// The customer invoice purpose
        /// </summary>
        CustomerInvoice,

        /// <summary>
        /// The service credit note purpose
        /// </summary>
        ServiceCreditNote,

        /// <summary>
        /// The service debit note purpose
        /// </summary>
        ServiceDebitNote,

        /// <summary>
        /// The analysis report purpose
        /// </summary>
        AnalysisReport,

        /// <summary>
        /// The counter collection purpose
        /// </summary>
        CounterCollection = 131,

        /// <summary>
        /// The yard advance purpose
        /// </summary>
        YardAdvance,

        /// <summary>
        /// The yard discount purpose
        /// </summary>
        YardDiscount,

        /// <summary>
        /// The event booking purpose
        /// </summary>
        EventBooking = 135,

        /// <summary>
        /// The event invoice purpose
        /// </summary>
        EventInvoice,

        /// <summary>
        /// The event quotation purpose
        /// </summary>
        EventQuotation,

        /// <summary>
        /// The service quotation purpose
        /// </summary>
        ServiceQuotation = 141,

        /// <summary>
        /// The service order purpose
        /// </summary>
        ServiceOrder = 150,

        /// <summary>
        /// The service record purpose
        /// </summary>
        ServiceRecord,

        /// <summary>
        /// The customer request purpose
        /// </summary>
        CustomerRequest,

        /// <summary>
        /// The product quotation purpose
        /// </summary>
        ProductQuotation,

        /// <summary>
        /// The product invoice purpose
        /// </summary>
        ProductInvoice,

        /// <summary>
        /// The Customer Opening purpose
        /// </summary>
        CustomerOpening,

        /// <summary>
        /// The service renewal purpose
        /// </summary>
        ServiceRenewal,

        /// <summary>
        /// The counter receipt purpose
        /// </summary>
        CounterReceipt,

        /// <summary>
        /// The damage entry purpose
        /// </summary>
        DamageEntry = 161,

        /// <summary>
        /// The damage issue purpose
        /// </summary>
        DamageIssue,

        /// <summary>
        /// The damage return purpose
        /// </summary>
        DamageReturn,

        /// <summary>
        /// The damage dispose purpose
        /// </summary>
        DamageDispose,

        /// <summary>
        /// The make define product purpose
        /// </summary>
        MakeDefineProduct = 171,

        /// <summary>
        /// The make store issue purpose
        /// </summary>
        MakeStoreIssue,

        /// <summary>
        /// The make store return purpose
        /// </summary>
        MakeStoreReturn,

        /// <summary>
        /// The make production purpose
        /// </summary>
        MakeProduction,

        /// <summary>
        /// The make packing purpose
        /// </summary>
        MakeProductPacking,

        /// <summary>
        /// The salary payment purpose
        /// </summary>
        SalaryPayment = 501,

        /// <summary>
        /// The finance deal purpose
        /// </summary>
        FinanceDeal = 553,

        /// <summary>
        /// The scheme opening purpose
        /// </summary>
        SchemeOpening = 555,

        /// <summary>
        /// The link receipt purpose
        /// </summary>
        FinLinkReceipt,

        /// <summary>
        /// The link payment purpose
        /// </summary>
        FinLinkPayment,

        /// <summary>
        /// The event installment purpose
        /// </summary>
        FinEventInstance,

        /// <summary>
        /// The event receipt purpose
        /// </summary>
        FinEventReceipt,

        /// <summary>
        /// The event payment purpose
        /// </summary>
        FinEventPayment,

        /// <summary>
        /// The chitty receipt purpose
        /// </summary>
        ChittyReceipt,

        /// <summary>
        /// The chitty payment purpose
        /// </summary>
        ChittyPayment,

        /// <summary>
        /// The chitty bidding purpose
        /// </summary>
        ChittyBidding,

        /// <summary>
        /// The foreman receipt purpose
        /// </summary>
        ForemanReceipt,

        /// <summary>
        /// The foreman payment purpose
        /// </summary>
        ForemanPayment,

        /// <summary>
        /// The savings receipt purpose
        /// </summary>
        SavingsReceipt,

        /// <summary>
        /// The savings payment purpose
        /// </summary>
        SavingsPayment,

        /// <summary>
        /// The deposit receipt purpose
        /// </summary>
        DepositReceipt = 571,

        /// <summary>
        /// The deposit payment purpose
        /// </summary>
        DepositPayment,

        /// <summary>
        /// The loan receipt purpose
        /// </summary>
        LoanReceipt = 576,

        /// <summary>
        /// The loan payment purpose
        /// </summary>
        LoanPayment,

        /// <summary>
        /// The calculate interest purpose
        /// </summary>
        CalculateInterest,

        /// <summary>
        /// The compound interest purpose
        /// </summary>
        CompoundInterest,

        /// <summary>
        /// The vehicle expense purpose
        /// </summary>
        VehicleExpense = 581,

        /// <summary>
        /// The vehicle loading purpose
        /// </summary>
        VehicleLoading,

        /// <summary>
        /// The trip invoice purpose
        /// </summary>
        TripInvoice,

        /// <summary>
        /// The vehicle renewable purpose
        /// </summary>
        VehicleRenewable,

        /// <summary>
        /// The vehicle replaceable purpose
        /// </summary>
        VehicleReplaceable,

        /// <summary>
        /// The member account purpose
        /// </summary>
        MemberAccounts = 601,

        /// <summary>
        /// The fee subscription purpose
        /// </summary>
        FeeSubscription,

        /// <summary>
        /// The school fee application purpose
        /// </summary>
        FeesApplication = 606,

        /// <summary>
        /// The school fees education fund purpose
        /// </summary>
        FundEducation,

        /// <summary>
        /// The school fees building fund purpose
        /// </summary>
        FundBuilding,

        /// <summary>
        /// The school fees working fund purpose
        /// </summary>
        FundWorking,

        /// <summary>
        /// The fees share fund purpose
        /// </summary>
        MemberShare,

        /// <summary>
        /// The fees hostel purpose
        /// </summary>
        MemberBooking,

        /// <summary>
        /// The school fees defualter fine purpose
        /// </summary>
        FeePenaltyCredit,

        /// <summary>
        /// The school fees defualter fine purpose
        /// </summary>
        FeePenaltyReceipt,

        /// <summary>
        /// The School fees purpose
        /// </summary>
        SchoolFees = 651,

        /// <summary>
        /// The dock union workers purpose
        /// </summary>
        DockUnionWork = 701,

        /// <summary>
        /// The dock auction purpose
        /// </summary>
        DockAuction = 711,

        /// <summary>
        /// The dock receipt purpose
        /// </summary>
        DockReceipt,

        /// <summary>
        /// The dock catch boxes io purpose
        /// </summary>
        CatchesEntry = 716,

        /// <summary>
        /// The purchase catches purpose
        /// </summary>
        PurchaseCatches = 721,

        /// <summary>
        /// The purchase choonda purpose
        /// </summary>
        PurchaseChoonda,

        /// <summary>
        /// The purchase octopus purpose
        /// </summary>
        PurchaseOctopus,

        /// <summary>
        /// The tarakan catches purpose
        /// </summary>
        JalnevelCatches = 751,

        /// <summary>
        /// The tarakan corn auction purpose
        /// </summary>
        JalnevelAuction,

        /// <summary>
        /// The tarakan expense purpose
        /// </summary>
        JalnevelExpense,

        /// <summary>
        /// The tarakan dues pay purpose
        /// </summary>
        JalnevelDuesPay = 761,

        /// <summary>
        /// The tarakan balance post purpose
        /// </summary>
        JalnevelBalPost,

        /// <summary>
        /// The tarakan deduction purpose
        /// </summary>
        JalnevelDeduction,

        /// <summary>
        /// The tarakan service fee purpose
        /// </summary>
        JalnevelCommission = 764,

        /// <summary>
        /// The agent purchase purpose
        /// </summary>
        AgentPurchase = 771,

        /// <summary>
        /// The item wise sales purpose
        /// </summary>
        ItemWiseSales,

        /// <summary>
        /// The agent wise sales purpose
        /// </summary>
        AgentWiseSales,

        /// <summary>
        /// The item wise purchase purpose
        /// </summary>
        ItemWisePurchase,

        /// <summary>
        /// The item box return purpose
        /// </summary>
        ItemBoxReturn,

        /// <summary>
        /// The agent expense entry purpose
        /// </summary>
        AgentExpenseEntry,

        /// <summary>
        /// The harbour purchase purpose
        /// </summary>
        HarborPurchase,

        /// <summary>
        /// The vehicle accounts purpose
        /// </summary>
        VehicleAccounts,

        /// <summary>
        /// The fuel purchase purpose
        /// </summary>
        FuelPurchase = 781,

        /// <summary>
        /// The fuel sales purpose
        /// </summary>
        FuelSales,

        /// <summary>
        /// The service invoice purpose
        /// </summary>
        ServiceInvoice = 801,

        /// <summary>
        /// The studio package purpose
        /// </summary>
        StudioPackage = 811,

        /// <summary>
        /// The studio colouring charges purpose
        /// </summary>
        ColouringCharge = 821,

        /// <summary>
        /// The procurement home purpose
        /// </summary>
        ProcurementHome = 824,

        /// <summary>
        /// The procurement centre purpose
        /// </summary>
        ProcurementCentre,

        /// <summary>
        /// The member yarn issue purpose
        /// </summary>
        MemberYarnIssue,

        /// <summary>
        /// The common procurement purpose
        /// </summary>
        CommonProcurement,

        /// <summary>
        /// The Member Vazhipad Receipt purpose
        /// </summary>
        VazhipadReceipt = 851,

        /// <summary>
        /// The Entry Vazhipad purpose
        /// </summary>
        VazhipadEntry,

        /// <summary>
        /// The Member Vazhipad purpose
        /// </summary>
        MemberVazhipad,

        /// <summary>
        /// The bar code print purpose
        /// </summary>
        BarCodePrint = 891,

        /// <summary>
        /// The unknown purpose
        /// </summary>
        Unkonwn = 999,

        /// <summary>
        /// The collection sheet purpose
        /// </summary>
        ChittyCollection = 1551,

        /// <summary>
        /// The collection sheet purpose
        /// </summary>
        SavingsCollection = 1552,

        /// <summary>
        /// The collection sheet purpose
        /// </summary>
        DepositCollection = 1553,

        /// <summary>
        /// The collection sheet purpose
        /// </summary>
        LoanCollection = 1554,

        /// <summary>
        /// The posting collection purpose
        /// </summary>
        ChittyPostingCollection = 1556,

        /// <summary>
        /// The posting savings purpose
        /// </summary>
        ChittyPostingSavings
    }

    /// <summary>
    /// Each member copies its number from eTransTypes, so a value cast between the two enums keeps
    /// the same meaning. Here that means Purchase 101, Sales 102, SalesReturn 103, PurchaseReturn
    /// 104, TransferInward 105 and TransferOutward 106. This list holds only those six main stock
    /// movements.
    /// </summary>
    public enum eTransInvMain : int
    {
        Purchase = eTransTypes.Purchase,
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
    }

    /// <summary>
    /// This is the purchase-side list. Besides Purchase (101), PurchaseReturn (104), PurchaseOrder
    /// (115) and GoodsReceiveNote (120), it also holds both transfer directions (105, 106).
    /// </summary>
    public enum eTransInvPurchase : int
    {
        Purchase = eTransTypes.Purchase,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
        GoodsReceiveNote = eTransTypes.GoodsReceiveNote,
    }

    /// <summary>
    /// This is the sales-side list: Sales 102, SalesReturn 103, Quotation 113 and SalesOrder 114.
    /// It holds no transfer types.
    /// </summary>
    public enum eTransInvSales : int
    {
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        Quotation = eTransTypes.Quotation,
        SalesOrder = eTransTypes.SalesOrder,
    }

    /// <summary>
    /// The online list holds PurchaseReturn (104) together with Sales and SalesReturn. It is not
    /// limited to sales types only.
    /// </summary>
    public enum eTransInvOnline : int
    {
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
    }

    /// <summary>
    /// These are the stock-only movements. Their values run without a gap from TransferInward 105
    /// to DamageStock 112. None of them is a purchase or sales invoice.
    /// </summary>
    public enum eTransInvStockTrans : int
    {
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
        PhysicalStock = eTransTypes.PhysicalStock,
        StockAdjust = eTransTypes.StockAdjust,
        StockConvertion = eTransTypes.StockConvertion,
        Production = eTransTypes.Production,
        Consumption = eTransTypes.Consumption,
        DamageStock = eTransTypes.DamageStock,


    }

    /// <summary>
    /// This list joins the inventory lists above and adds DeliveryNote. It leaves out
    /// ProcureHomely, ProcureCentre and OpeningStock (116 to 118), even though they lie inside the
    /// same number range.
    /// </summary>
    public enum eTransInventory : int
    {
        Purchase = eTransTypes.Purchase,
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
        PhysicalStock = eTransTypes.PhysicalStock,
        StockAdjust = eTransTypes.StockAdjust,
        StockConvertion = eTransTypes.StockConvertion,
        Production = eTransTypes.Production,
        Consumption = eTransTypes.Consumption,
        DamageStock = eTransTypes.DamageStock,
        Quotation = eTransTypes.Quotation,
        SalesOrder = eTransTypes.SalesOrder,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        /// <summary>
        /// The name differs from the source member. DeliveryNote here has the same number as
        /// eTransTypes.DeliveryChellan, which is 119. Because that number is implicit, it moves if
        /// a member is inserted before DeliveryChellan in eTransTypes.
        /// </summary>
        DeliveryNote = eTransTypes.DeliveryChellan,
        GoodsReceiveNote = eTransTypes.GoodsReceiveNote,
    }

    /// <summary>
    /// At present this list holds only BookEntry (14).
    /// </summary>
    public enum eTransAccounts : int
    {
        BookEntry = eTransTypes.BookEntry,
    }

    /// <summary>
    /// These are ServiceReceipt 121, ServicePayment 124, ServiceCreditNote 126 and ServiceDebitNote
    /// 127. ServiceAdvance, ServiceDiscount and CustomerInvoice fall between those numbers but are
    /// not part of this list.
    /// </summary>
    public enum eTransServices : int
    {
        ServiceReceipt = eTransTypes.ServiceReceipt,
        ServicePayment = eTransTypes.ServicePayment,
        ServiceCreditNote = eTransTypes.ServiceCreditNote,
        ServiceDebitNote = eTransTypes.ServiceDebitNote,
    }

    /// <summary>
    /// These are MakeStoreIssue 172 through MakeProductPacking 175. MakeDefineProduct (171) begins
    /// the same run in eTransTypes but is not included here.
    /// </summary>
    public enum eTransProduction : int
    {
        StoreIssue = eTransTypes.MakeStoreIssue,
        StoreReturn = eTransTypes.MakeStoreReturn,
        MakeProduction = eTransTypes.MakeProduction,
        MakeProductPacking = eTransTypes.MakeProductPacking,
    }

    public enum eTransTypeImage : int
    {
        /// <summary>
        /// 17 is a plain number, not taken from eTransTypes. In eTransTypes it falls in the gap
        /// between MultipleEntry (16) and LedgerOpening (18), so it matches no member there.
        /// </summary>
        MemDocument = 17
    }

    /// <summary>
    /// ExpenseEntry carries eTransTypes.VehicleExpense, which is 581. VehicleAccounts is the
    /// implicit 778 that follows on from AgentPurchase = 771.
    /// </summary>
    public enum eTransRentWheels : int
    {
        ExpenseEntry = eTransTypes.VehicleExpense,
        VehicleAccounts = eTransTypes.VehicleAccounts,
    }

    /// <summary>
    /// VehicleAccounts (778) appears in this list and in eTransRentWheels, so one stored number
    /// belongs to both lists. The other members are AgentPurchase 771, AgentWiseSales 773,
    /// AgentExpenseEntry 776 and HarborPurchase 777. ItemWiseSales, ItemWisePurchase and
    /// ItemBoxReturn are left out.
    /// </summary>
    public enum eTransHarbourAgent : int
    {
        AgentPurchase = eTransTypes.AgentPurchase,
        AgentWiseSales = eTransTypes.AgentWiseSales,
        AgentExpenseEntry = eTransTypes.AgentExpenseEntry,
        HarborPurchase = eTransTypes.HarborPurchase,
        VehicleAccounts = eTransTypes.VehicleAccounts,
    }

    /// <summary>
    /// Values start at 3, so Edit is 3, Cancel 4 and Delete 5. The byte values 0 to 2 belong to no
    /// member, and that includes the default value 0.
    /// </summary>
    public enum eTrashType : byte
    {
        /// <summary>
        /// Cancel and Delete follow on from this number. Changing Edit's value moves both of them.
        /// </summary>
        Edit = 3,
        Cancel,
        Delete,
    }

    /// <summary>
    /// The values are explicit and not continuous: 4 is skipped, so Non_Zero is 5. Stored numbers
    /// stay fixed as long as these explicit values stay. Zero is not a member, so
    /// default(eStockTypeValue) matches none of the options.
    /// </summary>
    public enum eStockTypeValue : byte
    {
        All_Stock = 1,
        Above_Zero = 2,
        Below_Zero = 3,
        /// <summary>
        /// Non_Zero is set to 5 directly. It does not follow on from Below_Zero.
        /// </summary>
        Non_Zero = 5,
    }

    /// <summary>
    /// These are the stock valuation options, numbered 1 to 4. 0 is not a member, so an unset value
    /// matches no valuation method.
    /// </summary>
    public enum eStockValueType : byte
    {
        FIFO = 1,
        PRIOR = 2,
        LATEST = 3,
        REALTIME = 4,
    }

}
