/*
 * Reads and writes the header record of a damage transaction in TransDamageHead, building SQL
 * strings that run through BLDataAccess. It relies on the DATransHead base for objErr and
 * transaction numbering. SaveDetails sends an object to InsertDetails or EditDetails according to
 * its EditMode flag. An insert first draws a new key with NextKeyNumber and calls
 * UpdateTransNumber only when the row is written. FindDetails rebuilds the object from SeekDetails
 * with EditMode set, and DeleteDetails removes the related AccTransaction rows and the header and
 * then calls ResetTransNumber. Text values pass through SqlText and dates through SqlDate before
 * being placed in the statements.
 */
using System;
using System.Linq;
using System.Data;

using BasicTools.BLL;
using TransTools.BOL;
using TransTools.DAL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public class DATransDamageHead : DATransHead
    {
        /// <summary>
        /// Returns false without touching the database when SaveValidation fails; otherwise returns
        /// the result of the chosen insert or update.
        /// </summary>
        public bool SaveDetails(BOL.BOTransDamageHead boMain)
        {
            bool blnSave = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode) blnSave = EditDetails(boMain);
                    else blnSave = InsertDetails(boMain);
                }

                return blnSave;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : SaveDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a new header and returns whether the insert succeeded. The key is assigned to
        /// boMain.TransHeadNumber before the statement is built, so the object holds the same key
        /// that was used for the row.
        /// </summary>
        public bool InsertDetails(BOL.BOTransDamageHead boMain)
        {
            string sqlCommand;

            try
            {
                // SET THE OTHER KEY FIELDS
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                // TransactionNumber, YearNumber and SeriesNumber are inserted as given on boMain,
                // not computed here. Dates go through SqlDate, so a blank DocumentDate is stored
                // as NULL. EnrtyDateTime goes through SqlText instead, so a blank value is stored
                // as an empty string.
                sqlCommand = "INSERT INTO TransDamageHead(TransHeadNumber, TransTypeNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate,"
                + " CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, "
                + "LedgerNumber, CustomerPhone, GSTNumber, OtherCharges, CounterName, UserNumber, LocationNumber, ServerNumber)"
                + "VALUES (" + Convert.ToInt64(boMain.TransHeadNumber) + ", " + Convert.ToInt32(boMain.TransTypeNumber) + ", "
                + Convert.ToInt16(boMain.YearNumber) + ", " + Convert.ToInt16(boMain.SeriesNumber) + ", "
                + Convert.ToInt64(boMain.TransactionNumber) + ", " + SqlDate(boMain.TransactionDate) + ", '"
                + SqlText(boMain.CustomerName) + "', " + Convert.ToDouble(boMain.TransactionAmount) + ", '" + SqlText(boMain.TransactionRemarks) + "', '"
                + SqlText(boMain.EnrtyDateTime) + "', '" + SqlText(boMain.DocumentNumber) + "', " + SqlDate(boMain.DocumentDate) + ", "
                + Convert.ToInt64(boMain.LedgerNumber) + ", '" + SqlText(boMain.CustomerPhone) + "', '" + SqlText(boMain.GSTNumber) + "', "
                + Convert.ToDouble(boMain.OtherCharges) + ", '" + SqlText(boMain.CounterName) + "', " + Convert.ToInt32(boMain.UserNumber) + ", " + Convert.ToInt16(boMain.LocationNumber) + ", "
                + Convert.ToInt64(boMain.ServerNumber) + ")";

                bool blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                // UpdateTransNumber runs only when the insert succeeded; a failed insert leaves
                // numbering untouched by this method.
                objErr = BLDataAccess.objErr;

                // Update Transaction Numbering System
                if (blnResult) UpdateTransNumber(boMain);

                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : InsertDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the editable columns of an existing header found by TransHeadNumber.
        /// TransTypeNumber, YearNumber, SeriesNumber and TransactionNumber are not in the SET list,
        /// so they keep their inserted values, and no numbering method is called.
        /// </summary>
        public bool EditDetails(BOL.BOTransDamageHead boMain)
        {
            string sqlCommand;

            try
            {
                sqlCommand = "UPDATE TransDamageHead SET TransactionDate = " + SqlDate(boMain.TransactionDate) + ", CustomerName = '" + SqlText(boMain.CustomerName)
                + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks)
                + "', EnrtyDateTime = '" + SqlText(boMain.EnrtyDateTime) + "', DocumentNumber = '" + SqlText(boMain.DocumentNumber) + "', DocumentDate = " + SqlDate(boMain.DocumentDate)
                + ", LedgerNumber = " + Convert.ToInt64(boMain.LedgerNumber)
                + ", CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', GSTNumber = '" + SqlText(boMain.GSTNumber) + "',"
                + " OtherCharges = " + Convert.ToDouble(boMain.OtherCharges) + ", CounterName = '" + SqlText(boMain.CounterName) + "',"
                + " UserNumber = " + Convert.ToInt32(boMain.UserNumber) + ", LocationNumber = " + Convert.ToInt16(boMain.LocationNumber) + ","
                + " ServerNumber = " + Convert.ToInt64(boMain.ServerNumber) + " "
                + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                bool blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : EditDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same result layout as the details search, but is always restricted to
        /// boSearch.TransTypeNumber, with the key or date condition added by AND. SlNumber is
        /// renumbered from 1 after the query, and the table is returned even when an exception was
        /// recorded.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string sqlCommand = "";
            long intSlNo = 1;
            DataTable dtbl = new DataTable();

            try
            {
                sqlCommand = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, " +
                    "TransactionRemarks, TransactionAmount ";
                sqlCommand += "FROM TransDamageHead ";
                sqlCommand += "WHERE (TransDamageHead.TransTypeNumber = " + boSearch.TransTypeNumber + ") ";
                if (boSearch.TransKeyNumber != 0)
                {
                    sqlCommand += "AND (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    sqlCommand += "AND (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" +
                        boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                sqlCommand += "ORDER BY TransactionDate DESC;";

                dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);

                //DTBL AUTO INCREMENT CODE
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : ListDetailsTable", exc.Message);
            }
            return dtbl;
        }

        /// <summary>
        /// Rebuilds a header for one transaction type and key. When no row matches, it records a
        /// "No records found" error but still returns the newly constructed object without row
        /// values, so callers must check objErr rather than test for null. Null is returned only
        /// after an exception, which includes SeekDetails having failed and returned null.
        /// </summary>
        public BOL.BOTransDamageHead FindDetails(int intTypeNumber, Int64 lngKeyNumber)
        {
            BOL.BOTransDamageHead boMain;
            DataTable dtbl = new DataTable();

            try
            {
                // FILL UP THE MASTER TABLE
                boMain = new BOL.BOTransDamageHead(intTypeNumber);
                dtbl = SeekDetails(intTypeNumber, lngKeyNumber);
                if (dtbl.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["TransHeadNumber"]);
                    boMain.YearNumber = BLCommon.UnboxByte(dtbl.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxByte(dtbl.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["TransactionNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(dtbl.Rows[0]["TransactionDate"], 250);
                    // LedgerCode comes from the LEFT OUTER JOIN in SeekDetails. A header whose
                    // LedgerNumber has no MstrLedger row is therefore still found, with a database
                    // null in this column.
                    boMain.LedgerCode = BLCommon.UnboxString(dtbl.Rows[0]["LedgerCode"], 250);
                    boMain.CustomerName = BLCommon.UnboxString(dtbl.Rows[0]["CustomerName"], 250);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtbl.Rows[0]["TransactionRemarks"], 250);
                    boMain.EnrtyDateTime = BLCommon.UnboxString(dtbl.Rows[0]["EnrtyDateTime"], 250);
                    boMain.DocumentNumber = BLCommon.UnboxString(dtbl.Rows[0]["DocumentNumber"], 250);
                    boMain.DocumentDate = BLCommon.UnboxString(dtbl.Rows[0]["DocumentDate"], 250);
                    boMain.LedgerNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["LedgerNumber"]);
                    boMain.CustomerPhone = BLCommon.UnboxString(dtbl.Rows[0]["CustomerPhone"], 250);
                    boMain.GSTNumber = BLCommon.UnboxString(dtbl.Rows[0]["GSTNumber"], 250);
                    boMain.OtherCharges = BLCommon.UnboxDouble(dtbl.Rows[0]["OtherCharges"]);
                    boMain.CounterName = BLCommon.UnboxString(dtbl.Rows[0]["CounterName"], 250);
                    boMain.UserNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["UserNumber"]);
                    boMain.LocationNumber = BLCommon.UnboxByte(dtbl.Rows[0]["LocationNumber"]);
                    boMain.ServerNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["ServerNumber"]);
                }
                else
                {
                    objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : FindDetails", "No records found");
                }

                return boMain;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : FindDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the header row only when both TransHeadNumber and TransTypeNumber match, so a
        /// key belonging to another transaction type gives an empty table. Returns null on
        /// exception.
        /// </summary>
        public DataTable SeekDetails(int intTypeNumber, Int64 lngKeyNumber)
        {
            string sqlCommand;
            DataTable dtbl = new DataTable();

            try
            {
                // Execute the Query
                sqlCommand = "SELECT TransDamageHead.TransHeadNumber, TransDamageHead.TransTypeNumber, TransDamageHead.YearNumber, TransDamageHead.SeriesNumber, TransDamageHead.TransactionNumber, "
                + "TransDamageHead.TransactionDate, TransDamageHead.CustomerName, TransDamageHead.TransactionAmount, TransDamageHead.TransactionRemarks, TransDamageHead.EnrtyDateTime, "
                + "TransDamageHead.DocumentNumber, TransDamageHead.DocumentDate, TransDamageHead.LedgerNumber, MstrLedger.LedgerCode, TransDamageHead.CustomerPhone, " +
                "TransDamageHead.GSTNumber, TransDamageHead.OtherCharges, TransDamageHead.CounterName, TransDamageHead.UserNumber, TransDamageHead.LocationNumber, TransDamageHead.ServerNumber ";
                sqlCommand += "FROM TransDamageHead LEFT OUTER JOIN MstrLedger ON TransDamageHead.LedgerNumber = MstrLedger.LedgerNumber ";
                sqlCommand += "WHERE (TransDamageHead.TransHeadNumber = " + lngKeyNumber + ") AND (TransDamageHead.TransTypeNumber = " + intTypeNumber + ")";

                dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);

                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : SeekDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes this type's AccTransaction rows for the key first, then deletes the header by
        /// key alone. Only the header delete's result decides the return value and whether
        /// ResetTransNumber runs. Detail lines are not removed here;
        /// DATransDamageDetails.DeleteDetails removes them by the same key.
        /// </summary>
        public bool DeleteDetails(BOL.BOTransDamageHead boMain)
        {
            bool blnResult;
            string sqlCommand;
            Int32 intTransTypeNumber = 0;
            Int64 lngKeyNumber = 0;

            try
            {
                // SET THE KEY VALUES
                lngKeyNumber = boMain.TransHeadNumber;
                intTransTypeNumber = boMain.TransTypeNumber;

                // Delete for DayBook
                sqlCommand = "DELETE FROM AccTransaction ";
                sqlCommand += "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                // DELETE THE MASTER TABLE
                sqlCommand = "DELETE FROM TransDamageHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                objErr = BLDataAccess.objErr;

                if (blnResult) ResetTransNumber(boMain);

                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : DeleteDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Accepts every header, including null, because the try body cannot throw, so SaveDetails
        /// always goes on to the insert or update.
        /// </summary>
        public bool SaveValidation(BOL.BOTransDamageHead boTrans)
        {
            bool blnResult = true;

            try
            {
                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageHead : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the summary columns of one header by key, with no type filter, and copies
        /// BLDataAccess.objErr for the caller. Returns null on exception.
        /// </summary>
        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string sqlCommand="";
            DataTable dtbl = new DataTable();

            try
            {
                sqlCommand = "SELECT TransHeadNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks ";
                sqlCommand += "FROM TransDamageHead ";
                sqlCommand += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") ";

                dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "SavedAccountsInformation", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Escapes text for a quoted literal: null gives an empty string and each single quote is
        /// doubled.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Produces a complete SQL date operand, quotes included. Null, blank, or the word NULL in
        /// any letter case gives the unquoted keyword NULL, so the column is stored empty.
        /// Otherwise one pair of surrounding single quotes is removed so pre-quoted input is not
        /// quoted twice, and the rest is escaped and wrapped. For example, " 'abc' " becomes 'abc',
        /// while a lone quote is too short to strip and becomes four quotes.
        /// </summary>
        private static string SqlDate(string strValue)
        {
            if (strValue == null) return "NULL";
            string strTrim = strValue.Trim();
            if (strTrim.Length == 0 || string.Equals(strTrim, "NULL", StringComparison.OrdinalIgnoreCase)) return "NULL";
            if (strTrim.Length >= 2 && strTrim.StartsWith("'") && strTrim.EndsWith("'"))
                strTrim = strTrim.Substring(1, strTrim.Length - 2);
            return "'" + SqlText(strTrim) + "'";
        }
    }
}
