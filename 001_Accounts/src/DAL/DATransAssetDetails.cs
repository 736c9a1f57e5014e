/*
 * Stores and reads the item lines of an asset transaction and keeps the TransAssetStock rows in
 * step with them. It builds SQL text and runs it through DataAccess.BLL.BLDataAccess. SaveDetails
 * writes the lines, deleting the old ones first when editing, and then calls SaveAssetStock.
 * SaveAssetStock rebuilds the stock rows from TransAssetHead joined to the stored lines, so the
 * head row must already exist. FindDetails turns the rows from SeekDetails into objects flagged
 * for editing, so they can go straight back into SaveDetails. Every method catches its own
 * exceptions and reports through objErr instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using TransTools.BOL;
using TransTools.DAL;
using TransTools.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.DAL
{
    public class DATransAssetDetails
    {
        /// <summary>
        /// Holds the outcome of the last operation. After each command it is set to
        /// BLDataAccess.objErr, so it reports that command's result, and catch blocks call SetError
        /// on whatever it holds at that point.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns true only when the delete, every insert and the stock rebuild all succeed. The
        /// edit flag and head number are read from the first list item and apply to the whole list.
        /// An empty list therefore throws on boDetails[0], lands in the catch and returns false
        /// without writing anything.
        /// </summary>
        public bool SaveDetails(List<BOTransAssetDetails> boDetails, BOTransBasic boHeadBasic)
        {
            int intCount = 0;
            bool blnRetResult = false;

            string strCommand;
            BOTransAssetDetails boTrans = new BOTransAssetDetails();

            try
            {
                if (SaveValidation(boDetails))
                {
                    blnRetResult = true;

                    // In edit mode every stored line of this head is removed before the list is
                    // written again, so the list must hold all the lines, not just the changed
                    // ones.
                    if (boDetails[0].EditMode)
                    {
                        strCommand = "DELETE FROM TransAssetDetails ";
                        strCommand += "WHERE (TransHeadNumber = " + boDetails[0].TransHeadNumber + ")";
                        blnRetResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }

                    // When the edit-mode delete fails, the inserts are skipped, but SaveAssetStock
                    // below still runs and the method returns false.
                    if (blnRetResult)
                    {
                        for (intCount = 0; intCount < boDetails.Count(); intCount++)
                        {
                            boTrans = boDetails[intCount];

                            strCommand = "INSERT INTO TransAssetDetails(TransHeadNumber, TransSerialNumber, AssetItemNumber, ItemUnitPrice, ItemQuantity, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemTotalAmount, ItemCostRate, ItemCostAmount, ItemKFCRate, ItemKFCAmount, ItemRemarks, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, HSNNumber)";
                            strCommand += "VALUES (";
                            strCommand += Convert.ToInt64(boTrans.TransHeadNumber) + ", ";
                            // The serial number comes from the list position, not from
                            // TransSerialNumber. Three lines are stored as 1, 2 and 3 in list
                            // order, which is the order SeekDetails reads them back.
                            strCommand += (intCount + 1) + ", ";

                            strCommand += Convert.ToInt64(boTrans.AssetItemNumber) + ", ";
                            // Numbers are written with the invariant culture, so the decimal
                            // separator is a point whatever the machine's culture uses.
                            strCommand += Convert.ToDouble(boTrans.ItemUnitPrice).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemQuantity).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemNetAmount).ToString(CultureInfo.InvariantCulture) + ", ";

                            strCommand += Convert.ToDouble(boTrans.SalesTaxRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.SalesTaxAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemCessRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemCessAmount).ToString(CultureInfo.InvariantCulture) + ", ";

                            strCommand += Convert.ToDouble(boTrans.ItemTotalAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemCostRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemCostAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemKFCRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.ItemKFCAmount).ToString(CultureInfo.InvariantCulture) + ", ";

                            // A null remark is stored as an empty string, and each single quote is
                            // doubled so the text stays inside the SQL literal: O'Brien is written
                            // as 'O''Brien'.
                            strCommand += "'" + (boTrans.ItemRemarks ?? "").Replace("'", "''") + "', ";
                            strCommand += Convert.ToDouble(boTrans.IGSTRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.IGSTAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.CGSTRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.CGSTAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.SGSTRate).ToString(CultureInfo.InvariantCulture) + ", ";
                            strCommand += Convert.ToDouble(boTrans.SGSTAmount).ToString(CultureInfo.InvariantCulture) + ", ";
                            // HSNNumber is the last column and closes the VALUES list, so a new
                            // column must be added before this line, in the same position as in
                            // the column list above.
                            strCommand += Convert.ToInt64(boTrans.HSNNumber) + ")";

                            blnRetResult = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                            objErr = DataAccess.BLL.BLDataAccess.objErr;
                            // The first line that fails stops the loop and returns false. Lines
                            // already written in this call are kept until the caller's transaction
                            // rolls them back, and the stock rows are not rebuilt.
                            if (objErr.ErrorNumber != 0)
                            {
                                blnRetResult = false;
                                return blnRetResult;
                            }
                        }
                    }

                    // Stock is rebuilt from the detail lines now stored, so this has to run after
                    // the inserts. A stock failure makes this method return false, with the
                    // details in objErr.
                    if (!SaveAssetStock(boHeadBasic))
                        blnRetResult = false;
                }

                return blnRetResult;
            }
            catch (Exception ex)
            {
                // Any exception while building or running a command, for example a failed
                // conversion, ends here with error number -1 and a false result.
                objErr.SetError(-1, "DATransAssetDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists asset transaction heads for a search screen, newest first. It returns the same
        /// column list as DATransContactPostpone.SearchDetails.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSql;
            DataTable dtbTrans;
            long intSlNo = 1;

            strSql = "";
            dtbTrans = new DataTable();

            try
            {
                // SlNumber, SeriesCode and CustomerName are constant placeholders; SlNumber is
                // filled in after the query runs.
                strSql = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";

                strSql += "FROM TransAssetHead ";

                // A nonzero key number takes precedence and the date range is then ignored. With
                // neither a key nor the date condition, every head row is returned.
                if (boSearch.TransKeyNumber != 0)
                {
                    strSql += "WHERE (TransactionNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition == true)
                {
                    // The invariant culture gives a day, a three-letter English month and a
                    // four-digit year, whatever culture the machine uses.
                    strSql += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + "')";
                }

                strSql += "ORDER BY TransactionDate DESC;";

                dtbTrans = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSql);

                // Rows are numbered 1, 2, 3 and so on in the order the query returned them, that
                // is, by descending date.
                dtbTrans.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbTrans;
            }
            catch (Exception ex)
            {
                // On failure the caller still gets a table, either the empty one created at the
                // start or one returned by an earlier step.
                objErr.SetError(-1, "DATransAssetDetails : ListDetailsTable", ex.Message);
                return dtbTrans;
            }
        }

        /// <summary>
        /// Returns an empty list when the head has no lines, and null when anything throws. A null
        /// table from SeekDetails fails on Rows and so also yields null.
        /// </summary>
        public List<BOTransAssetDetails> FindDetails(long lngKeyNumber)
        {
            DataTable dtbTrans = new DataTable();
            BOTransAssetDetails boTrans;
            List<BOTransAssetDetails> boDetails = new List<BOTransAssetDetails>();

            try
            {
                dtbTrans = SeekDetails(lngKeyNumber);
                if (dtbTrans.Rows.Count != 0)
                {
                    for (int intCount = 0; intCount <= dtbTrans.Rows.Count - 1; intCount++)
                    {
                        boTrans = new BOTransAssetDetails();

                        // Each line is flagged for editing so that passing the list back to
                        // SaveDetails deletes and rewrites the stored lines rather than adding
                        // duplicates.
                        boTrans.EditMode = true;
                        boTrans.TransHeadNumber = BLCommon.UnboxLongInt(dtbTrans.Rows[intCount]["TransHeadNumber"]);
                        boTrans.TransSerialNumber = BLCommon.UnboxInteger(dtbTrans.Rows[intCount]["TransSerialNumber"]);

                        boTrans.AssetItemNumber = BLCommon.UnboxLongInt(dtbTrans.Rows[intCount]["AssetItemNumber"]);
                        boTrans.AssetItemCode = BLCommon.UnboxString(dtbTrans.Rows[intCount]["AssetItemCode"], 250);
                        boTrans.AssetItemName = BLCommon.UnboxString(dtbTrans.Rows[intCount]["AssetItemName"], 250);

                        boTrans.ItemUnitPrice = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemUnitPrice"]);
                        boTrans.ItemQuantity = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemQuantity"]);
                        boTrans.ItemNetAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemNetAmount"]);

                        boTrans.SalesTaxRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["SalesTaxRate"]);
                        boTrans.SalesTaxAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["SalesTaxAmount"]);
                        boTrans.ItemCessRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemCessRate"]);
                        boTrans.ItemCessAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemCessAmount"]);

                        boTrans.ItemTotalAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemTotalAmount"]);
                        boTrans.ItemCostRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemCostRate"]);
                        boTrans.ItemCostAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemCostAmount"]);
                        boTrans.ItemKFCRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemKFCRate"]);
                        boTrans.ItemKFCAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["ItemKFCAmount"]);

                        boTrans.ItemRemarks = BLCommon.UnboxString(dtbTrans.Rows[intCount]["ItemRemarks"], 250);

                        boTrans.IGSTRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["IGSTRate"]);
                        boTrans.IGSTAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["IGSTAmount"]);
                        boTrans.CGSTRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["CGSTRate"]);
                        boTrans.CGSTAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["CGSTAmount"]);
                        boTrans.SGSTRate = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["SGSTRate"]);
                        boTrans.SGSTAmount = BLCommon.UnboxDouble(dtbTrans.Rows[intCount]["SGSTAmount"]);

                        boTrans.HSNNumber = BLCommon.UnboxLongInt(dtbTrans.Rows[intCount]["HSNNumber"]);

                        boDetails.Add(boTrans);
                    }
                }

                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetDetails : FindDetails", ex.Message);
                // Null here, unlike the empty list for no rows, lets callers tell a failure from a
                // head without lines.
                return null;
            }
        }

        /// <summary>
        /// Returns the lines of one head with each item's code and name, or null on failure.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSql;
            DataTable dtbTrans = new DataTable();

            try
            {
                strSql = "SELECT TransAssetDetails.TransHeadNumber, TransAssetDetails.TransSerialNumber, TransAssetDetails.AssetItemNumber, MstrAssetItem.AssetItemCode, MstrAssetItem.AssetItemName, TransAssetDetails.ItemUnitPrice, TransAssetDetails.ItemQuantity, TransAssetDetails.ItemNetAmount, TransAssetDetails.SalesTaxRate, TransAssetDetails.SalesTaxAmount, TransAssetDetails.ItemCessRate, TransAssetDetails.ItemCessAmount, TransAssetDetails.ItemTotalAmount, TransAssetDetails.ItemCostRate, TransAssetDetails.ItemCostAmount, TransAssetDetails.ItemKFCRate, TransAssetDetails.ItemKFCAmount, TransAssetDetails.ItemRemarks, TransAssetDetails.IGSTRate, TransAssetDetails.IGSTAmount, TransAssetDetails.CGSTRate, TransAssetDetails.CGSTAmount, TransAssetDetails.SGSTRate, TransAssetDetails.SGSTAmount, TransAssetDetails.HSNNumber ";

                // The INNER JOIN leaves out any line whose AssetItemNumber has no row in
                // MstrAssetItem, so such lines are not returned by FindDetails either.
                strSql += "FROM TransAssetDetails INNER JOIN MstrAssetItem ON TransAssetDetails.AssetItemNumber = MstrAssetItem.AssetItemNumber  ";

                strSql += "WHERE (TransAssetDetails.TransHeadNumber = " + lngKeyNumber + ")";

                // Sorting by serial number gives back the lines in the order SaveDetails numbered
                // them.
                strSql += "ORDER BY TransAssetDetails.TransSerialNumber ";

                dtbTrans = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSql);

                return dtbTrans;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes only the detail lines of the head. It runs no command on TransAssetStock, so
        /// stock rows for the head are left as they are.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRetValue;
                string strCommand;
                strCommand = "DELETE FROM TransAssetDetails WHERE (TransHeadNumber = " + lngKeyNumber + ")";

                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true for any list, including null or empty, so SaveDetails always goes on to
        /// write.
        /// </summary>
        public bool SaveValidation(List<BOTransAssetDetails> boTrans)
        {
            bool blnRetResult = true;
            try
            {

                return blnRetResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransAssetDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the stock rows of one transaction from its stored lines, writing one row per
        /// line. The transaction type decides whether quantities count as inward or outward. It
        /// must run after the lines are saved, because the rows are read back from
        /// TransAssetDetails.
        /// </summary>
        public bool SaveAssetStock(BOTransBasic boHeadBasic)
        {
            string strCommand = "";
            bool blnRetValue = false;
            int intLocationNumber = 0;

            try
            {
                // The location comes from the global setting. A value outside the Int32 range
                // throws and ends in the catch.
                intLocationNumber = Convert.ToInt32(BOGlobal.LocationNumber);

                if (boHeadBasic.EditMode == true)
                {
                    strCommand = "DELETE FROM TransAssetStock ";
                    strCommand += "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ")";

                    // The result of this delete is overwritten by the insert below, so a failed
                    // delete is not reported on its own.
                    blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                }

                // Failures here are recorded with error number 1, where the other methods use -1.
                switch (boHeadBasic.TransTypeNumber)
                {
                    case 65:
                    case 66:
                        strCommand = "INSERT INTO TransAssetStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, AssetItemNumber, ItemUnitPrice, ItemCostPrice, StockOutWard, StockInward) ";
                        // For types 65 and 66 the quantity goes to StockOutWard and StockInward is
                        // 0. A line with quantity 5 gives StockOutWard 5 and StockInward 0, dated
                        // with the head's TransactionDate. ItemCostAmount is stored in
                        // ItemCostPrice.
                        strCommand += "SELECT TransAssetHead.TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, TransAssetHead.TransactionDate, TransAssetDetails.AssetItemNumber, TransAssetDetails.ItemUnitPrice, TransAssetDetails.ItemCostAmount, TransAssetDetails.ItemQuantity AS StockOutWard, 0 AS StockInward ";

                        strCommand += "FROM TransAssetHead INNER JOIN TransAssetDetails ON TransAssetHead.TransHeadNumber = TransAssetDetails.TransHeadNumber ";

                        strCommand += "WHERE (TransAssetHead.TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        break;
                    case 63:
                    case 64:
                        // For types 63 and 64 the same rows are written with the quantity in
                        // StockInward and StockOutWard set to 0.
                        strCommand = "INSERT INTO TransAssetStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, AssetItemNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutWard) ";
                        strCommand += "SELECT TransAssetHead.TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, TransAssetHead.TransactionDate, TransAssetDetails.AssetItemNumber, TransAssetDetails.ItemUnitPrice, TransAssetDetails.ItemCostAmount, TransAssetDetails.ItemQuantity AS StockInward, 0 AS StockOutWard ";

                        strCommand += "FROM TransAssetHead INNER JOIN TransAssetDetails ON TransAssetHead.TransHeadNumber = TransAssetDetails.TransHeadNumber ";

                        strCommand += "WHERE (TransAssetHead.TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        break;
                    default:
                        // Any other type returns false before inserting. In edit mode the old
                        // stock rows have already been deleted by then.
                        objErr.SetError(1, "DATransStockDetails : SaveItemStock", "Invalid transaction type");
                        return false;
                }

                // If the head row or its lines are missing, the SELECT yields no rows and nothing
                // is inserted.
                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : SaveItemStock", ex.Message);
                return false;
            }
        }
    }
}
