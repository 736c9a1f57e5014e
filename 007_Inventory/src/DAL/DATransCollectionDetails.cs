/*
 * Reads and writes the detail rows of a collection receipt in TransCollectionDetails, where each
 * row points at a sales or sales-return head through TransHeadNumberMain and TransTypeNumberMain.
 * SQL text is built by concatenation and run through BLDataAccess, and quoted text values pass
 * through SqlText first. FindDetails loads rows through SeekDetails and marks each one with
 * EditMode, so a later SaveDetails call deletes the head's stored rows before reinserting the
 * whole list. FindMainTransaction fills the main-transaction fields of one row and flags an
 * invoice that another receipt has already collected. Failures come back as false or null, with
 * details in the public objErr field.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

using TransTools.BOL;

using Inventory.BOL;

using BLC = BasicTools.BLL.BLCommon;

namespace Inventory.DAL
{
    public class DATransCollectionDetails
    {
        /// <summary>
        /// Holds the last error. Writes replace it with BLDataAccess.objErr, and caught exceptions
        /// set it with number -1, so callers should read it after a false or null result.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Saves the full list as a replacement. The first item alone decides edit mode and
        /// supplies the head number for the delete, so all items are expected to share
        /// TransHeadNumber. An empty list throws on boDetails[0], and the catch turns that into
        /// false with error -1.
        /// </summary>
        public bool SaveDetails(List<BOTransCollectionDetails> boDetails)
        {
            int i = 0;
            bool isSaveSuccess = false;
            string strSqlCommand = "";
            BOTransCollectionDetails boItem;

            try
            {
                isSaveSuccess = true;
                boItem = new BOTransCollectionDetails();
                // In edit mode every stored row of the head is removed first; if that delete
                // reports failure, no rows are inserted and false is returned.
                if (boDetails[0].EditMode == true)
                {
                    strSqlCommand = "DELETE FROM TransCollectionDetails ";
                    strSqlCommand = strSqlCommand + "WHERE (TransHeadNumber = " + boDetails[0].TransHeadNumber + ")";
                    isSaveSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                    objErr = BLDataAccess.objErr;
                }

                if (isSaveSuccess == true)
                {
                    // Serial numbers come from list position and not from the items: a three-item
                    // list is stored as TransSerialNumber 1, 2 and 3.
                    for (i = 0; i < boDetails.Count(); i++)
                    {
                        boItem = boDetails[i];
                        strSqlCommand = "INSERT INTO TransCollectionDetails(TransHeadNumber, TransSerialNumber, TransHeadNumberMain, TransTypeNumberMain, TransactionNumber, TransactionAmount, TransactionRemarks)";
                        // A remark such as it's is sent as 'it''s'; a null remark concatenates as
                        // empty text and is stored as ''.
                        strSqlCommand += "VALUES (" + boItem.TransHeadNumber + ", " + (i + 1) + ", " + boItem.TransHeadNumberMain + ", " + boItem.TransTypeNumberMain + ", " + boItem.TransactionNumber + ", " + boItem.TransactionAmount + ", '" + SqlText(boItem.TransactionRemarks) + "')";
                        isSaveSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                        objErr = BLDataAccess.objErr;
                        // The loop stops at the first insert whose error number is nonzero, and
                        // rows inserted before it stay in the table.
                        if (objErr.ErrorNumber != 0)
                        {
                            isSaveSuccess = false;
                            return isSaveSuccess;
                        }
                    }
                }
                return isSaveSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one object per stored row of the head, in the order SeekDetails returns them.
        /// Returns an empty list when nothing matches, and null only on an exception, which
        /// includes SeekDetails itself returning null.
        /// </summary>
        public List<BOTransCollectionDetails> FindDetails(long lngKeyNumber)
        {
            int i = 0;
            DataTable sourceTable = new DataTable();
            BOTransCollectionDetails boItem = null;
            List<BOTransCollectionDetails> boDetails = new List<BOTransCollectionDetails>();

            try
            {
                if ((sourceTable = SeekDetails(lngKeyNumber)).Rows.Count != 0)
                {
                    for (i = 0; i <= sourceTable.Rows.Count - 1; i++)
                    {
                        boItem = new BOTransCollectionDetails();
                        // Setting EditMode on every loaded row makes FindMainTransaction skip this
                        // receipt in its duplicate check and makes SaveDetails delete before
                        // reinserting; TransSerialNumber is not read back because SaveDetails
                        // reassigns it.
                        boItem.EditMode = true;
                        boItem.TransHeadNumber = BLC.UnboxLongInt(sourceTable.Rows[i]["TransHeadNumber"]);
                        boItem.TransHeadNumberMain = BLC.UnboxLongInt(sourceTable.Rows[i]["TransHeadNumberMain"]);
                        boItem.TransTypeNumberMain = BLC.UnboxInteger(sourceTable.Rows[i]["TransTypeNumberMain"]);
                        boItem.TransactionNumber = BLC.UnboxLongInt(sourceTable.Rows[i]["TransactionNumber"]);
                        boItem.TransactionAmount = BLC.UnboxDouble(sourceTable.Rows[i]["TransactionAmount"]);
                        boItem.TransactionRemarks = BLC.UnboxString(sourceTable.Rows[i]["TransactionRemarks"], 250);
                        boDetails.Add(boItem);
                    }
                }
                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// SlNumber is a constant 0 column, and without an ORDER BY the row order is whatever the
        /// database returns.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSqlCommand = "";
            DataTable sourceTable = new DataTable();

            try
            {
                strSqlCommand = "SELECT 0 AS SlNumber, TransHeadNumber, TransSerialNumber, TransHeadNumberMain, TransTypeNumberMain, TransactionNumber, TransactionAmount, TransactionRemarks ";
                strSqlCommand += "FROM TransCollectionDetails ";
                strSqlCommand = strSqlCommand + "WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                return sourceTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            string strSqlCommand = "";
            bool isDeleteSuccess = false;

            try
            {
                strSqlCommand = "DELETE FROM TransCollectionDetails WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                isDeleteSuccess = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                objErr = BLDataAccess.objErr;
                return isDeleteSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransCollectionDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the referenced invoice's head number, amount and remarks into boItem; the return
        /// value only says whether that invoice was found. This method only ever sets
        /// CollectionExists to true and never clears it, so a value the caller set earlier stays in
        /// place.
        /// </summary>
        public bool FindMainTransaction(BOTransCollectionDetails boItem, int intSeriesNumber)
        {
            string strSqlCommand = "";
            bool isTransactionFound = false;

            DataTable SourceTable = new DataTable();
            DataTable SeekTable = new DataTable();

            try
            {
                strSqlCommand = "SELECT TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks ";
                // TransTypeNumberMain 102 reads TransSalesHead, and any other value reads
                // TransSalesReturnHead. For example, type 102, series 1 and number 55 looks for
                // invoice 55 of series 1 in the current BOGlobal.YearNumber.
                if (boItem.TransTypeNumberMain == 102)
                {
                    strSqlCommand = strSqlCommand + "FROM TransSalesHead ";
                }
                else
                {
                    strSqlCommand = strSqlCommand + "FROM TransSalesReturnHead ";
                }
                strSqlCommand = strSqlCommand + "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (SeriesNumber = " + intSeriesNumber + ") AND (TransactionNumber = " + boItem.TransactionNumber + ")";
                SourceTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
                if (SourceTable.Rows.Count != 0)
                {
                    isTransactionFound = true;
                    boItem.TransHeadNumberMain = BLC.UnboxLongInt(SourceTable.Rows[0]["TransHeadNumber"]);
                    boItem.TransactionAmount = BLC.UnboxDouble(SourceTable.Rows[0]["TransactionAmount"]);
                    boItem.TransactionRemarks = BLC.UnboxString(SourceTable.Rows[0]["TransactionRemarks"], 250);

                    strSqlCommand = "SELECT TransCollectionHead.TransHeadNumber, TransCollectionHead.TransactionNumber, TransCollectionHead.TransactionDate, TransCollectionHead.CustomerName, TransCollectionDetails.TransTypeNumberMain, TransCollectionDetails.TransHeadNumberMain ";
                    strSqlCommand = strSqlCommand + "FROM TransCollectionHead INNER JOIN TransCollectionDetails ON TransCollectionHead.TransHeadNumber = TransCollectionDetails.TransHeadNumber ";
                    strSqlCommand = strSqlCommand + "WHERE (TransCollectionDetails.TransTypeNumberMain = " + boItem.TransTypeNumberMain + ") AND (TransCollectionDetails.TransHeadNumberMain = " + boItem.TransHeadNumberMain + ") ";
                    // In edit mode the receipt's own rows are excluded, so re-saving a loaded
                    // receipt does not report its own invoices as already collected.
                    if (boItem.EditMode == true)
                    {
                        strSqlCommand = strSqlCommand + "AND ((TransCollectionDetails.TransHeadNumber <> " + boItem.TransHeadNumber + "))";
                    }
                    SeekTable = BLDataAccess.ExecuteDataQuery(strSqlCommand);
                    if (SeekTable.Rows.Count != 0)
                    {
                        boItem.CollectionExists = true;
                        // The message names only the first matching receipt, with its number and
                        // date.
                        boItem.ExistsDetails = "Invoice, No. " + boItem.TransactionNumber + " alrady collected\n";
                        boItem.ExistsDetails += "Receipt No: " + BLC.UnboxString(SeekTable.Rows[0]["TransactionNumber"], 250);
                        boItem.ExistsDetails += ", Date: " + BLC.UnboxDateString(SeekTable.Rows[0]["TransactionDate"]);
                    }
                }
                return isTransactionFound;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransCollectionDetails : FindMainTransaction", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, turning
        /// O'Neil into O''Neil; null is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
