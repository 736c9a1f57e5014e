/*
 * Turns online receipts into ledger transactions and serves the two receipt-conversion reports.
 * Each method creates its own DAReceiptConversion. ConvertOnlineReceipt reads the receipt through
 * it, saves the receipt as a new entry through BLTransLedgerMain, then writes the receipt status
 * back through it. Exceptions are caught and recorded in objErr, and the method returns null or
 * false.
 */
using System.Linq;

namespace Accounts.BLL
{
    public class BLReceiptConversion
    {
        public System.Data.DataTable ShowReport(GeneralTools.BOL.BOReportDate boRptBasic)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                Accounts.DAL.DAReceiptConversion daReportSales = new Accounts.DAL.DAReceiptConversion();
                dt = daReportSales.ShowReport(boRptBasic);

                // Numbers the rows 1, 2, 3 and so on, in the table's row order, in a new first
                // column; a table with three rows gets 1, 2 and 3. If the data layer returns a
                // null table, the column add throws and the catch returns null.
                int intSlNo = 1;
                dt.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                System.Collections.Generic.List<System.Data.DataRow> rws = dt.Select().ToList(); rws.ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dt;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReport", ex.Message); return null;
            }
        }

        public bool ConvertOnlineReceipt(int intTransNumber)
        {
            bool blnReturn = false;
            System.Data.DataTable dtbl = new System.Data.DataTable();
            Accounts.DAL.DAReceiptConversion daReport = new Accounts.DAL.DAReceiptConversion();
            Accounts.BOL.BOTransLedgerMain boMstr = new Accounts.BOL.BOTransLedgerMain(11);
            Accounts.BLL.BLTransLedgerMain blMstr = new Accounts.BLL.BLTransLedgerMain(11);

            try
            {
                objErr.Clear();

                boMstr = daReport.FindDetails(intTransNumber);

                // When no receipt is found, nothing is saved and false is returned.
                if (boMstr != null)
                {
                    // With EditMode cleared, the save inserts a new entry, numbered within the
                    // session's year under series 1.
                    boMstr.EditMode = false;
                    boMstr.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                    boMstr.SeriesNumber = 1;

                    boMstr.TransactionNumber = blMstr.NextTransNumber(boMstr);

                    boMstr.ReconcileDate = boMstr.TransactionDate;

                    boMstr.ChequeDate = "null";
                    boMstr.ChequeIssued = "null";
                    boMstr.ReconcileDate = "null";

                    blnReturn = blMstr.SaveDetails(boMstr);
                    // Takes the save's error state so that callers read it from this object.
                    objErr = blMstr.objErr;

                    // update receipt status
                    if (blnReturn == true)
                    {
                        // Runs only after a successful save. It passes the TransHeadNumber the
                        // object holds after the save, which ties the receipt to the new entry.
                        daReport.UpdateReceiptStatus(intTransNumber, boMstr.TransHeadNumber);
                    }
                }

                return blnReturn;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ConvertOnlineReceipt", ex.Message);
                return false;
            }
        }

        public System.Data.DataTable ShowReportConvertion(GeneralTools.BOL.BOReportDate boRptBasic)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                Accounts.DAL.DAReceiptConversion daReport = new Accounts.DAL.DAReceiptConversion();
                dt = daReport.ShowReportConvertion(boRptBasic);
                return dt;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportConvertion", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Error state of the last call. ConvertOnlineReceipt clears it at the start and then
        /// replaces it with the save's error object.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
    }
}
