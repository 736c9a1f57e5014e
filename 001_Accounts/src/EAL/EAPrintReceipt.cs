/*
 * Prints or previews receipts and cheques through report definition files. PrintDocument reads one
 * transaction's print details and the company details, and adds the amount in words and the ledger
 * balance to the first row. It then either opens a preview or sends the report straight to the
 * printer. MultiplePrinting shows the rows BLTransLedgerMain returns for a transaction type, with
 * amounts in words, in one modal preview. PrintChequeDocument builds a one-row cheque table in
 * memory and previews it as an MDI child. frmMdiParent and StatusLabel are static and shared by
 * all instances.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BasicTools;

using Accounts.UIL;
using Accounts.BLL;
using Accounts.BOL;
using TransTools.UIL;
using TransTools.BOL;
using TransTools.BLL;
using GeneralTools.BLL;
using BasicTools.BLL;

namespace Accounts.EAL
{
    public class EAPrintReceipt
    {
        /// <summary>
        /// When null, PrintDocument shows its preview as a modal dialog instead of an MDI child.
        /// </summary>
        public static System.Windows.Forms.Form frmMdiParent { get; set; }
        public static ToolStripLabel StatusLabel { get; set; }

        /// <summary>
        /// ReportData and ReportPath for the preview are set only when print rows come back. The
        /// direct-print path uses dtRptData and the path from boPrint either way.
        /// </summary>
        public bool PrintDocument(BOPrintDocument boPrint)
        {
            bool blnReturn = false;
            long lngHeadNumber=0;
            bool blShow = false;
            double dblAmount = 0;

            long lngLedgerNumberHead = 0;
            DateTime dtTransDate = new DateTime();
            
            DataTable dtRptData=new DataTable(), dtRptDataCompany=new DataTable();
            ReceiptDocument boReceipt = new ReceiptDocument();
            TransTools.UIL.frmPrintPreview frmRpt = new TransTools.UIL.frmPrintPreview();

            try
            {
                blShow = boPrint.ShowPreview;
                lngHeadNumber = boPrint.TransHeadNumber;
                dtRptDataCompany = new GeneralTools.BLL.BLConfigCompany().CompanyInfoDataTable();
                // The logic class is built with type number 21 and asked for the rows of the one
                // transaction head being printed.
                dtRptData = new BLTransLedgerMain(21).GetPrintDetails(lngHeadNumber);

                if (dtRptData != null && dtRptData.Rows.Count > 0)
                {
                    dblAmount = BLCommon.UnboxDouble(dtRptData.Rows[0]["TransactionAmount"]);
                    dtRptData.Columns.Add("AmountInWords");
                    // Math.Round uses banker's rounding by default, so 1234.5 prints as 1234 in
                    // words and 1235.5 as 1236.
                    dtRptData.Rows[0]["AmountInWords"] = BLGeneral.Number2Words(Convert.ToInt64(Math.Round(dblAmount))).Trim();
                    
                    frmRpt.boReport.ReportData = dtRptData;
                    frmRpt.boReport.ReportPath = boPrint.ReportPath;

                    dtRptData.Columns.Add("LedgerBalanceText", typeof(string));
                    dtRptData.Columns.Add("LedgerBalanceValue", typeof(double));
                    dtTransDate = BasicTools.BLL.BLCommon.UnboxDateTime(dtRptData.Rows[0]["TransactionDate"]);
                    lngLedgerNumberHead = BLCommon.UnboxLongInt(dtRptData.Rows[0]["LedgerNumberHead"]);
                    // dblAmount is passed by ref, so LedgerBalanceText can overwrite it. The value
                    // it leaves is what goes into LedgerBalanceValue, not the transaction amount
                    // read above.
                    dtRptData.Rows[0]["LedgerBalanceText"] = new BLReportAccounts().LedgerBalanceText(lngLedgerNumberHead, dtTransDate, ref dblAmount);
                    dtRptData.Rows[0]["LedgerBalanceValue"] = dblAmount;
                }

               
                if (blShow)
                {
                    frmRpt.StatusLabel = StatusLabel;
                    frmRpt.boReport.ReportDataCompany = dtRptDataCompany;
                    
                    // Without an MDI parent the preview is modal, and the form is closed and
                    // disposed here; with one, it stays open as a child window.
                    if (frmMdiParent != null)
                    {
                        frmRpt.MdiParent = frmMdiParent;
                        frmRpt.Show();
                    }
                    else
                    {
                        frmRpt.ShowDialog();
                        frmRpt.Close();
                        frmRpt.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    }
                }
                else
                {
                    // Printing without a preview builds a LocalReport directly; the data source
                    // names DSCompany and DSReport must match the dataset names in the report
                    // file.
                    Microsoft.Reporting.WinForms.LocalReport rptPrint = new Microsoft.Reporting.WinForms.LocalReport();
                    rptPrint.ReportPath = boPrint.ReportPath;
                    ReportDataSource repDSData = new ReportDataSource("DSCompany", dtRptDataCompany);
                    ReportDataSource repDataSource = new ReportDataSource("DSReport", dtRptData);
                    rptPrint.DataSources.Add(repDSData);
                    rptPrint.DataSources.Add(repDataSource);
                    TransTools.BLL.BLReportPrinting.PrintToPrinter(rptPrint);
                }
				
                return blnReturn;

            }
            catch (Exception ex)
            {
                return blnReturn;
            }
        }

        /// <summary>
        /// Fills AmountInWords on every row, each rounded the same way as in PrintDocument, and
        /// shows the result in a modal preview. Company details go to ReportDataHeader here rather
        /// than ReportDataCompany.
        /// </summary>
        public bool MultiplePrinting(BOPrintDocument boPrint)
        {
            bool blnReturn = false;
            bool blShow = false;
            double dblAmount = 0;

            DataTable dtRptData = new DataTable();
            ReceiptDocument boReceipt = new ReceiptDocument();
            TransTools.UIL.frmPrintPreview frmRpt = new TransTools.UIL.frmPrintPreview();
            
            try
            {
                frmRpt.boReport.ReportDataHeader = new BLConfigCompany().CompanyInfoDataTable();
                dtRptData = new BLTransLedgerMain(21).MultiplePrinting(boPrint.TransTypeNumber);

                dtRptData.Columns.Add("AmountInWords");
                for (int i=0; i<dtRptData.Rows.Count; i++)
                {
                    dblAmount = BLCommon.UnboxDouble(dtRptData.Rows[i]["TransactionAmount"]);
                    dtRptData.Rows[i]["AmountInWords"] = BLGeneral.Number2Words(Convert.ToInt64(Math.Round(dblAmount))).Trim();
                }

                frmRpt.boReport.ReportData = dtRptData;
                frmRpt.boReport.ReportPath = boPrint.ReportPath;
                frmRpt.ShowDialog();
                frmRpt.Close();
                frmRpt.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                return blnReturn;
                
            }
            catch (Exception ex)
            {
                return blnReturn;
            }
        }

        /// <summary>
        /// Needs no database read: the four columns and one row are filled from boPrint, and the
        /// preview opens as an MDI child of frmMdiParent.
        /// </summary>
        public bool PrintChequeDocument(BOChequePrint boPrint)
        {
            bool blnReturn = false;
            
            DataTable dtRptData=new DataTable();
            ReceiptDocument boCheque = new ReceiptDocument();
            TransTools.UIL.frmPrintPreview frmRpt = new TransTools.UIL.frmPrintPreview();

            try
            {
                dtRptData.Columns.Add("ChequeAmount", typeof(int));
                dtRptData.Columns.Add("ChequeDate", typeof(string));
                dtRptData.Columns.Add("CustomerName", typeof(string));
                dtRptData.Columns.Add("AmountInWords", typeof(string));

                dtRptData.Rows.Add();
                dtRptData.Rows[0]["CustomerName"] = boPrint.CustomerName;
                dtRptData.Rows[0]["ChequeDate"] = boPrint.ChequeDate;
                dtRptData.Rows[0]["ChequeAmount"] = boPrint.ChequeAmount;
                dtRptData.Rows[0]["AmountInWords"] = BLGeneral.Number2Words(boPrint.ChequeAmount);

                frmRpt.boReport.ReportData = dtRptData;
                frmRpt.boReport.ReportPath = boPrint.ReportFileName;
                frmRpt.MdiParent = frmMdiParent;
                frmRpt.Show();

                return blnReturn;

            }
            catch (Exception ex)
            {
                return blnReturn;
            }
        }

    }
}
