/*
 * Prints or previews an invoice through an RDLC report, using the template named by the document
 * or a default for sales. It resolves the template file, wraps the document's company, header,
 * item, service, tax-summary, packing and copy-caption data as named report data sources, and can
 * first enlarge the template's page height on disk so every row fits. It then shows a preview
 * form, saves a PDF, or sends the report to the printer once or once per copy caption. A height
 * that was changed is written back afterwards, and failures are recorded in objErr with a false
 * result.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        /// <summary>
        /// Becomes the MDI parent of the preview form when the preview is not shown as a dialog.
        /// </summary>
        public static Form frmMdiParent { get; set; }
        /// <summary>
        /// Handed to each preview form so it can report status.
        /// </summary>
        public static ToolStripLabel StatusLabel { get; set; }

        public static void DOSPrintTesting()
        {
        }

        public static bool PrintWinInvoice(BOL.InvoiceDocument objInvDoc)
        {
            List<GSTDetails> objGST = new List<GSTDetails>();
            string strPath = "";
            bool bIsModified = false;
            // Both start at 12; the restore step swaps DynPaperSize back to DefaultPaperSize, so
            // they must hold the values used when the template was rewritten.
            int DefaultPaperSize = 12;
            int DynPaperSize = 12;
            try
            {
                string strReport = "";
                string strReportPath = "";
                // The name is chosen in order: the transaction's report name, then the header's
                // print file, then SalesInvoice.rdlc for sales only.
                strReport = BasicTools.BLL.BLCommon.UnboxString(objInvDoc.TransInfo.PrintReportName, 250);
                if (string.IsNullOrEmpty(strReport))
                    strReport = BasicTools.BLL.BLCommon.UnboxString(objInvDoc.Header.PrintFile, 250);
                if ((objInvDoc.TransTypeNumber == (int)eTransTypes.Sales) && (string.IsNullOrEmpty(strReport)))
                    strReport = "SalesInvoice.rdlc";
                strPath = objInvDoc.ReportFilePath;
                // In test mode the document's report folder is replaced by a fixed local folder,
                // with a different folder for one customer number.
                if (BasicTools.BOL.BOGlobal.TestMode == true)
                {
                    strPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC";
                    if (BasicTools.BOL.BOGlobal.CustomerNumber == 1113210801)
                        strPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RAXL";
                }
                // A template in the Vouchers subfolder wins over one of the same name in the
                // folder itself.
                strReportPath = strPath + @"\Vouchers\" + strReport;
                strPath = strPath + @"\" + strReport;
                if (System.IO.File.Exists(strReportPath))
                    strPath = strReportPath;
                if (!System.IO.File.Exists(strPath))
                {
                    objErr.SetError(BOError.IsUserError, "PrintWinInvoice", "Print file '" + strPath + "' not found");
                    return false;
                }

                List<PrintCompanyInfo> rptCompany = new List<PrintCompanyInfo>();
                List<PrintInvoiceHeader> rptHeader = new List<PrintInvoiceHeader>();
                List<PrintInvoiceDetails> rptItems = new List<PrintInvoiceDetails>();
                List<PrintServiceDetails> rptServices = new List<PrintServiceDetails>();
                List<PrintTaxWiseSummary> rptSummary = new List<PrintTaxWiseSummary>();

                rptCompany.Add(objInvDoc.Company);
                rptHeader.Add(objInvDoc.Header);
                rptItems = objInvDoc.Details;
                rptServices = objInvDoc.Services;
                rptSummary = objInvDoc.TaxSummary;

                // Copy 1's caption serves the preview, PDF saving and single-job printing;
                // per-copy printing builds its own captions below.
                DataTable rptCopyCaptions = PrintCopyCaption(1);

                ReportDataSource rdsCompany = new ReportDataSource("DSCompany", rptCompany);
                ReportDataSource rdsHeader = new ReportDataSource("DSInvoiceHead", rptHeader);
                ReportDataSource rdsDetails = new ReportDataSource("DSInvoiceDetails", rptItems);
                ReportDataSource rdsServices = new ReportDataSource("DSServiceDetails", rptServices);
                ReportDataSource rdsSummary = new ReportDataSource("DSTaxSummary", rptSummary);
                ReportDataSource rdsCopyCaptions = new ReportDataSource("DSCopyCaption", rptCopyCaptions);
                ReportDataSource rdsPackingItems = new ReportDataSource("DSPackingItems", objInvDoc.PackItems);

                byte bPaperSize = 0;
                byte DefaultSizeLimit = 1; // in case of Items not able to Fit in One Page
                double DynHeightTax = 0.8;
                double DynHeightItem = 0.75;
                int RecCntItems = 1;
                int RecCntServices = 1;
                int RecCntTax = 1;
                string XMLPaper = "";
                string strFilePath = "";
                int intPrintCopy = 0;
                string strPrtCopyList = "";

                bPaperSize = objInvDoc.DynamicPaperSize; // 1 as Dynamic Height Paper Size
                if (bPaperSize == 1)
                {
                    RecCntItems = rptItems.Count;
                    RecCntTax = rptSummary.Count;
                    RecCntServices = rptServices.Count;
                    // When goods and services are not printed together, service rows are counted
                    // with the items, plus two caption rows if there are any services.
                    if (objInvDoc.PrintGSTogether == 0)
                    {
                        if (RecCntServices > 0)
                        {
                            RecCntServices += 2;  // Caption
                        }
                        RecCntItems = RecCntItems + RecCntServices;
                    }
                    // With a limit of 1, any document with more than one counted row gets a taller
                    // page.
                    if (RecCntItems > DefaultSizeLimit)
                    {
                        DynHeightTax = objInvDoc.DynamicHeightTax;  // Height of Cell for Tax Summary
                        DynHeightItem = objInvDoc.DynamicHeightItem; // Height of Cell for Item
                        DefaultPaperSize = objInvDoc.DefaultPaperSize;
                        // Example: default 12, 15 rows at 0.75 and 2 tax rows at 0.8 give 11.25 +
                        // 1.6 = 12.85, cut to 12 by the cast, so the page becomes 24 cm.
                        DynPaperSize = DefaultPaperSize + (int)((RecCntItems * DynHeightItem) + (RecCntTax * DynHeightTax));
                        if (DynPaperSize > 0)
                        {
                            XMLPaper = System.IO.File.ReadAllText(strPath);
                            // The replace works only on the exact text for the default height; if
                            // the template states another height, the file is written back
                            // unchanged but still marked modified.
                            XMLPaper = XMLPaper.Replace("<PageHeight>" + DefaultPaperSize + "cm</PageHeight>", "<PageHeight>" + DynPaperSize + "cm</PageHeight>");
                            System.IO.File.WriteAllText(strPath, XMLPaper);
                            bIsModified = true;
                        }
                    }
                }
                if (objInvDoc.ShowPreview)
                {
                    TransTools.UIL.frmInvoicePreview objPreview = new TransTools.UIL.frmInvoicePreview();
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Clear();
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsCompany);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsHeader);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsDetails);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsServices);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsSummary);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsCopyCaptions);
                    objPreview.rptVwrInvoice.LocalReport.DataSources.Add(rdsPackingItems);

                    objPreview.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strPath;
                    objPreview.rptVwrInvoice.LocalReport.ReportPath = strPath;
                    objPreview.StatusLabel = StatusLabel;
                    if (objInvDoc.ShowInDialog)
                    {
                        // The report is printed before ShowDialog, which blocks until the form is
                        // closed.
                        objPreview.PrintReport();
                        objPreview.ShowDialog();
                        objPreview.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    }
                    else
                    {
                        // Without a dialog the preview opens as an MDI child and this method
                        // returns while it stays open.
                        objPreview.MdiParent = frmMdiParent;
                        objPreview.Show();
                        objPreview.PrintReport();
                    }
                }
                else
                {
                    LocalReport objReport = new LocalReport();
                    objReport.ReportPath = strPath;
                    objReport.DataSources.Add(rdsCompany);
                    objReport.DataSources.Add(rdsHeader);
                    objReport.DataSources.Add(rdsDetails);
                    objReport.DataSources.Add(rdsServices);
                    objReport.DataSources.Add(rdsSummary);
                    objReport.DataSources.Add(rdsPackingItems);

                    // A copy count of zero is treated as one copy.
                    if (objInvDoc.PrintCopies == 0)
                        objInvDoc.PrintCopies = 1;

                    BLReportPrinting.PrintCopyList = objInvDoc.PrintCopyList;
                    BLReportPrinting.PrintCopies = objInvDoc.PrintCopies;
                    BLReportPrinting.PrinterName = objInvDoc.PrinterName;
                    if (objInvDoc.SavePDFReport)
                    {
                        objReport.DataSources.Add(rdsCopyCaptions);
                        // A saved PDF uses only the copy-1 caption.
                        BLReportPrinting.SavePDFReport(objReport);
                    }
                    else if ((objInvDoc.PrintCopyList == 0) && (objInvDoc.PrintCopyCaptions == 0))
                    {
                        // With no copy list and no copy captions, one print job sends all
                        // PrintCopies copies with the copy-1 caption.
                        objReport.DataSources.Add(rdsCopyCaptions);
                        BLReportPrinting.PrintToPrinter(objReport);
                    }
                    else
                    {
                        // Each pass below prints one copy with its own caption, so the count is
                        // forced to 1.
                        BLReportPrinting.PrintCopies = 1;
                        // Each decimal digit of PrintCopyList names one copy; for example 132
                        // prints three times, with the captions for copies 1, 3 and 2 in that
                        // order.
                        strPrtCopyList = objInvDoc.PrintCopyList.ToString();
                        if (strPrtCopyList == "0")
                        {
                            // With no explicit list the digit string comes from
                            // GenerateCopyCaption, given the copy count.
                            strPrtCopyList = GenerateCopyCaption(objInvDoc.PrintCopies);
                        }

                        for (int i = 0; i < strPrtCopyList.Length; i++)
                        {
                            // A single digit is read at each position, so copy numbers above 9
                            // cannot be expressed.
                            intPrintCopy = BasicTools.BLL.BLCommon.UnboxInteger(strPrtCopyList.Substring(i, 1));
                            rptCopyCaptions = PrintCopyCaption(intPrintCopy);
                            rdsCopyCaptions = new ReportDataSource("DSCopyCaption", rptCopyCaptions);
                            objReport.DataSources.Add(rdsCopyCaptions);
                            BLReportPrinting.PrintToPrinter(objReport);
                            // The caption source is removed after each print so the next pass adds
                            // its own DSCopyCaption without a duplicate.
                            objReport.DataSources.Remove(rdsCopyCaptions);
                        }
                    }
                }
                // Puts the template back to its default height after printing so the next run
                // finds the original text. When printing throws, the catch below puts it back.
                if (bIsModified)
                {
                    // Reversing the earlier replace puts the template back to DefaultPaperSize so
                    // the next run matches the default height text again.
                    if (DefaultPaperSize > 0)
                    {
                        XMLPaper = System.IO.File.ReadAllText(strPath);
                        XMLPaper = XMLPaper.Replace("<PageHeight>" + DynPaperSize + "cm</PageHeight>", "<PageHeight>" + DefaultPaperSize + "cm</PageHeight>");
                        System.IO.File.WriteAllText(strPath, XMLPaper);
                    }
                }
                // The error state is cleared only after every print and the height restore have
                // succeeded.
                objErr.Clear();
                return true;
            }
            catch (Exception e)
            {
                // The exception's message is stored as a system error before the template height
                // is put back, and the caller gets false.
                objErr.SetError(BOError.ERROR_SYSTEM, "PrintWinInvoice", e.Message);
                if (bIsModified && DefaultPaperSize > 0)
                {
                    System.IO.File.WriteAllText(strPath, System.IO.File.ReadAllText(strPath).Replace("<PageHeight>" + DynPaperSize + "cm</PageHeight>", "<PageHeight>" + DefaultPaperSize + "cm</PageHeight>"));
                }
                return false;
            };
        }



    }
}
