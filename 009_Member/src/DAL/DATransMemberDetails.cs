/*
 * Reads, replaces and deletes the member lines of a member deposit in TransMemberDetails, and
 * lists the deposit heads from TransMemberHead for a search. SaveDetails calls DeleteDetails for
 * the head number of the first line and then inserts each line that has a member, so a save always
 * replaces the whole set of lines under that head. Each method copies BLDataAccess.objErr into
 * objErr after its query. On an exception it records the method name in objErr and returns false,
 * null, or the lines read so far.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BasicTools.BLL;
using DataAccess.BLL;
using Member.BOL;
using TransTools.BOL;

namespace Member.DAL
{
    /// <summary>
    /// Member lines of a member deposit (TransMemberDetails): the member and the amount received
    /// from or paid to it, saved by head number after the head (DATransMemberHead).
    /// </summary>
    public class DATransMemberDetails : TransTools.DAL.DATransHead
    {
        /// <summary>
        /// Replaces the lines of the head the first line belongs to; lines without a member are
        /// left out.
        /// </summary>
        public bool SaveDetails(List<BOTransMemberDetails> boMain)
        {
            bool blnResult = true;
            string strQuery = "";

            try
            {
                // An empty list returns true without deleting anything, so the lines already
                // stored under the head stay as they are.
                if (boMain.Count == 0) return true;

                // The head number comes from the first line only, and the insert below also uses
                // it for every line in the list.
                blnResult = DeleteDetails(boMain[0].TransHeadNumber);
                // The loop stops at the first failed delete or insert and returns false; lines
                // inserted before the failure remain.
                for (int intLine = 0; blnResult && intLine < boMain.Count; intLine++)
                {
                    // A line with member number 0, such as a blank grid row, is skipped and does
                    // not count as a failure.
                    if (boMain[intLine].MemberNumber == 0) continue;

                    strQuery = "INSERT INTO TransMemberDetails(TransHeadNumber, MemberNumber, ReceiptAmount, PaymentAmount) ";
                    strQuery += "VALUES (@p0, @p1, @p2, @p3)";
                    // A null result from Execute means failure; any non-null result counts as
                    // success.
                    blnResult = GeneralTools.DAL.DAParameterQuery.Execute(strQuery, boMain[0].TransHeadNumber, boMain[intLine].MemberNumber, boMain[intLine].ReceiptAmount, boMain[intLine].PaymentAmount) != null;
                    // objErr is refreshed after every insert, so it holds the state of the last
                    // query run.
                    objErr = BLDataAccess.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The member deposits (heads) in the search's date range, newest first.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strQuery = "";

            try
            {
                // SlNumber numbers the rows 1, 2, 3 in the same newest-first order as the final
                // ORDER BY. SeriesCode and CustomerName are always empty strings, and
                // TransactionNumber repeats TransHeadNumber.
                strQuery = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strQuery += "FROM TransMemberHead ";
                // Without the date condition there is no WHERE clause, and the two date parameters
                // are still passed but unused.
                if (boSearch.DateCondition)
                {
                    strQuery += "WHERE (TransactionDate BETWEEN @p0 AND @p1) ";
                }
                strQuery += "ORDER BY TransactionDate DESC";

                DataTable dtbSearch = BLDataAccess.ExecuteDataQuery(strQuery, new List<object> { boSearch.StartDate.Date, boSearch.StopDate.Date });
                objErr = BLDataAccess.objErr;
                return dtbSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberDetails : SearchDetails", ex.Message);
                return null;
            }
        }

        public List<BOTransMemberDetails> FindDetails(long lngKeyNumber)
        {
            List<BOTransMemberDetails> lboLines = new List<BOTransMemberDetails>();
            BOTransMemberDetails boLine;
            string strQuery = "";

            try
            {
                strQuery = "SELECT TransMemberDetails.TransHeadNumber, TransMemberDetails.MemberNumber, MstrMember.MemberName, TransMemberDetails.ReceiptAmount, TransMemberDetails.PaymentAmount ";
                // The LEFT OUTER JOIN still returns a line whose member is missing from
                // MstrMember, with a DBNull MemberName.
                strQuery += "FROM TransMemberDetails LEFT OUTER JOIN MstrMember ON TransMemberDetails.MemberNumber = MstrMember.MemberNumber ";
                strQuery += "WHERE (TransMemberDetails.TransHeadNumber = @p0)";

                DataTable dtbLines = BLDataAccess.ExecuteDataQuery(strQuery, new List<object> { lngKeyNumber });
                objErr = BLDataAccess.objErr;
                // A null table from a failed query gives an empty list, and objErr carries the
                // error.
                for (int intRow = 0; dtbLines != null && intRow < dtbLines.Rows.Count; intRow++)
                {
                    boLine = new BOTransMemberDetails();
                    // EditMode marks each line as read from the database.
                    boLine.EditMode = true;
                    boLine.TransHeadNumber = BLCommon.UnboxLongInt(dtbLines.Rows[intRow]["TransHeadNumber"]);
                    boLine.MemberNumber = BLCommon.UnboxLongInt(dtbLines.Rows[intRow]["MemberNumber"]);
                    boLine.MemberName = BLCommon.UnboxString(dtbLines.Rows[intRow]["MemberName"], 250);
                    boLine.ReceiptAmount = BLCommon.UnboxDouble(dtbLines.Rows[intRow]["ReceiptAmount"]);
                    boLine.PaymentAmount = BLCommon.UnboxDouble(dtbLines.Rows[intRow]["PaymentAmount"]);
                    lboLines.Add(boLine);
                }
                return lboLines;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberDetails : FindDetails", ex.Message);
                return lboLines;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                // One statement removes every line of the head; SaveDetails depends on this to
                // clear the head before it inserts again.
                bool blnResult = GeneralTools.DAL.DAParameterQuery.Execute("DELETE FROM TransMemberDetails WHERE (TransHeadNumber = @p0)", lngKeyNumber) != null;
                objErr = BLDataAccess.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberDetails : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
