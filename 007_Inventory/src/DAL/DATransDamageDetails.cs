/*
 * Reads and writes the line items of damage transactions in the TransDamageDetails table, and
 * SearchDetails lists the matching rows from TransDamageHead. Each method builds a SQL string and
 * runs it through BLDataAccess. Failures are reported through the shared objErr field instead of
 * being thrown to the caller. SaveDetails replaces a transaction's lines by first deleting the old
 * ones when the list is in edit mode and then inserting every item in list order. FindDetails
 * turns the joined rows from SeekDetails back into objects marked for edit mode, so saving a
 * loaded list follows that replace path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public class DATransDamageDetails
    {
        /// <summary>
        /// Error state of the last operation. Database calls replace it with BLDataAccess.objErr,
        /// and catch blocks record a SystemError on it, so callers should inspect it whenever a
        /// method returns false or null.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Saves all lines of one transaction. The head number and edit mode are read from the
        /// first element only, so every item in the list is expected to belong to that transaction.
        /// An empty list makes boDetails[0] throw, and the catch turns that into a SystemError and
        /// a false result.
        /// </summary>
        public bool SaveDetails(List<BOL.BOTransDamageDetails> boDetails)
        {
            int intIndex = 0;
            bool blnResult = false;
            string sqlCommand;
            BOL.BOTransDamageDetails boDamage;

            try
            {
                // Nothing is written unless validation passes; otherwise false is returned without
                // touching the database.
                if (SaveValidation(boDetails))
                {
                    blnResult = true;
                    boDamage = new BOL.BOTransDamageDetails();
                    // In edit mode the stored lines are removed first, so the insert loop writes
                    // the complete new set without colliding with old serial numbers.
                    if (boDetails[0].EditMode)
                    {
                        sqlCommand = "DELETE FROM TransDamageDetails ";
                        sqlCommand += "WHERE (TransHeadNumber = " + boDetails[0].TransHeadNumber + ")";

                        blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                        objErr = BLDataAccess.objErr;
                    }

                    // The inserts run only when the delete succeeded or was not needed.
                    if (blnResult)
                    {
                        for (intIndex = 0; intIndex < boDetails.Count(); intIndex++)
                        {
                            boDamage = (BOL.BOTransDamageDetails)boDetails[intIndex];

                            // TransSerialNumber comes from the list position, not from the
                            // object's SerialNumber, so three items are stored as 1, 2 and 3 in
                            // list order. Numeric values are placed directly into the text, while
                            // ItemRemarks is quoted and escaped through SqlText.
                            sqlCommand = "INSERT INTO TransDamageDetails(TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, " +
                                        "ItemUnitPrice, ItemQuantity, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemTotalAmount, " +
                                        "ItemCostRate, ItemCostAmount, ItemKFCRate, ItemKFCAmount, ItemRemarks, HSNNumber)" +
                                        "VALUES (" + Convert.ToInt64(boDamage.TransHeadNumber) + ", " + (intIndex + 1) + ", " +
                                        Convert.ToInt64(boDamage.ItemNumber) + ", " + Convert.ToInt64(boDamage.UnitNumber) + ", " + Convert.ToInt64(boDamage.BatchNumber) + ", " +
                                        Convert.ToDouble(boDamage.ItemUnitPrice) + ", " + Convert.ToDouble(boDamage.ItemQuantity) + ", " +
                                        Convert.ToDouble(boDamage.ItemNetAmount) + ", " + Convert.ToDouble(boDamage.SalesTaxRate) + ", " + Convert.ToDouble(boDamage.SalesTaxAmount) + ", " +
                                        Convert.ToDouble(boDamage.ItemCessRate) + ", " + Convert.ToDouble(boDamage.ItemCessAmount) + ", " + Convert.ToDouble(boDamage.ItemTotalAmount) + ", " +
                                        Convert.ToDouble(boDamage.ItemCostRate) + ", " + Convert.ToDouble(boDamage.ItemCostAmount) + ", " + Convert.ToDouble(boDamage.ItemKFCRate) + ", " + Convert.ToDouble(boDamage.ItemKFCAmount) + ", " +
                                        "'" + SqlText(boDamage.ItemRemarks) + "', " + Convert.ToInt64(boDamage.HSNNumber) + ")";

                            blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);

                            objErr = BLDataAccess.objErr;

                            // The loop stops at the first insert that leaves a nonzero error
                            // number. Lines inserted by earlier passes are not removed here, so
                            // after an edit-mode delete the transaction keeps only those lines.
                            if (objErr.ErrorNumber != 0)
                            {
                                blnResult = false;
                                break;
                            }
                        }
                    }
                }

                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : SaveDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists damage transaction heads, newest first. A nonzero TransKeyNumber takes priority
        /// over the date range, and with neither filter every head is returned. SeriesCode and
        /// CustomerName are fixed empty columns, and SlNumber starts as a placeholder 0 that is
        /// filled in after the query.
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
                if (boSearch.TransKeyNumber != 0)
                {
                    sqlCommand += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    // Dates are written inside quotes as day, abbreviated month name and
                    // four-digit year. BETWEEN includes both end dates.
                    sqlCommand += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" +
                        boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }
                sqlCommand += "ORDER BY TransactionDate DESC;";

                // After the query, SlNumber is overwritten with a running count in the returned
                // order, so the newest row gets 1, the next gets 2, and so on.
                dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);

                //DTBL AUTO INCREMENT CODE
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : ListDetailsTable", exc.Message);
            }
            return dtbl;
        }

        /// <summary>
        /// Loads one transaction's lines as objects. It returns an empty list when no rows match,
        /// and null when any error occurs, including when SeekDetails returns null and reading its
        /// Rows throws.
        /// </summary>
        public List<BOL.BOTransDamageDetails> FindDetails(Int64 lngKeyNumber)
        {
            DataTable dtbl = new DataTable();
            BOL.BOTransDamageDetails boDamage;
            List<BOL.BOTransDamageDetails> boDetails = new List<BOL.BOTransDamageDetails>();

            try
            {
                // FILL UP THE BOMAIN'BOTRANSDAMAGEDETAILS TABLE
                dtbl = SeekDetails(lngKeyNumber);
                if (dtbl.Rows.Count != 0)
                {
                    for (int n = 0; n <= dtbl.Rows.Count - 1; n++)
                    {
                        boDamage = new BOL.BOTransDamageDetails();
                        // Marks the object as loaded from the database, so saving this list goes
                        // through the delete-then-insert path in SaveDetails.
                        boDamage.EditMode = true;
                        boDamage.TransHeadNumber = BLCommon.UnboxLongInt(dtbl.Rows[n]["TransHeadNumber"]);
                        boDamage.SerialNumber = BLCommon.UnboxInteger(dtbl.Rows[n]["TransSerialNumber"]);
                        boDamage.ItemNumber = BLCommon.UnboxLongInt(dtbl.Rows[n]["ItemNumber"]);
                        boDamage.ItemCode = BLCommon.UnboxString(dtbl.Rows[n]["ItemCode"], 250);
                        boDamage.ItemName = BLCommon.UnboxString(dtbl.Rows[n]["ItemName"], 250);
                        boDamage.UnitNumber = BLCommon.UnboxInteger(dtbl.Rows[n]["UnitNumber"]);
                        boDamage.BatchNumber = BLCommon.UnboxLongInt(dtbl.Rows[n]["BatchNumber"]);
                        boDamage.ItemUnitPrice = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemUnitPrice"]);
                        boDamage.ItemQuantity = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemQuantity"]);
                        boDamage.ItemNetAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemNetAmount"]);
                        boDamage.SalesTaxRate = BLCommon.UnboxDouble(dtbl.Rows[n]["SalesTaxRate"]);
                        boDamage.SalesTaxAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["SalesTaxAmount"]);
                        boDamage.ItemCessRate = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemCessRate"]);
                        boDamage.ItemCessAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemCessAmount"]);
                        boDamage.ItemTotalAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemTotalAmount"]);
                        boDamage.ItemCostRate = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemCostRate"]);
                        boDamage.ItemCostAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemCostAmount"]);
                        boDamage.ItemKFCRate = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemKFCRate"]);
                        boDamage.ItemKFCAmount = BLCommon.UnboxDouble(dtbl.Rows[n]["ItemKFCAmount"]);
                        boDamage.ItemRemarks = BLCommon.UnboxString(dtbl.Rows[n]["ItemRemarks"], 250);
                        boDamage.HSNNumber = BLCommon.UnboxLongInt(dtbl.Rows[n]["HSNNumber"]);

                        boDetails.Add(boDamage);
                    }
                }

                return boDetails;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : FindDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Fetches a transaction's lines together with the item code and name from MstrItems.
        /// Because of the inner join, a line whose ItemNumber has no matching MstrItems row is left
        /// out of the result.
        /// </summary>
        public DataTable SeekDetails(Int64 lngKeyNumber)
        {
            string sqlCommand;
            DataTable dtbl = new DataTable();

            try
            {
                sqlCommand = "SELECT TransDamageDetails.TransHeadNumber, TransDamageDetails.TransSerialNumber, TransDamageDetails.ItemNumber, MstrItems.ItemCode, " +
                    "MstrItems.ItemName, TransDamageDetails.UnitNumber, TransDamageDetails.BatchNumber, TransDamageDetails.ItemUnitPrice, TransDamageDetails.ItemQuantity, " +
                    "TransDamageDetails.ItemNetAmount, TransDamageDetails.SalesTaxRate, TransDamageDetails.SalesTaxAmount, TransDamageDetails.ItemCessRate, " +
                    "TransDamageDetails.ItemCessAmount, TransDamageDetails.ItemTotalAmount, TransDamageDetails.ItemCostRate, TransDamageDetails.ItemCostAmount, " +
                    "TransDamageDetails.ItemKFCRate, TransDamageDetails.ItemKFCAmount, TransDamageDetails.ItemRemarks, TransDamageDetails.HSNNumber ";
                sqlCommand += "FROM TransDamageDetails INNER JOIN MstrItems ON TransDamageDetails.ItemNumber = MstrItems.ItemNumber  ";
                sqlCommand += "WHERE (TransDamageDetails.TransHeadNumber = " + lngKeyNumber + ")";

                dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);

                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : SeekDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes every line of the given transaction. The head row in TransDamageHead is not
        /// touched by this method.
        /// </summary>
        public bool DeleteDetails(Int64 lngKeyNumber)
        {
            string sqlCommand;

            try
            {
                sqlCommand = "DELETE FROM TransDamageDetails WHERE (TransHeadNumber = " + lngKeyNumber + ")";

                bool blnResult = BLDataAccess.ExecuteNonQuery(sqlCommand);
                objErr = BLDataAccess.objErr;

                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : DeleteDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// SaveDetails calls this before writing anything and saves nothing when it returns false.
        /// </summary>
        public bool SaveValidation(List<BOL.BOTransDamageDetails> boTrans)
        {
            bool blnResult = true;

            try
            {
                return blnResult;
            }
            catch (Exception exc)
            {
                objErr.SetError((Int16)BasicTools.BLL.BLError.SystemError, "DATransDamageDetails : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes text usable inside a single-quoted SQL literal. Null becomes empty text and each
        /// single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
