/*
 * Groups the data needed to print one invoice. InvoiceDocument owns a header, a company block, a
 * list of tax groups, a list of service lines and a per-code tax summary, all created when the
 * object is built, plus print settings and a TransInformation made by the constructor. The helper
 * classes hold only settable values, so callers fill them in and read them back; nothing here
 * computes totals or checks that line amounts match the header.
 */
using System;
using System.Collections.Generic;

using TransTools.BOL;
using BasicTools.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Holder of a transaction type number and the names tied to it; every string starts null until
    /// set.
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
    /// Most money figures here are strings, while InvoiceAmount and LedgerBalance are double, so
    /// arithmetic on the string fields needs parsing first.
    /// </summary>
    public class PrintInvoiceHeader
    {
        public Byte AccountType { get; set; }
        public string Series { get; set; }
        public string InvNumber { get; set; }
        /// <summary>
        /// InvDate reads as DateTime.MinValue when never set, whereas DocDate below is a string.
        /// </summary>
        public DateTime InvDate { get; set; }
        public string InvCaption { get; set; }

        public string CustName { get; set; }
        public string CustAddress { get; set; }
        public string CustPlace { get; set; }
        public string CustPost { get; set; }
        public string CustPhone { get; set; }
        public string CustPINCode { get; set; }
        public string CustGSTNumber { get; set; }
        public string CustPANNumber { get; set; }
        public string CustState { get; set; }
        public string DocNumber { get; set; }
        public string DocDate { get; set; }
        public string VehicleNumber { get; set; }
        public string DelPlace { get; set; }
        public string DelTerms { get; set; }
        public string DelAddress { get; set; }
        public string TransportMode { get; set; }

        public string Remarks { get; set; }
        public string Description { get; set; }

        public string PrintFile { get; set; }
        public Byte PrintMode { get; set; }
        public string AreaCodeName { get; set; }

        public string DiscRate { get; set; }
        public string DiscAmount { get; set; }
        public string GSTAmount { get; set; }
        public string CGSTAmount { get; set; }
        public string SGSTAmount { get; set; }
        public string IGSTAmount { get; set; }
        public string FloodCessAmount { get; set; }
        public string FreightAmount { get; set; }
        public string CoolyAmount { get; set; }
        public string PackingAmount { get; set; }
        public string WastageAmount { get; set; }
        public string RoundOff { get; set; }
        public double InvoiceAmount { get; set; }
        public double LedgerBalance { get; set; }
        public string AmountInWords { get; set; }
    }

    /// <summary>
    /// One printed line per service. Every numeric field is an independent double, so GrossAmount,
    /// DiscAmount, NetAmount, the tax amounts and TotalAmount are not derived from each other here.
    /// </summary>
    public class PrintServiceDetails
    {
        public string SLNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string HSNCode { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemUnitRate { get; set; }
        public double ItemNetRate { get; set; }
        public double GrossAmount { get; set; }
        public double DiscAmount { get; set; }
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
        public string Description { get; set; }
    }

    /// <summary>
    /// One row per tax grouping; like the detail rows, it stores the figures it is given and does
    /// not total them from Services.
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
    }

    public class InvoiceDocument
    {
        /// <summary>
        /// The backing fields are initialised inline, so the matching properties return empty
        /// objects or lists rather than null on a new instance.
        /// </summary>
        PrintCompanyInfo objCom = new PrintCompanyInfo();
        PrintInvoiceHeader objInHd = new PrintInvoiceHeader();
        List<GSTDetails> objInTax = new List<GSTDetails>();
        List<PrintServiceDetails> objInSer = new List<PrintServiceDetails>();
        List<PrintTaxWiseSummary> objInTaxSum = new List<PrintTaxWiseSummary>();

        /// <summary>
        /// Only TransInfo is created here; the other members come from the field initialisers,
        /// which run before this body.
        /// </summary>
        public InvoiceDocument()
        {
            TransInfo = new TransInformation();
        }

        /// <summary>
        /// These auto-properties start at their type defaults, 0, false or null, until a caller
        /// sets them.
        /// </summary>
        public long InvoiceNumber { get; set; }
        public bool ShowPreview { get; set; }
        public int TransTypeNumber { get; set; }
        public string strArgCaption { get; set; }
        public string ReportFilePath { get; set; }

        public TransInformation TransInfo { get; set; }
        public string PrinterName { get; set; }
        /// <summary>
        /// Byte limits PrintCopies to 0 through 255, and nothing here rejects 0.
        /// </summary>
        public Byte PrintCopies { get; set; }
        public Byte DynamicPaperSize { get; set; }
        public int DefaultPaperSize { get; set; }
        public double DynamicHeightItem { get; set; }
        public double DynamicHeightTax { get; set; }

        /// <summary>
        /// Setters replace the backing field outright, so assigning null makes the getter return
        /// null, and callers holding the previous header or list no longer see what the document
        /// holds.
        /// </summary>
        public PrintInvoiceHeader Header { get { return objInHd; } set { objInHd = value; } }
        public List<GSTDetails> TaxGroup { get { return objInTax; } set { objInTax = value; } }
        public List<PrintServiceDetails> Services { get { return objInSer; } set { objInSer = value; } }
        public PrintCompanyInfo Company { get { return objCom; } set { objCom = value; } }
        public List<PrintTaxWiseSummary> TaxSummary { get { return objInTaxSum; } set { objInTaxSum = value; } }
    }
}
