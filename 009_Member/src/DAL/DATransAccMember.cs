/*
 * Stores, edits, lists and deletes member deposit records in the TransAccMember table by building
 * SQL text and running it through BLDataAccess. SaveDetails is the entry point for writes. It
 * calls EditDetails when EditMode is set, which FindDetails does after loading a row, and
 * otherwise calls InsertDetails, which first takes a new head number from NextKeyNumber. Every
 * method catches its own exceptions and records them in the inherited objErr. It then returns
 * false, an empty table or an unloaded object instead of throwing. DeleteDetails removes the
 * matching AccTransaction rows before the head row, so a failed first delete leaves the record in
 * place.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using TransTools.DAL;
using Accounts.BLL;

using Member.BOL;

namespace Member.DAL
{
    public class DATransAccMember : DATransHead
    {
        /// <summary>
        /// Returns false without writing when SaveValidation does not pass; otherwise it returns
        /// the result of the update or insert chosen by EditMode.
        /// </summary>
        public bool SaveDetails(BOTransAccMember boMain)
        {
            bool blnRetValue = false;

            try
            {
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {
                        blnRetValue = EditDetails(boMain);
                    }
                    else
                    {
                        blnRetValue = InsertDetails(boMain);
                    }
                }

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : SaveDetails", exc.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransAccMember boMain)
        {
            string strSQL;

            try
            {
                // The new key is written back onto boMain before the insert runs, so the caller
                // can read it afterwards; it stays set even when the insert fails.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                strSQL = "INSERT INTO TransAccMember(TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, MemberNumber, MemberName, TransactionRemarks, TransactionAmount)";
                strSQL = strSQL + "VALUES (" + Convert.ToInt32(boMain.TransHeadNumber) + ", ";
                // Dates are sent as a quoted string of day, abbreviated month name and four-digit
                // year, the same pattern the edit and search statements use.
                strSQL = strSQL + "'" + Convert.ToDateTime(boMain.TransactionDate).ToString("dd/MMM/yyyy") + "', ";
                strSQL = strSQL + Convert.ToInt32(boMain.LedgerNumberBook) + ", ";
                strSQL = strSQL + Convert.ToInt32(boMain.LedgerNumberHead) + ", ";
                strSQL = strSQL + Convert.ToInt32(boMain.MemberNumber) + ", ";
                // The business object's CustomerName is stored in the MemberName column;
                // FindDetails maps it back the same way.
                strSQL = strSQL + "'" + SqlText(boMain.CustomerName) + "', ";
                strSQL = strSQL + "'" + SqlText(boMain.TransactionRemarks) + "', ";
                strSQL = strSQL + Convert.ToDouble(boMain.TransactionAmount) + ")";

                bool blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                // Copies the data layer's error state, so the caller reads the outcome from this
                // object's objErr rather than from BLDataAccess.
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : InsertDetails", exc.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransAccMember boMain)
        {
            string strSQL;

            try
            {
                // The key is set to its own value and also used in the WHERE clause, so an update
                // never moves a record to another head number.
                strSQL = "UPDATE TransAccMember SET TransHeadNumber = " + Convert.ToInt32(boMain.TransHeadNumber);
                strSQL = strSQL + ", TransactionDate = '" + Convert.ToDateTime(boMain.TransactionDate).ToString("dd/MMM/yyyy");
                strSQL = strSQL + "', LedgerNumberBook = " + Convert.ToInt32(boMain.LedgerNumberBook);
                strSQL = strSQL + ", LedgerNumberHead = " + Convert.ToInt32(boMain.LedgerNumberHead);
                strSQL = strSQL + ", MemberNumber = " + Convert.ToInt32(boMain.MemberNumber);
                strSQL = strSQL + ", MemberName = '" + SqlText(boMain.CustomerName) + "'";
                strSQL = strSQL + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "'";
                strSQL = strSQL + ", TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + " ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                bool blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : EditDetails", exc.Message);
                return false;
            }
        }

        public System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSQL;
            DataTable tblList = new DataTable();

            try
            {
                // ROW_NUMBER numbers rows 1, 2, 3 in the same newest-first order as the final
                // ORDER BY. SeriesCode is always empty and TransactionNumber repeats the head
                // number, giving the same column list as the member charges search.
                strSQL = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, MemberName AS CustomerName, TransactionRemarks, TransactionAmount ";

                strSQL = strSQL + "FROM TransAccMember ";

                // Without DateCondition every record in the table is returned.
                if (boSearch.DateCondition == true)
                {
                    strSQL = strSQL + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                strSQL = strSQL + "ORDER BY TransactionDate DESC;";

                tblList = BLDataAccess.ExecuteDataQuery(strSQL);

            }
            catch (Exception exc)
            {
                // On failure the method still returns the empty table created above, not null.
                objErr.SetError(-1, "DATransAccMember : ListDetailsTable", exc.Message);
            }

            return tblList;
        }

        public BOTransAccMember FindDetails(long lngKeyNumber)
        {
            string strSQL;
            DataTable tblList = new DataTable();
            // Returned unchanged when no row matches or the query throws, so EditMode stays false;
            // callers can test EditMode to learn whether a record was found.
            BOTransAccMember boTrans = new BOTransAccMember();

            try
            {
                strSQL = "SELECT TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, MemberNumber, MemberName, TransactionRemarks, TransactionAmount ";
                strSQL = strSQL + "FROM TransAccMember ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + lngKeyNumber + ")";

                tblList = BLDataAccess.ExecuteDataQuery(strSQL);

                if (tblList.Rows.Count != 0)
                {
                    boTrans.EditMode = true;
                    // Null numeric columns load as 0, null text columns load as an empty string
                    // through Convert.ToString, and the name and remarks are trimmed of padding.
                    boTrans.TransHeadNumber = (long)(tblList.Rows[0]["TransHeadNumber"] == DBNull.Value ? 0 : Convert.ToInt32(tblList.Rows[0]["TransHeadNumber"]));
                    boTrans.TransactionDate = Convert.ToString(tblList.Rows[0]["TransactionDate"]);
                    boTrans.LedgerNumberBook = Convert.ToInt32(tblList.Rows[0]["LedgerNumberBook"] == DBNull.Value ? 0 : tblList.Rows[0]["LedgerNumberBook"]);
                    boTrans.LedgerNumberHead = Convert.ToInt32(tblList.Rows[0]["LedgerNumberHead"] == DBNull.Value ? 0 : tblList.Rows[0]["LedgerNumberHead"]);
                    boTrans.MemberNumber = Convert.ToInt32(tblList.Rows[0]["MemberNumber"] == DBNull.Value ? 0 : tblList.Rows[0]["MemberNumber"]);
                    boTrans.CustomerName = Convert.ToString(tblList.Rows[0]["MemberName"]).Trim();
                    boTrans.TransactionRemarks = Convert.ToString(tblList.Rows[0]["TransactionRemarks"]).Trim();
                    boTrans.TransactionAmount = Convert.ToDouble(tblList.Rows[0]["TransactionAmount"] == DBNull.Value ? 0 : tblList.Rows[0]["TransactionAmount"]);
                }
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : FindDetails", exc.Message);
            }

            return boTrans;
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            string strSQL;
            int intTransTypeNumber = 0;

            try
            {
                // Ledger postings for this record live in AccTransaction under the MemberDeposit
                // transaction type with the same head number.
                intTransTypeNumber = (int)BOTransBasic.TransactionType.MemberDeposit;

                strSQL = "DELETE FROM AccTransaction ";
                strSQL = strSQL + "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                bool blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                // Returns before touching TransAccMember, so the head row is never removed while
                // its postings remain.
                if (blnRetValue == false)
                {
                    objErr = BLDataAccess.objErr;
                    return false;
                }

                strSQL = "DELETE FROM TransAccMember WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);

                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : DeleteDetails", exc.Message);
                return false;
            }
        }

        public bool SaveValidation(BOTransAccMember boTrans)
        {
            bool blnResult = true;
            DATransValidation tlValidate = new DATransValidation();

            try
            {
                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransAccMember : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the head number, date, both ledger numbers, name and amount of one record. It
        /// gives an empty table when none matches and null when the query throws, so callers must
        /// handle both.
        /// </summary>
        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strSQL = "";
            DataTable tblTable = new DataTable();

            try
            {
                strSQL = "SELECT TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, MemberName AS CustomerName, TransactionAmount ";
                strSQL = strSQL + "FROM TransAccMember ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") ";

                tblTable = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return tblTable;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "SavedAccountsInformation", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles each apostrophe so the value fits inside a quoted SQL literal, so it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
