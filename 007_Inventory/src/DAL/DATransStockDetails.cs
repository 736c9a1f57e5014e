/*
 * Reads and writes the line items of stock transactions, posts the matching stock movements into
 * TransItemStock, and copies purchase figures from saved lines back into the item master tables.
 * Table names come from the header object's TransDetailsTableName, TransServiceTableName or
 * TransactionTableName, and every statement is a SQL string run through BLDataAccess, with most
 * rows picked by TransHeadNumber. SaveDetails writes the lines and then calls SaveItemStock, which
 * builds stock rows with INSERT … SELECT over the header and detail tables, so the header row must
 * already be stored for any stock rows to appear. The Update… methods act only when UpdateMaster
 * is set and read the stored lines, so they find nothing before SaveDetails has run. The static
 * objErr and TransTypeDetails are shared by all instances; most data calls copy
 * BLDataAccess.objErr into objErr, and TransTypeDetails keeps whatever value was set last.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using TransTools.BOL;
using TransTools.DAL;
using Inventory.BOL;
using Inventory.BLL;
using GeneralTools.BLL;


namespace Inventory.DAL
{
    public class DATransStockDetails
    {
        /// <summary>
        /// Static error holder shared by every instance and caller. Most methods replace it with
        /// BLDataAccess.objErr after each statement, so it reports the state of the most recent
        /// call; caught exceptions call SetError on it with -1 or 1 and a text naming the method.
        /// </summary>
        public static BOError objErr = new BOError();
        /// <summary>
        /// Static, so it is shared by all instances. FindDetails(BOTransBasic, byte) and the stock
        /// and conversion saves set it, and SaveDetails and SeekDetails read the value last set. A value of 110
        /// switches both methods to the service table.
        /// </summary>
        public static byte TransTypeDetails { get; set; }

        /// <summary>
        /// Replaces or creates all detail lines of one transaction and then posts its stock
        /// movements. The returned value reflects validation, the edit-mode delete and the line
        /// inserts; the result of the stock posting is not part of it. Lines are written in list
        /// order, so the list position becomes the stored serial number.
        /// </summary>
        public bool SaveDetails(List<BOTransStockDetails> boDetails, BOTransBasic boHeadBasic)
        {
            int i = 0;
            // Starts false so that a failed validation returns false without running any
            // statement.
            bool _AllSaved = false;
            string strSQL = "";
            string strTransDetailsTable = "";
            BOTransStockDetails boLoc = new BOTransStockDetails();
            try
            {
                // When SaveValidation returns false the method skips every statement below and
                // returns false.
                if (SaveValidation(boDetails) == true)
                {
                    // Set to true before any statement runs, so a new transaction with an empty
                    // list still returns true.
                    _AllSaved = true;

                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;
                    if (TransTypeDetails == 110)
                    {
                        strTransDetailsTable = boHeadBasic.TransServiceTableName;
                    }

                    // With no table name there is nothing to build a statement against, so the
                    // save stops here with an error and no rows changed.
                    if (string.IsNullOrEmpty(strTransDetailsTable) == true)
                    {
                        objErr.SetError(-1, "DATransStockDetails : SearchDetails", "Transaction Details Table not specified");
                        return false;
                    }

                    // Edit mode saves by replacement: all stored lines of this head number are
                    // deleted and the whole list is inserted again, so lines removed by the caller
                    // disappear. If the delete fails, _AllSaved turns false and no insert runs.
                    if (boHeadBasic.EditMode == true)
                    {
                        strSQL = "DELETE FROM " + strTransDetailsTable + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        // objErr is copied right after the delete so the caller sees its error
                        // even when the inserts are skipped.
                        _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;
                    }

                    if (_AllSaved == true)
                    {
                        for (i = 0; i < boDetails.Count(); i++)
                        {
                            // boLoc refers to the caller's list element, so the two assignments
                            // below change the caller's objects as well.
                            boLoc = boDetails[i];
                            // The text null is spliced into the statement without quotes, so the
                            // expiry column receives SQL NULL and the expiry info column an empty
                            // string. Whatever expiry values the lines carried are not stored by
                            // this method.
                            boLoc.ItemExpiryDate = "null";
                            boLoc.ExpiryDateInfo = "";

                            // The column list and the VALUES list are built in the same order;
                            // adding a column means adding its value at the matching position.
                            // Numeric fields are concatenated in their default string form without
                            // quotes.
                            strSQL = "INSERT INTO " + strTransDetailsTable + "(TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemUnitPrice, ItemQuantity, GrossAmount, SalesTaxRate, ItemCessRate, ItemKFCRate, ItemCostRate, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, StockQuantity, BasicQuantity, VolumeQuantity, CurrentStock, PhysicalStock, ItemRemarks)";
                            // TransSerialNumber is the 1-based list position: three lines are
                            // stored as serial 1, 2 and 3, and in edit mode the old numbering is
                            // gone because those rows were deleted first.
                            strSQL = strSQL + "VALUES (" + boHeadBasic.TransHeadNumber + ", " + (i + 1) + ", " + boLoc.ItemNumber + ",";
                            strSQL = strSQL + " " + boLoc.UnitNumber + ", " + boLoc.BatchNumber + ", " + boLoc.MaxRetailPrice + ", " + boLoc.ItemUnitPrice + ",";
                            strSQL = strSQL + " " + boLoc.ItemQuantity + ", " + boLoc.GrossAmount + ", " + boLoc.SalesTaxRate + ", " + boLoc.ItemCessRate + ",";
                            strSQL = strSQL + " " + boLoc.ItemKFCRate + ", " + boLoc.ItemCostRate + ", " + boLoc.ItemCostAmount + ", " + boLoc.ItemExpiryDate + ",";
                            strSQL = strSQL + " '" + boLoc.ExpiryDateInfo + "', " + boLoc.StockQuantity + ", " + boLoc.BasicQuantity + ", " + boLoc.VolumeQuantity + ",";
                            // Remarks are the only free text: null becomes an empty string and
                            // each single quote is doubled, so a remark containing an apostrophe
                            // is stored as written instead of ending the literal.
                            strSQL = strSQL + " " + boLoc.CurrentStock + ", " + boLoc.PhysicalStock + ", '" + (boLoc.ItemRemarks ?? "").Replace("'", "''") + "')";

                            _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                            objErr = BLDataAccess.objErr;

                            // Stops at the first line whose insert reports an error number. Lines
                            // already inserted by this call stay in the table, later lines are not
                            // attempted and the stock posting is skipped.
                            if (objErr.ErrorNumber != 0)
                            {
                                _AllSaved = false;
                                return _AllSaved;
                            }
                        }
                    }

                    // Type 109 lines are not posted from here; SaveItemStockConvertion maps 109 to
                    // its own head, consumption and production tables. For every other type
                    // SaveItemStock runs whenever validation passed, and its result is not folded
                    // into the returned value.
                    if (boHeadBasic.TransTypeNumber != 109)
                    {
                        SaveItemStock(boHeadBasic);
                    }
                }

                return _AllSaved;
            }
            catch (Exception ex)
            {
                // An exception part way through the loop leaves the lines inserted so far in place
                // and returns false.
                objErr.SetError(-1, "DATransStockDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists transaction header rows from TransactionTableName, newest first, optionally
        /// limited to a date range. The BOTransSearch argument is cast to BOTransBasic to read the
        /// table name; an object that is not a BOTransBasic throws and yields null, as do an empty
        /// table name and a failing query, each with objErr set.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSQL = "";
            string strTransDetailsTable = "";
            int intSlNo = 1;

            DataTable dtbl = new DataTable();
            try
            {
                strTransDetailsTable = ((BOTransBasic)boSearch).TransactionTableName;
                if (string.IsNullOrEmpty(strTransDetailsTable) == true)
                {
                    objErr.SetError(-1, "DATransStockDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                // SlNumber starts at 0 and is renumbered after the query; SeriesCode and
                // CustomerName are constant empty strings, and TransHeadNumber is returned twice,
                // the second time as TransactionNumber, so the result carries all these columns.
                strSQL = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strSQL = strSQL + "FROM " + strTransDetailsTable + " ";

                if (boSearch.DateCondition == true)
                {
                    // Both dates are rendered with the pattern dd/MMM/yyyy and compared with
                    // BETWEEN, which includes both ends. The month abbreviation follows the
                    // current culture's month names.
                    strSQL = strSQL + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                // The previous fragments end with a space or a closing parenthesis, so ORDER BY
                // can follow directly.
                strSQL = strSQL + "ORDER BY TransactionDate DESC;";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQL);
                // Fills SlNumber with 1, 2, 3 … in the returned order, so the newest transaction
                // is number 1. If the query returned null, this line throws and the catch block
                // returns null.
                dtbl.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets the shared TransTypeDetails before loading, so a value of 110 reads from the
        /// service table. The value stays set afterwards and also steers later SaveDetails and
        /// SeekDetails calls from any instance.
        /// </summary>
        public List<BOTransStockDetails> FindDetails(BOTransBasic boHeadBasic, byte bytTransType)
        {
            try
            {
                // Written through the class name because the property is static; nothing resets it
                // when the load ends.
                DATransStockDetails.TransTypeDetails = bytTransType;
                List<BOTransStockDetails> _Detail = FindDetails(boHeadBasic.TransTypeNumber, boHeadBasic.TransHeadNumber);
                return _Detail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the stored lines of one transaction as business objects. AssignTransTypeObject
        /// supplies a header object whose table names match the type number, and only the head
        /// number is copied onto it. Returns an empty list when no lines exist and null with objErr
        /// set when anything throws.
        /// </summary>
        public List<BOTransStockDetails> FindDetails(int intTransTypeNumber, Int64 lngTransHeadNumber)
        {
            BOTransBasic boBasic;
            BOTransStockDetails bo;
            DataTable dtbl = new DataTable();
            List<BOTransStockDetails> _Detail = new List<BOTransStockDetails>();
            try
            {
                boBasic = new DATransStockHead().AssignTransTypeObject(intTransTypeNumber);
                boBasic.TransHeadNumber = lngTransHeadNumber;

                // SeekDetails returns null when no table name resolves; the Rows access below then
                // throws and the catch turns it into a null result.
                dtbl = SeekDetails(boBasic);

                if (dtbl.Rows.Count != 0)
                {
                    for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
                    {
                        // A new object per row; reusing one would make every list entry refer to
                        // the same line.
                        bo = new BOTransStockDetails();
                        ((BOTransBasic)bo).EditMode = true;

                        ((BOTransBasic)bo).TransHeadNumber = BLCommon.UnboxLongInt(dtbl.Rows[i]["TransHeadNumber"]);
                        bo.ItemNumber = BLCommon.UnboxInteger(dtbl.Rows[i]["ItemNumber"]);
                        // Names and codes come from the LEFT OUTER JOINs in SeekDetails, so a line
                        // whose item, unit or batch has no master row gets whatever UnboxString
                        // yields for a database null.
                        bo.ItemName = BLCommon.UnboxString(dtbl.Rows[i]["ItemName"], 250);
                        bo.ItemCode = BLCommon.UnboxString(dtbl.Rows[i]["ItemCode"], 250);

                        bo.UnitNumber = BLCommon.UnboxShortInt(dtbl.Rows[i]["UnitNumber"]);
                        bo.UnitCode = BLCommon.UnboxString(dtbl.Rows[i]["UnitCode"], 250);

                        bo.BatchNumber = BLCommon.UnboxLongInt(dtbl.Rows[i]["BatchNumber"]);
                        bo.BatchCode = BLCommon.UnboxString(dtbl.Rows[i]["BatchCode"], 250);

                        bo.MaxRetailPrice = BLCommon.UnboxDouble(dtbl.Rows[i]["MaxRetailPrice"]);
                        bo.ItemUnitPrice = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemUnitPrice"]);
                        // The query has no separate net price column, so NetUnitPrice starts equal
                        // to ItemUnitPrice.
                        bo.NetUnitPrice = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemUnitPrice"]);
                        bo.ItemQuantity = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemQuantity"]);
                        bo.StockQuantity = BLCommon.UnboxDouble(dtbl.Rows[i]["StockQuantity"]);
                        bo.BasicQuantity = BLCommon.UnboxDouble(dtbl.Rows[i]["BasicQuantity"]);
                        bo.VolumeQuantity = BLCommon.UnboxDouble(dtbl.Rows[i]["VolumeQuantity"]);

                        bo.GrossAmount = BLCommon.UnboxDouble(dtbl.Rows[i]["GrossAmount"]);
                        bo.SalesTaxRate = BLCommon.UnboxDouble(dtbl.Rows[i]["SalesTaxRate"]);
                        bo.ItemCessRate = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemCessRate"]);
                        bo.ItemKFCRate = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemKFCRate"]);
                        bo.ItemCostRate = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemCostRate"]);
                        bo.ItemCostAmount = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemCostAmount"]);
                        // The expiry date is carried as text, not as a DateTime.
                        bo.ItemExpiryDate = BLCommon.UnboxString(dtbl.Rows[i]["ItemExpiryDate"], 250);
                        bo.ExpiryDateInfo = BLCommon.UnboxString(dtbl.Rows[i]["ExpiryDateInfo"], 250);

                        bo.CurrentStock = BLCommon.UnboxDouble(dtbl.Rows[i]["CurrentStock"]);
                        bo.PhysicalStock = BLCommon.UnboxDouble(dtbl.Rows[i]["PhysicalStock"]);

                        bo.ItemRemarks = BLCommon.UnboxString(dtbl.Rows[i]["ItemRemarks"], 250);

                        _Detail.Add(bo);
                    }
                }

                // Lines appear in whatever order the query returned them, since SeekDetails has no
                // ORDER BY; TransSerialNumber is selected but not copied onto the objects.
                return _Detail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads every stored line of one head number, adding item name and code, unit code and
        /// batch code from the master tables. A TransTypeDetails of 110 reads the service table
        /// instead of the details table. Returns null with objErr set when no table name resolves
        /// or the query throws.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strTransDetailsTable = "";
            DataTable dtbl = new DataTable();

            try
            {
                strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                if (TransTypeDetails == 110)
                {
                    strTransDetailsTable = boHeadBasic.TransServiceTableName;
                }

                if (string.IsNullOrEmpty(strTransDetailsTable) == true)
                {
                    objErr.SetError(-1, "DATransStockDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                // Each detail column is qualified with the table name because the joined master
                // tables share column names such as ItemNumber, UnitNumber and BatchNumber.
                strSQL = "SELECT " + strTransDetailsTable + ".TransHeadNumber, " + strTransDetailsTable + ".TransSerialNumber, " + strTransDetailsTable + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, " + strTransDetailsTable + ".UnitNumber, MstrUnits.UnitCode, " + strTransDetailsTable + ".BatchNumber, MstrItemBatch.BatchCode, " + strTransDetailsTable + ".MaxRetailPrice, " + strTransDetailsTable + ".ItemUnitPrice, " + strTransDetailsTable + ".ItemQuantity, " + strTransDetailsTable + ".GrossAmount, " + strTransDetailsTable + ".SalesTaxRate, ";
                strSQL = strSQL + "" + strTransDetailsTable + ".ItemCessRate, " + strTransDetailsTable + ".ItemKFCRate, " + strTransDetailsTable + ".ItemCostRate, " + strTransDetailsTable + ".ItemCostAmount, " + strTransDetailsTable + ".ItemExpiryDate, " + strTransDetailsTable + ".ExpiryDateInfo, " + strTransDetailsTable + ".ItemRemarks, " + strTransDetailsTable + ".StockQuantity, " + strTransDetailsTable + ".BasicQuantity, " + strTransDetailsTable + ".VolumeQuantity, " + strTransDetailsTable + ".CurrentStock, " + strTransDetailsTable + ".PhysicalStock ";
                // LEFT OUTER JOINs keep a line even when its item, unit or batch has no master
                // row; the name and code columns are then null. The nested parentheses wrap each
                // join in turn.
                strSQL = strSQL + "FROM (((" + strTransDetailsTable + " LEFT OUTER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                strSQL = strSQL + "LEFT OUTER JOIN MstrUnits ON " + strTransDetailsTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                strSQL = strSQL + "LEFT OUTER JOIN MstrItemBatch ON " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                strSQL = strSQL + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes all detail lines of one head number, and for types 101 and 105 also their
        /// TransItemPrice rows. It always uses TransDetailsTableName, whatever TransTypeDetails
        /// holds, and it leaves the rows in TransItemStock untouched.
        /// </summary>
        public bool DeleteDetails(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _Deleted = false;
            string strTransDetailsTable = "";

            try
            {
                strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                if (string.IsNullOrEmpty(strTransDetailsTable) == true)
                {
                    objErr.SetError(-1, "DATransSalesDetails : DeleteDetails", "Transaction Details Table not specified");
                    return false;
                }

                strSQL = "DELETE FROM " + strTransDetailsTable + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                _Deleted = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // For 101 and 105 the returned value and objErr come from this second delete
                // alone.
                if ((boHeadBasic.TransTypeNumber == 101) || (boHeadBasic.TransTypeNumber == 105))
                {
                    strSQL = "DELETE FROM TransItemPrice ";
                    strSQL = strSQL + "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ")";
                    _Deleted = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }

                return _Deleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(List<BOTransStockDetails> boTrans)
        {
            bool _IsValid = true;
            DATransValidation datTransValidation = new DATransValidation();
            try
            {
                return _IsValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransStockDetails : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the TransItemStock movement rows of one transaction from its stored header and
        /// lines. The type number decides whether lines count as inward or outward and which column
        /// supplies the net rate; some types post nothing and return true. Returns the result of
        /// the last statement run, or false with objErr set for an unlisted type or an exception.
        /// </summary>
        public bool SaveItemStock(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            bool blnSave = true;
            string strTransStockTable = "";
            string strTransDetailsTable = "";
            int intLocationNumber = 0;

            try
            {
                // TransactionTableName is the header table here: its StockPointNumber and
                // TransactionDate go into every stock row.
                strTransStockTable = boHeadBasic.TransactionTableName;
                strTransDetailsTable = boHeadBasic.TransDetailsTableName;
                // LocationNumber comes from the global BOGlobal value at the time of the call, not
                // from the header row.
                intLocationNumber = BOGlobal.LocationNumber;

                // Edit mode first clears the earlier stock rows for this head and type, so posting
                // again does not double the quantities. The delete's result is overwritten by the
                // next statement.
                if (boHeadBasic.EditMode == true)
                {
                    strSQL = "DELETE FROM TransItemStock ";
                    strSQL = strSQL + "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (TransTypeNumber = " + boHeadBasic.TransTypeNumber + ")";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                }

                // Normalises lines whose BasicQuantity is 0: it becomes 1 and StockQuantity takes
                // ItemQuantity. Each insert below divides by BasicQuantity, so a zero there would
                // be a division by zero. Example: ItemQuantity 6 with BasicQuantity 0 becomes
                // BasicQuantity 1 and StockQuantity 6; a line holding BasicQuantity 12 keeps its
                // own StockQuantity. This runs for every type before the switch, including types
                // that then post nothing.
                strSQL = "UPDATE " + strTransDetailsTable + " SET BasicQuantity = 1, StockQuantity = ItemQuantity ";
                strSQL = strSQL + "WHERE ((TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (BasicQuantity = 0))";
                _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // Each insert's column list is positional: the alias ItemCostAmount lands in
                // ItemCostPrice, and StockOutWard and StockInward swap places between the outward
                // and inward cases to match their SELECT order.
                switch (boHeadBasic.TransTypeNumber)
                {
                    // Outward types: each line's StockQuantity goes to StockOutWard and
                    // StockInward is 0. Prices are per basic unit rounded to 4 places, e.g.
                    // ItemUnitPrice 120 with BasicQuantity 12 gives 10.0000. The net rate is
                    // ItemTotalAmount over ItemQuantity, e.g. 550 over 5 gives 110.0000, and lines
                    // with ItemQuantity 0 are left out, which also keeps that division away from
                    // zero.
                    case 102:
                    case 111:
                    case 112:
                    case 172:
                        strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockOutWard, StockInward) ";
                        strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemTotalAmount / " + strTransDetailsTable + ".ItemQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockOutWard, 0 AS StockInward ";
                        // INNER JOIN with the header table: if no header row is stored for this
                        // head number, no stock rows are inserted.
                        strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                        strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                        strSQL = strSQL + "AND (" + strTransDetailsTable + ".ItemQuantity <> 0)";
                        break;

                    // Outward like the group above, but the net rate is ItemSalesPrice over
                    // BasicQuantity and no lines are filtered by ItemQuantity.
                    case 104:
                        strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockOutWard, StockInward) ";
                        strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemSalesPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockOutWard, 0 AS StockInward ";
                        strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                        strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        break;

                    // Same outward posting and ItemQuantity filter as 102, 111, 112 and 172, kept
                    // as its own case.
                    case 106:
                        strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockOutWard, StockInward) ";
                        strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemTotalAmount / " + strTransDetailsTable + ".ItemQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockOutWard, 0 AS StockInward ";
                        strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                        strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                        strSQL = strSQL + "AND (" + strTransDetailsTable + ".ItemQuantity <> 0)";
                        break;

                    // Inward types where ItemSalesPrice supplies both the sales price and the net
                    // rate. GRNStockInward decides which of 101 and 120 posts: when it is true 120
                    // posts and 101 does not; when false, 101 posts and 120 does not. Type 105
                    // always posts.
                    case 101:
                    case 105:
                    case 120:
                        // An empty statement marks nothing to post; the check after the switch
                        // then skips execution and the method returns the BasicQuantity update's
                        // result.
                        strSQL = "";
                        blnSave = true;
                        if ((boHeadBasic.TransTypeNumber == 101) && (BasicTools.BOL.BOGeneralOption.GRNStockInward == true))
                        {
                            blnSave = false;
                        }
                        else if ((boHeadBasic.TransTypeNumber == 120) && (BasicTools.BOL.BOGeneralOption.GRNStockInward == false))
                        {
                            blnSave = false;
                        }
                        if (blnSave == true)
                        {
                            strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockInward, StockOutWard) ";
                            strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemSalesPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemSalesPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockInward, 0 AS StockOutWard ";
                            strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                            strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                        }

                        break;

                    // Inward types priced from ItemUnitPrice alone: the sales price and net rate
                    // both equal ItemUnitPrice over BasicQuantity.
                    case 107:
                    case 108:
                    case 110:
                    case 173:
                        strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockInward, StockOutWard) ";
                        strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockInward, 0 AS StockOutWard ";
                        strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                        strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        break;

                    // Inward posting whose net rate is ItemTotalAmount over ItemQuantity, so lines
                    // with ItemQuantity 0 are filtered out.
                    case 103:
                        strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, StockPointNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockInward, StockOutWard) ";
                        strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + boHeadBasic.TransTypeNumber + " AS TransTypeNumber, " + intLocationNumber + " AS LocationNumber, " + strTransStockTable + ".StockPointNumber, " + strTransStockTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable + ".UnitNumber, " + strTransDetailsTable + ".BatchNumber, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransDetailsTable + ".ItemTotalAmount / " + strTransDetailsTable + ".ItemQuantity), 4) AS ItemSalesNetRate, " + strTransDetailsTable + ".StockQuantity AS StockInward, 0 AS StockOutWard ";
                        strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                        strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        strSQL = strSQL + "AND (" + strTransDetailsTable + ".ItemQuantity <> 0)";
                        break;

                    // These types keep no stock rows and return true with no insert. In edit mode
                    // their earlier stock rows were still deleted, and the BasicQuantity update
                    // has already run.
                    case 113:
                    case 114:
                    case 115:
                        return true;

                    // 109 and 174 are handled by SaveItemStockConvertion; returning true here
                    // keeps a call with those types from being reported as an error.
                    case 109:
                        return true;

                    case 174:
                        return true;

                    // Any type not listed, 175 included, is reported with error number 1 and
                    // false, after the edit-mode delete and the BasicQuantity update have already
                    // run.
                    default:
                        objErr.SetError(1, "DATransStockDetails : SaveItemStock", "Invalid transaction type");
                        return false;
                }

                if (string.IsNullOrEmpty(strSQL) == false)
                {
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : SaveItemStock", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Posts stock rows for transactions whose lines sit in two tables: consumed items go out
        /// and produced items come in, both under the same head number and type. Types 109, 174 and
        /// 175 each name a fixed head, consume and produce table; any other type returns false. The
        /// returned value is that of the final insert.
        /// </summary>
        public bool SaveItemStockConvertion(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            string strTransStockTable = "";
            string strTransConsumeTable = "";
            string strTransProduceTable = "";
            int intTransTypeNumber = 0;
            Int64 lngTransHeadNumber = 0;

            try
            {
                intTransTypeNumber = boHeadBasic.TransTypeNumber;
                lngTransHeadNumber = boHeadBasic.TransHeadNumber;

                // The delete runs before the type is checked, so in edit mode an unlisted type
                // still loses its stock rows before the method returns false.
                if (boHeadBasic.EditMode == true)
                {
                    strSQL = "DELETE FROM TransItemStock ";
                    strSQL = strSQL + "WHERE (TransHeadNumber = " + lngTransHeadNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                }

                switch (intTransTypeNumber)
                {
                    case 109:
                        strTransStockTable = "TransConvertionHead";
                        strTransConsumeTable = "TransConvertConsumption";
                        strTransProduceTable = "TransConvertProduction";
                        break;

                    case 174:
                        strTransStockTable = "TransMakeProcessHead";
                        strTransConsumeTable = "TransMakeProcessConsume";
                        strTransProduceTable = "TransMakeProcessProduce";
                        break;

                    case 175:
                        strTransStockTable = "TransMakePackingHead";
                        strTransConsumeTable = "TransMakePackingConsume";
                        strTransProduceTable = "TransMakePackingProduce";
                        break;

                    default:
                        objErr.SetError(1, "DATransStockDetails : SaveItemStock", "Invalid transaction type");
                        return false;
                }

                // Only BasicQuantity is normalised here, 0 becoming 1 so the divisions below
                // cannot hit zero; StockQuantity is left as stored, unlike in SaveItemStock.
                strSQL = "UPDATE " + strTransConsumeTable + " SET BasicQuantity = 1 ";
                strSQL = strSQL + "WHERE ((TransHeadNumber = " + lngTransHeadNumber + ") AND (BasicQuantity = 0))";
                _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                strSQL = "UPDATE " + strTransProduceTable + " SET BasicQuantity = 1 ";
                strSQL = strSQL + "WHERE ((TransHeadNumber = " + lngTransHeadNumber + ") AND (BasicQuantity = 0))";
                _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // Consumed lines: StockQuantity goes to StockOutWard. These inserts fill no
                // LocationNumber or StockPointNumber and filter no line by quantity. All four
                // prices derive from ItemUnitPrice or ItemCostAmount over BasicQuantity, rounded
                // to 4 places.
                strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockOutWard, StockInward) ";
                strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + intTransTypeNumber + " AS TransTypeNumber, " + strTransStockTable + ".TransactionDate, " + strTransConsumeTable + ".ItemNumber, " + strTransConsumeTable + ".UnitNumber, " + strTransConsumeTable + ".BatchNumber, ROUND((" + strTransConsumeTable + ".ItemUnitPrice / " + strTransConsumeTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransConsumeTable + ".ItemCostAmount / " + strTransConsumeTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransConsumeTable + ".ItemUnitPrice / " + strTransConsumeTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransConsumeTable + ".ItemUnitPrice / " + strTransConsumeTable + ".BasicQuantity), 4) AS ItemSalesNetRate, " + strTransConsumeTable + ".StockQuantity AS StockOutWard, 0 AS StockInward ";
                strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransConsumeTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransConsumeTable + ".TransHeadNumber ";
                strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + lngTransHeadNumber + ")";
                _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // Produced lines post the same way, but StockQuantity goes to StockInward.
                strSQL = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, ItemSalesNetRate, StockInward, StockOutWard) ";
                strSQL = strSQL + "SELECT " + strTransStockTable + ".TransHeadNumber, " + intTransTypeNumber + " AS TransTypeNumber, " + strTransStockTable + ".TransactionDate, " + strTransProduceTable + ".ItemNumber, " + strTransProduceTable + ".UnitNumber, " + strTransProduceTable + ".BatchNumber, ROUND((" + strTransProduceTable + ".ItemUnitPrice / " + strTransProduceTable + ".BasicQuantity), 4) AS ItemUnitPrice, ROUND((" + strTransProduceTable + ".ItemCostAmount / " + strTransProduceTable + ".BasicQuantity), 4) AS ItemCostAmount, ROUND((" + strTransProduceTable + ".ItemUnitPrice / " + strTransProduceTable + ".BasicQuantity), 4) AS ItemSalesPrice, ROUND((" + strTransProduceTable + ".ItemUnitPrice / " + strTransProduceTable + ".BasicQuantity), 4) AS ItemSalesNetRate, " + strTransProduceTable + ".StockQuantity AS StockInward, 0 AS StockOutWard ";
                strSQL = strSQL + "FROM " + strTransStockTable + " INNER JOIN " + strTransProduceTable + " ON " + strTransStockTable + ".TransHeadNumber = " + strTransProduceTable + ".TransHeadNumber ";
                strSQL = strSQL + "WHERE (" + strTransStockTable + ".TransHeadNumber = " + lngTransHeadNumber + ")";
                _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : SaveItemStockConvertion", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Records the transaction's supplier ledger on every item, and optionally batch, that
        /// appears in its lines. It acts only when UpdateMaster is set and the header row yields a
        /// nonzero LedgerNumber; otherwise it returns false and changes nothing. It builds only the
        /// UPDATE … FROM form, with no IsSQLEngine branch.
        /// </summary>
        public bool UpdateItemSupplier(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            string strTransStockTable = "";
            string strTransDetailsTable = "";
            long lngLedgerNumberSupplier = 0;

            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    strTransStockTable = boHeadBasic.TransactionTableName;
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                    strSQL = "SELECT LedgerNumber FROM " + strTransStockTable + " WHERE(TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                    // A value of 0 is treated as no supplier and skips every statement below.
                    lngLedgerNumberSupplier = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                    if (lngLedgerNumberSupplier != 0)
                    {
                        // Creates the missing MstrItemDetails rows first. The UPDATE below joins
                        // on existing rows, so without this step items that had no details row
                        // would keep no supplier. An item that appears on two lines and has no row
                        // yet is inserted once.
                        strSQL = "INSERT INTO MstrItemDetails (ItemNumber, LedgerNumberSupplier) ";
                        strSQL = strSQL + "SELECT DISTINCT ItemNumber, " + lngLedgerNumberSupplier + " AS LedgerNumberSupplier ";
                        strSQL = strSQL + "FROM " + strTransDetailsTable + " ";
                        strSQL = strSQL + "WHERE(TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                        strSQL = strSQL + "AND(ItemNumber NOT IN (SELECT ItemNumber FROM MstrItemDetails AS MstrItemDetailsExisting))";
                        _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);

                        // Every detail row of this head joins to its item's details row, so all
                        // items on the transaction get this supplier, including items that had
                        // another one.
                        strSQL = "UPDATE MstrItemDetails ";
                        strSQL = strSQL + "SET LedgerNumberSupplier = " + lngLedgerNumberSupplier + " ";
                        strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItemDetails ON " + strTransDetailsTable + ".ItemNumber = MstrItemDetails.ItemNumber ";
                        strSQL = strSQL + "WHERE(" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                        _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;

                        // Batches get the supplier only when multiple batches are enabled and the
                        // batch type is not BATCHSINGLE. The join is on BatchNumber alone.
                        if ((Inventory.BOL.BOGeneralOption.MultipleBatch == true) && (Inventory.BOL.BOGeneralOption.ItemBatchType != (byte)Inventory.BOL.eBatchType.BATCHSINGLE))
                        {
                            strSQL = "UPDATE MstrItemBatch ";
                            strSQL = strSQL + "SET LedgerNumberSupplier = " + lngLedgerNumberSupplier + " ";
                            strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItemBatch ON " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                            strSQL = strSQL + "WHERE(" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";

                            _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                            objErr = BLDataAccess.objErr;
                        }
                    }
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateItemSupplier", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies each line's per-unit purchase price and cost into the MstrItemPrice row matched
        /// on item, unit and batch. It acts only when UpdateMaster is set and otherwise returns
        /// false. Lines with BasicQuantity 0 or ItemCostAmount 0 are skipped, so no division hits
        /// zero and a line without cost never clears the master cost.
        /// </summary>
        public bool UpdateItemCost(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strItemUnitCost = "";
            bool _AllSaved = false;
            string strTransDetailsTable = "";

            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;
                   
                    // Derived table ItemInwardCost: one row per matching line with its PriceNumber
                    // and values per basic unit rounded to 2 places, unlike the 4 places used for
                    // stock rows. Example: ItemCostAmount 250 with BasicQuantity 24 gives
                    // 10.4166…, stored as 10.42. If several lines share a PriceNumber, the UPDATE
                    // does not choose which line's value wins.
                    strItemUnitCost = "(SELECT ItemUnitPrice.PriceNumber, ROUND(" + strTransDetailsTable + ".ItemUnitPrice / " + strTransDetailsTable + ".BasicQuantity, 2) AS ItemInwardPrice, " + strTransDetailsTable + ".ItemCostRate, ROUND(" + strTransDetailsTable + ".ItemCostAmount / " + strTransDetailsTable + ".BasicQuantity, 2) AS ItemUnitCost ";
                    strItemUnitCost = strItemUnitCost + "FROM " + strTransDetailsTable + " INNER JOIN ";
                    strItemUnitCost = strItemUnitCost + "(SELECT PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice FROM MstrItemPrice ";
                    strItemUnitCost = strItemUnitCost + ") AS ItemUnitPrice ON " + strTransDetailsTable + ".ItemNumber = ItemUnitPrice.ItemNumber ";
                    strItemUnitCost = strItemUnitCost + "AND " + strTransDetailsTable + ".UnitNumber = ItemUnitPrice.UnitNumber AND " + strTransDetailsTable + ".BatchNumber = ItemUnitPrice.BatchNumber ";
                    strItemUnitCost = strItemUnitCost + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (" + strTransDetailsTable + ".BasicQuantity <> 0) AND (" + strTransDetailsTable + ".ItemCostAmount <> 0) ";
                    strItemUnitCost = strItemUnitCost + ") AS ItemInwardCost ";

                    // IsSQLEngine picks the UPDATE … FROM form; the other branch uses UPDATE …
                    // INNER JOIN … SET. Both branches must keep the same derived table and join
                    // condition.
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        strSQL = "UPDATE MstrItemPrice ";
                        strSQL = strSQL + "SET ItemCostPrice = ItemInwardCost.ItemUnitCost, PurchasePrice = ItemInwardPrice ";
                        strSQL = strSQL + "FROM ";
                        strSQL = strSQL + strItemUnitCost;
                        strSQL = strSQL + "INNER JOIN MstrItemPrice ON ItemInwardCost.PriceNumber = MstrItemPrice.PriceNumber ";
                    }
                    else
                    {
                        strSQL = "UPDATE MstrItemPrice ";
                        strSQL = strSQL + "INNER JOIN ";
                        strSQL = strSQL + strItemUnitCost;
                        strSQL = strSQL + "ON ItemInwardCost.PriceNumber = MstrItemPrice.PriceNumber ";
                        strSQL = strSQL + "SET MstrItemPrice.ItemCostPrice = ItemInwardCost.ItemUnitCost, MstrItemPrice.PurchasePrice = ItemInwardCost.ItemInwardPrice ";
                    }
                    // The returned value and objErr reflect this single statement.
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateItemCost", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies each line's MaxRetailPrice, unrounded, into the MstrItemPrice row matched on
        /// item, unit and batch. It acts only when UpdateMaster is set; lines with MaxRetailPrice 0
        /// or BasicQuantity 0 leave the master unchanged.
        /// </summary>
        public bool UpdateMaxRetailPrice(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            string strItemUnitCost = "";
            bool _AllSaved = false;
            string strTransDetailsTable = "";

            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                    strItemUnitCost = "(SELECT ItemUnitPrice.PriceNumber, " + strTransDetailsTable + ".ItemCostRate, " + strTransDetailsTable + ".MaxRetailPrice ";
                    strItemUnitCost = strItemUnitCost + "FROM " + strTransDetailsTable + " INNER JOIN ";
                    // The inner read uses the alias MstrItemPrice_1 so it is kept apart from the
                    // MstrItemPrice being updated.
                    strItemUnitCost = strItemUnitCost + "(SELECT PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice FROM MstrItemPrice AS MstrItemPrice_1 ";
                    strItemUnitCost = strItemUnitCost + ") AS ItemUnitPrice ON " + strTransDetailsTable + ".ItemNumber = ItemUnitPrice.ItemNumber " +
                    " AND " + strTransDetailsTable + ".UnitNumber = ItemUnitPrice.UnitNumber AND " + strTransDetailsTable + ".BatchNumber = ItemUnitPrice.BatchNumber ";
                    strItemUnitCost = strItemUnitCost + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (" + strTransDetailsTable + ".BasicQuantity <> 0) AND (" + strTransDetailsTable + ".MaxRetailPrice <> 0) ";
                    strItemUnitCost = strItemUnitCost + ") AS ItemInwardCost ";

                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        strSQL = "UPDATE MstrItemPrice ";
                        strSQL = strSQL + "SET MaxRetailPrice = ItemInwardCost.MaxRetailPrice ";
                        strSQL = strSQL + "FROM ";
                        strSQL = strSQL + strItemUnitCost;
                        strSQL = strSQL + "INNER JOIN MstrItemPrice ON ItemInwardCost.PriceNumber = MstrItemPrice.PriceNumber ";
                    }
                    else
                    {
                        strSQL = "UPDATE MstrItemPrice ";
                        strSQL = strSQL + "INNER JOIN ";
                        strSQL = strSQL + strItemUnitCost;
                        strSQL = strSQL + "ON ItemInwardCost.PriceNumber = MstrItemPrice.PriceNumber ";
                        strSQL = strSQL + "SET MstrItemPrice.MaxRetailPrice = ItemInwardCost.MaxRetailPrice ";
                    }
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateMaxRetailPrice", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies ItemSalesPrice from each line into RetailSalesPrice of the MstrItemPrice row with
        /// the same item, unit and batch, skipping lines whose sales price or BasicQuantity is 0.
        /// It acts only when UpdateMaster is set and builds only the UPDATE … FROM form.
        /// </summary>
        public bool UpdateSalesPrice_New(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            string strTransDetailsTable = "";
            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                    strSQL = "UPDATE MstrItemPrice ";
                    strSQL = strSQL + "SET RetailSalesPrice = " + strTransDetailsTable + ".ItemSalesPrice ";
                    strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItemPrice ON " + strTransDetailsTable + ".ItemNumber = MstrItemPrice.ItemNumber AND " + strTransDetailsTable + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetailsTable + ".BatchNumber = MstrItemPrice.BatchNumber ";
                    strSQL = strSQL + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (" + strTransDetailsTable + ".BasicQuantity <> 0) AND (" + strTransDetailsTable + ".ItemSalesPrice <> 0)";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateSalesPrice", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies each line's HSNNumber onto its item in MstrItems, skipping lines whose HSNNumber
        /// is 0. It acts only when UpdateMaster is set.
        /// </summary>
        public bool UpdateItemHSNumber(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            string strTransDetailsTable = "";

            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;
                    string strTransStockTable = boHeadBasic.TransactionTableName;

                    strSQL = "UPDATE MstrItems ";
                    // IsSQLEngine true gives SET … FROM; otherwise the JOIN comes before SET. The
                    // WHERE clause appended afterwards fits both forms.
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        strSQL = strSQL + "SET HSNNumber = " + strTransDetailsTable + ".HSNNumber ";
                        strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber ";
                    }
                    else
                    {
                        strSQL = strSQL + "INNER JOIN " + strTransDetailsTable + " ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber ";
                        strSQL = strSQL + "SET MstrItems.HSNNumber = " + strTransDetailsTable + ".HSNNumber ";
                    }
                    strSQL = strSQL + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (" + strTransDetailsTable + ".HSNNumber <> 0) ";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateItemSupplier", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies ExpiryDateInfo and ItemExpiryDate from the lines to MstrItemDetails and, when
        /// multiple batches are on, to the MstrItemBatch rows matched on item and batch. It acts
        /// only when UpdateMaster is set, and the returned value is that of the last statement run.
        /// </summary>
        public bool UpdateItemExpiryDate(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool _AllSaved = false;
            string strTransDetailsTable = "";

            try
            {
                if (boHeadBasic.UpdateMaster == true)
                {
                    string strTransStockTable = boHeadBasic.TransactionTableName;
                    strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                    // Creates MstrItemDetails rows, with only ItemNumber set, for items that have
                    // none, so the join in the following UPDATE reaches every item on the
                    // transaction. DISTINCT keeps an item listed on two lines from being inserted
                    // twice.
                    strSQL = "INSERT INTO MstrItemDetails (ItemNumber) ";
                    strSQL = strSQL + "SELECT DISTINCT ItemNumber ";
                    strSQL = strSQL + "FROM " + strTransDetailsTable + " ";
                    strSQL = strSQL + "WHERE(TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                    strSQL = strSQL + "AND(ItemNumber NOT IN (SELECT ItemNumber FROM MstrItemDetails AS MstrItemDetailsExisting))";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);

                    strSQL = "UPDATE MstrItemDetails ";
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        strSQL = strSQL + "SET ExpiryDateInfo = " + strTransDetailsTable + ".ExpiryDateInfo, ItemExpiryDate = " + strTransDetailsTable + ".ItemExpiryDate ";
                        strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItemDetails ON " + strTransDetailsTable + ".ItemNumber = MstrItemDetails.ItemNumber ";
                    }
                    else
                    {
                        strSQL = strSQL + "INNER JOIN " + strTransDetailsTable + " ON " + strTransDetailsTable + ".ItemNumber = MstrItemDetails.ItemNumber ";
                        strSQL = strSQL + "SET MstrItemDetails.ExpiryDateInfo = " + strTransDetailsTable + ".ExpiryDateInfo, MstrItemDetails.ItemExpiryDate = " + strTransDetailsTable + ".ItemExpiryDate ";
                    }

                    strSQL = strSQL + "WHERE(" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                    _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;

                    // Batch expiry is gated by MultipleBatch alone, unlike the supplier update,
                    // which also checks the batch type.
                    if (Inventory.BOL.BOGeneralOption.MultipleBatch == true)
                    {
                        strSQL = "UPDATE MstrItemBatch ";
                        if (BLDataAccess.IsSQLEngine == true)
                        {
                            strSQL = strSQL + "SET ExpiryDateInfo = " + strTransDetailsTable + ".ExpiryDateInfo, ItemExpiryDate = " + strTransDetailsTable + ".ItemExpiryDate ";
                            strSQL = strSQL + "FROM " + strTransDetailsTable + " INNER JOIN MstrItemBatch ON " + strTransDetailsTable + ".ItemNumber = MstrItemBatch.ItemNumber AND " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                        }
                        else
                        {
                            strSQL = strSQL + "INNER JOIN MstrItemBatch ON " + strTransDetailsTable + ".ItemNumber = MstrItemBatch.ItemNumber AND " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                            strSQL = strSQL + "SET MstrItemBatch.ExpiryDateInfo = " + strTransDetailsTable + ".ExpiryDateInfo, MstrItemBatch.ItemExpiryDate = " + strTransDetailsTable + ".ItemExpiryDate ";
                        }
                        strSQL = strSQL + "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";
                        _AllSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;
                    }
                }
                return _AllSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateItemExpiryDate", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the batch lines of one transaction and maps each to a BOMstrItemPrice holding
        /// purchase price, cost and maximum retail price per basic unit. Returns false with objErr
        /// set when the query throws.
        /// </summary>
        public bool UpdateBatchMaxPriceCost(BOTransBasic boHeadBasic)
        {
            string strSQL = "";
            bool blnSave = true;
            BOMstrItemPrice boMstrItemPrice;
            string strTransDetailsTable = "";
            BLMstrItemPrice blMstrItemPrice = new BLMstrItemPrice();
            int j = 0;
            DataTable dtbl = new DataTable();

            try
            {
                strTransDetailsTable = boHeadBasic.TransDetailsTableName;

                // Only lines with a batch, a nonzero BasicQuantity and a nonzero cost are read;
                // values are per basic unit rounded to 2 places, e.g. ItemUnitPrice 100 with
                // BasicQuantity 3 gives 33.33.
                strSQL = "SELECT ItemNumber, UnitNumber, BatchNumber, ItemCostRate, MaxRetailPrice, ROUND(ItemUnitPrice / BasicQuantity, 2) AS ItemInwardPrice, ROUND(ItemCostAmount / BasicQuantity, 2) AS ItemUnitCost ";
                strSQL = strSQL + "FROM " + strTransDetailsTable + " ";
                strSQL = strSQL + "WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") AND (BasicQuantity <> 0) AND (ItemCostAmount <> 0) AND (BatchNumber <> 0)";
                dtbl = BLDataAccess.ExecuteDataQuery(strSQL);

                if (dtbl.Rows.Count > 0)
                {
                    for (j = 0; j < dtbl.Rows.Count; j++)
                    {
                        boMstrItemPrice = new BOMstrItemPrice();
                        boMstrItemPrice.ItemNumber = BLCommon.UnboxInteger(dtbl.Rows[j]["ItemNumber"]);
                        boMstrItemPrice.UnitNumber = BLCommon.UnboxInteger(dtbl.Rows[j]["UnitNumber"]);
                        boMstrItemPrice.BatchNumber = BLCommon.UnboxInteger(dtbl.Rows[j]["BatchNumber"]);
                        boMstrItemPrice.PurchasePrice = BLCommon.UnboxDouble(dtbl.Rows[j]["ItemInwardPrice"]);
                        boMstrItemPrice.ItemCostPrice = BLCommon.UnboxDouble(dtbl.Rows[j]["ItemUnitCost"]);
                        boMstrItemPrice.MaxRetailPrice = BLCommon.UnboxDouble(dtbl.Rows[j]["MaxRetailPrice"]);
                    }
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransStockDetails : UpdateBatchMaxPriceCost", ex.Message);
                return false;
            }
        }
    }
}
