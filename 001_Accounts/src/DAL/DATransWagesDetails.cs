/*
 * Stores and loads the employee lines of a wages voucher in TransWagesDetails, keyed by head
 * number. SaveDetails always clears the head's stored lines through DeleteDetails before
 * inserting, and both write through DATransLedgerDetails.ExecuteParameters. SeekDetails returns
 * the lines joined to MstrLedger as a table. FindDetails turns the same rows into objects, so the
 * two always read one query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Accounts.BOL;

namespace Accounts.DAL
{
    /// <summary>
    /// Employee lines of a wages payment (TransWagesDetails), saved and read by head number.
    /// </summary>
    public class DATransWagesDetails
    {
        /// <summary>
        /// Swapped for BLDataAccess.objErr after each data call, so it reflects the most recent
        /// one.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Replaces the lines of the head the first line names (its old lines are deleted first).
        /// </summary>
        public bool SaveDetails(List<BOTransWagesDetails> boDetails)
        {
            string strQuery = "";
            bool blnReturn = true;
            try
            {
                if (boDetails.Count == 0)
                {
                    return true;
                }
                // Unlike the ledger lines, there is no EditMode check: every save deletes first,
                // so saving a new head runs one delete that finds nothing.
                blnReturn = DeleteDetails(boDetails[0].TransHeadNumber);
                // A failed delete skips every insert and returns false; a failed insert stops the
                // rest and leaves earlier inserts in place.
                for (int intRow = 0; intRow < boDetails.Count && blnReturn; intRow++)
                {
                    strQuery = "INSERT INTO TransWagesDetails (TransHeadNumber, TransSerialNumber, LedgerNumber, WagesRemarks, DailyWages, WorkingDays, TotalWages, AdditionAmount, AdditionUnits, AdditionTotal, DeductionAmount, DeductionUnits, DeductionTotal, WagesNetAmount) ";
                    strQuery = strQuery + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)";
                    // The serial number is the position in the list, 1 for the first line, and is
                    // not written back into the objects. The amounts and units are declared from
                    // their runtime types as ExecuteParameters maps them, and a null remark is
                    // sent as an empty string.
                    blnReturn = DATransLedgerDetails.ExecuteParameters(strQuery, boDetails[intRow].TransHeadNumber, intRow + 1, boDetails[intRow].LedgerNumber, boDetails[intRow].WagesRemarks ?? "",
                        boDetails[intRow].DailyWages, boDetails[intRow].WorkingDays, boDetails[intRow].TotalWages, boDetails[intRow].AdditionAmount, boDetails[intRow].AdditionUnits, boDetails[intRow].AdditionTotal,
                        boDetails[intRow].DeductionAmount, boDetails[intRow].DeductionUnits, boDetails[intRow].DeductionTotal, boDetails[intRow].WagesNetAmount);
                    objErr = BLDataAccess.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        public List<BOTransWagesDetails> FindDetails(long lngKeyNumber)
        {
            DataTable dtbDetails;
            BOTransWagesDetails boItem;
            List<BOTransWagesDetails> boDetails = new List<BOTransWagesDetails>();
            try
            {
                // If SeekDetails fails, it returns null; reading Rows then throws, and this method
                // returns null as well.
                dtbDetails = SeekDetails(lngKeyNumber);
                for (int intRow = 0; intRow < dtbDetails.Rows.Count; intRow++)
                {
                    boItem = new BOTransWagesDetails();
                    // The head number comes from the argument and no serial number is read back,
                    // so a line's order lives only in its place in the list.
                    boItem.TransHeadNumber = lngKeyNumber;
                    boItem.LedgerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["LedgerNumber"]);
                    boItem.WagesRemarks = BLCommon.UnboxString(dtbDetails.Rows[intRow]["WagesRemarks"], 250);
                    boItem.DailyWages = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["DailyWages"]);
                    boItem.WorkingDays = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["WorkingDays"]);
                    boItem.TotalWages = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["TotalWages"]);
                    boItem.AdditionAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["AdditionAmount"]);
                    boItem.AdditionUnits = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["AdditionUnits"]);
                    boItem.AdditionTotal = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["AdditionTotal"]);
                    boItem.DeductionAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["DeductionAmount"]);
                    boItem.DeductionUnits = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["DeductionUnits"]);
                    boItem.DeductionTotal = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["DeductionTotal"]);
                    boItem.WagesNetAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["WagesNetAmount"]);
                    boDetails.Add(boItem);
                }
                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The lines with the employee's code and name, in the columns the wages grid shows.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbDetails = new DataTable();
            try
            {
                // Every row comes with SlNumber 0; the query itself leaves numbering to whoever
                // shows the table.
                strQuery = "SELECT 0 AS SlNumber, TransWagesDetails.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, TransWagesDetails.WagesRemarks, TransWagesDetails.DailyWages, TransWagesDetails.WorkingDays, TransWagesDetails.TotalWages, ";
                strQuery = strQuery + "TransWagesDetails.AdditionAmount, TransWagesDetails.AdditionUnits, TransWagesDetails.AdditionTotal, TransWagesDetails.DeductionAmount, TransWagesDetails.DeductionUnits, TransWagesDetails.DeductionTotal, TransWagesDetails.WagesNetAmount ";
                // The left join keeps a line whose ledger is missing from MstrLedger, with a null
                // code and name.
                strQuery = strQuery + "FROM TransWagesDetails LEFT OUTER JOIN MstrLedger ON TransWagesDetails.LedgerNumber = MstrLedger.LedgerNumber ";
                strQuery = strQuery + "WHERE (TransWagesDetails.TransHeadNumber = @p0) ";
                // Lines come back in saved order, which SaveDetails numbers from 1.
                strQuery = strQuery + "ORDER BY TransWagesDetails.TransSerialNumber";
                dtbDetails = BLDataAccess.ExecuteDataQuery(strQuery, new List<object> { lngKeyNumber });
                objErr = BLDataAccess.objErr;
                return dtbDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnReturn;
            try
            {
                // Uses the shared helper, with the head number declared bigint because it is a
                // long.
                blnReturn = DATransLedgerDetails.ExecuteParameters("DELETE FROM TransWagesDetails WHERE (TransHeadNumber = @p0)", lngKeyNumber);
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesDetails : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
