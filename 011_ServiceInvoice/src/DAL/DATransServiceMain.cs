/*
 * Reads and writes service transaction records in the TransServiceMain table: saving a new or
 * edited record, listing records for search, loading one record, deleting one, and fetching the
 * data for account posting. Each method builds SQL text by concatenation, runs it through
 * BLDataAccess, and copies BLDataAccess.objErr into the inherited objErr so callers read errors
 * from this object. Saving picks insert or update from the EditMode flag, and insert draws its key
 * and transaction numbers from base-class methods before writing. Lookups return null on an
 * exception, while search returns the table as it stands.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using TransTools.DAL;
using TransTools.BOL;
using DataAccess.BLL;
using System.Collections.Generic;
using BasicTools.BOL;

namespace ServiceInvoice.DAL
{
    /// <summary>
    /// Relies on the base class for objErr and for key and transaction numbering used by
    /// InsertDetails.
    /// </summary>
    public class DATransServiceMain : DATransHead
    {
        #region Save Service Main
        /// <summary>
        /// Returns false when validation fails, when the chosen insert or update fails, or when an
        /// exception is caught; objErr then holds the reason.
        /// </summary>
        public bool SaveDetails(BOL.BOTransServiceMain boMain)
        {
            bool blnFlag = false;
            try
            {
                // Validation runs first, so neither insert nor update is attempted when it returns
                // false.
                if (SaveValidation(boMain))
                {
                    // EditMode is set to true by FindDetails when a record is loaded, so a record
                    // fetched that way is updated while a fresh object is inserted.
                    if (boMain.EditMode)
                    {
                        blnFlag = EditDetails(boMain);
                    }
                    else
                    {
                        blnFlag = InsertDetails(boMain);
                    }
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills TransHeadNumber and TransactionNumber on the passed object itself, so the caller
        /// sees the new numbers after a successful save.
        /// </summary>
        public bool InsertDetails(BOL.BOTransServiceMain boMain)
        {
            bool blnFlag = false;
            string strSQLQuery = "";
            try
            {
                // Both numbers must be assigned before the INSERT text is built because they are
                // written into it.
                boMain.TransHeadNumber = NextKeyNumber(boMain);
                boMain.TransactionNumber = NextTransNumber(boMain);

                // The column list order must match the VALUES order built below, one value per
                // column.
                strSQLQuery = "INSERT INTO TransServiceMain(TransHeadNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber, CustomerName, TransactionAmount, TransactionRemarks, CustomerNumber, MemberNumber, LedgerNumberBook, LedgerNumberHead, LedgerNumberAgent, CommissionAmount, ServiceNumber, ProductNumber, AmountReceived, CommissionPaid, DiscountAmount, TransDescription)";
                // TransactionDate is placed without quotes, so the string must already be in the
                // literal form the database expects.
                strSQLQuery += "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransactionDate + ", ";
                strSQLQuery += "" + boMain.SeriesNumber + ", " + boMain.YearNumber + ", ";
                // Text columns go through SqlSafeText and are wrapped in single quotes; numeric
                // columns are concatenated bare.
                strSQLQuery += "" + boMain.TransactionNumber + ", '" + SqlSafeText(boMain.CustomerName) + "', ";
                strSQLQuery += "" + boMain.TransactionAmount + ", '" + SqlSafeText(boMain.TransactionRemarks) + "', ";
                strSQLQuery += "" + boMain.CustomerNumber + ", " + boMain.MemberNumber + ", ";
                strSQLQuery += "" + boMain.LedgerNumberBook + ", " + boMain.LedgerNumberHead + ", ";
                strSQLQuery += "" + boMain.LedgerNumberAgent + ", " + boMain.CommissionAmount + ", ";
                strSQLQuery += "" + boMain.ServiceNumber + ", " + boMain.ProductNumber + ", ";
                strSQLQuery += "" + boMain.AmountReceived + ", " + boMain.CommissionPaid + ", ";
                strSQLQuery += "" + boMain.DiscountAmount + ", '" + SqlSafeText(boMain.TransDescription) + "')";

                // The result of ExecuteNonQuery is what the method returns, and objErr is
                // refreshed from the data layer right after.
                blnFlag = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                // The transaction number is advanced only after a successful insert, so a failed
                // insert does not consume a number.
                if (blnFlag)
                {
                    UpdateTransNumber(boMain);
                }
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates every editable column of the row matched by TransHeadNumber; series, year and
        /// transaction numbers are left as stored.
        /// </summary>
        public bool EditDetails(BOL.BOTransServiceMain boMain)
        {
            bool blnFlag = false;
            try
            {
                // As with insert, TransactionDate is concatenated unquoted while text fields are
                // quoted and passed through SqlSafeText.
                string strSQLQuery = "UPDATE TransServiceMain SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlSafeText(boMain.CustomerName) + "', TransactionAmount = " + boMain.TransactionAmount + ", TransactionRemarks = '" + SqlSafeText(boMain.TransactionRemarks) + "', CustomerNumber = " + boMain.CustomerNumber + ", MemberNumber = " + boMain.MemberNumber + ", LedgerNumberBook = " + boMain.LedgerNumberBook + ", LedgerNumberHead = " + boMain.LedgerNumberHead + ", LedgerNumberAgent = " + boMain.LedgerNumberAgent + ", CommissionAmount = " + boMain.CommissionAmount + ", ServiceNumber = " + boMain.ServiceNumber + ", ProductNumber = " + boMain.ProductNumber + ", AmountReceived = " + boMain.AmountReceived + ", CommissionPaid = " + boMain.CommissionPaid + ", DiscountAmount = " + boMain.DiscountAmount + ", TransDescription = '" + SqlSafeText(boMain.TransDescription) + "' ";
                // Matches on the head number, so the object must carry the TransHeadNumber loaded
                // by FindDetails.
                strSQLQuery += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnFlag = BLDataAccess.ExecuteNonQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so O'Brien becomes
        /// O''Brien inside a quoted SQL literal.
        /// </summary>
        private static string SqlSafeText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
        #endregion

        #region Search Service Main
        /// <summary>
        /// Returns a list table for the search screen with serial numbers filled in; on an
        /// exception it returns whatever table it had, possibly empty.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSQLQuery = "";
            // Starts at 1 and is incremented inside the lambda, so rows are numbered 1, 2, 3 in
            // the order the query returned them.
            long intSlNo = 1;
            DataTable dtbSales = new DataTable();
            try
            {
                // SlNumber, SeriesCode and CustomerName are placeholder columns with fixed values,
                // and the TransactionNumber column actually carries TransHeadNumber.
                strSQLQuery = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSQLQuery += "FROM TransServiceMain ";
                // A non-zero key number takes priority: the date range is then ignored even if
                // DateCondition is set.
                if (boSearch.TransKeyNumber != 0)
                {
                    strSQLQuery += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                    // The key search is limited to the current year from BOGlobal.YearNumber, so
                    // the same transaction number in another year is not returned.
                    strSQLQuery += "AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ")";
                }
                else
                {
                    // With no key number and DateCondition false there is no WHERE clause, so
                    // every record is listed.
                    if (boSearch.DateCondition)
                    {
                        // Dates are written with a three-letter month name so the database reads
                        // them unambiguously regardless of day/month order.
                        strSQLQuery += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                    }
                }
                // Newest transactions come first, and this is the order in which serial numbers
                // are assigned below.
                strSQLQuery += "ORDER BY TransactionDate DESC;";

                dtbSales = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                // Rows are copied into a list so the serial numbers can be written back into the
                // same table that is returned.
                List<DataRow> lstDataRows = dtbSales.Select().ToList();
                lstDataRows.ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : ListDetailsTable", ex.Message);
            }
            return dtbSales;
        }
        #endregion

        #region Seek Service Main
        /// <summary>
        /// Returns an object with EditMode true when the key is found, a fresh object with EditMode
        /// false when it is not, and null on an exception.
        /// </summary>
        public BOL.BOTransServiceMain FindDetails(long lngKeyNumber)
        {
            DataTable dtbSales = new DataTable();
            BOL.BOTransServiceMain boSales = new BOL.BOTransServiceMain();
            try
            {
                // If SeekDetails hits an exception it returns null, the Rows access below then
                // throws, and this method's catch returns null.
                dtbSales = SeekDetails(lngKeyNumber);
                if (dtbSales.Rows.Count != 0)
                {
                    // Marks the object so a later SaveDetails call updates this row instead of
                    // inserting a new one.
                    boSales.EditMode = true;
                    boSales.TransHeadNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["TransHeadNumber"]);
                    boSales.TransactionDate = BLCommon.UnboxString(dtbSales.Rows[0]["TransactionDate"]);
                    boSales.SeriesNumber = BLCommon.UnboxByte(dtbSales.Rows[0]["SeriesNumber"]);
                    boSales.YearNumber = BLCommon.UnboxByte(dtbSales.Rows[0]["YearNumber"]);
                    boSales.TransactionNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["TransactionNumber"]);
                    boSales.CustomerName = BLCommon.UnboxString(dtbSales.Rows[0]["CustomerName"]);
                    boSales.TransactionAmount = BLCommon.UnboxDouble(dtbSales.Rows[0]["TransactionAmount"]);
                    boSales.TransactionRemarks = BLCommon.UnboxString(dtbSales.Rows[0]["TransactionRemarks"]);
                    boSales.CustomerNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["CustomerNumber"]);
                    boSales.MemberNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["MemberNumber"]);
                    boSales.MemberName = BLCommon.UnboxString(dtbSales.Rows[0]["MemberName"]);
                    boSales.LedgerNumberBook = BLCommon.UnboxLongInt(dtbSales.Rows[0]["LedgerNumberBook"]);
                    boSales.LedgerNumberHead = BLCommon.UnboxLongInt(dtbSales.Rows[0]["LedgerNumberHead"]);
                    // LedgerNameCustomer is the alias SeekDetails gives the ledger joined on
                    // LedgerNumberHead, so this name belongs to the head ledger.
                    boSales.LedgerNameHead = BLCommon.UnboxString(dtbSales.Rows[0]["LedgerNameCustomer"]);
                    boSales.LedgerNumberAgent = BLCommon.UnboxLongInt(dtbSales.Rows[0]["LedgerNumberAgent"]);
                    boSales.LedgerNameAgent = BLCommon.UnboxString(dtbSales.Rows[0]["LedgerNameAgent"]);
                    boSales.CommissionAmount = BLCommon.UnboxDouble(dtbSales.Rows[0]["CommissionAmount"]);
                    boSales.ServiceNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["ServiceNumber"]);
                    boSales.ServiceName = BLCommon.UnboxString(dtbSales.Rows[0]["ServiceName"]);
                    boSales.ProductNumber = BLCommon.UnboxLongInt(dtbSales.Rows[0]["ProductNumber"]);
                    boSales.ProductName = BLCommon.UnboxString(dtbSales.Rows[0]["ProductName"]);
                    boSales.AmountReceived = BLCommon.UnboxDouble(dtbSales.Rows[0]["AmountReceived"]);
                    boSales.CommissionPaid = BLCommon.UnboxDouble(dtbSales.Rows[0]["CommissionPaid"]);
                    boSales.DiscountAmount = BLCommon.UnboxDouble(dtbSales.Rows[0]["DiscountAmount"]);
                    boSales.TransDescription = BLCommon.UnboxString(dtbSales.Rows[0]["TransDescription"]);
                }
                return boSales;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : FindDetails", ex.Message);
                // Null here lets the caller tell a failure apart from a missing record, which
                // yields a non-null object with EditMode false.
                return null;
            }
        }
        /// <summary>
        /// Returns at most one row, since it filters on the head number, with the joined master
        /// names and contact columns.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtbSales = new DataTable();
            try
            {
                strSQLQuery = "SELECT TransServiceMain.TransHeadNumber, TransServiceMain.TransactionDate, TransServiceMain.SeriesNumber, TransServiceMain.YearNumber, TransServiceMain.TransactionNumber, TransServiceMain.CustomerName, TransServiceMain.TransactionAmount, TransServiceMain.TransactionRemarks, TransServiceMain.CustomerNumber, TransServiceMain.MemberNumber, MstrMember.MemberName, TransServiceMain.LedgerNumberBook, TransServiceMain.LedgerNumberHead, MstrLedgerCustomer.LedgerName AS LedgerNameCustomer, TransServiceMain.LedgerNumberAgent, MstrLedgerAgent.LedgerName AS LedgerNameAgent, TransServiceMain.CommissionAmount, TransServiceMain.ServiceNumber, MstrService.ServiceName, TransServiceMain.ProductNumber, MstrProducts.ProductName, TransServiceMain.AmountReceived, TransServiceMain.CommissionPaid, TransServiceMain.DiscountAmount, TransServiceMain.TransDescription, ";
                strSQLQuery += "MstrCustomer.HouseName, MstrCustomer.CustomerPlace, MstrCustomer.CustomerPost, MstrCustomer.PostalCode, MstrCustomer.PhoneNumber, MstrMember.HouseName AS MemberHouse, MstrMember.MemberPlace, MstrMember.MemberPost, MstrMember.PostalCode AS MemberPinCode, MstrMember.PhoneNumber AS MemberPhone ";
                // MstrLedger is joined twice under two aliases, once for the agent ledger and once
                // for the head ledger, so both names come back in one row.
                strSQLQuery += "FROM TransServiceMain LEFT OUTER JOIN MstrLedger AS MstrLedgerAgent ON TransServiceMain.LedgerNumberAgent = MstrLedgerAgent.LedgerNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrLedger AS MstrLedgerCustomer ON TransServiceMain.LedgerNumberHead = MstrLedgerCustomer.LedgerNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrService ON TransServiceMain.ServiceNumber = MstrService.ServiceNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrMember ON TransServiceMain.MemberNumber = MstrMember.MemberNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrCustomer ON TransServiceMain.CustomerNumber = MstrCustomer.CustomerNumber ";
                strSQLQuery += "LEFT OUTER JOIN MstrProducts ON TransServiceMain.ProductNumber = MstrProducts.ProductNumber ";
                // All joins are outer, so the row is returned even when a linked customer, member,
                // service, product or ledger has no master entry.
                strSQLQuery += "WHERE (TransServiceMain.TransHeadNumber = " + lngKeyNumber + ")";

                dtbSales = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                return dtbSales;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : SeekDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Delete Service Main
        /// <summary>
        /// Removes the account entries for this head number first and then the service record
        /// itself; the return value reflects the second delete.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnFlag;
            string strSQLQuery;
            int intTransType = 0;
            try
            {
                // Restricts the account delete to rows with TransTypeNumber 125, so entries of
                // other types sharing the same head number stay.
                intTransType = 125;
                // Account rows are removed before the main row, so the main record still exists if
                // the first delete throws.
                strSQLQuery = "DELETE FROM AccTransaction ";
                strSQLQuery += "WHERE (TransTypeNumber = " + intTransType + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strSQLQuery);

                // Runs regardless of the first delete's result.
                strSQLQuery = "DELETE FROM TransServiceMain WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strSQLQuery);

                // Copied after both deletes, so objErr shows the state left by the last data call.
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// SaveDetails calls this before any insert or update and proceeds only when it returns
        /// true.
        /// </summary>
        public bool SaveValidation(BOL.BOTransServiceMain boTrans)
        {
            bool blnFlag = true;
            DATransValidation doValidation = new DATransValidation();
            try
            {
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "DATransServiceMain : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Accounts Interface
        /// <summary>
        /// Returns the stored head row together with the service's own ledger number, giving the
        /// amounts and ledgers needed to post the transaction to accounts.
        /// </summary>
        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strSQLQuery = "";
            DataTable dtbSales = new DataTable();
            try
            {
                // MstrService.LedgerNumber comes through an outer join, so it is empty when the
                // service number has no master entry.
                strSQLQuery = "SELECT TransServiceMain.TransHeadNumber, TransServiceMain.TransactionDate, TransServiceMain.CustomerName, TransServiceMain.TransactionAmount, TransServiceMain.TransactionRemarks, TransServiceMain.CustomerNumber, TransServiceMain.LedgerNumberBook, TransServiceMain.LedgerNumberHead, TransServiceMain.LedgerNumberAgent, MstrService.LedgerNumber, TransServiceMain.CommissionAmount, TransServiceMain.AmountReceived, TransServiceMain.CommissionPaid, TransServiceMain.DiscountAmount ";
                strSQLQuery += "FROM TransServiceMain LEFT OUTER JOIN MstrService ON TransServiceMain.ServiceNumber = MstrService.ServiceNumber ";
                strSQLQuery += "WHERE (TransServiceMain.TransHeadNumber = " + lngTransHeadNumber + ") ";

                dtbSales = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                return dtbSales;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)BErrorCodes.SystemException, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }
        #endregion
    }
}
