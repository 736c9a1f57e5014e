/*
 * Loads spreadsheet price and discount rows into the ExcelPriceUpdation staging table, checks the
 * staged prices, reads them back joined to MstrItems for editing, and finally writes them into
 * MstrItemPrice or MstrItemRates. Every statement is built as SQL text and run through
 * BLDataAccess. Failures are reported by a false or null return, with details left in the shared
 * static objErr. Price data moves through SaveExcelPrice, DeleteZeroPrice, ValidateExcelPrice,
 * SearchExcelPrice and SaveExcelItemPrice. Discounts take the parallel path of SaveExcelDiscount,
 * SearchExcelDiscount and SaveExcelItemDiscount. A full load in either path empties the staging
 * table before inserting, so both paths share and overwrite it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    /// <summary>
    /// Holds no instance state: each public method works only through BLDataAccess and the static
    /// objErr, so any instance behaves the same.
    /// </summary>
    class DAExcelPrice
    {
        /// <summary>
        /// Static, so all instances share the last error. Several methods replace it with
        /// BLDataAccess.objErr instead of writing into it, so callers must read it right after the
        /// call that failed.
        /// </summary>
        public static BOError objErr = new BOError();
        #region Methods
        #region Private
        /// <summary>
        /// To make a text value safe inside a quoted SQL literal
        /// </summary>
        private static string SqlText(string p_strValue)
        {
            // Doubles each single quote so the value can sit between quotes in a SQL literal
            // without ending it early: O'Neil becomes O''Neil. A null input is returned as null.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
        #endregion

        #region Public
        /// <summary>
        /// To Validate Excel Price
        /// </summary>
        /// <returns></returns>
        public bool ValidateExcelPrice()
        {
            string strSql = "";
            long lngItemCount = 0;
            try
            {
                // First rule: a staged item whose seven prices are all zero is rejected.
                // DeleteZeroPrice removes exactly these rows, so running it first lets this check
                // pass.
                strSql = "SELECT COUNT(ItemCode) AS ItemCount ";
                strSql += "FROM ExcelPriceUpdation ";
                strSql += "WHERE (MaxRetailPrice = 0) AND (RetailSalesPrice = 0) AND (DealerSalesPrice = 0) AND (MemberSalesPrice = 0) AND (BranchSalesPrice = 0) AND (MinOperatingPrice = 0) AND (ItemCostPrice = 0)";
                // The returned value is treated as a row count, and any positive count fails the
                // check. The four checks run in this order, and the first one that fails sets
                // error code 1 and stops.
                lngItemCount = BLDataAccess.ExecuteNonScalarQuery(strSql);
                if (lngItemCount > 0)
                {
                    objErr.SetError(1, "ValidateMasterPrice", "Entire prices of an item can not be zero");
                    return false;
                }
                
                // When an MRP is given, no nonzero sales price or MOP may exceed it. For example,
                // MRP 100 with Retail 120 fails, while MRP 100 with Retail 0 is ignored. Cost is
                // checked separately below.
                strSql = "SELECT COUNT(ItemCode) AS ItemCount ";
                strSql += "FROM ExcelPriceUpdation ";
                strSql += "WHERE (MaxRetailPrice > 0) ";
                strSql += "AND ((MaxRetailPrice < RetailSalesPrice AND RetailSalesPrice <> 0) OR (MaxRetailPrice < DealerSalesPrice AND DealerSalesPrice <> 0) OR (MaxRetailPrice < MemberSalesPrice AND MemberSalesPrice <> 0) OR (MaxRetailPrice < BranchSalesPrice AND BranchSalesPrice <> 0) OR (MaxRetailPrice < MinOperatingPrice AND MinOperatingPrice <> 0)) ";
                lngItemCount = BLDataAccess.ExecuteNonScalarQuery(strSql);
                if (lngItemCount > 0)
                {
                    objErr.SetError(1, "ValidateMasterPrice", "If Max Retail Price is specified,\nAll Sales Prices should be less than maximum (MRP) price");
                    return false;
                }

                //for cost price
                strSql = "SELECT COUNT(ItemCode) AS ItemCount ";
                strSql += "FROM ExcelPriceUpdation ";
                // A nonzero cost must not exceed any nonzero price, MRP included. For example,
                // cost 50 with Dealer 40 fails. A price equal to the cost still passes, because
                // the comparison is strictly greater-than.
                strSql += "WHERE (ItemCostPrice > 0) AND ";
                strSql += "((ItemCostPrice > MaxRetailPrice AND MaxRetailPrice <> 0) OR (ItemCostPrice > RetailSalesPrice AND RetailSalesPrice <> 0) OR (ItemCostPrice > MemberSalesPrice AND MemberSalesPrice <> 0) OR (ItemCostPrice > DealerSalesPrice AND DealerSalesPrice <> 0) OR (ItemCostPrice > BranchSalesPrice AND BranchSalesPrice <> 0) OR (ItemCostPrice > MinOperatingPrice AND MinOperatingPrice <> 0))";
                lngItemCount = BLDataAccess.ExecuteNonScalarQuery(strSql);
                if (lngItemCount > 0)
                {
                    objErr.SetError(1, "ValidateMasterPrice", "If Cost Price is specified,\nSpecified Sales Prices should be greater than Cost price");
                    return false;
                }

                //for min operating price
                strSql = "SELECT COUNT(ItemCode) AS ItemCount ";
                strSql += "FROM ExcelPriceUpdation ";
                // A nonzero MOP must not exceed any nonzero sales price or the MRP. For example,
                // MOP 80 with Branch 70 fails, while MOP 80 with Branch 0 passes.
                strSql += "WHERE (MinOperatingPrice > 0) AND ";
                strSql += "((MinOperatingPrice > RetailSalesPrice AND RetailSalesPrice <> 0) OR (MinOperatingPrice > DealerSalesPrice AND DealerSalesPrice <> 0) OR (MinOperatingPrice > MemberSalesPrice AND MemberSalesPrice <> 0) OR (MinOperatingPrice > BranchSalesPrice AND BranchSalesPrice <> 0) OR (MinOperatingPrice > MaxRetailPrice AND MaxRetailPrice <> 0)) ";
                lngItemCount = BLDataAccess.ExecuteNonScalarQuery(strSql);
                if (lngItemCount > 0)
                {
                    objErr.SetError(1, "ValidateMasterPrice", "If Min Operating Price is specified,\nAll Sales Prices should be greater than minimum (MOP) price");
                    return false;
                }
                
                // Reached only when all four counts were zero.
                return true;
            }
            catch (Exception ex)
            {
                // Code -1 marks an exception, apart from the code 1 used for rule failures above.
                objErr.SetError(-1, "ValidateExcelPrice", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// To Save Excel Price
        /// </summary>
        public bool SaveExcelPrice(DataTable dtItemPrice)
        {
            const string c_MethodName = "SaveExcelPrice";
            string strSql = "";
            bool blnModified = false;

            try
            {
                // The PriceEdited column exists only in tables that came from SearchExcelPrice.
                // Its presence selects edit mode, which updates staged rows; its absence selects a
                // fresh spreadsheet load, which replaces all staged rows.
                blnModified = dtItemPrice.Columns.Contains("PriceEdited");
                if (blnModified)
                {
                    // PriceEdited is text ('0' from the search), so the filter compares against
                    // the string '1'. ToTable builds a new table, so the caller's table is not
                    // modified.
                    dtItemPrice = new DataView(dtItemPrice) { RowFilter = "PriceEdited = '1'" }.ToTable();

                    for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                    {
                        strSql = "UPDATE ExcelPriceUpdation ";
                        // All seven prices are overwritten, zeros included, and rows are matched
                        // by ItemCode. If several staged rows share a code, each of them receives
                        // the same values.
                        strSql += "SET RetailSalesPrice = " + dtItemPrice.Rows[intCtrI]["RetailSalesPrice"].UnboxDouble() + ", DealerSalesPrice = " + dtItemPrice.Rows[intCtrI]["DealerSalesPrice"].UnboxDouble() + ", MemberSalesPrice = " + dtItemPrice.Rows[intCtrI]["MemberSalesPrice"].UnboxDouble() + ", BranchSalesPrice = " + dtItemPrice.Rows[intCtrI]["BranchSalesPrice"].UnboxDouble() + ", MinOperatingPrice = " + dtItemPrice.Rows[intCtrI]["MinOperatingPrice"].UnboxDouble() + ", MaxRetailPrice = " + dtItemPrice.Rows[intCtrI]["MaxRetailPrice"].UnboxDouble() + ", ItemCostPrice = " + dtItemPrice.Rows[intCtrI]["ItemCostPrice"].UnboxDouble() + " ";
                        strSql += "WHERE (ItemCode = '" + SqlText(dtItemPrice.Rows[intCtrI]["ItemCode"].UnboxString()) + "')";

                        BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }
                else
                {
                    // Spreadsheet columns may be missing. Adding them lets the insert below read
                    // every column by name; added columns start empty in every row.
                    if (!dtItemPrice.Columns.Contains("MRP"))
                        dtItemPrice.Columns.Add("MRP", typeof(double));
                    if (!dtItemPrice.Columns.Contains("MOP"))
                        dtItemPrice.Columns.Add("MOP", typeof(double));
                    if (!dtItemPrice.Columns.Contains("Cost"))
                        dtItemPrice.Columns.Add("Cost", typeof(double));
                    if (!dtItemPrice.Columns.Contains("RetailPrice"))
                        dtItemPrice.Columns.Add("RetailPrice", typeof(double));
                    if (!dtItemPrice.Columns.Contains("MemberPrice"))
                        dtItemPrice.Columns.Add("MemberPrice", typeof(double));
                    if (!dtItemPrice.Columns.Contains("DealerPrice"))
                        dtItemPrice.Columns.Add("DealerPrice", typeof(double));
                    if (!dtItemPrice.Columns.Contains("BranchPrice"))
                        dtItemPrice.Columns.Add("BranchPrice", typeof(double));

                    // Clears the whole staging table, including any discount rates loaded by
                    // SaveExcelDiscount. The load proceeds only if this succeeds.
                    strSql = "DELETE FROM ExcelPriceUpdation";
                    if (!BLDataAccess.ExecuteNonQuery(strSql))
                    {
                        // On failure, the data layer's error object is adopted so the caller sees
                        // its message.
                        objErr = BLDataAccess.objErr;
                        return false;
                    }

                    for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                    {
                        // The column list and the value order must stay in step: RetailPrice,
                        // MemberPrice, DealerPrice, BranchPrice, MOP, MRP and Cost map to the
                        // seven staging price columns in that order.
                        strSql = "INSERT INTO ExcelPriceUpdation (ItemCode, RetailSalesPrice, MemberSalesPrice, DealerSalesPrice, BranchSalesPrice, MinOperatingPrice, MaxRetailPrice, ItemCostPrice)";
                        strSql += "VALUES ('" + SqlText(dtItemPrice.Rows[intCtrI]["ItemCode"].UnboxString()) + "',";
                        strSql += "" + dtItemPrice.Rows[intCtrI]["RetailPrice"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["MemberPrice"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["DealerPrice"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["BranchPrice"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["MOP"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["MRP"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["Cost"].UnboxDouble() + ")";

                        if (!BLDataAccess.ExecuteNonQuery(strSql))
                        {
                            // Stops at the first failed insert. Rows inserted before it are not
                            // removed here.
                            objErr = BLDataAccess.objErr;
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                // Exceptions, such as a missing ItemCode column, are recorded under this method's
                // name.
                objErr.SetError(-1, c_MethodName, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// To Search Excel Price
        /// </summary>
        /// <returns></returns>
        public DataTable SearchExcelPrice()
        {
            string strSql;
            int intSlNo = 1;
            DataTable dtbl;
            const string c_MethodName = "SearchExcelPrice";

            strSql = "";
            dtbl = new DataTable();

            try
            {
                // The inner join drops any staged code that has no MstrItems row. The constant '0'
                // AS PriceEdited seeds the edit flag that SaveExcelPrice later filters on.
                strSql = "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic AS UnitNumber, MstrItems.ItemName, ExcelPriceUpdation.ItemCode, ExcelPriceUpdation.RetailSalesPrice, ExcelPriceUpdation.DealerSalesPrice, ExcelPriceUpdation.MemberSalesPrice, ExcelPriceUpdation.BranchSalesPrice, ExcelPriceUpdation.MinOperatingPrice, ExcelPriceUpdation.MaxRetailPrice, ExcelPriceUpdation.ItemCostPrice, '0' AS PriceEdited ";
                strSql += "FROM ExcelPriceUpdation INNER JOIN MstrItems ON ExcelPriceUpdation.ItemCode = MstrItems.ItemCode ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                // SlNumber is added after the query, so it holds display order only and is never
                // written back.
                dtbl.Columns.Add("SlNumber", typeof(int));

                // Numbers rows 1, 2, 3 and so on in the order the query returned them.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, c_MethodName, exc.Message);
                // Returns null rather than an empty table on failure, so callers must check for
                // null.
                return null;
            }
        }

        /// <summary>
        /// To Save Excel Item Price
        /// </summary>
        public bool SaveExcelItemPrice(DataTable dtItemPrice)
        {
            const string c_MethodName = "SaveExcelItemPrice";
            string strSql = "", strCols = "", strValues = "", strItemValues = "";
            bool blnSaved = false;
            double dblTemp = 0;
            long lngPriceNumber = 0;
            DataTable dtPrice = new DataTable();

            try
            {
                // The next free key is fetched once and raised by one only when a row is inserted.
                // For example, with next key 501 and rows "existing, new, new", the two inserts
                // get 501 and 502.
                lngPriceNumber = BLDataAccess.NextKeyNumber("MstrItemPrice", "PriceNumber");
                for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                {
                    // Looks for the item's batch-0 price row for that unit. Its presence decides
                    // between update and insert.
                    strSql = "SELECT PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                    strSql += "FROM MstrItemPrice ";
                    strSql += "WHERE (ItemNumber = " + dtItemPrice.Rows[intCtrI]["ItemNumber"].UnboxDouble() + ")";
                    strSql += "AND (UnitNumber = " + dtItemPrice.Rows[intCtrI]["UnitNumber"].UnboxDouble() + ")";
                    strSql += "AND (BatchNumber = 0)";
                    dtPrice = BLDataAccess.ExecuteDataQuery(strSql);

                    if (dtPrice.Rows.Count > 0)
                    {
                        strItemValues = "";
                        // Only prices above zero are written, so a zero or negative entry leaves
                        // the stored price unchanged.
                        dblTemp = dtItemPrice.Rows[intCtrI]["RetailSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "RetailSalesPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["DealerSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "DealerSalesPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["MemberSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "MemberSalesPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["BranchSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "BranchSalesPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["MinOperatingPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "MinOperatingPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["MaxRetailPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "MaxRetailPrice = " + dblTemp + ", ";
                        dblTemp = dtItemPrice.Rows[intCtrI]["ItemCostPrice"].UnboxDouble();
                        if (dblTemp > 0)
                            strItemValues += "ItemCostPrice = " + dblTemp + ", ";

                        // If no price is positive, nothing runs for this row and blnSaved keeps
                        // its earlier value.
                        if (!string.IsNullOrEmpty(strItemValues))
                        {
                            // Each SET item ends with a comma, and the trailing BatchNumber = 0
                            // completes the list. For example, MRP 150 alone gives "SET
                            // MaxRetailPrice = 150, BatchNumber = 0".
                            strSql = "UPDATE MstrItemPrice SET " + strItemValues + "BatchNumber = 0 ";
                            strSql += "WHERE (ItemNumber = " + dtItemPrice.Rows[intCtrI]["ItemNumber"].UnboxDouble() + ")";
                            strSql += "AND (UnitNumber = " + dtItemPrice.Rows[intCtrI]["UnitNumber"].UnboxDouble() + ")";
                            strSql += "AND (BatchNumber = 0)";

                            blnSaved = BLDataAccess.ExecuteNonQuery(strSql);
                            objErr = BLDataAccess.objErr;
                        }
                    }
                    else
                    {
                        // Columns and values grow in parallel, so every column added below needs
                        // its value added in the same step. Omitted price columns take the
                        // database defaults.
                        strCols = "INSERT INTO MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, ";
                        strValues = "VALUES (" + lngPriceNumber + "," + dtItemPrice.Rows[intCtrI]["ItemNumber"].UnboxDouble() + ", " + dtItemPrice.Rows[intCtrI]["UnitNumber"].UnboxDouble() + ", ";

                        dblTemp = dtItemPrice.Rows[intCtrI]["RetailSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "RetailSalesPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["DealerSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "DealerSalesPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["MemberSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "MemberSalesPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["BranchSalesPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "BranchSalesPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["MinOperatingPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "MinOperatingPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["MaxRetailPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "MaxRetailPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        dblTemp = dtItemPrice.Rows[intCtrI]["ItemCostPrice"].UnboxDouble();
                        if (dblTemp > 0)
                        {
                            strCols += "ItemCostPrice, ";
                            strValues += dblTemp + ", ";
                        }
                        // BatchNumber closes both lists without a trailing comma and marks the row
                        // as batch 0.
                        strCols += "BatchNumber) ";
                        strValues += "0)";
                        lngPriceNumber += 1;

                        strSql = strCols + strValues;

                        blnSaved = BLDataAccess.ExecuteNonQuery(strSql);
                        objErr = BLDataAccess.objErr;
                    }
                }

                // Reflects only the last statement executed; earlier failures do not stop the
                // loop. It is false for an empty table or when no row had a positive price.
                return blnSaved;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, c_MethodName, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// To Save Excel Discount
        /// </summary>
        public bool SaveExcelDiscount(DataTable dtItemPrice)
        {
            string strSql = "";
            bool blnModified = false;

            try
            {
                // Uses the same mode switch as SaveExcelPrice. PriceEdited comes from
                // SearchExcelDiscount in edit mode.
                blnModified = dtItemPrice.Columns.Contains("PriceEdited");
                if (blnModified)
                {
                    // A copy holding only the edited rows; the caller's table is left as it is.
                    dtItemPrice = new DataView(dtItemPrice) { RowFilter = "PriceEdited = '1'" }.ToTable();

                    for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                    {
                        strSql = "UPDATE ExcelPriceUpdation ";
                        // All six discount rates are overwritten, zeros included, on every staged
                        // row with this ItemCode.
                        strSql += "SET DiscRateMaxPrice = " + dtItemPrice.Rows[intCtrI]["DiscRateMaxPrice"].UnboxDouble() + ", DiscRateRetail = " + dtItemPrice.Rows[intCtrI]["DiscRateRetail"].UnboxDouble() + ", DiscRateMember = " + dtItemPrice.Rows[intCtrI]["DiscRateMember"].UnboxDouble() + ", DiscRateDealer = " + dtItemPrice.Rows[intCtrI]["DiscRateDealer"].UnboxDouble() + ", DiscRateBranch = " + dtItemPrice.Rows[intCtrI]["DiscRateBranch"].UnboxDouble() + ", DiscRateMinPrice = " + dtItemPrice.Rows[intCtrI]["DiscRateMinPrice"].UnboxDouble() + " ";
                        strSql += "WHERE (ItemCode = '" + SqlText(dtItemPrice.Rows[intCtrI]["ItemCode"].UnboxString()) + "')";

                        BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }
                else
                {
                    // Adds any missing spreadsheet discount columns so the insert can read all six
                    // by name.
                    if (!dtItemPrice.Columns.Contains("MRPDisc"))
                        dtItemPrice.Columns.Add("MRPDisc", typeof(double));
                    if (!dtItemPrice.Columns.Contains("RetailDisc"))
                        dtItemPrice.Columns.Add("RetailDisc", typeof(double));
                    if (!dtItemPrice.Columns.Contains("MemberDisc"))
                        dtItemPrice.Columns.Add("MemberDisc", typeof(double));
                    if (!dtItemPrice.Columns.Contains("DealerDisc"))
                        dtItemPrice.Columns.Add("DealerDisc", typeof(double));
                    if (!dtItemPrice.Columns.Contains("BranchDisc"))
                        dtItemPrice.Columns.Add("BranchDisc", typeof(double));
                    if (!dtItemPrice.Columns.Contains("MOPDisc"))
                        dtItemPrice.Columns.Add("MOPDisc", typeof(double));

                    // Clears every staged row, including prices from SaveExcelPrice, so the new
                    // rows hold only discounts and their price columns take the database defaults.
                    strSql = "DELETE FROM ExcelPriceUpdation";
                    BLDataAccess.ExecuteNonQuery(strSql);

                    for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                    {
                        strSql = "INSERT INTO ExcelPriceUpdation (ItemCode, DiscRateMaxPrice, DiscRateRetail, DiscRateMember, DiscRateDealer, DiscRateBranch, DiscRateMinPrice)";
                        // MRPDisc, RetailDisc, MemberDisc, DealerDisc, BranchDisc and MOPDisc fill
                        // the six DiscRate columns in the listed order.
                        strSql += "VALUES ('" + SqlText(dtItemPrice.Rows[intCtrI]["ItemCode"].UnboxString()) + "', " + dtItemPrice.Rows[intCtrI]["MRPDisc"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["RetailDisc"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["MemberDisc"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["DealerDisc"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["BranchDisc"].UnboxDouble() + "," + dtItemPrice.Rows[intCtrI]["MOPDisc"].UnboxDouble() + ")";
                                            
                        BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }

                // The results of the delete and the inserts are not checked, so only an exception
                // makes this return false.
                return true;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "SaveExcelDiscount", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// To Search Excel Discount
        /// </summary>
        /// <returns></returns>
        public DataTable SearchExcelDiscount()
        {
            string strSql;
            int intSlNo = 1;
            DataTable dtbl;
            const string c_MethodName = "SearchExcelDiscount";

            strSql = "";
            dtbl = new DataTable();

            try
            {
                // Mirrors SearchExcelPrice but returns the discount columns. The same join drops
                // staged codes with no master item.
                strSql = "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic AS UnitNumber, MstrItems.ItemName, ExcelPriceUpdation.ItemCode, ExcelPriceUpdation.DiscRateMaxPrice, ExcelPriceUpdation.DiscRateRetail, ExcelPriceUpdation.DiscRateMember, ExcelPriceUpdation.DiscRateDealer, ExcelPriceUpdation.DiscRateBranch, ExcelPriceUpdation.DiscRateMinPrice, '0' AS PriceEdited ";
                strSql += "FROM ExcelPriceUpdation INNER JOIN MstrItems ON ExcelPriceUpdation.ItemCode = MstrItems.ItemCode ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                dtbl.Columns.Add("SlNumber", typeof(int));

                // Numbers rows from 1 in query order, for display.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, c_MethodName, exc.Message);
                return null;
            }
        }

        /// <summary>
        /// To Save Excel Item Discount
        /// </summary>
        public bool SaveExcelItemDiscount(DataTable dtItemPrice)
        {
            const string c_MethodName = "SaveExcelItemDiscount";
            string strSql = "";
            bool blnSaved = false;
            double dblDiscRateMaxPrice = 0, dblDiscRateRetail = 0, dblDiscRateMember = 0, dblDiscRateDealer = 0, dblDiscRateBranch = 0, dblDiscRateMinPrice = 0;
            long lngItemNumber = 0;
            DataTable dtPrice = new DataTable();

            try
            {
                // Each row is an upsert into MstrItemRates, keyed by item number only, with no
                // unit or batch.
                for (int intCtrI = 0; intCtrI < dtItemPrice.Rows.Count; intCtrI++)
                {
                    lngItemNumber = dtItemPrice.Rows[intCtrI]["ItemNumber"].UnboxLongInt();
                    dblDiscRateMaxPrice = dtItemPrice.Rows[intCtrI]["DiscRateMaxPrice"].UnboxDouble();
                    dblDiscRateRetail = dtItemPrice.Rows[intCtrI]["DiscRateRetail"].UnboxDouble();
                    dblDiscRateMember = dtItemPrice.Rows[intCtrI]["DiscRateMember"].UnboxDouble();
                    dblDiscRateDealer = dtItemPrice.Rows[intCtrI]["DiscRateDealer"].UnboxDouble();
                    dblDiscRateBranch = dtItemPrice.Rows[intCtrI]["DiscRateBranch"].UnboxDouble();
                    dblDiscRateMinPrice = dtItemPrice.Rows[intCtrI]["DiscRateMinPrice"].UnboxDouble();

                    strSql = "SELECT ItemNumber, DiscRateMaxPrice, DiscRateRetail, DiscRateMember, DiscRateDealer, DiscRateBranch, DiscRateMinPrice ";
                    strSql += "FROM MstrItemRates ";
                    strSql += "WHERE (ItemNumber = " + lngItemNumber + ")";
                    dtPrice = BLDataAccess.ExecuteDataQuery(strSql);

                    if (dtPrice.Rows.Count > 0)
                    {
                        // Unlike the price save, every rate is written, so a zero here clears a
                        // stored discount.
                        strSql = "UPDATE MstrItemRates SET DiscRateMaxPrice = " + dblDiscRateMaxPrice + ", DiscRateRetail = " + dblDiscRateRetail + ", DiscRateMember = " + dblDiscRateMember + ", DiscRateDealer = " + dblDiscRateDealer + ", DiscRateBranch = " + dblDiscRateBranch + ", DiscRateMinPrice = " + dblDiscRateMinPrice + " ";
                        strSql += "WHERE (ItemNumber = " + lngItemNumber + ")";                        
                    }
                    else
                    {
                        strSql = "INSERT INTO MstrItemRates (ItemNumber, DiscRateMaxPrice, DiscRateRetail, DiscRateMember, DiscRateDealer, DiscRateBranch, DiscRateMinPrice) ";
                        strSql += "VALUES (" + lngItemNumber + ", " + dblDiscRateMaxPrice + ", " + dblDiscRateRetail + ", " + dblDiscRateMember + ", " + dblDiscRateDealer + ", " + dblDiscRateBranch + ", " + dblDiscRateMinPrice + ")";
                    }

                    // Each row overwrites the result and the error, so the return value reflects
                    // only the last row; an empty table gives false.
                    blnSaved = BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = BLDataAccess.objErr;
                }

                return blnSaved;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, c_MethodName, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// To Delete 'Zero' from Price
        /// </summary>
        public bool DeleteZeroPrice()
        {
            string strSql = "";
            bool blnDeleted = false;
            try
            {
                // Removes exactly the rows that ValidateExcelPrice's first check rejects, namely
                // those with all seven prices zero.
                strSql = "DELETE FROM ExcelPriceUpdation ";
                strSql += "WHERE (MaxRetailPrice = 0) AND (RetailSalesPrice = 0) AND (DealerSalesPrice = 0) AND (MemberSalesPrice = 0) AND (BranchSalesPrice = 0) AND (MinOperatingPrice = 0) AND (ItemCostPrice = 0)";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSql);
                // The data layer's error is adopted whether or not the delete succeeded.
                objErr = BLDataAccess.objErr;
                return blnDeleted;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DeleteZeroPrice", exc.Message);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
