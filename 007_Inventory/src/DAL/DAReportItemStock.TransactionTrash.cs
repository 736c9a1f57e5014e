/*
 * Builds and runs one of three trash-report queries over TransactionTrashHead and
 * TransactionTrashDetails, chosen by the report object's GroupTypeNumber, and returns the rows as
 * a DataTable. The levels line up: group 1 returns TransHeadNumber, which group 2 filters on
 * through GroupKeyNumber, and group 2 returns TrashTransNumber, which group 3 filters on the same
 * way. Status travels through the objErr field, which each call either sets itself or takes from
 * BLDataAccess after the query. A private nested class maps summary codes to master-table and
 * transaction-column names for grouping.
 */
using System;
using BasicTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;
using System.Data;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        /// <summary>
        /// Error status for the last call, to be checked when ReportTransactionTrash returns null;
        /// after a query runs it holds whatever BLDataAccess.objErr refers to, not the object
        /// created here.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Delimiter written on both sides of every date literal in the SQL text; being static, it
        /// is read from BLDataAccess once for the class.
        /// </summary>
        private static char chrDate = BLDataAccess.DateChar;

        //---------------------Report with Multivariates--------------------
        public DataTable ReportTransactionTrash(BOReportBasic boRptBasic)
        {
            // Filled by exactly one branch below, then passed to ExecuteDataQuery.
            string strSQLComm = "";
            // Overwritten by the query result before any return, so this empty table itself is
            // never handed back.
            DataTable dtbl = new DataTable();
            try
            {
                // Summary level: one row per trashed header in the date range, with TrashCount
                // giving how many trash rows share that header, series and transaction number; the
                // LEFT OUTER JOIN keeps rows whose SeriesNumber has no MstrSeries match, with a
                // null SeriesName.
                if (boRptBasic.GroupTypeNumber == 1) //By TransHeadNumber
                {
                    strSQLComm = "SELECT TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, MstrSeries.SeriesName, TransactionTrashHead.TransactionNumber, COUNT(TransactionTrashHead.TransHeadNumber) AS TrashCount ";
                    strSQLComm += "FROM TransactionTrashHead LEFT OUTER JOIN MstrSeries ON TransactionTrashHead.SeriesNumber = MstrSeries.SeriesNumber ";
                    // The time part is fixed text, so the range runs from 00:00 of the start day
                    // to 23:59 of the stop day whatever time the two DateTime values carry. The
                    // '/' and ':' in these patterns are the current culture's separators and MMM
                    // its abbreviated month name, so the literal depends on the thread culture.
                    strSQLComm += "WHERE (TransactionTrashHead.TrashDateTime BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy 00:00") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy 23:59") + chrDate + ") ";
                    // ReportKeyNumber filters TrashTypeNumber and ReportTypeNumber filters
                    // TransTypeNumber; for example 2 and 5 give "(TrashTypeNumber = 2) AND
                    // (TransTypeNumber = 5)".
                    strSQLComm += "AND (TransactionTrashHead.TrashTypeNumber = " + boRptBasic.ReportKeyNumber + ") AND (TransactionTrashHead.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") ";
                    strSQLComm += "GROUP BY TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, MstrSeries.SeriesName, TransactionTrashHead.TransactionNumber ";
                    strSQLComm += "ORDER BY TransactionTrashHead.TransHeadNumber";

                }
                else if (boRptBasic.GroupTypeNumber == 2) //By TrashTransNumber
                {
                    // Event level: one row per trash record of a single header, with the user who
                    // trashed it joined from MstrUsers; no date filter applies here, only trash
                    // type, transaction type and GroupKeyNumber as TransHeadNumber.
                    strSQLComm = "SELECT TransactionTrashHead.TrashTransNumber, TransactionTrashHead.TrashTypeNumber, TransactionTrashHead.TrashDateTime, MstrUsers.UserName, TransactionTrashHead.CounterNameTrash, TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, TransactionTrashHead.TransactionNumber, TransactionTrashHead.TransactionDate, TransactionTrashHead.CustomerName, TransactionTrashHead.TransactionAmount, TransactionTrashHead.TransactionRemarks ";
                    strSQLComm += "FROM TransactionTrashHead LEFT OUTER JOIN MstrUsers ON TransactionTrashHead.UserNumberTrash = MstrUsers.UserNumber ";
                    strSQLComm += "WHERE (TransactionTrashHead.TrashTypeNumber = " + boRptBasic.ReportKeyNumber + ") AND (TransactionTrashHead.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") AND (TransactionTrashHead.TransHeadNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == 3) //By ItemNumber
                {
                    // Line level: the item rows of one trash record, picked by GroupKeyNumber as
                    // TrashTransNumber, with name and code from MstrItems; items missing from
                    // MstrItems still appear with null name and code, and no type filters apply.
                    strSQLComm = "SELECT TransactionTrashDetails.TrashTransNumber, TransactionTrashDetails.TransHeadNumber, MstrItems.ItemName, MstrItems.ItemCode, TransactionTrashDetails.MaxRetailPrice, ";
                    strSQLComm += "TransactionTrashDetails.ItemUnitPrice, TransactionTrashDetails.DiscQuantity, TransactionTrashDetails.ItemQuantity, TransactionTrashDetails.GrossAmount, TransactionTrashDetails.ItemDiscAmount, ";
                    strSQLComm += "TransactionTrashDetails.SpecialDiscAmount, TransactionTrashDetails.ItemNetAmount, TransactionTrashDetails.SalesTaxRate, TransactionTrashDetails.SalesTaxAmount, TransactionTrashDetails.ItemTotalAmount ";
                    strSQLComm += "FROM TransactionTrashDetails LEFT OUTER JOIN MstrItems ON TransactionTrashDetails.ItemNumber = MstrItems.ItemNumber ";
                    strSQLComm += "WHERE (TransactionTrashDetails.TrashTransNumber = " + boRptBasic.GroupKeyNumber + ")";

                }
                else
                {
                    // Any other GroupTypeNumber, 0 included, returns null without touching the
                    // database and records error code 1.
                    objErr.SetError(1, "ReportTransactionTrash", "Invalid Report GroupTypeNumber");
                    return null;

                }

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLComm);
                // Reached only when the query returns normally, so callers read its status from
                // this one field; an exception skips this and goes to the catch.
                objErr = BLDataAccess.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                // Failures while building the text or running the query both end here, returning
                // null and recording the exception message under code 1.
                objErr.SetError(1, "ReportTransactionTrash", ex.Message);
                return null;
            }


        }


        /// <summary>
        /// Maps a summary code to what grouping needs: either a master table with its name and key
        /// columns plus the matching transaction column (type 1), or a bare transaction column or
        /// SQL expression to group on directly (type 2).
        /// </summary>
        private class SummaryDetails
        {
            public Byte SummaryTypeNumber { get; set; }//1=By MasterTable, 2=By TransTable
            public string MasterFieldName { get; set; }
            public string MasterFieldNumber { get; set; }
            /// <summary>
            /// For type 1 this is the unqualified join column on the transaction side, matched
            /// against MasterFieldNumber; for type 2 it is the grouping expression itself.
            /// </summary>
            public string TransFieldNumber { get; set; }
            public string MasterTableName { get; set; }

            /// <summary>
            /// Returns a new SummaryDetails rather than filling this instance, so callers must use
            /// the returned object; for type 2 codes the master fields stay null.
            /// </summary>
            public SummaryDetails AssignDetails(Byte bytSummary)
            {
                string strTemp = "";
                SummaryDetails boSummary = new SummaryDetails();
                try
                {
                    switch (bytSummary)
                    {
                        // Codes 1 to 4 and 21 to 23 are master-table lookups; 2, 21 and 23 all use
                        // MstrLedger but join through different transaction columns: LedgerNumber,
                        // LedgerNumberAgent and LedgerNumberSalesman.
                        case 1:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrSeries.SeriesName";
                            boSummary.MasterFieldNumber = "MstrSeries.SeriesNumber";
                            boSummary.TransFieldNumber = "SeriesNumber";
                            boSummary.MasterTableName = "MstrSeries";
                            break;
                        case 2:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrLedger.LedgerName";
                            boSummary.MasterFieldNumber = "MstrLedger.LedgerNumber";
                            boSummary.TransFieldNumber = "LedgerNumber";
                            boSummary.MasterTableName = "MstrLedger";
                            break;
                        case 3:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrStateCode.StateName";
                            boSummary.MasterFieldNumber = "MstrStateCode.StateNumber";
                            boSummary.TransFieldNumber = "StateNumber";
                            boSummary.MasterTableName = "MstrStateCode";
                            break;
                        case 4:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrUsers.UserName";
                            boSummary.MasterFieldNumber = "MstrUsers.UserNumber";
                            boSummary.TransFieldNumber = "UserNumber";
                            boSummary.MasterTableName = "MstrUsers";
                            break;
                        // Codes 11 to 15 group on the transaction row itself; this expression maps
                        // AccountType 1 to 'Cash', 2 to 'Credit' and any other value, null
                        // included, to 'Card'.
                        case 11:
                            boSummary.SummaryTypeNumber = 2;
                            boSummary.TransFieldNumber = "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END";
                            break;
                        case 12:
                            boSummary.SummaryTypeNumber = 2;
                            // PriceTypeNumber 1 through 8 each get a label and anything else falls
                            // to 'Sales Price'; the eight END keywords close the eight nested
                            // CASEs, so adding a level needs one more END.
                            strTemp = "CASE WHEN PriceTypeNumber = 1 THEN 'Purchase Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 2 THEN 'Purchase Cost' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 3 THEN 'Max Retail Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 4 THEN 'Retail Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 5 THEN 'Member Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 6 THEN 'Dealer Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 7 THEN 'Branch Price' ELSE ";
                            strTemp += "CASE WHEN PriceTypeNumber = 8 THEN 'Min Operating Price' ELSE ";
                            strTemp += "'Sales Price' END END END END END END END END";
                            boSummary.TransFieldNumber = strTemp;
                            break;
                        case 13:
                            boSummary.SummaryTypeNumber = 2;
                            boSummary.TransFieldNumber = "CustomerName";
                            break;
                        case 14:
                            boSummary.SummaryTypeNumber = 2;
                            boSummary.TransFieldNumber = "GSTNumber";
                            break;
                        case 15:
                            boSummary.SummaryTypeNumber = 2;
                            boSummary.TransFieldNumber = "CounterName";
                            break;
                        case 21:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrLedger.LedgerName";
                            boSummary.MasterFieldNumber = "MstrLedger.LedgerNumber";
                            boSummary.TransFieldNumber = "LedgerNumberAgent";
                            boSummary.MasterTableName = "MstrLedger";
                            break;
                        case 22:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrMember.MemberName";
                            boSummary.MasterFieldNumber = "MstrMember.MemberNumber";
                            boSummary.TransFieldNumber = "MemberNumber";
                            boSummary.MasterTableName = "MstrMember";
                            break;
                        case 23:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrLedger.LedgerName";
                            boSummary.MasterFieldNumber = "MstrLedger.LedgerNumber";
                            boSummary.TransFieldNumber = "LedgerNumberSalesman";
                            boSummary.MasterTableName = "MstrLedger";
                            break;
                        // Any unlisted code, such as 0 or 5, yields the same details as code 2, a
                        // ledger lookup on LedgerNumber.
                        default:
                            boSummary.SummaryTypeNumber = 1;
                            boSummary.MasterFieldName = "MstrLedger.LedgerName";
                            boSummary.MasterFieldNumber = "MstrLedger.LedgerNumber";
                            boSummary.TransFieldNumber = "LedgerNumber";
                            boSummary.MasterTableName = "MstrLedger";
                            break;
                    }
                    return boSummary;
                }
                catch (Exception)
                {
                    // Any exception yields null instead of a partly filled object.
                    return null;
                }
            }

        }
    }
}
