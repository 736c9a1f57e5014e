/*
 * Declares numeric codes for item kinds, option and column positions, transaction types, price
 * types, report variants and printing settings. Each enum is only a set of named constants with no
 * methods. Several enums share one numbering: transaction codes such as 102 carry the same meaning
 * in eTransTaxReport, eTableTransaction, eTransTypeMain and others, and price codes 1 to 8 line up
 * across the three price enums. A cast between any two of these types maps by number, not by name,
 * so a member's value matters more than its spelling, and changing one number breaks that
 * alignment.
 */
using System;

namespace Inventory.BOL
{
    //--- Enum Declaration for Item Entry
    public enum eItemEntry : byte
    {
        Goods_Only = 1,
        Service_Only = 2,
        /// <summary>
        /// Goods_And_Service_ equals Goods_Only | Service_Only (1 | 2 = 3) numerically, but the
        /// enum has no Flags attribute, so 3 is a member in its own right and ToString of 3 gives
        /// this single name rather than a combined list.
        /// </summary>
        Goods_And_Service_ = 3
    }

    //--- Enum Declaration for Item Entry
    public enum eItemEntryOnly : byte
    {
        /// <summary>
        /// Same numbers as eItemEntry minus the combined value. Casting eItemEntry.Service_Only (2)
        /// to this type yields Service_Only, while casting Goods_And_Service_ (3) yields an unnamed
        /// value that Enum.IsDefined rejects.
        /// </summary>
        Goods_Only = 1,
        Service_Only = 2
    }

    //--- Enum Declaration for Sales Options Count
    public enum eInvOptionCount : int
    {
        /// <summary>
        /// 19 and 33 coincide with eInvOptions.DiscByAmount and eInvOptions.SundaysTrans, the last
        /// members before the gaps at 20 and 34.
        /// </summary>
        OptionEnable = 19,
        OptionWarning = 33,
        OptionsGeneral = 18,
        OptionsTotal = 56
    }
    //--- Enum Declaration for Sales options Column Types
    public enum eInvOptColType : byte
    {
        Invoice = 1,
        Items = 2,
        Service = 3
    }
    //--- Enum Declaration for Sales Options Types
    public enum eInvOptType : byte
    {
        /// <summary>
        /// Printing jumps from Complete (4) to 10, leaving 5 to 9 unnamed; casting any of those
        /// numbers still succeeds but yields no member name.
        /// </summary>
        Enable = 1,
        Warning = 2,
        Others = 3,
        Complete = 4,
        Printing = 10,
        // Names of BLConfigOptionInventory: Common rows keep one enable flag, Custom rows an
        // OptionBase (enable, warning, let user); All saves every row.
        Common = Enable,
        /// <summary>
        /// Common, Custom and All reuse 1, 2 and 4, so each equals Enable, Warning or Complete. A
        /// switch cannot list both names of such a pair as case labels, and ToString of 1, 2 or 4
        /// may return either name.
        /// </summary>
        Custom = Warning,
        All = Complete
    }
    //--- Enum Declaration for Sales Options Structure
    public enum eInvOptions : int // Option Position in Settings Table
    {
        /// <summary>
        /// Values are fixed positions, not a running index. Positions 20, 34 to 40, 48 and 51 to 60
        /// have no member, and renumbering a member moves it to a different position.
        /// </summary>
        SameSeriesOnly = 1,
        ExplicitAction = 2,
        PreviousPrice = 3,
        ChangePriceType = 4,
        LedgerBalance = 5,
        TaxInclusive = 6,
        DiscInclusive = 7,
        UpdateSupplier = 8,
        SuplrItemsOnly = 9,
        CostAutoCalc = 10,
        CostDiscExclude = 11,
        UpdateItemCost = 12,
        UpdateMRPrice = 13,
        ShowItemCost = 14,
        ShowItemStock = 15,
        ShowItemProfit =16,
        KFCInclusive = 17,
        UpdateSalesPrice = 18,
        DiscByAmount = 19,
        /// <summary>
        /// ItemRepeat restarts the numbering at 21 after the unused 20; from here to SundaysTrans
        /// (33) the run has no gaps.
        /// </summary>
        ItemRepeat = 21,
        CostLess = 22,
        MRPGreater = 23,
        MOPLess = 24,
        ZeroPrice = 25,
        ZeroQuantity = 26,
        UnderStock = 27,
        MinusQuantity = 28,
        CreditExceeds = 29,
        PriceEdit = 30,
        DiscountEdit = 31,
        ExpiredItem = 32,
        SundaysTrans = 33,

        /// <summary>
        /// The default settings start at 41, after the unused positions 34 to 40.
        /// </summary>
        DefaultSeries = 41,
        DefaultQuanty = 42,
        DefaultACType = 43,
        DefaultPRType = 44,
        DefaultImport = 45,

        RoundOffLimit = 46,
        RoundOffMethod = 47,
        /// <summary>
        /// GoodsServiceItem is 49, so position 48 between RoundOffMethod and it has no member.
        /// </summary>
        GoodsServiceItem = 49,
        WindowColour = 50,

        /// <summary>
        /// The last run starts at 61 and continues without gaps to SeriesEnabledList at 81.
        /// </summary>
        SendTextMessage = 61,
        SendEmailMessage = 62,
        EnableRandomDate = 63,
        PhoneCompulsory = 64,

        GSTINCompulsory = 65,
        SalesmanCompulsory = 66,
        AgentCompulsory = 67,
        ItemLedgerVital = 68,
        UpdateExpiryDate = 69,
        LookupWinColWidth = 70,
        LookupDropColWidth = 71,
        SalesExpFromMaster = 72,
        OtherExpFromMaster = 73,
        CalcBaseIncentive = 74,

        CalcBaseCommission = 75,
        AmountDecimalPoints = 76,
        ProfitRateCostBased = 77,
        SalesPriceColumn = 78,
        ExcludeZeroQuantity = 79,
        CounterWiseSettings = 80,
        SeriesEnabledList = 81
    }

    //--- Enum Declaration for Sales Column Number
    public enum eInvColumns : int
    {
        /// <summary>
        /// Numbers fall into three bands: Head members at 1 to 45 (with nothing at 13 to 20),
        /// item-grid members at 101 to 156 and Serve members at 201 to 226. The hundreds digit
        /// therefore tells the band; ItemQuantity is 109, and 109 / 100 = 1. A new member keeps
        /// this split only if it is numbered inside its own band without reusing a value.
        /// </summary>
        HeadSeries = 1,
        HeadNumber = 2,
        HeadDate = 3,
        HeadDebtor = 4,
        HeadCustomer = 5,
        HeadAddress = 6,
        HeadGSTIN = 7,
        HeadPhone = 8,
        HeadPlace = 9,

        HeadPrice = 10,
        HeadState = 11,
        HeadPayment = 12,

        HeadDocNumber = 21,
        HeadDocDate = 22,
        HeadDocAmount = 23,
        HeadEWayBillNo = 24,
        HeadVehicle = 25,
        HeadDelAddress = 26,
        HeadDelPlace = 27,
        HeadDelTerms = 28,
        HeadTransMode = 29,

        HeadMember = 30,
        HeadSalesman = 31,
        HeadAgent = 32,
        HeadIncentive = 33,
        HeadCommission = 34,
        
        HeadExpense = 35,
        HeadOthers = 36,
        HeadDiscount = 37,
        HeadSpDiscount = 38,
        HeadRoundOff = 39,

        HeadTenderCash = 40,
        HeadRemarks = 41,
        HeadDescription = 42,
        HeadAdvance = 43,
        HeadTCSAmount = 44,
        HeadKFCAmount = 45,

        ItemSlNumber = 101,
        ItemItemCode = 102,
        ItemItemName = 103,
        ItemBatchCode = 104,
        ItemUnitCode = 105,
        ItemHSNCode = 106,
        ItemExpiryDate = 107,

        ItemMRPrice = 108,
        ItemQuantity = 109,
        ItemQtyDiscount = 110,
        ItemNetPrice = 111,
        ItemUnitPrice = 112,
        ItemExtraPrice =113,
        ItemNetUnitPrice = 114,
        ItemGrossAmount = 115,
        ItemDiscRate = 116,

        ItemDiscAmount =117,
        ItemSpDiscRate = 118,
        ItemSpDiscAmount =119,
        ItemNetAmount = 120,
        ItemGSTRate = 121,

        ItemGSTAmount = 122,
        ItemCessRate = 123,
        ItemCessAmount = 124,
        ItemKFCRate = 125,
        ItemKFCAmount = 126,
        ItemTotalAmount = 127,
        ItemCostRate = 128,
        ItemCostAmount = 129,
        ItemItemRemarks = 130,

        ItemIGSTRate = 131,
        ItemIGSTAmount = 132,
        ItemCGSTRate = 133,
        ItemCGSTAmount = 134,
        ItemSGSTRate = 135,
        ItemSGSTAmount = 136,

        /// <summary>
        /// DiscAftTax, InventiveRate, CommissionRate, AddCess, ItemNumber and PhysicalStock lack
        /// the Item prefix in part or in full, yet they sit in the 101 to 156 band with the Item
        /// members.
        /// </summary>
        DiscAftTaxRate = 137,
        DiscAftTaxAmount = 138,
        ItemWastageRate = 139,
        ItemWasQuantity = 140,
        ItemPackingRate = 141,
        ItemPackingAmount = 142,
        ItemOtherExpRate = 143,
        ItemOtherExpAmount = 144,
        ItemSalesPrice = 145,
        ItemPriceType = 146,
        ItemCurrentStock = 147,
        ItemLedgerName = 148,
        ItemServiceRate = 149,
        ItemServiceAmount = 150,
        InventiveRate = 151,
        CommissionRate = 152,
        AddCessRate = 153,
        AddCessAmount = 154,
        ItemNumber = 155,
        PhysicalStock = 156,

        ServeSlNumber = 201,
        ServeItemCode = 202,
        ServeItemName = 203,
        ServeSACCode = 204,

        ServeUnitPrice = 205,
        ServeQuantity = 206,
        ServeGrossAmount = 207,
        ServeDiscRate = 208,
        ServeDiscAmount = 209,

        ServeNetAmount = 210,
        ServeGSTRate = 211,
        ServeGSTAmount = 212,
        ServeCessRate = 213,
        ServeCessAmount = 214,
        ServeTotalAmount = 215,
        ServeCostAmount = 216,
        ServeItemRemarks = 217,

        ServeIGSTRate = 218,
        ServeIGSTAmount = 219,
        ServeCGSTRate = 220,
        ServeCGSTAmount = 221,
        ServeSGSTRate = 222,
        ServeSGSTAmount = 223,
        ServeKFCRate = 224,
        ServeKFCAmount = 225,
        ServeNetPrice = 226
    }
    //--- Enum Declaration for Sales Printing Constants
    public enum eInvPrinting : int
    {
        /// <summary>
        /// Runs from 1 to 39 with no gaps, so the highest value, PrintCopyCaptions, also equals the
        /// member count.
        /// </summary>
        PrinterName = 1,
        PrintingMode = 2,
        PrintFileName = 3,
        PrintItemCount = 4,
        PrintShowPreview = 5,
        PrintSeriesWise = 6,
        PrintHeaderText = 7,
        PrintCaptionText = 8,
        PrintFooterText = 9,
        PrintCopies = 10,
        DynamicPaperSize = 11,
        DefaultPaperSize = 12,
        DynamicHeightItem = 13,
        DynamicHeightTax = 14,
        ShowPrintDialog = 15,
        FormatPrintPrefix = 16,
        FormatPrintDigits = 17,
        FormatPrintPostfix = 18,
        PrintServiceItem = 19,
        PrintHSNSummary = 20,
        PrintWithoutAsk = 21,
        NeverPrintAndAsk = 22,
        PrintLedgerBalance = 23,
        PrintReceiptAmount = 24,
        PrintItemCountLast = 25,
        DOSSkipLines = 26,
        DOSReverseLines = 27,
        DOSPageWidth = 28,
        PrintPackingSlip = 29,
        PrintJoinInvSalesman = 30,
        PrintJoinInvAreacode = 31,
        PrintJoinItmSupplier =32,
        BestConsumeDesign = 33,

        PrintJoinItmManufact = 34,
        PrintCounterWise = 35,
        PrintGSTogether = 36,
        PrintJoinItmBrandGrp = 37,
        PrintPaymentMethods = 38,
        PrintCopyCaptions = 39
    }
    //--- Enum Declaration for Sales Payment Popup Rows
    public enum eRowPayPopup : byte
    {
        /// <summary>
        /// Starts at 0, so default(eRowPayPopup) and any unassigned field of this type read as
        /// AccountType. Most enums here start at 1, where the default 0 has no member name.
        /// </summary>
        AccountType = 0,
        TenderCash = 1,
        BalanceCash = 2,
        CreditCard = 3,
        CardNumber = 4,
        DebtorName = 5
    }
    //--- Enum Declaration for Sales Report Grouping
    public enum eInvoiceGrouping : int
    {
        Series_Wise = 1,
        Area_Wise = 2,
        State_Wise = 3,
        Salesman_Wise = 4,
        Agent_Wise = 5,
        CostCentre_Wise = 6
    }

    //--- Enum Declaration for Sales Report Type
    public enum eInvoiceSummary : byte
    {
        /// <summary>
        /// Values come in three runs, 1 to 4, 11 to 16 and 21 to 24; 5 to 10 and 17 to 20 have no
        /// member.
        /// </summary>
        SeriesName = 1,
        Debtor = 2,
        StateCode = 3,
        UserName = 4,
        AccountType = 11,
        PriceType = 12,
        Customer = 13,
        GSTNumber = 14,
        CounterName = 15,
        InvoiceDate = 16,
        Agent = 21,
        Member = 22,
        Salesman = 23,
        Location = 24
    }

    //--- Enum Declaration for Item Listing
    public enum eItemListing : byte
    {
        /// <summary>
        /// EntireItems is 0, the default value of this type.
        /// </summary>
        EntireItems = 0,
        GroupedOnly = 1,
        NonGrouped = 2
    }
    //--- Enum Declaration for Item Group Settings
    public enum eItemGroupSettings : byte
    {
        /// <summary>
        /// Raw_Material_Item through Finished_Item are 7 to 9 here, while eMakeItemType numbers the
        /// same three kinds 1 to 3, so a cast between the two types does not map them onto each
        /// other.
        /// </summary>
        Under_Stock_Items = 1,
        Price_Less_Than_Cost = 2,
        Price_Greater_Than_MRP = 3,
        Price_Less_Than_MOP = 4,
        Godown_Stocked_Item = 5,
        Enable_Item_Batch = 6,
        Raw_Material_Item = 7,
        Semi_Finished_Item = 8,
        Finished_Item = 9,
    }

    //--- Enum Declaration for Item Groups
    public enum eMakeItemType : byte
    {
        /// <summary>
        /// The combined kinds 4 to 6 are separate codes, not bit sums of 1 to 3. For example,
        /// RawAndSemiFinish is 4, while RawMaterial | SemiFinishItem gives 3, which is
        /// FinishedItem.
        /// </summary>
        RawMaterial = 1,
        SemiFinishItem = 2,
        FinishedItem = 3,
        RawAndSemiFinish = 4,
        SemiAndFinished = 5,
        RawAndFinished = 6
    }

    //--- Enum Declaration for Profit Report
    public enum eProfitReport : byte
    {
        Invoice_Item = 1,
        Invoice_Wise = 2,
        Customer_Wise = 3,
        Item_Summary = 4,
        Date_Wise = 5,
        Salesman_Wise = 6,
        Agent_Wise = 7,
        Group_Wise = 8,
        Category_Wise = 9,
        HSN_Code_Wise = 10
    }

    //--- Enum Declaration for Report Top Trans
    public enum eRptTopTrans : byte
    {
        Quantity = 1,
        Amount = 2,
        Profit = 3,
        Ledger = 4,
        Salesman = 5,
        Agent = 6,
        Customer = 7,
        Member = 8
    }

    //--- Enum Declaration for Difference Liability
    public enum eRptDifferenceLiability : byte
    {
        Date_Wise_Summary = 1,
        Price_Wise_Difference = 2
    }

    //--- Enum Declaration for Finance Invoices 
    public enum eRptFinanceOnly : byte
    {
        /// <summary>
        /// Show_All_Invoices is 0 and therefore the default of this type.
        /// </summary>
        Show_All_Invoices = 0,
        Finance_Invoice_Only = 1
    }


    //--- Enum Declaration for Report E-Invoice
    public enum eRptEInvoice : byte
    {
        IRN_Generated = 1,
        IRN_Pending = 2
    }

    //--- Enum Declaration for Report E-Way Bills
    public enum eRptEWayBills : byte
    {
        EWB_Generated = 1,
        EWB_Pending = 2
    }


    //--- Enum Declaration for Item Movement
    public enum eRptItmMovement : byte
    {
        Date_Wise = 1,
        Day_Wise = 2,
        Month_Wise = 3
    }

        //--- Enum Declaration for Incentive
    public enum eRptIncentive : byte
    {
        Invoice_Salesman = 1,
        Item_Salesman = 2
    }
    //--- Enum Declaration for Item Move Keys
    public enum eRptItmMoveKeys : byte
    {
        Item_Amount_Wise = 1,
        Item_Quantity_Wise = 2
    }
    //--- Enum Declaration for Sales Man Doc
    public enum eRptSmanDocs : byte
    {
        All_Invoices = 1,
        With_Salesman = 2,
        Without_Salesman = 3,
        With_Sman_And_Doc_No = 4,
        With_Sman_Without_Doc_No = 5,
        Without_Sman_With_Doc_No = 6,
        Without_Sman_Without_Doc_No = 7
    }

    //--- Enum Declaration for Member Invoice Options
    public enum eRptMemberInvoice : byte
    {
        Ledger_Wise = 1,
        Member_Wise = 2
    }

    //--- Enum Declaration for Transaction Options
    public enum eTransTaxReport : int
    {
        /// <summary>
        /// Uses the same transaction codes as eTableTransaction (Purchase 101, Sales 102 and so
        /// on). Members are not declared in numeric order, and Enum.GetValues returns them sorted
        /// by value, so AssetPurchase (63) comes first and Quotation (113) follows TransferOutward
        /// (106).
        /// </summary>
        Purchase = 101,
        Sales = 102,
        SalesReturn = 103,
        Quotation = 113,
        PurchaseReturn = 104,
        TransferInward = 105,
        TransferOutward = 106,
        AssetPurchase = 63,
        EventManagement = 136
    }
    //--- Enum Declaration
    public enum eTableType : byte
    {
        Master = 1,
        Transaction = 2
    }
    //--- Enum Declaration
    public enum eTableMasters : byte
    {
        Items = 1,
        Ledgers = 2,
        Category = 3,
        AreaCode = 4,
        HSNCodes = 5,
        ItemGroup = 6,
        ItemUnits = 7,
        Manufacture = 8,
        StateCode = 9,
        AccountGroup = 10,
        OtherGroups = 11,
        AccountOpening = 12,
        BrandGroup = 13,
        ItemBatch = 14,
        CreditCard = 15
    }
    //--- Enum Declaration
    public enum eTableSplitSeries : byte
    {
        /// <summary>
        /// Mixes a master code, Items 1 as in eTableMasters, with the transaction codes 101, 102
        /// and 113 from eTableTransaction.
        /// </summary>
        Items = 1,
        Purchase = 101,
        Sales = 102,
        Quotation = 113
    }
    //--- Enum Declaration
    public enum eTableTransaction : byte
    {
        /// <summary>
        /// The widest list of transaction codes here: Accounts is 1, and the rest run from 101 to
        /// 120 with gaps. The byte base type caps any new code at 255.
        /// </summary>
        Accounts = 1,
        Purchase = 101,
        Sales = 102,
        SalesReturn = 103,
        SalesOrder = 114,
        Quotation = 113,
        PurchaseReturn = 104,
        TransferInward = 105,
        TransferOutward = 106,
        PhysicalStock = 107,
        StockAdjust = 108,
        DamageStock = 112,
        DeliveryNote = 119,
        GoodsReceiveNote = 120
    }
    //--- Enum Declaration for Transactions
    public enum eTransTypeMain : byte
    {
        /// <summary>
        /// A subset of eTableTransaction with equal numbers, so a cast from that type keeps the
        /// name for these nine codes. Casting SalesOrder (114) instead gives an unnamed value
        /// without any error.
        /// </summary>
        Purchase = 101,
        Sales = 102,
        SalesReturn = 103,
        PurchaseReturn = 104,
        TransferInward = 105,
        TransferOutward = 106,
        PhysicalStock = 107,
        StockAdjust = 108,
        DamageStock = 112
    }
    //--- Enum Declaration for Collection
    public enum eTranColsCollection : byte
    {
        /// <summary>
        /// Zero-based, so the four values map directly onto positions 0 to 3.
        /// </summary>
        SlNumber = 0,
        TransNumber = 1,
        TransAmount = 2,
        TransRemarks = 3
    }
    //--- Enum Declaration for Inward Price
    public enum eTransInwardPrice : byte
    {
        /// <summary>
        /// Three codes taken from eTableTransaction: Purchase 101, GoodsReceiveNote 120 and
        /// TransferInward 105.
        /// </summary>
        Purchase = 101,
        GoodsReceiveNote = 120,
        TransferInward = 105
    }
    //--- Enum Declaration for Transaction Authorization
    public enum eTransAutherize : byte
    {
        ItemPrice = 1,
        ItemDiscount = 2,
        MinusQuantity = 3,
        InvoiceDiscount = 4
    }
    //--- Enum Declaration for Price Type
    public enum ePriceType : byte
    {
        /// <summary>
        /// ePriceSales and ePriceTypeNumber reuse these numbers, so casts among the three keep the
        /// meaning; for example, (ePriceSales)ePriceType.Dealer is ePriceSales.Dealer, both 6.
        /// </summary>
        Purchase = 1,
        Cost = 2,
        MRP = 3,
        Retail = 4,
        Member = 5,
        Dealer = 6,
        Branch = 7,
        MOP = 8
    }
    //--- Enum Declaration for Sales Price Type
    public enum ePriceSales : byte
    {
        /// <summary>
        /// Leaves out Purchase (1) and Cost (2), so casting those from ePriceType gives unnamed
        /// values.
        /// </summary>
        MRP = 3,
        Retail = 4,
        Member = 5,
        Dealer = 6,
        Branch = 7,
        MOP = 8
    }
    //--- Enum Declaration for Price Type Number
    public enum ePriceTypeNumber : byte
    {
        /// <summary>
        /// Same eight values as ePriceType; the digit leading each name repeats its value.
        /// </summary>
        _1_Purchase = 1,
        _2_Cost = 2,
        _3_MRP = 3,
        _4_Retail = 4,
        _5_Member = 5,
        _6_Dealer = 6,
        _7_Branch = 7,
        _8_MOP = 8
    }
    //--- Enum Declaration for Price Calculation
    public enum ePriceCalculation : byte
    {
        CostPlusRate = 1,
        MRPMinusRate = 2,
        CostPlusMargin = 3,
        MRPMinusMargin = 4
    }
    //--- Enum Declaration for Price Adjust
    public enum ePriceAdjust : byte
    {
        Cost_Price = 1,
        Max_Retail_Price = 2,
        Sales_Price = 3
    }
    //--- Enum Declaration for Round off Method
    public enum eRoundOffMethod : byte
    {
        /// <summary>
        /// NORound is 0, the default value of this type.
        /// </summary>
        NORound = 0,
        Normal = 1,
        Upper = 2,
        Lower = 3,
        Manual = 4
    }
    //--- Enum Declaration for Physical Stock Value
    public enum ePhysicalStockValue : byte
    {
        /// <summary>
        /// Purchase_Cost 2 and Sales_Price 3 carry the same names and numbers in
        /// eStockValueRealTime and eStockLiabilityValue, so a cast among these three types keeps
        /// those two members.
        /// </summary>
        Purchase_Price = 1,
        Purchase_Cost = 2,
        Sales_Price = 3,
        Physical_Price = 4
    }
    //--- Enum Declaration for Stock Level
    public enum eStockLevels : byte
    {
        Minimum_Level = 1,
        Reorder_Level = 2,
        Maximum_Level = 3
    }
    //--- Enum Declaration for Stock Type
    public enum eStockTypeValue : byte
    {
        All_Stock = 1,
        Above_Zero = 2,
        Below_Zero = 3,
        /// <summary>
        /// Non_Zero is 5, and 4 has no member.
        /// </summary>
        Non_Zero = 5
    }
    //--- Enum Declaration for Net Rate Type
    public enum eNetRateType : byte
    {
        MasterPrice = 1,
        ItemNetPrice = 2
    }
    //--- Enum Declaration for Stock Valuation
    public enum eStockValueType : byte
    {
        FIFO = 1,
        PRIOR = 2,
        LATEST = 3,
        REALTIME = 4
    }
    //--- Enum Declaration for Stock Value Realtime
    public enum eStockValueRealTime : byte
    {
        Purchase_Cost = 2,
        Sales_Price = 3
    }
    //--- Enum Declaration for Stock Liability Value
    public enum eStockLiabilityValue : byte
    {
        Purchase_Cost = 2,
        Sales_Price = 3,
        Sales_Net_Rate = 4
    }
    //--- Enum Declaration for Trans Types
    public enum eTransTypeRecalculate : byte
    {
        /// <summary>
        /// The six codes 101 to 106, equal to the same-named members of eTableTransaction and
        /// eTransTypeMain.
        /// </summary>
        Purchase = 101,
        Sales = 102,
        SalesReturn = 103,
        PurchaseReturn = 104,
        TransferInward = 105,
        TransferOutward = 106
    }
    //--- Enum Declaration for Tax Category
    public enum eTaxCategory : byte
    {
        B2B_GST_Customers = 1,
        B2C_Non_GSTIN = 2
    }
    //--- Enum Declaration for Tax Report Type
    public enum eTaxWiseReport : byte
    {
        Invoice_Wise_General = 1,
        Invoice_Wise_Tax_Splitup = 2,
        Tax_Unit_Wise_Consolidated = 3,
        Item_HSN_Unit_Wise_Consolidated = 4,
        Item_State_Wise_Consolidated = 5,
        Date_Wise_Consolidated = 6,
        Date_Wise_Tax_Splitup = 7,
        Item_Tax_Wise_Consolidated = 8,
        Item_HSN_Wise_Consolidated = 9
    }
    //--- Enum Declaration for Tax Report Type - VAT
    public enum eTaxWiseReport_VAT : int
    {
        /// <summary>
        /// Reuses the numbers of the same-named eTaxWiseReport members, so a cast keeps the name.
        /// Members are declared out of order, 9 before 6, and Enum.GetValues returns them as 1, 3,
        /// 6, 9.
        /// </summary>
        Invoice_Wise_General = 1,
        Tax_Unit_Wise_Consolidated = 3,
        Item_HSN_Wise_Consolidated = 9,
        Date_Wise_Consolidated = 6
    }
    //--- Enum Declaration for Tax State Wise
    public enum eTaxStateWise : byte
    {
        Intra_State_32_Kerala = 1,
        Inter_State_Outside_Kerala = 2
    }
    //--- Enum Declaration for Tax Transaction Simple
    public enum eTaxWiseSimple : byte
    {
        /// <summary>
        /// 1 and 2 match eTaxWiseReport, while 11 lies outside that type's range of 1 to 9.
        /// </summary>
        Invoice_Wise_General = 1,
        Invoice_Wise_Tax_Splitup = 2,
        Invoice_Wise_Taxable_Splitup = 11
    }
    //--- Enum Declaration for Tax Transaction Filing
    public enum eTransTaxFiling : int
    {
        Sales_Goods = 1,
        Sales_Service = 2
    }

    //--- Enum Declaration for Tax Validations
    public enum eTaxValidation : byte
    {
        Item_Without_HSN_Code = 1
    }

    //--- Enum Declaration for Item Edit Grid
    public enum eTranColsDamage : byte
    {
        /// <summary>
        /// Zero-based and consecutive through ItemNumber at 16, giving 17 positions from 0 to 16.
        /// </summary>
        SlNumber = 0,
        ItemCode = 1,
        ItemName = 2,
        ItemRemarks = 3,
        BatchCode = 4,
        UnitCode = 5,
        ItemQuantity = 6,
        ItemUnitPrice = 7,
        ItemNetAmount = 8,
        SalesTaxRate = 9,
        SalesTaxAmount = 10,
        ItemCessRate = 11,
        ItemCessAmount = 12,
        ItemTotalAmount = 13,
        ItemCostRate = 14,
        ItemCostAmount =15,
        ItemNumber=16
    }

    //--- Enum Declaration for Printing
    public enum ePrintMode : int
    {
        /// <summary>
        /// ePrintModeName uses the same numbers 1 to 5, so a cast maps WIN to Windows, DOS to
        /// DOS_Batch, BTW to BTW_Design, RPT to A4_Sheet and TCS to Text_Stream.
        /// </summary>
        WIN = 1,
        DOS = 2,
        BTW = 3,
        RPT = 4,
        TCS = 5
    }

    public enum ePrintModeName : int
    {
        Windows = 1,
        DOS_Batch = 2,
        BTW_Design = 3,
        A4_Sheet = 4,
        Text_Stream = 5
    }
    public enum ePrinterType : int
    {
        Lazer_Printer_A4 = 1,
        BAR_Code_Printer = 2
    }
    public enum ePrintCopies : byte
    {
        Original = 1,
        Duplicate = 2,
        Triplicate = 3,
        Quadruplicate = 4
    }

    //--- Enum Declaration for Sales Popup Reports
    public enum eSalesPopupReport : byte
    {
        /// <summary>
        /// Values 1 to 7 run in sequence, and CreditCards stands apart at 61.
        /// </summary>
        Resembling = 1,
        Previous = 2,
        Summary = 3,
        ItemProfit = 4,
        TaxTotal = 5,
        HSNSummary = 6,
        History = 7,
        CreditCards = 61
    }

    //--- Enum Declaration for Scheme Enable
    public enum eSchemeApplicable : byte
    {
        Item = 1,
        Invoice = 2
    }
    //--- Enum Declaration for Scheme Offers
    public enum eSchemeOfferType : byte
    {
        Price_Discount = 1,
        Free_Item = 2
    }
    //--- Enum Declaration for Payment Types
    public enum ePayModeSummary : int
    {
        User_Wise = 1,
        Counter_Wise = 2
    }
    //--- Enum Declaration for Unit Types
    public enum eUnitType : byte
    {
        Count = 1,
        Weight = 2,
        Volume = 3,
        Length = 4
    }
    //--- Enum Declaration for Transaction Category
    public enum eTransReconcile : int
    {
        /// <summary>
        /// Sales 102 and DeliveryNote 119 equal the eTableTransaction codes, while 131 has no
        /// counterpart among the enums here.
        /// </summary>
        Sales = 102,
        DeliveryNote = 119,
        CounterCollection = 131
    }

    //--- Enum Declaration for Vehicle Types
    public enum eVehicleType : byte
    {
        /// <summary>
        /// The only member; the trailing comma lets members be appended without editing this line.
        /// </summary>
        Regular = 1,
    }
    //--- Enum Declaration for Mode of Transport
    public enum eModeTransport : byte
    {
        Road = 1,
    }
}
