/*
 * Stores, edits, deletes and reads counter remittance records in the TransCounterRemittance table,
 * and totals remitted amounts over a report date range. Each operation builds a SQL string by
 * concatenation and runs it through BLDataAccess. On an exception it records a message in objErr
 * and returns false, null, zero or whatever table it holds. SaveDetails is the entry point for
 * writes: it checks SaveValidation, then calls EditDetails or InsertDetails depending on the
 * object's EditMode flag. FindDetails wraps SeekDetails to turn one joined row into a business
 * object with EditMode set, so an object loaded that way is saved back as an update. Text values
 * pass through SqlText, and date strings through SqlDate, before they are placed in a query.
 */
using DataAccess.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.DAL;
using Inventory.BOL;
using TransTools.BOL;
using System.Data;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Inventory.DAL
{
    /// <summary>
    /// Gets NextKeyNumber and the objErr error holder from the DATransHead base chain; both are
    /// used here but defined there.
    /// </summary>
    public class DATransCounterRemittance : DATransHead
    {
        /// <summary>
        /// Returns true only when validation passes and the chosen insert or update reports
        /// success. A null boMain passes SaveValidation, then throws on EditMode, and is caught
        /// here, so the method returns false with the error recorded.
        /// </summary>
        public bool SaveDetails(BOTransCounterRemittance boMain)
        {
            bool blnResult = false;

            try
            {
                // If validation fails, blnResult stays false, so a rejected object returns false
                // without any database call.
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnResult = EditDetails(boMain);
                    }
                    else
                    {
                        blnResult = InsertDetails(boMain);
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Assigns the new key to boMain.TransHeadNumber before the INSERT is built, so the
        /// caller's object carries that key afterwards even if the insert itself fails.
        /// </summary>
        public bool InsertDetails(BOTransCounterRemittance boMain)
        {
            string strQuery = "";
            bool blnResult = false;

            try
            {
                boMain.TransHeadNumber = base.NextKeyNumber(boMain);

                // The column list and VALUES list match by position. The ninth value,
                // UserNumberCreated, is stored in UserNumberRemitted. TransactionTime is stamped
                // from the local clock rather than taken from boMain.
                strQuery = "INSERT INTO TransCounterRemittance(TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, TransactionTime, CounterName, UserNumberRemitted, UserNumberReceived)";
                // Numbers are concatenated unquoted, text goes inside quotes after SqlText, and
                // TransactionDate goes through SqlDate, which supplies its own quotes. The time
                // stamp is formatted as day, abbreviated month, four-digit year and 24-hour time.
                strQuery += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransactionNumber + ", " + SqlDate(boMain.TransactionDate) + ", '" + SqlText(boMain.CustomerName) + "', " + boMain.TransactionAmount + ", '" + SqlText(boMain.TransactionRemarks) + "', '" + DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss") + "', '" + SqlText(boMain.CounterName) + "', " + boMain.UserNumberCreated + ", " + boMain.UserNumberReceived + ")";

                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                // Takes over BLDataAccess.objErr after the call, so whatever error state the data
                // layer recorded is what callers of this class see.
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates the row whose TransHeadNumber matches boMain's. The SET clause writes that same
        /// key back, so the key never changes through this path.
        /// </summary>
        public bool EditDetails(BOTransCounterRemittance boMain)
        {
            string strQuery = "";
            bool blnResult = false;

            try
            {
                // TransactionTime is absent from the SET list, so the stamp written at insert time
                // survives every edit. UserNumberCreated again lands in UserNumberRemitted.
                strQuery = "UPDATE TransCounterRemittance SET TransHeadNumber = " + boMain.TransHeadNumber + ", TransactionNumber = " + boMain.TransactionNumber + ", TransactionDate = " + SqlDate(boMain.TransactionDate) + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + boMain.TransactionAmount + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', CounterName = '" + SqlText(boMain.CounterName) + "', UserNumberRemitted = " + boMain.UserNumberCreated + ", UserNumberReceived = " + boMain.UserNumberReceived + " ";
                strQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns SeriesCode and CustomerName as empty strings, and fills the TransactionNumber
        /// column from TransHeadNumber, not from the stored TransactionNumber.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strQuery;
            DataTable dtbOutput = new DataTable();
            long intSlNo = 1;

            try
            {
                strQuery = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strQuery += "FROM TransCounterRemittance ";
                // A nonzero TransKeyNumber takes priority and filters on the stored
                // TransactionNumber column, ignoring DateCondition. With neither a key nor
                // DateCondition, every row is returned.
                if (boSearch.TransKeyNumber != 0)
                {
                    strQuery += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    // Both bounds are written as date-only strings in day/abbreviated month/year
                    // form inside single quotes.
                    strQuery += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                strQuery += "ORDER BY TransactionDate DESC;";

                dtbOutput = BLDataAccess.ExecuteDataQuery(strQuery);

                // Every row arrives with SlNumber 0; this numbers them 1, 2, 3 and so on in the
                // newest-first sort order. For example, three results get 1, 2 and 3, with 1 on
                // the latest TransactionDate.
                List<DataRow> rw = dtbOutput.Select().ToList();
                rw.ForEach((x) =>
                {
                    x["SlNumber"] = intSlNo++;
                });

                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : ListDetailsTable", ex.Message);
                // Returns whatever dtbOutput holds at the failure: the initial empty table, or the
                // fetched table if the renumbering threw.
                return dtbOutput;
            }
        }

        /// <summary>
        /// Returns an object with EditMode true when a row is found, and a freshly constructed
        /// object with defaults when none is. It returns null on error; a null from SeekDetails
        /// makes the Rows access throw here, so that case also yields null.
        /// </summary>
        public BOTransCounterRemittance FindDetails(long lngKeyNumber)
        {
            DataTable dtbTable = new DataTable();
            BOTransCounterRemittance boOutput = new BOTransCounterRemittance();

            try
            {
                dtbTable = SeekDetails(lngKeyNumber);

                if (dtbTable.Rows.Count != 0)
                {
                    boOutput.EditMode = true;

                    boOutput.TransHeadNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["TransHeadNumber"]);
                    boOutput.TransactionNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["TransactionNumber"]);
                    boOutput.TransactionDate = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionDate"], 250);
                    boOutput.CustomerName = BLCommon.UnboxString(dtbTable.Rows[0]["CustomerName"], 250);
                    boOutput.TransactionAmount = BLCommon.UnboxDouble(dtbTable.Rows[0]["TransactionAmount"]);
                    boOutput.TransactionRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionRemarks"], 250);
                    boOutput.TransactionTime = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionTime"], 250);
                    boOutput.CounterName = BLCommon.UnboxString(dtbTable.Rows[0]["CounterName"], 250);
                    // Reads the remitter column back into UserNumberCreated, the reverse of the
                    // mapping in InsertDetails and EditDetails, so a loaded record saves back
                    // unchanged.
                    boOutput.UserNumberCreated = BLCommon.UnboxInteger(dtbTable.Rows[0]["UserNumberRemitted"]);
                    // UserName is the remitting user's name and UserReceived is the receiving
                    // user's name, taken from the two aliased joins in SeekDetails.
                    boOutput.UserNameCreated = BLCommon.UnboxString(dtbTable.Rows[0]["UserName"], 250);
                    boOutput.UserNumberReceived = BLCommon.UnboxInteger(dtbTable.Rows[0]["UserNumberReceived"]);
                    boOutput.UserNameReceived = BLCommon.UnboxString(dtbTable.Rows[0]["UserReceived"], 250);
                }

                return boOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Joins MstrUsers twice under different aliases, once for the remitting user and once for
        /// the receiving user. The outer joins keep the remittance row when either user number has
        /// no match, leaving that name null.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbOutput = new DataTable();

            try
            {
                strQuery = "SELECT TransCounterRemittance.TransHeadNumber, TransCounterRemittance.TransactionNumber, TransCounterRemittance.TransactionDate, TransCounterRemittance.CustomerName, TransCounterRemittance.TransactionAmount, TransCounterRemittance.TransactionRemarks, TransCounterRemittance.TransactionTime, TransCounterRemittance.CounterName, TransCounterRemittance.UserNumberRemitted, TransCounterRemittance.UserNumberReceived, MstrUserRemited.UserName, MstrUserReceived.UserName AS UserReceived ";
                strQuery += "FROM TransCounterRemittance LEFT OUTER JOIN MstrUsers AS MstrUserReceived ON TransCounterRemittance.UserNumberReceived = MstrUserReceived.UserNumber LEFT OUTER JOIN MstrUsers AS MstrUserRemited ON TransCounterRemittance.UserNumberRemitted = MstrUserRemited.UserNumber ";
                strQuery += "WHERE (TransCounterRemittance.TransHeadNumber = " + lngKeyNumber + ")";

                dtbOutput = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes by TransHeadNumber, the same key that InsertDetails assigns and EditDetails
        /// matches on.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQuery;
            bool blnResult = false;

            try
            {
                strQuery = "DELETE FROM TransCounterRemittance WHERE (TransHeadNumber = " + lngKeyNumber + ")";

                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true for any argument, null included, so SaveDetails goes straight on to the
        /// insert or update.
        /// </summary>
        public bool SaveValidation(BOTransCounterRemittance boTrans)
        {
            bool blnResult = true;

            try
            {
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "DATransCounterRemittance : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ShowCashRemittance
        /// </summary>
        /// <param name="boRptBasic"></param>
        /// <returns></returns>
        public double ShowCashRemittance(GeneralTools.BOL.BOReportDate boRptBasic)
        {
            string strQuery = "";
            double dblOutput = 0;

            try
            {
                // Totals TransactionAmount over the inclusive date range. A ReportKeyNumber of 0
                // and a null or empty ReportKeyName each mean no filter; when both are set, both
                // conditions apply. For example, ReportKeyNumber 3 plus a name limits the sum to
                // remittances by user 3 for that customer name.
                strQuery = "SELECT SUM(TransactionAmount) AS AmountRemitted ";
                strQuery += "FROM TransCounterRemittance ";
                strQuery += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (UserNumberRemitted = " + boRptBasic.ReportKeyNumber + ")";
                }
                if (!string.IsNullOrEmpty(boRptBasic.ReportKeyName))
                {
                    strQuery += "AND (CustomerName = '" + SqlText(boRptBasic.ReportKeyName) + "')";
                }

                dblOutput = BLDataAccess.ExecuteScalarQuery(strQuery);

                return dblOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorType.Common, "BLTransCounterRemittance : ShowCashRemittance", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, it's becomes it''s. A null value becomes an empty string, so a null field is
        /// stored as empty text.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Accepts a date string with or without surrounding whitespace and single quotes, parses
        /// it with the current culture's rules, and returns it re-quoted in day/abbreviated
        /// month/year 24-hour form. A null or unparsable string throws, and the calling method's
        /// catch turns that into false with the error recorded.
        /// </summary>
        private static string SqlDate(string strValue)
        {
            DateTime dtValue = DateTime.Parse(strValue.Trim().Trim('\''));
            return "'" + dtValue.ToString("dd/MMM/yyyy HH:mm:ss") + "'";
        }

    }
}
