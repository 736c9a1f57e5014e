/*
 * Loads transaction data, adds an amount-in-words column beside TransactionAmount, and passes the
 * table, company details and the caller's report path to a modal print preview. PrintDocument
 * prints one transaction head, and MultiplePrinting prints every row returned for a transaction
 * type. Both methods return false on every path and catch any exception, so the result does not
 * show whether printing happened.
 */
using System;
using System.Data;
using BasicTools.BLL;
using Accounts.BOL;
using TransTools.UIL;
using GeneralTools.BLL;

namespace Accounts.BLL
{
    public class BLPrintReceipt
    {
        public bool PrintDocument(BOPrintDocument boPrint)
        {
            bool ret = false;
            long trHead = 0;

            double dAmount = 0;
            DataTable dtbData = new DataTable();
            ReceiptDocument objReceipt = new ReceiptDocument();
            frmPrintPreview printPreview = new TransTools.UIL.frmPrintPreview();

            try
            {

                trHead = boPrint.TransHeadNumber;

                printPreview.boReport.ReportDataCompany = new BLConfigCompany().CompanyInfoDataTable();
                dtbData = new Accounts.BLL.BLTransLedgerMain(21).GetPrintDetails(trHead);

                // Only the first row is read. If the query returns no rows, this line throws and
                // the catch returns false before any preview appears.
                dAmount = BLCommon.UnboxDouble(dtbData.Rows[0]["TransactionAmount"]);

                dtbData.Columns.Add("AmountInWords");
                // The amount is rounded to a whole number before conversion, so the fraction is
                // lost. For example, 1234.56 becomes 1235, and Math.Round's default banker's
                // rounding turns 1234.5 into 1234.
                dtbData.Rows[0]["AmountInWords"] = BLGeneral.Number2Words(Convert.ToInt64(Math.Round(dAmount))).Trim();

                printPreview.boReport.ReportData = dtbData;
                printPreview.boReport.ReportPath = boPrint.ReportPath;


                // ShowDialog blocks until the user closes the preview, so Close and Dispose run
                // only after that.
                printPreview.ShowDialog();
                printPreview.Close();
                printPreview.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program


                return ret;
            }
            catch (Exception)
            {
                return ret;
            }


        }


        public bool MultiplePrinting(BOPrintDocument boPrint)
        {
            bool ret = false;

            double dAmount = 0;
            DataTable dtbData = new DataTable();
            ReceiptDocument objReceipt = new ReceiptDocument();
            frmPrintPreview printPreview = new TransTools.UIL.frmPrintPreview();

            try
            {
                    // Unlike PrintDocument, this method sets the company table as
                    // ReportDataHeader.
                    printPreview.boReport.ReportDataHeader = new BLConfigCompany().CompanyInfoDataTable();
                dtbData = new Accounts.BLL.BLTransLedgerMain(21).MultiplePrinting(boPrint.TransTypeNumber);

                dtbData.Columns.Add("AmountInWords");

                // Each row is rounded and converted the same way as in PrintDocument. An empty
                // table skips the loop and still reaches the preview.
                for (int i = 0; i < dtbData.Rows.Count; i++)
                {
                    dAmount = BLCommon.UnboxDouble(dtbData.Rows[i]["TransactionAmount"]);
                    dtbData.Rows[i]["AmountInWords"] = BLGeneral.Number2Words(Convert.ToInt64(Math.Round(dAmount))).Trim();
                }

                printPreview.boReport.ReportData = dtbData;
                printPreview.boReport.ReportPath = boPrint.ReportPath;


                printPreview.ShowDialog();
                printPreview.Close();
                printPreview.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

              


                return ret;
            }
            catch (Exception)
            {
                return ret;
            }



        }
    }
}
