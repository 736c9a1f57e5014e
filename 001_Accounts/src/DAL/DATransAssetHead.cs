/*
 * Stores, finds, lists and deletes asset transaction headers in TransAssetHead, building each SQL
 * statement as text. SaveDetails sends a header to InsertDetails or EditDetails according to its
 * EditMode flag. FindDetails loads a header through SeekDetails and sets EditMode, so a later save
 * of the same object becomes an update. NextKeyNumber, UpdateTransNumber and ResetTransNumber are
 * called around the insert and the delete, and like objErr they come from the base class
 * DATransHead. SqlText and SqlDate shape text and date values into SQL literals for the insert and
 * update.
 */
using System;
using System.Linq;
using Accounts.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using DataAccess.BOL;
using TransTools.BOL;
using TransTools.DAL;
using GeneralTools.BLL;
using System.Data;
using System.Globalization;

namespace Accounts.DAL
{
    public class DATransAssetHead : DATransHead
    {
        /// <summary>
        /// Returns false without saving when SaveValidation returns false, and false with objErr
        /// set when anything throws. Otherwise it passes on the result of EditDetails or
        /// InsertDetails.
        /// </summary>
        public bool SaveDetails(BOTransAssetHead boMain)
        {
            bool blnSaved = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnSaved = EditDetails(boMain);
                    }
                    else
                    {
                        blnSaved = InsertDetails(boMain);
                    }
                }

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts a new header row with every stored column. UpdateTransNumber runs only after the
        /// row has been written, so a failed insert never reaches it.
        /// </summary>
        public bool InsertDetails(BOTransAssetHead boMain)
        {
            try
            {
                // The key is fetched before the statement is built, so it is both written to
                // TransHeadNumber and left on boMain, where it stays even if the insert fails.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                bool blnSaved;
                string strSQL = "INSERT INTO TransAssetHead(TransHeadNumber, TransTypeNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, EnrtyDateTime, DocumentNumber, DocumentDate, AccountType, LedgerNumber, CustomerAddress, CustomerPhone, GSTNumber, StateNumber, OtherCharges, DiscountAmount, CounterName, UserNumber, LocationNumber, ServerNumber)";
                // Dates go through SqlDate and text through SqlText, while EnrtyDateTime is stored
                // as quoted text rather than through SqlDate. Each Convert call throws on a value
                // outside its target range, for example Convert.ToInt16 on 40000, and the catch
                // then returns false. Amounts use the invariant culture so the decimal separator
                // is a point.
                strSQL += "VALUES (" + Convert.ToInt64(boMain.TransHeadNumber) + ", " + Convert.ToInt32(boMain.TransTypeNumber) + ", " + Convert.ToInt16(boMain.YearNumber) + ", " + Convert.ToInt16(boMain.SeriesNumber) + ", " + Convert.ToInt64(boMain.TransactionNumber) + ", " + SqlDate(boMain.TransactionDate) + ", '" + SqlText(boMain.CustomerName) + "', " + Convert.ToDouble(boMain.TransactionAmount).ToString(CultureInfo.InvariantCulture) + ", '" + SqlText(boMain.TransactionRemarks) + "', '" + SqlText(boMain.EnrtyDateTime) + "', '" + SqlText(boMain.DocumentNumber) + "', " + SqlDate(boMain.DocumentDate) + ", " + Convert.ToInt16(boMain.AccountType) + ", " + Convert.ToInt64(boMain.LedgerNumber) + ", '" + SqlText(boMain.CustomerAddress) + "', '" + SqlText(boMain.CustomerPhone) + "', '" + SqlText(boMain.GSTNumber) + "', " + Convert.ToInt16(boMain.StateNumber) + ", " + Convert.ToDouble(boMain.OtherCharges).ToString(CultureInfo.InvariantCulture) + ", " + Convert.ToDouble(boMain.DiscountAmount).ToString(CultureInfo.InvariantCulture) + ", '" + SqlText(boMain.CounterName) + "', " + Convert.ToInt32(boMain.UserNumber) + ", " + Convert.ToInt16(boMain.LocationNumber) + ", " + Convert.ToInt64(boMain.ServerNumber) + ")";
                blnSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                if (blnSaved) UpdateTransNumber(boMain);
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates a header in place, matched by TransHeadNumber alone. TransTypeNumber,
        /// YearNumber, SeriesNumber and TransactionNumber are not in the SET list, so the numbering
        /// given at insert stays as it was on edit.
        /// </summary>
        public bool EditDetails(BOTransAssetHead boMain)
        {
            try
            {
                bool blnSaved;
                string strSQL = "UPDATE TransAssetHead SET TransactionDate = " + SqlDate(boMain.TransactionDate) + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount).ToString(CultureInfo.InvariantCulture) + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "', EnrtyDateTime = '" + SqlText(boMain.EnrtyDateTime) + "', DocumentNumber = '" + SqlText(boMain.DocumentNumber) + "', DocumentDate = " + SqlDate(boMain.DocumentDate) + ", AccountType = " + Convert.ToInt16(boMain.AccountType) + ", LedgerNumber = " + Convert.ToInt64(boMain.LedgerNumber) + ", CustomerAddress = '" + SqlText(boMain.CustomerAddress) + "', CustomerPhone = '" + SqlText(boMain.CustomerPhone) + "', GSTNumber = '" + SqlText(boMain.GSTNumber) + "', StateNumber = " + Convert.ToInt16(boMain.StateNumber) + ", OtherCharges = " + Convert.ToDouble(boMain.OtherCharges).ToString(CultureInfo.InvariantCulture) + ", DiscountAmount = " + Convert.ToDouble(boMain.DiscountAmount).ToString(CultureInfo.InvariantCulture) + ", CounterName = '" + SqlText(boMain.CounterName) + "', UserNumber = " + Convert.ToInt32(boMain.UserNumber) + ", LocationNumber = " + Convert.ToInt16(boMain.LocationNumber) + ", ServerNumber = " + Convert.ToInt64(boMain.ServerNumber) + " ";
                strSQL += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";
                blnSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists headers for a search, newest date first. A non-zero TransKeyNumber filters on the
        /// stored TransactionNumber and takes precedence over the date range; with neither
        /// condition, every row is returned.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSQL = "";
            DataTable dtbTrans = new DataTable();

            long intSlNo = 1;

            strSQL = "";
            dtbTrans = new DataTable();

            try
            {
                // SeriesCode and CustomerName are empty literals, and the TransactionNumber column
                // returned here holds TransHeadNumber.
                strSQL = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSQL += "FROM TransAssetHead ";
                if (boSearch.TransKeyNumber != 0)
                {
                    strSQL += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    // Dates use dd/MMM/yyyy with the invariant culture, so the month is an English
                    // abbreviation on any machine culture.
                    strSQL += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "')";
                }
                strSQL += "ORDER BY TransactionDate DESC;";
                dtbTrans = BLDataAccess.ExecuteDataQuery(strSQL);

                // SlNumber is filled after the fetch, in result order. The lambda increments the
                // captured intSlNo, so three rows get 1, 2 and 3.
                dtbTrans.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbTrans;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : ListDetailsTable", ex.Message);
                // On an error this returns whatever table it holds at that point rather than null.
                return dtbTrans;
            }
        }

        /// <summary>
        /// Loads the header that matches boMain's TransHeadNumber and TransTypeNumber into boMain
        /// and returns true. With no match it returns false and leaves boMain unchanged. Setting
        /// EditMode makes a following SaveDetails call take the EditDetails path.
        /// </summary>
        public bool FindDetails(BOTransAssetHead boMain)
        {
            bool blnFound = false;
            DataTable tbGeneral = new DataTable();

            try
            {
                // SeekDetails returns null after its own error. Reading Rows then throws, and this
                // method's catch returns false with its own message in objErr.
                tbGeneral = SeekDetails(boMain);
                if (tbGeneral.Rows.Count != 0)
                {
                    blnFound = true;

                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(tbGeneral.Rows[0]["TransHeadNumber"]);
	                boMain.YearNumber = BLCommon.UnboxByte(tbGeneral.Rows[0]["YearNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxByte(tbGeneral.Rows[0]["SeriesNumber"]);
                    boMain.TransactionNumber = BLCommon.UnboxLongInt(tbGeneral.Rows[0]["TransactionNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(tbGeneral.Rows[0]["TransactionDate"]);
	                boMain.LedgerNumber = BLCommon.UnboxLongInt(tbGeneral.Rows[0]["LedgerNumber"]);
                    // LedgerCode and LedgerName come from the MstrLedger join in SeekDetails, not
                    // from TransAssetHead.
                    boMain.LedgerCode = BLCommon.UnboxString(tbGeneral.Rows[0]["LedgerCode"]);
                    boMain.LedgerName = BLCommon.UnboxString(tbGeneral.Rows[0]["LedgerName"]);
                    boMain.CustomerName = BLCommon.UnboxString(tbGeneral.Rows[0]["CustomerName"]);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(tbGeneral.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(tbGeneral.Rows[0]["TransactionRemarks"]);

                    boMain.EnrtyDateTime = BLCommon.UnboxString(tbGeneral.Rows[0]["EnrtyDateTime"]);
                    boMain.DocumentNumber = BLCommon.UnboxString(tbGeneral.Rows[0]["DocumentNumber"]);
                    boMain.DocumentDate = BLCommon.UnboxString(tbGeneral.Rows[0]["DocumentDate"]);
                    boMain.AccountType = BLCommon.UnboxByte(tbGeneral.Rows[0]["AccountType"]);
                    boMain.CustomerAddress = BLCommon.UnboxString(tbGeneral.Rows[0]["CustomerAddress"]);
                    boMain.CustomerPhone = BLCommon.UnboxString(tbGeneral.Rows[0]["CustomerPhone"]);
                    boMain.GSTNumber = BLCommon.UnboxString(tbGeneral.Rows[0]["GSTNumber"]);
                    boMain.StateNumber = BLCommon.UnboxByte(tbGeneral.Rows[0]["StateNumber"]);
                    boMain.OtherCharges = BLCommon.UnboxDouble(tbGeneral.Rows[0]["OtherCharges"]);
                    boMain.DiscountAmount = BLCommon.UnboxDouble(tbGeneral.Rows[0]["DiscountAmount"]);
                    boMain.CounterName = BLCommon.UnboxString(tbGeneral.Rows[0]["CounterName"]);
                    boMain.UserNumber = BLCommon.UnboxInteger(tbGeneral.Rows[0]["UserNumber"]);
                    boMain.LocationNumber = BLCommon.UnboxByte(tbGeneral.Rows[0]["LocationNumber"]);
                    boMain.ServerNumber = BLCommon.UnboxInteger(tbGeneral.Rows[0]["ServerNumber"]);
                }

                return blnFound;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches the full header row for one head and type number, together with the ledger code
        /// and name from MstrLedger. The left join keeps the header when its LedgerNumber has no
        /// MstrLedger row, and leaves those two columns null. Returns null with objErr set on an
        /// exception.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            DataTable tbGeneral = new DataTable();
            try
            {
                strSQL = "SELECT TransAssetHead.TransHeadNumber, TransAssetHead.TransTypeNumber, TransAssetHead.YearNumber, TransAssetHead.SeriesNumber, TransAssetHead.TransactionNumber, TransAssetHead.TransactionDate, TransAssetHead.CustomerName, TransAssetHead.TransactionAmount, TransAssetHead.TransactionRemarks, TransAssetHead.EnrtyDateTime, TransAssetHead.DocumentNumber, TransAssetHead.DocumentDate, TransAssetHead.AccountType, TransAssetHead.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, TransAssetHead.CustomerAddress, TransAssetHead.CustomerPhone, TransAssetHead.GSTNumber, TransAssetHead.StateNumber, TransAssetHead.OtherCharges, TransAssetHead.DiscountAmount, TransAssetHead.CounterName, TransAssetHead.UserNumber, TransAssetHead.LocationNumber, TransAssetHead.ServerNumber ";
                strSQL += "FROM TransAssetHead LEFT OUTER JOIN MstrLedger ON TransAssetHead.LedgerNumber = MstrLedger.LedgerNumber ";
                strSQL += "WHERE (TransAssetHead.TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (TransAssetHead.TransTypeNumber = " + boHeadBasic.TransTypeNumber + ")";
                tbGeneral = BLDataAccess.ExecuteDataQuery(strSQL);

                return tbGeneral;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : SeekDetails", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Deletes the header's AccTransaction and TransAssetStock rows before the header row
        /// itself, all keyed by the header's numbers. The three statements run one after another
        /// with no transaction opened here.
        /// </summary>
        public bool DeleteDetails(BOTransAssetHead boMain)
        {
            bool blnDeleted;
            string strSQL;

            int intTypeNumber = 0;
            Int64 lngHeadNumber = 0;

            try
            {
                lngHeadNumber = boMain.TransHeadNumber;
                intTypeNumber = boMain.TransTypeNumber;

                //Delete Account Transactions
                strSQL = "DELETE FROM AccTransaction ";
                strSQL += "WHERE (TransTypeNumber = " + intTypeNumber + ") AND (TransHeadNumber = " + lngHeadNumber + ")";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);

	            //Delete Asset Transactions
                strSQL = "DELETE FROM TransAssetStock ";
                strSQL += "WHERE (TransTypeNumber = " + intTypeNumber + ") AND (TransHeadNumber = " + lngHeadNumber + ")";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "DELETE FROM TransAssetHead WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                // Only this last statement decides the return value and objErr; the results of the
                // two deletes above are overwritten.
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // ResetTransNumber runs only when the header row was deleted.
                if (blnDeleted) ResetTransNumber(boMain);

                return blnDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOTransAssetHead boTrans)
        {
            try
            {
                bool blnSaved = true;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetHead : SaveValidation", ex.Message);
                return false;
            }
        }

        //Account Information
        public DataTable AccountTransaction(Int64 lngTransHeadNumber)
        {
            string strSQL = "";
            DataTable tbGeneral = new DataTable();

            try
            {
                // Selects the number, date, ledger, account type, customer, amount and remarks of
                // one header, matched by head number only. objErr is copied from the data layer,
                // and null comes back with objErr set on an exception.
                strSQL = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, AccountType, LedgerNumber, CustomerName, TransactionAmount, TransactionRemarks ";
                strSQL += "FROM TransAssetHead ";
                strSQL += "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") ";
                tbGeneral = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return tbGeneral;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal. With a null input the calling
        /// concatenation writes an empty literal.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null) return null;
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns a date value into an SQL term. Null returns null, and NULL in any letter case,
        /// after trimming, is returned bare so the column gets SQL NULL. A value already wrapped in
        /// single quotes or # marks, with no further copy of that mark inside, is returned
        /// unchanged. Anything else is trimmed, has its quotes doubled and is wrapped in single
        /// quotes, so abc becomes 'abc'.
        /// </summary>
        private static string SqlDate(string strValue)
        {
            if (strValue == null) return null;
            string strTrim = strValue.Trim();
            if (strTrim.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return strTrim;
            // IndexOf scans only the characters between the two delimiters. For example, 'a'b' has
            // an inner quote, so it is not kept and becomes '''a''b'''. For the two-character ''
            // the scan covers nothing, so the value is returned as it is.
            if (strTrim.Length >= 2 && ((strTrim[0] == '\'' && strTrim[strTrim.Length - 1] == '\'') || (strTrim[0] == '#' && strTrim[strTrim.Length - 1] == '#')) && strTrim.IndexOf(strTrim[0], 1, strTrim.Length - 2) < 0) return strTrim;
            return "'" + SqlText(strTrim) + "'";
        }
    }
}
