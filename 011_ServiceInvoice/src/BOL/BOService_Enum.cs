/*
 * Gathers the numeric codes the service invoice module works with: report identifiers, privilege
 * codes, grid column positions, printing and option setting keys, and tax classifications. All are
 * plain enums. Most values are set explicitly, so the numbers themselves carry meaning. The grid
 * columns and part of the printing keys count up implicitly, so for those the order of the members
 * decides the values.
 */
using BasicTools.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Values are not contiguous, so an int cast between them, such as 5, has no name.
    /// </summary>
    public enum ReportNumbers
    {
        GeneralReport = 1,
        TransService = 2,
        ServiceSummary = 3,
        CustomerSummary = 4,
        ServiceItemWise = 11,
        ServiceGroupWise = 13,
        ServiceRenewal = 14,
        TaxWiseReports = 21,
    }

    /// <summary>
    /// Codes fall into bands by leading digit: 11401 upward for MST names, 21401 for TRN and 31401
    /// for RPT. Within the TRN band, 21408 is skipped.
    /// </summary>
    public enum eAppPrivileges
    {
        PRV_MST_SRV_ServiceType = 11401,
        PRV_MST_SRV_ServiceItem = 11402,
        PRV_MST_SRV_ServiceGroups = 11403,

        PRV_TRN_SRV_ServiceReceipt = 21401,
        PRV_TRN_SRV_ServiceAdvance = 21402,
        PRV_TRN_SRV_ServiceDiscount = 21403,
        PRV_TRN_SRV_ServicePayment = 21404,
        PRV_TRN_SRV_CustomerReceipt = 21405,
        PRV_TRN_SRV_ServiceCreditNote = 21406,
        PRV_TRN_SRV_ServiceDebitNote = 21407,
        PRV_TRN_SRV_TaxDeductCustomer = 21409,
        PRV_TRN_SRV_TaxCollectCompany = 21410,

        PRV_RPT_SRV_ServiceInvoice = 31401,
        PRV_RPT_SRV_ServiceItem = 31402,
        PRV_RPT_SRV_InvoiceSummary = 31403,
        PRV_RPT_SRV_ItemSummary = 31404,
        PRV_RPT_SRV_ServiceRegister = 31405,
        PRV_RPT_SRV_GroupWise = 31406,
        PRV_RPT_SRV_NextRenewal = 31407,
        PRV_RPT_SRV_ServiceWiseSalesman = 31408,
        PRV_RPT_SRV_ServiceDetailsReport = 31409,
    }

    //=================================================================
    public enum eColTransService : byte
    {
        /// <summary>
        /// Each later member is the previous one plus one, so the values are column positions:
        /// NetAmount is 11 and ServiceNumber is 25. Inserting a member shifts every one that
        /// follows.
        /// </summary>
        SlNumber = 0,
        ServiceCode,           // 1
        ServiceName,
        SACCode,
        Description,
        ItemQuantity,
        PriceInclude,
        PriceExclude,
        GrossAmount,
        DiscRate,
        DiscAmount,
        NetAmount,

        GSTRate,
        GSTAmount,
        CessRate,
        CessAmount,
        KFCRate,
        KFCAmount,

        TotalAmount,
        IGSTRate,
        IGSTAmount,
        CGSTRate,
        CGSTAmount,
        SGSTRate,
        SGSTAmount,
        ServiceNumber,

        // Names Inventory's sales and purchase screens use for the same columns.
        SlNo = SlNumber, HSNCode = SACCode, ItemDescription = Description, ServiceDescription = Description,
        /// <summary>
        /// These aliases share their originals' values, so ToString may return either name, and a
        /// switch cannot have cases for both an alias and its original.
        /// </summary>
        Quantity = ItemQuantity, PriceInclusive = PriceInclude, ItemGrossAmount = GrossAmount,
        ItemDiscAmount = DiscAmount, ItemNetAmount = NetAmount, ItemTotalAmount = TotalAmount,
    }

    public enum eInvPrinting
    {
        /// <summary>
        /// The next nine members count up implicitly to PrintCopies at 10, and 11 to 14 stay
        /// unnamed.
        /// </summary>
        PrinterName = 1,
        PrintingMode,
        PrintFileName,
        PrintItemCount,
        PrintShowPreview,
        PrintSeriesWise,
        PrintHeaderText,
        PrintCaptionText,
        PrintFooterText,
        PrintCopies,
        ShowPrintDialog = 15,
        FormatPrintPrefix = 16,
        FormatPrintDigits = 17,
        FormatPrintPostfix = 18,           
    }

    /// <summary>
    /// The enum is byte-backed, so any added value must stay below 256.
    /// </summary>
    public enum eServiceOptions : byte
    {
        LetterCaseService = 15,
        LetterCaseOthers = 16,    
        PrintServiceRate = 21,
        ScanServiceRate = 22,
        PhotoServiceRate = 23,
        DefaultSeries = 41,
        DefaultQuanty = 42,
        DefaultACType = 43,
        DefaultPRType = 44,
        DefaultImport = 45,            
        RoundOffLimit = 46,
        RoundOffMethod = 47,
        WindowColour = 50,    
    }

    /// <summary>
    /// Both tax enums start at 1, so a field left at its default of 0 matches no member.
    /// </summary>
    public enum eTaxCategory
    {
        B2B_GST_Customers = 1,
        B2C_Non_GSTIN = 2,
    }

    public enum eTaxStateWise
    {
        Intra_State_32_Kerala = 1,
        Inter_State_Outside_Kerala = 2,
    }

    public enum eTaxWiseReport
    {
        Invoice_Wise_General = 1,
        Invoice_Wise_Tax_Splitup = 2,
        Item_Tax_Wise_Consolidated = 3,
        Item_HSN_Wise_Consolidated = 4,
        Item_State_Wise_Consolidated = 5,
        Date_Wise_Consolidated = 6,
        Date_Wise_Tax_Splitup = 7,  
    }
}
