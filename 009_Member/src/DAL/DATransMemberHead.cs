/*
 * Reads and writes member transaction headers in the TransMemberHead table by building SQL text
 * and running it through BLDataAccess. SaveDetails runs SaveValidation, then picks InsertDetails
 * or EditDetails by the record's EditMode flag. FindDetails sets that flag when a row exists, so a
 * record it returns saves back as an update. DeleteDetails clears linked AccTransaction rows
 * before the head row. Every method catches exceptions into the inherited objErr, and the writers
 * copy BLDataAccess.objErr so callers can read the data layer's last error.
 */
using System;

using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.EAL;

using Member.BOL;
using TransTools.BOL;
using TransTools.DAL;
using System.Data;

namespace Member.DAL
{
    /// <summary>
    /// Extends DATransHead, from which it takes objErr and NextKeyNumber.
    /// </summary>
    public class DATransMemberHead : TransTools.DAL.DATransHead
    {
        /// <summary>
        /// Returns false without touching the database when validation fails. If anything throws,
        /// it returns false with objErr set to -1 and the exception text.
        /// </summary>
        public bool SaveDetails(BOTransMemberHead boMain)
        {
            bool blnResult = false;
            try
            {
                if (SaveValidation(boMain) == true)
                {
                    // EditMode true, as FindDetails sets it, leads to an update keyed on
                    // TransHeadNumber; otherwise a new row is inserted.
                    if (boMain.EditMode == true)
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
                objErr.SetError(-1, "DATransMemberHead : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransMemberHead boMain)
        {
            bool blnResult = false;
            string strQuery;

            try
            {

                // The key is assigned before the statement is built and is written back onto
                // boMain, so after a successful insert the caller's object holds the new row's
                // number.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                strQuery = "INSERT INTO TransMemberHead(TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, TransactionRemarks, TransactionAmount)";
                // Dates are written as quoted text with a two-digit day, abbreviated month name
                // and four-digit year, and the integers and the amount go in unquoted.
                strQuery = strQuery + "VALUES (" + Convert.ToInt32(boMain.TransHeadNumber) + ", '" + Convert.ToDateTime(boMain.TransactionDate).ToString("dd/MMM/yyyy") + "', ";
                // Null remarks become an empty string and each single quote is doubled, so a
                // remark of it's is sent as 'it''s'.
                strQuery = strQuery + Convert.ToInt32(boMain.LedgerNumberBook) + ", " + Convert.ToInt32(boMain.LedgerNumberHead) + ", '" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "', ";
                strQuery = strQuery + Convert.ToDouble(boMain.TransactionAmount) + ")";

                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                // Copying the data layer's error object lets the caller read the failure details
                // when the result is false.
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : InsertDetails", ex.Message);
                return false;
            }
        }


        public bool EditDetails(BOTransMemberHead boMain)
        {
            bool blnResult = false;
            string strQuery;

            try
            {
                // TransHeadNumber is set to the same value the WHERE clause matches, so the key
                // itself does not change. Date and remarks follow the same format and quoting as
                // the insert.
                strQuery = "UPDATE TransMemberHead SET TransHeadNumber = " + Convert.ToInt32(boMain.TransHeadNumber) + ", TransactionDate = '" + Convert.ToDateTime(boMain.TransactionDate).ToString("dd/MMM/yyyy") + "', ";
                strQuery = strQuery + "LedgerNumberBook = " + Convert.ToInt32(boMain.LedgerNumberBook) + ", LedgerNumberHead = " + Convert.ToInt32(boMain.LedgerNumberHead) + ", TransactionRemarks = '" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "', ";
                strQuery = strQuery + "TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + " ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : EditDetails", ex.Message);
                return false;
            }

        }


        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            String strQuery;
            DataTable tblQuery = new DataTable();

            // Method Body
            try
            {
                // SlNumber numbers the rows 1, 2, 3 from the newest date down. SeriesCode and
                // CustomerName are empty constant columns, and TransactionNumber repeats
                // TransHeadNumber.
                strQuery = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strQuery += "FROM TransMemberHead ";
                if (boSearch.DateCondition == true)
                {
                    // BETWEEN includes both ends, so a record dated on StartDate or StopDate is
                    // returned; without DateCondition every row is listed.
                    strQuery = strQuery + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                strQuery += "ORDER BY TransactionDate DESC;";
                // If this throws, the empty table created above is returned rather than null.
                tblQuery = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : ListDetailsTable", ex.Message);
            }

            return tblQuery;
        }

        public BOTransMemberHead FindDetails(long lngKeyNumber)
        {
            string strQuery;
            DataTable tblQuery = new DataTable();
            // A fresh record is returned even when no row matches, and EditMode is set to true
            // here only when a row is found, so callers can tell the two cases apart.
            BOTransMemberHead boTrans = new BOTransMemberHead();

            try
            {
                strQuery = "SELECT TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, TransactionRemarks, TransactionAmount ";
                strQuery += "FROM TransMemberHead ";
                strQuery += "WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                tblQuery = BLDataAccess.ExecuteDataQuery(strQuery);

                if (tblQuery.Rows.Count != 0)
                {
                    boTrans.EditMode = true;
                    boTrans.TransHeadNumber = BLCommon.UnboxInteger(tblQuery.Rows[0]["TransHeadNumber"]);
                    // The date is read back through UnboxString as text rather than as a DateTime.
                    boTrans.TransactionDate = BLCommon.UnboxString(tblQuery.Rows[0]["TransactionDate"], 250);
                    boTrans.LedgerNumberBook = BLCommon.UnboxInteger(tblQuery.Rows[0]["LedgerNumberBook"]);
                    boTrans.LedgerNumberHead = BLCommon.UnboxInteger(tblQuery.Rows[0]["LedgerNumberHead"]);
                    boTrans.TransactionRemarks = BLCommon.UnboxString(tblQuery.Rows[0]["TransactionRemarks"], 250).Trim();
                    boTrans.TransactionAmount = BLCommon.UnboxDouble(tblQuery.Rows[0]["TransactionAmount"]);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : FindDetails", ex.Message);
            }

            return boTrans;
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnResult = false;
            string strQuery;
            int intTransactionTypeNumber = 0;

            try
            {
                // Transaction type 601 limits the first delete to AccTransaction rows of this
                // type; rows of other types that share the head number stay.
                intTransactionTypeNumber = 601;

                // Linked AccTransaction rows are removed before the head row, so none of them is
                // left referring to a deleted head.
                strQuery = "DELETE FROM AccTransaction ";
                strQuery = strQuery + "WHERE (TransTypeNumber = " + intTransactionTypeNumber + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);

                strQuery = "DELETE FROM TransMemberHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                // This result replaces the first delete's, so the returned value and objErr
                // reflect only the TransMemberHead delete.
                blnResult = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : DeleteDetails", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns true for every record, so SaveDetails goes on to insert or update whenever it is
        /// reached.
        /// </summary>
        public bool SaveValidation(BOTransMemberHead boTrans)
        {
            bool blnResult = true;
            DATransValidation daTransValidation = new DATransValidation();


            try
            {
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMemberHead : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns one row per detail line of the given head, with the member's name joined in. The
        /// inner joins drop detail lines whose member is missing and return no rows for a head with
        /// no details. Unlike SearchDetails, it returns null when an exception occurs.
        /// </summary>
        public System.Data.DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strQuery = "";
            DataTable tblQuery = new DataTable();

            try
            {
                strQuery = "SELECT TransMemberHead.TransHeadNumber, TransMemberHead.TransactionDate, TransMemberHead.LedgerNumberBook, TransMemberHead.LedgerNumberHead, TransMemberHead.TransactionRemarks, ";
                strQuery = strQuery + "MstrMember.MemberName, TransMemberDetails.ReceiptAmount, TransMemberDetails.PaymentAmount ";
                strQuery = strQuery + "FROM TransMemberHead INNER JOIN TransMemberDetails ON TransMemberHead.TransHeadNumber = TransMemberDetails.TransHeadNumber ";
                strQuery = strQuery + "INNER JOIN MstrMember ON TransMemberDetails.MemberNumber = MstrMember.MemberNumber ";
                strQuery = strQuery + "WHERE (TransMemberHead.TransHeadNumber = " + lngTransHeadNumber + ") ";
                tblQuery = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return tblQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }



    }
}
