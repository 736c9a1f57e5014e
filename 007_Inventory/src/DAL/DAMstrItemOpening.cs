/*
 * Maintains opening stock in TransItemOpening and the matching stock rows in TransItemStock,
 * scoped by year and, when BOGlobal.LocationNumber is non-zero, by location. SaveDetails replaces
 * one item-batch opening line, and FindDetails reads an item's line for the current global year.
 * SaveYearOpening rebuilds a whole year from a table and copies it into TransItemStock under
 * transaction type 118. DeleteEntireOpeningStock removes both sets for a year. objErr comes from
 * DAMasterBasic and is set from BLDataAccess.objErr after database calls.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Inventory.BOL;
using MasterTools.BOL;
using MasterTools.DAL;

namespace Inventory.DAL
{
    public class DAMstrItemOpening : DAMasterBasic
    {
        #region Save and Delete Details ...

        /// <summary>
        /// Replaces the opening line for one year, item and batch. It writes TransItemOpening only
        /// and leaves TransItemStock untouched.
        /// </summary>
        public bool SaveDetails(BOMstrItemOpening boMain ,bool blnEditMode)
        {
            bool blnFlag= false;
            string strSql = "";

            try
            {
                strSql = "DELETE FROM TransItemOpening ";
                strSql += "WHERE (YearNumber = " + boMain.YearNumber + ") AND (ItemNumber = " + boMain.ItemNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ") ";
                
                // With LocationNumber 0, the delete covers every location's line for the key,
                // while the insert below stores location 0.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";

                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                objErr = DataAccess.BLL.BLDataAccess.objErr;

                // A zero quantity skips the insert, so saving 0 simply removes the line. The
                // insert also waits on a successful delete.
                if (boMain.ItemQuantity != 0)
                {
                    if (blnFlag)
                    {
                        strSql = "INSERT INTO TransItemOpening(YearNumber, LocationNumber, ItemNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemTotalAmount)";
                        strSql += "VALUES (" + boMain.YearNumber + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + boMain.ItemNumber + ", " + boMain.BatchNumber + ", " + boMain.ItemQuantity + ", " + boMain.ItemUnitPrice + ", " + boMain.ItemTotalAmount + ")";

                        blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                }

                // Returns the delete result when no insert ran, otherwise the insert result.
                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemOpening : InsertDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up by item only, using BOGlobal.YearNumber rather than a year passed in. With
        /// several batches it reads just the first returned row, and the query has no ORDER BY to
        /// fix which one.
        /// </summary>
        public BOMstrItemOpening FindDetails(long lngKeyNumber)
        {
            string strSql = "";
            DataTable dt = new DataTable();
            BOMstrItemOpening boMain = new BOMstrItemOpening();

            try
            {
                strSql = "SELECT YearNumber, ItemNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemTotalAmount ";
                strSql += "FROM TransItemOpening ";
                strSql += "WHERE ((YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (ItemNumber = " + lngKeyNumber + "))";

                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";

                dt = BLDataAccess.ExecuteDataQuery(strSql);
                if (dt.Rows.Count != 0)
                {
                    boMain.YearNumber = BLCommon.UnboxShortInt(dt.Rows[0]["YearNumber"]);
                    boMain.ItemNumber = BLCommon.UnboxLongInt(dt.Rows[0]["ItemNumber"]);
                    boMain.BatchNumber = BLCommon.UnboxLongInt(dt.Rows[0]["BatchNumber"]);
                    boMain.ItemQuantity = BLCommon.UnboxDouble(dt.Rows[0]["ItemQuantity"]);
                    boMain.ItemUnitPrice = BLCommon.UnboxDouble(dt.Rows[0]["ItemUnitPrice"]);
                    boMain.ItemTotalAmount = BLCommon.UnboxDouble(dt.Rows[0]["ItemTotalAmount"]);
                }

                // No match returns an empty object. A thrown error also returns the object as
                // filled so far rather than null, so a failure looks like a missing line unless
                // objErr is checked.
                return boMain;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemOpening : FindDetails", e.Message);
                return boMain;
            }
        }

        /// <summary>
        /// Rebuilds a year's opening stock. It loads the fiscal year, clears the year's opening
        /// rows and type-118 stock rows, and inserts each non-zero input row. It then copies the
        /// saved lines into TransItemStock, dated at the year's OpeningStock value.
        /// </summary>
        public bool SaveYearOpening(DataTable dtYearOpening, byte bytYearNumber)
        {
            bool blnFlag = false;
            string strSql = "";
            long lngItemNumber = 0, lngBatchNumber = 0;
            double dblItemQuantity = 0, dblItemUnitPrice = 0, dblRetailSalesPrice = 0, dblItemTotalAmount = 0;
            int intTransTypeNumber = 0;
            DateTime dtpEndDate;
            BOMstrFiscalYear boFY = new BOMstrFiscalYear();
            BLMstrFiscalYear blFY = new BLMstrFiscalYear();

            try
            {
                intTransTypeNumber = 118;
                
                boFY = blFY.FindDetails(bytYearNumber);

                // A year number of 0 from FindDetails is treated as not found; nothing is deleted
                // in that case.
                if (boFY.YearNumber == 0)
                { 
                    objErr.SetError(1, "Stock Opening", "Financial year (" + bytYearNumber + ") NOT found");
                    return false;
                }

                dtpEndDate = boFY.OpeningStock;

                strSql = "DELETE FROM TransItemOpening ";
                strSql += "WHERE (YearNumber = " + bytYearNumber + ")";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                
                // This delete's result is overwritten by the next one, so only the TransItemStock
                // delete decides whether the inserts run.
                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                strSql = "DELETE FROM TransItemStock ";
                // TransHeadNumber carries the year number for these rows, which is how this delete
                // and DeleteEntireOpeningStock find them.
                strSql += "WHERE (TransHeadNumber = " + bytYearNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                
                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                if (blnFlag)
                {
                    for (int intRow = 0; intRow < dtYearOpening.Rows.Count; intRow++)
                    {
                        lngItemNumber = BLCommon.UnboxLongInt(dtYearOpening.Rows[intRow]["ItemNumber"]);
                        lngBatchNumber = BLCommon.UnboxLongInt(dtYearOpening.Rows[intRow]["BatchNumber"]);
                        dblItemQuantity = BLCommon.UnboxDouble(dtYearOpening.Rows[intRow]["ItemQuantity"]);
                        dblItemUnitPrice = BLCommon.UnboxDouble(dtYearOpening.Rows[intRow]["ItemUnitPrice"]);
                        dblRetailSalesPrice = BLCommon.UnboxDouble(dtYearOpening.Rows[intRow]["RetailSalesPrice"]);
                        dblItemTotalAmount = BLCommon.UnboxDouble(dtYearOpening.Rows[intRow]["ItemTotalAmount"]);

                        // Rows with zero quantity are skipped. Once any insert fails, blnFlag
                        // stays false, the remaining rows are passed over and the copy to
                        // TransItemStock is skipped.
                        if (dblItemQuantity != 0)
                        {
                            if (blnFlag)
                            {
                                // Unlike SaveDetails, this insert also stores ItemSalesPrice,
                                // taken from the input's RetailSalesPrice column.
                                strSql = "INSERT INTO TransItemOpening(YearNumber, LocationNumber, ItemNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemSalesPrice, ItemTotalAmount)";
                                strSql += "VALUES (" + bytYearNumber + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + lngItemNumber + ", " + lngBatchNumber + ", " + dblItemQuantity + ", " + dblItemUnitPrice + ", " + dblRetailSalesPrice + ", " + dblItemTotalAmount + ")";

                                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                                objErr = DataAccess.BLL.BLDataAccess.objErr;
                            }
                        }
                    }

                    // INSERT ... SELECT maps columns by position, so the select list must keep
                    // this column order; aliases such as ItemCostAmount have no effect. Each line
                    // becomes one inward movement with unit 0, outward 0, and the rounded unit
                    // price as both unit and cost price: 12.345678 becomes 12.3457.
                    strSql = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, StockOutWard, StockInward) ";
                    strSql += "SELECT " + bytYearNumber + ", " + intTransTypeNumber + " AS TransTypeNumber, " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + BLCommon.UnboxDateString(dtpEndDate) + ", TransItemOpening.ItemNumber, 0, TransItemOpening.BatchNumber, ";
                    strSql += "ROUND(TransItemOpening.ItemUnitPrice, 4) AS ItemUnitPrice, ROUND(TransItemOpening.ItemUnitPrice, 4) AS ItemCostAmount, ROUND(TransItemOpening.ItemSalesPrice, 4) AS ItemSalesPrice, 0 AS StockOutWard, TransItemOpening.ItemQuantity AS StockInward ";
                    strSql += "FROM TransItemOpening ";
                    // The copy reads every saved line for the year in scope, not just rows from
                    // dtYearOpening, though the deletes above already cleared older lines for that
                    // same scope.
                    strSql += "WHERE (TransItemOpening.YearNumber = " + bytYearNumber + ")";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                        strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    
                    // The && skips the copy entirely when an earlier step failed.
                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = DataAccess.BLL.BLDataAccess.objErr;
                }

                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAMstrItemOpening : SaveYearOpening", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears a year's opening lines and its type-118 stock rows in the same scope as
        /// SaveYearOpening. The result reports only the second delete.
        /// </summary>
        public bool DeleteEntireOpeningStock(int intYearNumber)
        {
            string strSql = "";
            int intTransTypeNumber = 0;
            bool blnFlag = false;

            try
            {
                intTransTypeNumber = 118;

                strSql = "DELETE FROM TransItemOpening ";
                strSql += "WHERE (YearNumber = " + intYearNumber + ")";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                
                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "DELETE FROM TransItemStock ";
                strSql += "WHERE (TransHeadNumber = " + intYearNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSql += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                
                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DAHSNCodeExcel : DeleteEntireOpeningStock", e.Message);
                return false;
            }
        }
        #endregion Save and Delete the Details
    }
}
