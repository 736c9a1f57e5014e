/*
 * In-memory model of one invoice for printing. InvoiceDocument carries print settings, a header,
 * lists of items, packing items, services, tax groups and tax summaries, and company information;
 * the other classes define the header and row shapes those members hold. The header, company
 * object and all lists are built by field initialisers, and the constructor adds TransInformation,
 * so a new document has no null parts until a setter assigns one. FirstPrint copies its value into
 * the current header as a byte, so the order in which Header and FirstPrint are set matters.
 */
using System;
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class InvoiceDocument
    {
        public long InvoiceNumber { get; set; }
        public bool ShowPreview { get; set; }
        public bool SavePDFReport { get; set; }
        public bool ShowInDialog { get; set; }

        public int TransTypeNumber { get; set; }
        public string strArgCaption { get; set; }
        public string ReportFilePath { get; set; }
        public TransInformation TransInfo { get; set; }

        public string PrinterName { get; set; }
        /// <summary>
        /// A byte, so at most 255 copies. PrintCopyList and PrintCopyCaptions are ints.
        /// </summary>
        public byte PrintCopies { get; set; }
        public int PrintCopyList { get; set; }
        public int PrintCopyCaptions { get; set; }

        public byte PrintPackingSlip { get; set; }
        public byte DynamicPaperSize { get; set; }
        public byte PrintGSTogether { get; set; }

        public int DefaultPaperSize { get; set; }
        public double DynamicHeightItem { get; set; }
        public double DynamicHeightTax { get; set; }

        public int DOSPageWidth { get; set; }
        public int DOSSkipLines { get; set; }
        public int DOSReverseLines { get; set; }

        private bool blnFirstPrint = false;
        /// <summary>
        /// Keeps a bool for callers and writes a 0/1 byte into the current Header: true sets
        /// Header.FirstPrint to 1, false sets it to 0. Only the header present at that moment is
        /// updated. If Header is replaced afterwards, the new header keeps its own FirstPrint while
        /// this getter still returns the old bool, so set Header first.
        /// </summary>
        public bool FirstPrint
        {
            get { return blnFirstPrint; }
            set
            {
                blnFirstPrint = value;
                // Cleared to 0 before the check, so setting false removes a 1 left by an earlier
                // true.
                objInHd.FirstPrint = 0;
                if (blnFirstPrint) { objInHd.FirstPrint = 1; }
            }
        }

        /// <summary>
        /// Backing fields start as an empty company object, an empty header and empty lists.
        /// Callers can add rows through the properties straight away.
        /// </summary>
        private TransTools.BOL.PrintCompanyInfo objCom = new TransTools.BOL.PrintCompanyInfo();
        private PrintInvoiceHeader objInHd = new PrintInvoiceHeader();
        private List<TransTools.BOL.GSTDetails> objInTax = new List<TransTools.BOL.GSTDetails>();
        private List<PrintInvoiceDetails> objInItm = new List<PrintInvoiceDetails>();
        private List<PrintServiceDetails> objInSer = new List<PrintServiceDetails>();
        private List<PrintInvoiceDetails> objPkItm = new List<PrintInvoiceDetails>();
        private List<PrintTaxWiseSummary> objInTaxSum = new List<PrintTaxWiseSummary>();

        /// <summary>
        /// The setter stores whatever is given, including null, and does not reapply FirstPrint to
        /// the new header.
        /// </summary>
        public PrintInvoiceHeader Header
        {
            get { return objInHd; }
            set { objInHd = value; }
        }
        public List<TransTools.BOL.GSTDetails> TaxGroup
        {
            get { return objInTax; }
            set { objInTax = value; }
        }
        /// <summary>
        /// Details and PackItems use the same row type but are separate lists, so a row added to
        /// one does not appear in the other.
        /// </summary>
        public List<PrintInvoiceDetails> Details
        {
            get { return objInItm; }
            set { objInItm = value; }
        }
        public List<PrintInvoiceDetails> PackItems
        {
            get { return objPkItm; }
            set { objPkItm = value; }
        }
        public List<PrintServiceDetails> Services
        {
            get { return objInSer; }
            set { objInSer = value; }
        }
        public TransTools.BOL.PrintCompanyInfo Company
        {
            get { return objCom; }
            set { objCom = value; }
        }
        public List<PrintTaxWiseSummary> TaxSummary
        {
            get { return objInTaxSum; }
            set { objInTaxSum = value; }
        }

        /// <summary>
        /// Only TransInfo is created here. Every other reference member already exists from its
        /// field initialiser.
        /// </summary>
        public InvoiceDocument()
        {
            TransInfo = new TransInformation();
        }
    }

    /// <summary>
    /// Names a transaction type together with its report name and head and details table names.
    /// Every member starts at null or zero until set.
    /// </summary>
    public class TransInformation
    {
        public int TransTypeNumber { get; set; }
        public string TransTypeName { get; set; }
        public string PrintReportName { get; set; }
        public string HeadTableName { get; set; }
        public string DetailsTableName { get; set; }
    }
    /// <summary>
    /// Amounts use mixed types. Discount, GST, cess, packing, wastage and round-off values are
    /// strings, while freight, cooly, advance, TCS, TDS, invoice, ledger, receipt and cash values
    /// are doubles. Whoever fills the header must format or parse each value to match its field.
    /// </summary>
    public class PrintInvoiceHeader
    {
        public byte AccountType { get; set; }
        public string Series { get; set; }
        public string InvNumber { get; set; }
        /// <summary>
        /// A DateTime, unlike DocDate and the service, transport and e-way dates, which are
        /// strings. Until set it holds DateTime.MinValue.
        /// </summary>
        public DateTime InvDate { get; set; }
        public string InvCaption { get; set; }
        public string LedgerCode { get; set; }

        public string MemberCode { get; set; }
        public string CustName { get; set; }
        public string CustAddress { get; set; }
        public string CustPlace { get; set; }
        public string CustPhone { get; set; }
        public string CustPINCode { get; set; }

        public string CustGSTNumber { get; set; }
        public string CustPANNumber { get; set; }
        public string CustState { get; set; }

        public string DocNumber { get; set; }
        public string DocDate { get; set; }
        public string DocumentTime { get; set; }

        public string VehicleNumber { get; set; }
        public string DelName { get; set; }
        public string DelPlace { get; set; }
        public string DelPost { get; set; }
        public string DelPINCode { get; set; }
        public string DelAddress { get; set; }
        public string DelTerms { get; set; }

        public string TransportMode { get; set; }
        public string Remarks { get; set; }
        public string Description { get; set; }

        public string PrintFile { get; set; }
        public byte PrintMode { get; set; }
        /// <summary>
        /// Holds the 0 or 1 written by InvoiceDocument.FirstPrint. Assigning it directly here does
        /// not change that property's bool.
        /// </summary>
        public byte FirstPrint { get; set; }
        public int StatusNumber { get; set; }
        public string EventStatus { get; set; }

        public string AreaCodeName { get; set; }
        public string SalesmanName { get; set; }
        public string SalesmanCode { get; set; }
        public string EventTypeName { get; set; }

        /// <summary>
        /// Bytes, so 0 to 255. BOConfigOptionsPrinting.PrintItemCount is an int and needs an
        /// explicit narrowing cast to be copied here.
        /// </summary>
        public byte PrintItemCount { get; set; }
        public byte PrintItemCountLast { get; set; }
        public string ServiceStartDate { get; set; }
        public string ServiceStopDate { get; set; }
        public int ServiceDays { get; set; }
        public string PriceTypeName { get; set; }
        public string InvoiceBarCode { get; set; }

        public string PaymentMethods { get; set; }
        public int DeliveryDistance { get; set; }
        public int VehicleTypeNumber { get; set; }
        public string TransporterName { get; set; }
        public string TransporterCode { get; set; }

        public string TransportDocNumber { get; set; }
        public string TransportDocDate { get; set; }

        public string eWayBillNumber { get; set; }
        public string eWayBillDate { get; set; }
        public string eWayBillValidity { get; set; }

        public string eInvRefNumber { get; set; }
        public string eInvAckNumber { get; set; }
        public string eInvAckDate { get; set; }
        /// <summary>
        /// Raw image bytes, null until assigned.
        /// </summary>
        public byte[] eInvQRCImage { get; set; }

        public string DiscRate { get; set; }
        public string DiscAmount { get; set; }
        public string SpDiscRate { get; set; }
        public string SpDiscAmount { get; set; }

        public string GSTAmount { get; set; }
        public string CGSTAmount { get; set; }
        public string SGSTAmount { get; set; }
        public string IGSTAmount { get; set; }
        public string CessAmount { get; set; }
        public string FloodCessAmount { get; set; }

        public double FreightAmount { get; set; }
        public double CoolyAmount { get; set; }
        public string PackingAmount { get; set; }
        public string WastageAmount { get; set; }
        public string RoundOff { get; set; }
        public double AdvanceAmount { get; set; }
        public double TCSAmount { get; set; }
        public double TDSAmount { get; set; }
        public double InvoiceAmount { get; set; }

        public double LedgerOpening { get; set; }
        public double LedgerBalance { get; set; } 
        public double ReceiptAmount { get; set; }

        public string AmountInWords { get; set; }
        /// <summary>
        /// A public field rather than a property, created empty with each header so lines can be
        /// added without assigning a list.
        /// </summary>
        public List<string> AmountWordsLines = new List<string>();
        public string AmountSaved { get; set; }
        public string EventLocation { get; set; }
        public string UserName { get; set; }
        public string CounterName { get; set; }

        public double TenderCash { get; set; }
        public double BalanceCash { get; set; }
        public double ItemTotalCount { get; set; }
    }
    /// <summary>
    /// One printed item row. Each tax rate sits beside its amount, such as CGSTRate with
    /// CGSTAmount, and nothing here derives one from the other, so the code filling the row must
    /// keep them consistent.
    /// </summary>
    public class PrintInvoiceDetails
    {
        public int SLNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string PrintName { get; set; }
        public string GroupName { get; set; }

        public string HSNCode { get; set; }
        public string UnitName { get; set; }

        public double Quantity { get; set; }
        public double QtyVolume { get; set; }
        public double QtyVolMaster { get; set; }
        public int ServiceDays { get; set; }
        public double DiscQuantity { get; set; }

        public double QtySecond { get; set; }
        public double NetPrice { get; set; }
        public double UnitPrice { get; set; }
        public double MaxRetailPrice { get; set; }

        public double GrossAmount { get; set; }

        public double DiscRate { get; set; }
        public double DiscAmount { get; set; }
        public double SpDiscRate { get; set; }
        public double SpDiscAmount { get; set; }
        public double NetAmount { get; set; }

        public double GSTRate { get; set; }
        public double GSTAmount { get; set; }

        public double CessRate { get; set; }
        public double CessAmount { get; set; }
        public double KFCRate { get; set; }
        public double KFCAmount { get; set; }
        public double AddCessRate { get; set; }
        public double AddCessAmount { get; set; }

        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }
        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }

        public double TotalAmount { get; set; }
        public string BatchCode { get; set; }

        public string ExpiryInfo { get; set; }
        public string Manufacture { get; set; }
        public string ItemCompany { get; set; }

        public string ItemRemarks { get; set; }
        public string Description { get; set; }
        public string ItemCategory { get; set; }
        public string LedgerName { get; set; }
        public string BrandName { get; set; }

        public double BasicQuantity { get; set; }
        public double ItemSalesPrice { get; set; }
        public double ItemCostAmount { get; set; }

        public string QuantityFormula { get; set; }
    }
    /// <summary>
    /// Service row. SLNumber is a string here but an int in PrintInvoiceDetails, so the two row
    /// types are numbered in different forms.
    /// </summary>
    public class PrintServiceDetails
    {
        public string SLNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string HSNCode { get; set; }

        public double Quantity { get; set; }
        public int ServiceDays { get; set; }
        public double UnitPrice { get; set; }
        public double GrossAmount { get; set; }

        public double SpDiscRate { get; set; }
        public double SpDiscAmount { get; set; }
        public double NetAmount { get; set; }

        public double CessRate { get; set; }
        public double CessAmount { get; set; }
        public double GSTRate { get; set; }
        public double GSTAmount { get; set; }

        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }
        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }

        public double TotalAmount { get; set; }
        public string ServiceRemarks { get; set; }
        public string Description { get; set; }
    }
    /// <summary>
    /// One row of the document's TaxSummary list. It only stores values, so totals must be worked
    /// out before they are placed here.
    /// </summary>
    public class PrintTaxWiseSummary
    {
        public string HSNCode { get; set; }

        public double GSTRate { get; set; }
        public double NetAmount { get; set; }
        public double GSTAmount { get; set; }

        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }
        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }

        public double TotalAmount { get; set; }
    }
    /// <summary>
    /// Holds a single caption string; one object is needed for each caption.
    /// </summary>
    public class PrintCopyCaption
    {
        public string CopyCaption { get; set; }
    }
}
