/*
 * Reads and writes the line items of sales-type transactions. SaveDetails writes a transaction's
 * detail rows into a table named by the head object and adds matching expense and authentication
 * rows. SeekDetails joins those rows back to item, unit, batch, ledger, price and expense data,
 * and ConvertDataToObject turns the result into line objects. FindDetails and ImportDetails chain
 * these two, ImportDetails reading from another server. Detail and expense rows are paired by head
 * number and a serial number taken from each line's position. Failures come back as a false or
 * null result, mostly with a message left in objErr, rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;
using TransTools.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Sales line persistence built on DATransStockDetails, whose SaveItemStock and objErr it uses;
    /// it declares no fields, so every method works only from its arguments and that inherited
    /// error holder.
    /// </summary>
    public class DATransSalesDetails : DATransStockDetails
    {
        /// <summary>
        /// Writes every line of one transaction to its details table, plus optional expense and
        /// authentication rows, then updates item stock. Returns false and leaves the message in
        /// objErr when a delete or an insert fails.
        /// </summary>
        public bool SaveDetails(List<BOTransSalesGroupDetails> boDetails, BOTransBasic boHeadBasic)
        {
            // intI is the position in the line list, and intI + 1 becomes the serial number stored
            // with each row.
            int intI = 0;
            int intSerialNo = 0;
            // Holds the outcome of the latest statement. Later steps run only while it is true,
            // and it is the method's final result.
            bool blnReturn = false;
            string strSqlCommand = "";
            int intAuthType = 0;
            string strActionTime = "";
            string strTableName = "";

            BOTransSalesGroupDetails boDetail = new BOTransSalesGroupDetails();

            try
            {
                blnReturn = true;

                // The details table differs by transaction type, so its name comes from the head
                // object. An empty name stops the save before any SQL runs.
                strTableName = boHeadBasic.TransDetailsTableName;

                if (string.IsNullOrEmpty(strTableName))
                {
                    // Set Return Error Message
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return false;
                }

                // In edit mode the stored lines are deleted first and every line is then inserted
                // again, so a save fully replaces the transaction's lines instead of updating rows
                // one by one.
                if (boHeadBasic.EditMode == true)
                {
                    // Delete All Stock Details
                    strSqlCommand = "DELETE FROM " + strTableName + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                    // Only TransHeadNumber filters this delete because the table named by the head
                    // object is already specific to the transaction type.
                    blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                    objErr = BLDataAccess.objErr;

                    // Delete All Stock Expense Details
                    strSqlCommand = "DELETE FROM TransItemExpense WHERE (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ") AND (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                    // TransItemExpense holds rows of several transaction types, so its delete
                    // filters by both type and head number. It is skipped when the first delete
                    // failed.
                    if (blnReturn == true)
                    {
                        blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                        objErr = BLDataAccess.objErr;
                    }

                }

                // If a delete failed, the whole insert loop is skipped. SaveItemStock below still
                // runs, and false is returned.
                if (blnReturn == true)
                {
                    // Update Stock Details
                    for (intI = 0; intI < boDetails.Count(); intI++)
                    {
                        boDetail = boDetails[intI];

                        // Lines with ItemNumber 0 are skipped but still use up a position. For
                        // items 5, 0, 7 the saved serial numbers are 1 and 3, and 2 is never
                        // written. That serial number links the detail row to its expense and
                        // authentication rows and to SeekDetails' expense join.
                        if (boDetail.ItemNumber != 0)
                        {
                            // Get Current Row Number to Set Serial Number
                            intSerialNo = intI + 1;

                            // The string from UnboxDateString is spliced into the VALUES list
                            // without added quotes, so the helper's returned text is used directly
                            // as the SQL value for ItemExpiryDate.
                            strActionTime = BLCommon.UnboxDateString(boDetail.ItemExpiryDate);

                            // The 46 column names here must stay in the same order as the values
                            // built next. Adding a field means changing both lists at the same
                            // position. ExpiryDateInfo, ItemRemarks and QuantityFormula are the
                            // only values wrapped in quotes and passed through SqlText.
                            strSqlCommand = "INSERT INTO " + strTableName + "(TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, PriceTypeNumber, MaxRetailPrice, ItemNetPrice, ItemUnitPrice, ExtraPrice, NetUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, ItemKFCRate, ItemKFCAmount, ItemTotalAmount, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, StockQuantity, BasicQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, ServiceRate, ServiceAmount, LedgerNumber, AddCessRate, AddCessAmount, QuantityFormula)";
                            // -- Data ---
                            strSqlCommand += "VALUES (" + boHeadBasic.TransHeadNumber + ", " + intSerialNo + ", " + boDetail.ItemNumber + ", " + boDetail.UnitNumber + ", " + boDetail.BatchNumber + ", " +
                                     boDetail.PriceTypeNumber + ", " + boDetail.MaxRetailPrice + ", " + boDetail.ItemNetPrice + ", " + boDetail.ItemUnitPrice + "," + boDetail.ExtraPrice + "," +
                                     boDetail.NetUnitPrice + ", " + boDetail.ItemQuantity + ", " + boDetail.DiscQuantity + ", " + boDetail.GrossAmount + ", " + boDetail.ItemDiscRate + ", " +
                                     boDetail.ItemDiscAmount + ", " + boDetail.SpecialDiscRate + ", " + boDetail.SpecialDiscAmount + ", " + boDetail.TotalDiscAmount + ", " + boDetail.ItemNetAmount + ", " +
                                     boDetail.SalesTaxRate + ", " + boDetail.SalesTaxAmount + ", " + boDetail.ItemCessRate + ", " + boDetail.ItemCessAmount + ", " +
                                     boDetail.ItemKFCRate + ", " + boDetail.ItemKFCAmount + ", " + boDetail.ItemTotalAmount + ", " + boDetail.ItemCostAmount + ", " + strActionTime + ", '" + SqlText(boDetail.ExpiryDateInfo) + "', '" +
                                     SqlText(boDetail.ItemRemarks) + "', " + boDetail.StockQuantity + ", " + boDetail.BasicQuantity + ", " + boDetail.VolumeQuantity + ", " + boDetail.IGSTRate + ", " + boDetail.IGSTAmount + ", " +
                                     boDetail.CGSTRate + ", " + boDetail.CGSTAmount + ", " + boDetail.SGSTRate + ", " + boDetail.SGSTAmount + ", " + boDetail.ServiceRate + ", " + boDetail.ServiceAmount + ", " +
                                      boDetail.LedgerNumber + ", " + boDetail.AddCessRate + ", " + boDetail.AddCessAmount + ", '" + SqlText(boDetail.QuantityFormula) + "')";

                            // objErr is refreshed after each statement so the caller sees the
                            // latest message. A failed insert returns false at once, skipping the
                            // remaining lines and SaveItemStock.
                            blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                            objErr = BLDataAccess.objErr;

                            if (blnReturn == false)
                            {
                                return false;
                            }


                            // An expense row is written only when at least one of five amounts is
                            // nonzero; rates alone never cause one. A line whose only such figure
                            // is ServiceAmount 12.5 still gets a row. ServiceRate and
                            // ServiceAmount are stored both here and in the details row.
                            if (boDetail.SalesExpAmount != 0 || boDetail.OtherExpAmount != 0 || boDetail.ServiceAmount != 0 || boDetail.ItemIncenAmount != 0 || boDetail.ItemCommAmount != 0)
                            {
                                strSqlCommand = "INSERT INTO TransItemExpense (TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, SalesExpRate, SalesExpAmount, OtherExpRate, OtherExpAmount, ServiceRate, ServiceAmount, ItemIncenRate, ItemIncenAmount, ItemCommRate, ItemCommAmount) ";
                                strSqlCommand += "VALUES (" + boHeadBasic.TransHeadNumber + "," + boHeadBasic.TransTypeNumber + "," + intSerialNo + "," + boDetail.ItemNumber + "," +
                                     boDetail.SalesExpRate + "," + boDetail.SalesExpAmount + "," + boDetail.OtherExpRate + "," + boDetail.OtherExpAmount + "," +
                                     boDetail.ServiceRate + "," + boDetail.ServiceAmount + ", " + boDetail.ItemIncenRate + ", " + boDetail.ItemIncenAmount + ", " + boDetail.ItemCommRate + ", " + boDetail.ItemCommAmount + ")";

                                blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                                objErr = BLDataAccess.objErr;

                                if (blnReturn == false)
                                {
                                    return false;
                                }

                            }

                            // Up to three authentication rows can be written per line, one per
                            // kind: type 1 for UserNumberPriceEdit, 2 for UserNumberDiscount, 3
                            // for UserNumberQuantity. Each is written only when that user number
                            // is nonzero. BOGlobal.UserNumber is recorded as creator, and the
                            // pre-edit value goes into ItemDefaultValue.
                            if (boDetail.UserNumberPriceEdit != 0)
                            {
                                intAuthType = 1;

                                // The entry time is local time as day, abbreviated month,
                                // four-digit year and a 24-hour clock. The invariant culture keeps
                                // the month abbreviation the same whatever the machine's culture
                                // is.
                                strSqlCommand = "INSERT INTO TransAuthentication (TransTypeNumber, TransHeadNumber, TransSerialNumber, AuthenticationType, EnrtyDateTime, ItemNumber, UserNumberCreated, UserNumberAuthentic, ItemDefaultValue) ";
                                strSqlCommand += "VALUES (" + boHeadBasic.TransTypeNumber + "," + boHeadBasic.TransHeadNumber + "," + intSerialNo + "," + intAuthType + ",'" +
                                    DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'," + boDetail.ItemNumber + "," + BOGlobal.UserNumber + "," + boDetail.UserNumberPriceEdit + "," + boDetail.PriceBeforeEdit + ")";

                                blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                                // Unlike the detail and expense inserts, objErr is copied here
                                // only on failure.
                                if (blnReturn == false) { objErr = BLDataAccess.objErr; return false; }

                            }

                            if (boDetail.UserNumberDiscount != 0)
                            {
                                intAuthType = 2;

                                strSqlCommand = "INSERT INTO TransAuthentication (TransTypeNumber, TransHeadNumber, TransSerialNumber, AuthenticationType, EnrtyDateTime, ItemNumber, UserNumberCreated, UserNumberAuthentic, ItemDefaultValue) ";
                                strSqlCommand += "VALUES (" + boHeadBasic.TransTypeNumber + "," + boHeadBasic.TransHeadNumber + "," + intSerialNo + "," + intAuthType + ",'" +
                                    DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'," + boDetail.ItemNumber + "," + BOGlobal.UserNumber + "," + boDetail.UserNumberDiscount + "," + boDetail.DiscBeforeEdit + ")";

                                blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                                if (blnReturn == false) { objErr = BLDataAccess.objErr; return false; }

                            }

                            if (boDetail.UserNumberQuantity != 0)
                            {
                                intAuthType = 3;

                                // A quantity authorisation has no pre-edit value on the line
                                // object, so ItemDefaultValue is written as a literal 0.
                                strSqlCommand = "INSERT INTO TransAuthentication (TransTypeNumber, TransHeadNumber, TransSerialNumber, AuthenticationType, EnrtyDateTime, ItemNumber, UserNumberCreated, UserNumberAuthentic, ItemDefaultValue) ";
                                strSqlCommand += "VALUES (" + boHeadBasic.TransTypeNumber + "," + boHeadBasic.TransHeadNumber + "," + intSerialNo + "," + intAuthType + ",'" +
                                    DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'," + boDetail.ItemNumber + "," + BOGlobal.UserNumber + "," + boDetail.UserNumberQuantity + ",0)";

                                blnReturn = BLDataAccess.ExecuteNonQuery(strSqlCommand);
                                if (blnReturn == false) { objErr = BLDataAccess.objErr; return false; }

                            }

                        }

                    }


                }

                // Update Main Stock
                SaveItemStock(boHeadBasic);

                // The result reflects only the deletes and inserts. SaveItemStock's outcome is not
                // checked, and it runs even when a delete failed.
                return blnReturn;
            }
            catch (Exception e)
            {
                // Any exception while building or running the statements becomes false, with the
                // exception text in objErr.
                objErr.SetError(-1, "DATransSalesDetails : SaveDetails", e.Message);
                return false;
            }

        }

        /// <summary>
        /// Prepares free text for a single-quoted SQL literal by doubling each apostrophe, so it's
        /// becomes it''s. Null becomes an empty string, which SaveDetails stores as ''.
        /// </summary>
        private string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Lists transactions from the table named in boSearch, newest first, optionally limited to
        /// a date range. Returns null when the table name is empty or the query throws, so callers
        /// must check for null.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSqlCommand = "";
            string strTableName = "";

            DataTable dtDetails = new DataTable();

            try
            {
                strTableName = boSearch.TransactionTableName;

                if (string.IsNullOrEmpty(strTableName))
                {
                    // Set Return Error Message
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                // SlNumber counts rows by descending date to match the final ORDER BY, so row 1 is
                // the latest. SeriesCode and CustomerName are empty placeholders, and
                // TransactionNumber repeats TransHeadNumber, which gives the result a fixed column
                // set.
                strSqlCommand = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSqlCommand += "FROM " + strTableName + " ";

                if (boSearch.DateCondition)
                {
                    // BETWEEN includes both end dates. Invariant month abbreviations keep the
                    // literal text independent of the machine culture, and only the day part of
                    // each bound is written.
                    strSqlCommand += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')";
                }

                strSqlCommand += "ORDER BY TransactionDate DESC;";

                dtDetails = BLDataAccess.ExecuteDataQuery(strSqlCommand);

                return dtDetails;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DATransSalesDetails : ListDetailsTable", e.Message);
                return null;
            }

        }

        /// <summary>
        /// Only TransTypeNumber and TransHeadNumber are taken from boHeadBasic. The overload builds
        /// its own head object, so the caller's other fields, such as TransDetailsTableName or
        /// ServerNumber, play no part.
        /// </summary>
        public List<BOTransSalesGroupDetails> FindDetails(BOTransBasic boHeadBasic)
        {
            try
            {
                List<BOTransSalesGroupDetails> boHeadDetails = FindDetails(boHeadBasic.TransTypeNumber, boHeadBasic.TransHeadNumber);

                return boHeadDetails;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DATransSalesDetails : FindDetails", e.Message);
                return null;
            }

        }

        /// <summary>
        /// Loads one transaction's lines. DATransSalesGroupHead.AssignTransTypeObject turns the
        /// type number into a head object, which SeekDetails needs for the details table name; the
        /// head number is then set, and the rows are read and converted.
        /// </summary>
        public List<BOTransSalesGroupDetails> FindDetails(int intTransTypeNumber, long lngTransHeadNumber)
        {
            BOTransBasic boHeadBasic;
            DataTable dtSearch = new DataTable();
            List<BOTransSalesGroupDetails> boList = new List<BOTransSalesGroupDetails>();

            try
            {
                boHeadBasic = new DATransSalesGroupHead().AssignTransTypeObject(intTransTypeNumber);

                boHeadBasic.TransHeadNumber = lngTransHeadNumber;

                // If SeekDetails fails it returns null, and ConvertDataToObject turns null into an
                // empty list. So a failed read and a transaction with no lines both return an
                // empty list here, and only objErr tells them apart.
                dtSearch = SeekDetails(boHeadBasic);

                boList = ConvertDataToObject(dtSearch);

                return boList;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DATransSalesDetails : FindDetails", e.Message);
                return null;
            }

        }

        /// <summary>
        /// Works like FindDetails but also sets ServerNumber, so SeekDetails sends the query to
        /// that server rather than the local database. A ServerNumber of 0 still means the local
        /// database.
        /// </summary>
        public List<BOTransSalesGroupDetails> ImportDetails(int intServerNumber, int TransTypeNumber, long TransHeadNumber)
        {
            BOTransBasic boHeadBasic;
            DataTable dtSearch = new DataTable();
            List<BOTransSalesGroupDetails> boList = new List<BOTransSalesGroupDetails>();

            try
            {
                boHeadBasic = new DATransSalesGroupHead().AssignTransTypeObject(TransTypeNumber);

                boHeadBasic.TransHeadNumber = TransHeadNumber;
                boHeadBasic.ServerNumber = intServerNumber;

                dtSearch = SeekDetails(boHeadBasic);

                boList = ConvertDataToObject(dtSearch);

                return boList;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DATransSalesHead : ImportDetails", e.Message);
                return null;
            }

        }

        /// <summary>
        /// Builds one line object per row, in row order; a null or empty table gives an empty list.
        /// Every column read here except QuantityFormula must exist in the table. A missing one
        /// makes the indexer throw, and the method then returns null instead of a partial list.
        /// </summary>
        public List<BOTransSalesGroupDetails> ConvertDataToObject(DataTable dtSearch)
        {
            BOTransSalesGroupDetails boDetails;
            List<BOTransSalesGroupDetails> boList = new List<BOTransSalesGroupDetails>();

            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    for (int intI = 0; intI <= dtSearch.Rows.Count - 1; intI++)
                    {
                        boDetails = new BOTransSalesGroupDetails();

                        // Every line built from stored rows is flagged with EditMode true.
                        boDetails.EditMode = true;
                        boDetails.TransHeadNumber = BLCommon.UnboxLongInt(dtSearch.Rows[intI]["TransHeadNumber"]);
                        boDetails.ItemNumber = BLCommon.UnboxInteger(dtSearch.Rows[intI]["ItemNumber"]);
                        boDetails.ItemName = BLCommon.UnboxString(dtSearch.Rows[intI]["ItemName"], 250);
                        boDetails.ItemCode = BLCommon.UnboxString(dtSearch.Rows[intI]["ItemCode"], 250);
                        boDetails.HSNCode = BLCommon.UnboxString(dtSearch.Rows[intI]["HSNCode"], 250);
                        boDetails.UnitNumber = BLCommon.UnboxShortInt(dtSearch.Rows[intI]["UnitNumber"]);
                        boDetails.UnitCode = BLCommon.UnboxString(dtSearch.Rows[intI]["UnitCode"], 250);
                        boDetails.BatchNumber = BLCommon.UnboxLongInt(dtSearch.Rows[intI]["BatchNumber"]);
                        boDetails.BatchCode = BLCommon.UnboxString(dtSearch.Rows[intI]["BatchCode"], 250);
                        boDetails.PriceTypeNumber = BLCommon.UnboxByte(dtSearch.Rows[intI]["PriceTypeNumber"]);
                        boDetails.MaxRetailPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["MaxRetailPrice"]);
                        boDetails.ItemNetPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemNetPrice"]);
                        boDetails.ItemUnitPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemUnitPrice"]);
                        boDetails.ExtraPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ExtraPrice"]);
                        boDetails.NetUnitPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["NetUnitPrice"]);
                        boDetails.ItemQuantity = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemQuantity"]);
                        boDetails.DiscQuantity = BLCommon.UnboxDouble(dtSearch.Rows[intI]["DiscQuantity"]);
                        boDetails.GrossAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["GrossAmount"]);
                        boDetails.ItemDiscRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemDiscRate"]);
                        boDetails.ItemDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemDiscAmount"]);
                        boDetails.SpecialDiscRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SpecialDiscRate"]);
                        boDetails.SpecialDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SpecialDiscAmount"]);
                        boDetails.TotalDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["TotalDiscAmount"]);
                        boDetails.ItemNetAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemNetAmount"]);
                        boDetails.SalesTaxRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SalesTaxRate"]);
                        boDetails.SalesTaxAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SalesTaxAmount"]);
                        boDetails.ItemCessRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCessRate"]);
                        boDetails.ItemCessAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCessAmount"]);
                        boDetails.ItemKFCRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemKFCRate"]);
                        boDetails.ItemKFCAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemKFCAmount"]);
                        boDetails.ItemTotalAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemTotalAmount"]);
                        boDetails.ItemCostAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCostAmount"]);
                        boDetails.ItemExpiryDate = BLCommon.UnboxString(dtSearch.Rows[intI]["ItemExpiryDate"], 250);
                        boDetails.ExpiryDateInfo = BLCommon.UnboxString(dtSearch.Rows[intI]["ExpiryDateInfo"], 250);
                        boDetails.ItemRemarks = BLCommon.UnboxString(dtSearch.Rows[intI]["ItemRemarks"], 250);
                        boDetails.StockQuantity = BLCommon.UnboxDouble(dtSearch.Rows[intI]["StockQuantity"]);

                        boDetails.BasicQuantity = BLCommon.UnboxDouble(dtSearch.Rows[intI]["BasicQuantity"]);
                        boDetails.VolumeQuantity = BLCommon.UnboxDouble(dtSearch.Rows[intI]["VolumeQuantity"]);
                        boDetails.IGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["IGSTRate"]);
                        boDetails.IGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["IGSTAmount"]);
                        boDetails.CGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["CGSTRate"]);
                        boDetails.CGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["CGSTAmount"]);
                        boDetails.SGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SGSTRate"]);
                        boDetails.SGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SGSTAmount"]);

                        //------- Cache TaxRate and CessRate ------
                        boDetails.TaxRateCache = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SalesTaxRate"]);
                        // The cache fields are read from the same stored columns as their rate
                        // fields, so each pair starts out equal. AddCessCache mirrors AddCessRate
                        // in the same way.
                        boDetails.CessRateCache = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCessRate"]);
                        boDetails.KFCRateCache = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemKFCRate"]);

                        boDetails.AddCessCache = BLCommon.UnboxDouble(dtSearch.Rows[intI]["AddCessRate"]);
                        boDetails.AddCessRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["AddCessRate"]);
                        boDetails.AddCessAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["AddCessAmount"]);

                        // QuantityFormula is read only when the column exists, so tables without
                        // it still convert. In that case the property keeps its default.
                        if (dtSearch.Columns.Contains("QuantityFormula"))
                        {
                            boDetails.QuantityFormula = BLCommon.UnboxString(dtSearch.Rows[intI]["QuantityFormula"], 250);
                        }

                        // ServiceRate and ServiceAmount come from the details table's own columns.
                        // SeekDetails renames the expense table's copies to ServiceRateNew and
                        // ServiceAmountNew, and those are not read here.
                        boDetails.ServiceRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ServiceRate"]);
                        boDetails.ServiceAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ServiceAmount"]);

                        // SeekDetails uses a left join, so these expense columns are null in rows
                        // with no matching TransItemExpense row. They go through UnboxDouble like
                        // the other numbers.
                        boDetails.SalesExpRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SalesExpRate"]);
                        boDetails.SalesExpAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["SalesExpAmount"]);

                        boDetails.OtherExpRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["OtherExpRate"]);
                        boDetails.OtherExpAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["OtherExpAmount"]);

                        boDetails.ItemIncenRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemIncenRate"]);
                        boDetails.ItemIncenAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemIncenAmount"]);
                        boDetails.ItemCommRate = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCommRate"]);
                        boDetails.ItemCommAmount = BLCommon.UnboxDouble(dtSearch.Rows[intI]["ItemCommAmount"]);
                        boDetails.LedgerNumber = BLCommon.UnboxInteger(dtSearch.Rows[intI]["LedgerNumber"]);
                        boDetails.LedgerCode = BLCommon.UnboxString(dtSearch.Rows[intI]["LedgerCode"], 250);
                        boDetails.LedgerName = BLCommon.UnboxString(dtSearch.Rows[intI]["LedgerName"], 250);

                        // These price-list values come from MstrItemPrice, matched on item, unit
                        // and batch. They are null where no price row matched.
                        boDetails.PurchasePrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["PurchasePrice"]);
                        boDetails.MinOperatingPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["MinOperatingPrice"]);
                        boDetails.BranchSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["BranchSalesPrice"]);
                        boDetails.DealerSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["DealerSalesPrice"]);
                        boDetails.MemberSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["MemberSalesPrice"]);
                        boDetails.RetailSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[intI]["RetailSalesPrice"]);

                        // A stored net price of 0 is rebuilt from the unit price plus tax, cess
                        // and KFC rates. For unit price 100 and rates 12, 1 and 0 it gives 100 +
                        // 100 × 13 / 100 = 113. AmountRound is then applied to every line's net
                        // price, whether stored or rebuilt.
                        if (boDetails.ItemNetPrice == 0)
                        {
                            boDetails.ItemNetPrice = boDetails.ItemUnitPrice + ((boDetails.ItemUnitPrice * (boDetails.SalesTaxRate + boDetails.ItemCessRate + boDetails.ItemKFCRate)) / 100);
                        }

                        //----- Price Type ------
                        if (boDetails.PriceTypeNumber != 0)
                        {                            
                            // The price type code is looked up only for a nonzero price type;
                            // otherwise PriceTypeCode keeps its default.
                            boDetails.PriceTypeCode = PriceTypeCodeFromNumber(boDetails.PriceTypeNumber);
                        }


                        // Round Net Price
                        boDetails.ItemNetPrice = BLCommon.AmountRound(boDetails.ItemNetPrice);

                        boList.Add(boDetails);
                    }

                }

                return boList;
            }
            catch (Exception e)
            {
                // A conversion error returns null, whereas empty input returns an empty list.
                objErr.SetError(-1, "DATransSalesHead : ConvertDataToObject", e.Message);
                return null;
            }

        }
        /// <summary>
        /// Wraps the price type lookup so that any exception yields an empty code and the row
        /// conversion carries on.
        /// </summary>
        string PriceTypeCodeFromNumber(byte bytPriceType)
        {
            string strPriceTypCode = "";
            try
            {
                strPriceTypCode = BLConfigPriceTypes.PriceTypeCodeFromNumber(bytPriceType);
                return strPriceTypCode;
            }
            catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Reads one transaction's lines from the details table named in boHeadBasic, joined to
        /// master, price and expense data, in serial number order. Returns null on an empty table
        /// name or a failed query.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strSqlCommand = "";
            string strTableName = "";

            DataTable dtDetails = new DataTable();

            try
            {
                strTableName = boHeadBasic.TransDetailsTableName;
                if (string.IsNullOrEmpty(strTableName))
                {
                    // Set Return Error Message
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                // Details columns are qualified with the table name because joined tables share
                // column names such as ItemNumber, UnitNumber and ServiceRate.
                strSqlCommand = "SELECT " + strTableName + ".TransHeadNumber, " + strTableName + ".TransSerialNumber, " + strTableName + ".ItemNumber, MstrItems.ItemName, MstrHSNCode.HSNCode, MstrItems.ItemCode, MstrItems.UnitNumberBasic, " + strTableName + ".UnitNumber, MstrUnits.UnitCode, " + strTableName + ".BatchNumber, MstrItemBatch.BatchCode, " + strTableName + ".PriceTypeNumber, " + strTableName + ".MaxRetailPrice, " + strTableName + ".ItemNetPrice, " + strTableName + ".ItemUnitPrice, " + strTableName + ".ExtraPrice, " + strTableName + ".NetUnitPrice, " + strTableName + ".ItemQuantity, " + strTableName + ".DiscQuantity, " + strTableName + ".GrossAmount, " + strTableName + ".ItemDiscRate, " + strTableName + ".ItemDiscAmount, " + strTableName + ".SpecialDiscRate, " + strTableName + ".SpecialDiscAmount, " + strTableName + ".TotalDiscAmount, " + strTableName + ".ItemNetAmount, ";
                strSqlCommand += strTableName + ".SalesTaxRate, " + strTableName + ".SalesTaxAmount, " + strTableName + ".ItemCessRate, " + strTableName + ".ItemCessAmount, " + strTableName + ".ItemKFCRate, " + strTableName + ".ItemKFCAmount, " + strTableName + ".ItemTotalAmount, " + strTableName + ".ItemCostAmount, " + strTableName + ".ItemExpiryDate, " + strTableName + ".ExpiryDateInfo, " + strTableName + ".ItemRemarks, " + strTableName + ".StockQuantity, ";
                strSqlCommand += strTableName + ".BasicQuantity, " + strTableName + ".VolumeQuantity, " + strTableName + ".IGSTRate, " + strTableName + ".IGSTAmount, " + strTableName + ".CGSTRate, " + strTableName + ".CGSTAmount, " + strTableName + ".SGSTRate, " + strTableName + ".SGSTAmount, " + strTableName + ".ServiceRate, " + strTableName + ".ServiceAmount, " + strTableName + ".AddCessRate, " + strTableName + ".AddCessAmount, " + strTableName + ".QuantityFormula, ";
                strSqlCommand += strTableName + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, ";
                strSqlCommand += "ItemSalesExpense.SalesExpRate, ItemSalesExpense.SalesExpAmount, ItemSalesExpense.OtherExpRate, ItemSalesExpense.OtherExpAmount, " +
                                 "ItemSalesExpense.ServiceRate AS ServiceRateNew, ItemSalesExpense.ServiceAmount AS ServiceAmountNew, " +
                                 "ItemSalesExpense.ItemIncenRate, ItemSalesExpense.ItemIncenAmount, ItemSalesExpense.ItemCommRate, ItemSalesExpense.ItemCommAmount, ";
                strSqlCommand += "MstrItemPrice.PriceGrpNumber, MstrItemPrice.PurchasePrice, MstrItemPrice.ItemCostPrice, MstrItemPrice.MinOperatingPrice, MstrItemPrice.BranchSalesPrice, MstrItemPrice.DealerSalesPrice, MstrItemPrice.MemberSalesPrice, MstrItemPrice.RetailSalesPrice ";
                // Every join is a left outer join, so a detail line stays in the result even when
                // its item, HSN code, unit, batch, ledger, price or expense row is missing. The
                // six opening parentheses close one per chained join, and the expense join follows
                // outside them.
                strSqlCommand += "FROM ((((((" + strTableName + " LEFT OUTER JOIN MstrItems ON " + strTableName + ".ItemNumber = MstrItems.ItemNumber) ";
                strSqlCommand += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
                strSqlCommand += "LEFT OUTER JOIN MstrUnits ON " + strTableName + ".UnitNumber = MstrUnits.UnitNumber) ";
                strSqlCommand += "LEFT OUTER JOIN MstrItemBatch ON " + strTableName + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                strSqlCommand += "LEFT OUTER JOIN MstrLedger ON " + strTableName + ".LedgerNumber = MstrLedger.LedgerNumber) ";
                // The price row must match on item, unit and batch together, the same three keys a
                // detail line is stored with.
                strSqlCommand += "LEFT OUTER JOIN MstrItemPrice ON " + strTableName + ".ItemNumber = MstrItemPrice.ItemNumber AND " + strTableName + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTableName + ".BatchNumber = MstrItemPrice.BatchNumber) ";
                // The expense subquery keeps only rows of this transaction type. It is then
                // matched on head number and serial number, the pair SaveDetails writes, so
                // changing how serial numbers are assigned there would break this match.
                strSqlCommand += "LEFT OUTER JOIN (SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, SalesExpRate, SalesExpAmount, OtherExpRate, OtherExpAmount, ServiceRate, ServiceAmount, ItemIncenRate, ItemIncenAmount, ItemCommRate, ItemCommAmount ";
                strSqlCommand += "FROM TransItemExpense WHERE (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ") ";
                strSqlCommand += ") AS ItemSalesExpense ON " + strTableName + ".TransHeadNumber = ItemSalesExpense.TransHeadNumber AND " + strTableName + ".TransSerialNumber = ItemSalesExpense.TransSerialNumber ";
                strSqlCommand += "WHERE (" + strTableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                // Ordering by serial number returns lines in their saved list order.
                strSqlCommand += "ORDER BY " + strTableName + ".TransSerialNumber ";

                // A ServerNumber of 0 uses the local database through the static helper; any other
                // value goes through a new BLDataAccess instance to that numbered server.
                if (boHeadBasic.ServerNumber == 0)
                {
                    dtDetails = BLDataAccess.ExecuteDataQuery(strSqlCommand);
                }
                else
                {
                    dtDetails = new BLDataAccess().ExecuteExternalDataQuery(strSqlCommand, boHeadBasic.ServerNumber);
                }

                return dtDetails;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DATransSalesDetails : SeekDetails", e.Message);
                return null;
            }

        }

        /// <summary>
        /// Zeroes the prices, quantities, amounts and tax fields on the caller's own line objects,
        /// so the caller's list is changed. It then saves them with SaveDetails, which deletes the
        /// stored rows first only when boHeadBasic.EditMode is true.
        /// </summary>
        public bool CancelDetails(List<BOTransSalesGroupDetails> boDetails, BOTransBasic boHeadBasic)
        {
            int intI = 0;
            bool blnReturn = false;

            try
            {
                // Update Stock Details
                for (intI = 0; intI < boDetails.Count(); intI++)
                {
                    // Fields not set here keep their values: item, unit, batch, MaxRetailPrice,
                    // ItemNetPrice, service, additional cess and expense figures, and the
                    // authorising user numbers. SaveDetails may therefore still write expense and
                    // authentication rows for these lines.
                    boDetails[intI].ItemUnitPrice = 0;
                    boDetails[intI].ExtraPrice = 0;
                    boDetails[intI].NetUnitPrice = 0;                    
                    boDetails[intI].ItemQuantity = 0;
                    boDetails[intI].DiscQuantity = 0;
                    boDetails[intI].GrossAmount = 0;                    
                    boDetails[intI].ItemDiscRate = 0;
                    boDetails[intI].ItemDiscAmount = 0;
                    boDetails[intI].SpecialDiscRate = 0;
                    boDetails[intI].SpecialDiscAmount = 0;
                    boDetails[intI].TotalDiscAmount = 0;
                    boDetails[intI].ItemNetAmount = 0;
                    boDetails[intI].SalesTaxRate = 0;
                    boDetails[intI].SalesTaxAmount = 0;
                    boDetails[intI].ItemCessRate = 0;
                    boDetails[intI].ItemCessAmount = 0;
                    boDetails[intI].ItemKFCRate = 0;
                    boDetails[intI].ItemKFCAmount = 0;
                    boDetails[intI].ItemTotalAmount = 0;
                    boDetails[intI].ItemCostAmount = 0;
                    boDetails[intI].StockQuantity = 0;
                    boDetails[intI].BasicQuantity = 0;
                    boDetails[intI].VolumeQuantity = 0;

                    boDetails[intI].IGSTRate = 0;
                    boDetails[intI].IGSTAmount = 0;
                    boDetails[intI].CGSTRate = 0;
                    boDetails[intI].CGSTAmount = 0;
                    boDetails[intI].SGSTRate = 0;
                    boDetails[intI].SGSTAmount = 0;
                }

                blnReturn = SaveDetails(boDetails, boHeadBasic);

                return blnReturn;
            }
            catch (Exception)
            {
                // An exception here returns false without putting a message in objErr.
                return false;
            }

        }

        /// <summary>
        /// Lists the items on one sale whose MstrItemDetails row has a nonzero ConsumeWithin. The
        /// table is always TransSalesDetails rather than a per-type table. Inner joins drop lines
        /// that lack a MstrItems or MstrItemDetails row, and an item on two lines appears twice.
        /// </summary>
        public DataTable SalesBestConsumeItems(long lngTransHeadNumber)
        {
            string strSqlCommand = "";

            DataTable dtTemp = new DataTable();

            try
            {
                strSqlCommand = "SELECT TransSalesDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItemDetails.ConsumeWithin, MstrItems.ItemRemarks, MstrItemDetails.ItemDescription ";
                strSqlCommand += "FROM TransSalesDetails INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber INNER JOIN MstrItemDetails ON TransSalesDetails.ItemNumber = MstrItemDetails.ItemNumber ";
                strSqlCommand += "WHERE (TransSalesDetails.TransHeadNumber = " + lngTransHeadNumber + ") AND (MstrItemDetails.ConsumeWithin <> 0)";

                dtTemp = BLDataAccess.ExecuteDataQuery(strSqlCommand);

                return dtTemp;
            }
            catch (Exception e)
            {
                // Returns null with the exception text in objErr, so callers must tell a failure
                // apart from an empty table.
                objErr.SetError(-1, "DATransSalesDetails : SalesBestConsumeItems", e.Message);
                return null;
            }

        }

    }
}
