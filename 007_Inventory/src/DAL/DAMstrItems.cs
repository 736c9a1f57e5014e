/*
 * Reads and writes item master rows in MstrItems using SQL text built by string concatenation,
 * with text values passed through SqlText so embedded single quotes are doubled. SaveDetails sends
 * a BOMstrItems to InsertDetails or EditDetails depending on EditMode. FindDetails and
 * ObtainDetails both run the MakeDataQuery SELECT and then fill the object from one row with
 * ConvertDataTable. When BOGlobal.IsLocalServer is set, new keys and inserts also go through
 * BLCentreServer, and MasterDataSynchronize copies items that exist there but not locally by
 * chaining ObtainDetails and SaveDetails. Most methods catch exceptions, record them in the shared
 * DAMaster.objErr and return false, null or 0 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.DAL;
using MasterTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    /// <summary>
    /// Item master data access layer, derived from DAMstrItemPrice. It runs every statement through
    /// the static BLDataAccess helper (local database) or BLCentreServer helper (central database)
    /// and reports outcomes through the static DAMaster.objErr rather than through exceptions.
    /// </summary>
    public class DAMstrItems : DAMstrItemPrice
    {
        #region DataBase manipulations
        /// <summary>
        /// Class : This function is for saving the data entered in the book object to mstritems
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool SaveDetails(BOMstrItems boMain)
        {
            // Starts false, so a validation failure returns false without any statement reaching
            // the database.
            bool blnIsSuccess = default;

            try
            {
                // Validation runs before any write; the object reaches InsertDetails or
                // EditDetails only when it passes.
                if (SaveValidation(boMain))
                {
                    // EditMode chooses an UPDATE of the existing ItemNumber over an INSERT of a
                    // new row. ConvertDataTable sets it to true after a successful lookup, and
                    // ObtainDetails sets it back to false so imported items take the insert path.
                    if (boMain.EditMode)
                    {
                        blnIsSuccess = EditDetails(boMain);
                    }
                    else
                    {
                        blnIsSuccess = InsertDetails(boMain);
                    }
                }
                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                // Any exception becomes error number -1 on the shared error object, with this
                // method named as the source, and the caller only sees false.
                DAMaster.objErr.SetError(-1, "DAMstrItems : SaveDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts one MstrItems row. A nonzero KeyValue is used as the ItemNumber unchanged, while
        /// a zero KeyValue is replaced by NextKeyNumber. On a local server the INSERT is sent to
        /// the central server first, and the local insert runs only if that call succeeded, so the
        /// two databases share the same key.
        /// </summary>
        public bool InsertDetails(BOMstrItems boMain)
        {
            bool blnIsSuccess;
            string strQry;
            string strCommaChar = "";

            try
            {
                // Starts true so that, when the central-server branch below is skipped, the local
                // insert still runs.
                blnIsSuccess = true;
                // Copies the caller's key first; the next check overwrites it only when the key is
                // 0.
                boMain.ItemNumber = boMain.KeyValue;
                // Key Value Provided This Condition Is The Star Of This Function
                if (BLDataAccess.IsSQLEngine)
                {
                    // In T-SQL an N before a quoted literal marks it as Unicode, so the remarks
                    // and print name keep non-ASCII characters on SQL Server. Other engines get no
                    // prefix. ItemName uses BLDataAccess.UniCodeChar instead, and ItemCode gets no
                    // prefix at all.
                    strCommaChar = "N";
                }

                // Example: KeyValue 0 with a current highest ItemNumber of 41 gives this item the
                // number 42.
                if (boMain.KeyValue == 0L)
                    boMain.ItemNumber = NextKeyNumber(boMain);

                // ##### Query Making Begins Now #####
                strQry = "INSERT INTO MstrItems(ItemNumber, ItemName, ItemStatus, ItemCode, ItemRemarks, UnitNumberBasic, VolumeQuantity, HSNNumber, GSTRate, CessRate, KFCRate, AddCessRate, ItemGroupNumber, CategoryNumber, BrandNumber, PriceGroupNumber, PriceCalculation, ItemPrintName)";
                // The VALUES are listed in the same order as the column list above, so adding or
                // removing a column means editing both lists at matching positions. Only the text
                // fields go through SqlText. Numbers are concatenated as their string form.
                strQry = strQry + "VALUES (" + boMain.ItemNumber + ", " + BLDataAccess.UniCodeChar + "'" + SqlText(boMain.ItemName) + "', " + boMain.ItemStatus + ", '" + SqlText(boMain.ItemCode) + "', " + strCommaChar + "'" + SqlText(boMain.ItemRemarks) + "', " + boMain.UnitNumberBasic + ", " + boMain.VolumeQuantity + ", " + boMain.HSNNumber + ", " + boMain.GSTRate + ", " + boMain.CessRate + ", " + boMain.KFCRate + ", " + boMain.AddCess + ", " + boMain.ItemGroupNumber + ", " + boMain.CategoryNumber + ", " + boMain.BrandNumber + ", " + boMain.PriceGroupNumber + ", " + boMain.PriceCalculation + ", " + strCommaChar + "'" + SqlText(boMain.PrintName) + "')";
                // ##### Query Making Ends Here #####

                if (BOGlobal.IsLocalServer && !(boMain.DataImport && boMain.KeyValue != 0L))
                {
                    // The central insert is skipped for an imported item that already carries its
                    // key. ObtainDetails sets DataImport and copies the central ItemNumber into
                    // KeyValue, so that row already exists centrally and only the local copy has
                    // to be written.
                    blnIsSuccess = BLCentreServer.ExecuteNonQuery(strQry);
                    // The shared error object is replaced by the one from the helper just called,
                    // so after this method DAMaster.objErr reflects the last statement that ran.
                    DAMaster.objErr = BLCentreServer.objErr;
                }

                if (blnIsSuccess)
                {
                    // Sends the identical statement to the local database, so the local row gets
                    // the same ItemNumber as the central one.
                    blnIsSuccess = BLDataAccess.ExecuteNonQuery(strQry);
                    DAMaster.objErr = BLDataAccess.objErr;
                }

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : InsertDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates an existing row matched by boMain.ItemNumber. ItemCode and UnitNumberBasic are
        /// not in the SET list, so editing leaves those two columns as they were first inserted.
        /// Unlike InsertDetails, it writes only to the local database, even when IsLocalServer is
        /// set.
        /// </summary>
        public bool EditDetails(BOMstrItems boMain)
        {
            bool blnIsSuccess;
            string strQry = "";
            string strCommaChar = "";

            try
            {
                if (BLDataAccess.IsSQLEngine)
                {
                    // Same Unicode prefix rule as in InsertDetails: N on SQL Server and empty
                    // otherwise, applied to the remarks and print name.
                    strCommaChar = "N";
                }

                // ##### Query Making Begins Now #####
                strQry = "UPDATE MstrItems SET ItemName = " + BLDataAccess.UniCodeChar + "'" + SqlText(boMain.ItemName) + "', ItemStatus = " + boMain.ItemStatus + ", ItemRemarks = " + strCommaChar + "'" + SqlText(boMain.ItemRemarks) + "', VolumeQuantity = " + boMain.VolumeQuantity + ", HSNNumber = " + boMain.HSNNumber + ", GSTRate = " + boMain.GSTRate + ", CessRate = " + boMain.CessRate + ", KFCRate = " + boMain.KFCRate + ", AddCessRate = " + boMain.AddCess + ", ItemGroupNumber = " + boMain.ItemGroupNumber + ", CategoryNumber = " + boMain.CategoryNumber + ", BrandNumber = " + boMain.BrandNumber + ", PriceGroupNumber = " + boMain.PriceGroupNumber + ", PriceCalculation = " + boMain.PriceCalculation + ", ItemPrintName = " + strCommaChar + "'" + SqlText(boMain.PrintName) + "' ";
                // The WHERE clause limits the update to the single item number carried by the
                // object, so that number must be set, for example by FindDetails, before this
                // runs.
                strQry = strQry + "WHERE (ItemNumber = " + boMain.ItemNumber + ")";
                // ##### Query Making Complete Here #####

                blnIsSuccess = BLDataAccess.ExecuteNonQuery(strQry);
                // After the call, the shared error object holds the local helper's error state.
                DAMaster.objErr = BLDataAccess.objErr;

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : EditDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns every item, active or not, as NumberColumn, NameColumn and CodeColumn, sorted by
        /// name. SearchDetailsActive and the two price-list searches below return these same
        /// aliases.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strQry;
            var dtbTemp = new DataTable();

            try
            {
                strQry = "SELECT ItemNumber AS NumberColumn, ItemName AS NameColumn, ItemCode AS CodeColumn ";
                strQry += "FROM MstrItems ";
                strQry += "ORDER BY ItemName ";
                // Returns whatever BLDataAccess produced; only an exception in this method turns
                // the result into null.
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbTemp;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : SearchDetails", exc.Message);
                // null here, not an empty table, tells the caller that the query failed.
                return null;
            }
        }

        /// <summary>
        /// Same columns and order as SearchDetails, restricted to rows whose ItemStatus is 1.
        /// </summary>
        public DataTable SearchDetailsActive()
        {
            string strQry;
            var dtbTemp = new DataTable();

            try
            {
                strQry = "SELECT ItemNumber AS NumberColumn, ItemName AS NameColumn, ItemCode AS CodeColumn ";
                strQry += "FROM MstrItems ";
                strQry += "WHERE (ItemStatus = 1) ";
                strQry += "ORDER BY ItemName ";
                // Sorting by ItemName comes from the query itself, so the caller receives rows
                // already in name order.
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbTemp;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : SearchDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists items with ItemStatus 1 together with their computed stock and base prices. Stock
        /// is inward minus outward, summed per item over the range from BOGlobal.OpeningStock to
        /// BOGlobal.DateYearStop. Prices come from the MstrItemPrice row with BatchNumber 0 in the
        /// item's basic unit. Both are LEFT OUTER JOINs, so an item with no movements or no price
        /// still appears, with NULL in those columns.
        /// </summary>
        public DataTable SearchStockPriceList()
        {
            string strQry;
            var dtbTemp = new DataTable();

            try
            {
                // NumberColumn, NameColumn and CodeColumn keep the same aliases as the plain
                // searches; the stock and price columns are appended after them.
                strQry = "SELECT MstrItems.ItemNumber AS NumberColumn, MstrItems.ItemName AS NameColumn, MstrItems.ItemCode AS CodeColumn, ItemStock.CurrentStock, ";
                strQry += "ItemPrice.MaxRetailPrice, ItemPrice.RetailSalesPrice AS RetailPrice, ItemPrice.MemberSalesPrice AS MemberPrice, ItemPrice.DealerSalesPrice AS DealerPrice, ItemPrice.BranchSalesPrice AS BranchPrice, ItemPrice.MinOperatingPrice AS MinOperatePrice, ItemPrice.ItemCostPrice, ItemPrice.PurchasePrice ";
                strQry += "FROM (MstrItems ";
                // Example: movements of inward 10 and 4 and outward 3 inside the date range give
                // CurrentStock 11 for that item.
                strQry += "LEFT OUTER JOIN (SELECT ItemNumber, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                strQry += "FROM TransItemStock ";
                // Both range limits are formatted with a day, abbreviated month name and
                // four-digit year pattern, and each is wrapped on both sides by
                // BLDataAccess.DateChar.
                strQry += "WHERE (TransactionDate BETWEEN " + BLDataAccess.DateChar + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                // Date Condition Added
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                {
                    // Stock is limited to the current location only when a location is set and
                    // consolidated stock is off. Location 0, or consolidation switched on, sums
                    // movements from all locations.
                    strQry += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    // Location Condition Added
                }
                // The parentheses around the first join nest the joins explicitly, the same
                // bracketed style the other multi-join queries in this class use.
                strQry += "GROUP BY ItemNumber) AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber) ";
                strQry += "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                strQry += "FROM MstrItemPrice ";
                // Matching on both ItemNumber and UnitNumberBasic, together with the BatchNumber 0
                // filter, keeps prices for other units and batches from adding rows to the result.
                strQry += "WHERE (BatchNumber = 0)) AS ItemPrice ON MstrItems.ItemNumber = ItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = ItemPrice.UnitNumber ";
                strQry += "WHERE (ItemStatus = 1) ";
                strQry += "ORDER BY MstrItems.ItemName ";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbTemp;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : ListDetailsTable", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Same base-price join and ItemStatus 1 filter as SearchStockPriceList, without the stock
        /// subquery. MaxRetailPrice is returned twice: once under its own name and once under the
        /// RemarksColumn alias, next to the Number, Name and Code aliases.
        /// </summary>
        public DataTable SearchItemPriceList()
        {
            string strQry;
            var dtbTemp = new DataTable();

            try
            {
                strQry = "SELECT MstrItems.ItemNumber AS NumberColumn, MstrItems.ItemName AS NameColumn, MstrItems.ItemCode AS CodeColumn, ItemPrice.MaxRetailPrice AS RemarksColumn, ";
                strQry += "ItemPrice.MaxRetailPrice, ItemPrice.RetailSalesPrice AS RetailPrice, ItemPrice.MemberSalesPrice AS MemberPrice, ItemPrice.DealerSalesPrice AS DealerPrice, ItemPrice.BranchSalesPrice AS BranchPrice, ItemPrice.MinOperatingPrice AS MinOperatePrice, ItemPrice.ItemCostPrice, ItemPrice.PurchasePrice ";
                strQry += "FROM MstrItems ";
                strQry += "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                strQry += "FROM MstrItemPrice ";
                // Only the BatchNumber 0 price in the item's basic unit is joined, so each
                // MstrItems row is matched only against prices for that unit and batch.
                strQry += "WHERE (BatchNumber = 0)) AS ItemPrice ON MstrItems.ItemNumber = ItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = ItemPrice.UnitNumber ";
                strQry += "WHERE (ItemStatus = 1) ";
                strQry += "ORDER BY MstrItems.ItemName ";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbTemp;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : ListDetailsTable", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns only per-item stock totals (ItemNumber and CurrentStock), using the same date
        /// and location filters as SearchStockPriceList. Items whose stock nets to zero are
        /// included. Items with no movements in the range produce no row at all.
        /// </summary>
        public DataTable SearchItemStockList()
        {
            string strQry;
            var dtbTemp = new DataTable();

            try
            {
                strQry = "SELECT ItemNumber, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                strQry += "FROM TransItemStock ";
                strQry += "WHERE (TransactionDate BETWEEN " + BLDataAccess.DateChar + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                // Date Condition Added
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                {
                    strQry += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    // Location Condition Added
                }
                // Grouping by ItemNumber alone gives one total per item; there is no ORDER BY, so
                // row order is left to the database.
                strQry += "GROUP BY ItemNumber";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);

                return dtbTemp;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : ListDetailsTable", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Convenience overload: creates a new object, sets its key and delegates to
        /// FindDetails(BOMstrItems). The boolean result of that call is not used, so an item that
        /// does not exist still yields a non-null object that ConvertDataTable never filled. Null
        /// is returned only when an exception is thrown here.
        /// </summary>
        public BOMstrItems FindDetails(long lngKeyNumber)
        {
            BOMstrItems boMain = new BOMstrItems();

            try
            {
                boMain.ItemNumber = lngKeyNumber;
                // Fills boMain in place, which is why the same instance can be returned on the
                // next line.
                FindDetails(boMain);

                return boMain;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : FindDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up the item by boMain.ItemNumber and copies the first matching row into the same
        /// object. It returns false both when no row is found and when SeekDetails returned null
        /// after a failure, so the two cases can only be told apart through DAMaster.objErr.
        /// </summary>
        public bool FindDetails(BOMstrItems boMain)
        {
            var dtbSearch = new DataTable();

            try
            {
                // SeekDetails returns null rather than throwing when the query fails, which the
                // null check below relies on.
                dtbSearch = SeekDetails(boMain.ItemNumber);

                if (dtbSearch is null)
                {
                    // No Match Found, So Return False
                    return false;
                }
                else if (dtbSearch.Rows.Count == 0)
                {
                    // No Match Found, So Return False
                    return false;
                }
                else
                {
                    // Match Found, So Convert The Datatable Into Book Object
                    ConvertDataTable(dtbSearch, boMain);
                }

                return true;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : FindDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the single-item SELECT from MakeDataQuery against the local database and returns
        /// the raw table, without converting it. FindDetails does the conversion.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQry = "";
            var dtbSearch = new DataTable();

            try
            {
                // The same query text is used by ObtainDetails against the central server, so both
                // paths produce the columns ConvertDataTable expects.
                strQry = MakeDataQuery(lngKeyNumber);
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQry);
                return dtbSearch;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : SeekDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the ItemNumber whose own MstrItems.ItemCode equals the trimmed code, as a long.
        /// Unlike the BOMstrItemBasic overload, it does not search MstrItemCodes. A null argument
        /// makes Trim throw, which is caught and gives 0 with error -1.
        /// </summary>
        public long FindItemNumber(string strItemCode)
        {
            string strQry;
            long lngItemNumber = 0L;

            try
            {
                strQry = "SELECT ItemNumber FROM MstrItems WHERE (ItemCode = '" + SqlText(strItemCode.Trim()) + "')";
                // The scalar result is converted to a long by BLCommon.UnboxLongInt before it is
                // returned.
                lngItemNumber = BLCommon.UnboxLongInt(BLDataAccess.ExecuteScalarQuery(strQry));

                return lngItemNumber;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : FindDetails", exc.Message);
                return 0L;
            }
        }

        /// <summary>
        /// Deletes the item's rows from each table named in BOItemMaster.RelatedMasters first, and
        /// only then the MstrItems row itself, so dependent rows are removed before the master.
        /// Each statement's result overwrites blnIsSuccess, so the value returned describes only
        /// the final MstrItems delete.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnIsSuccess = true;
            string strQry = "";

            BOItemMaster boItemMaster = new BOItemMaster();

            try
            {
                // The loop runs once for each entry in RelatedMasters, in list order. Each entry
                // is placed directly after DELETE FROM as a table name.
                for (int intI = 0, loopTo = boItemMaster.RelatedMasters.Count() - 1; intI <= loopTo; intI++)
                {
                    strQry = "DELETE FROM " + boItemMaster.RelatedMasters[intI] + " WHERE (ItemNumber = " + lngKeyNumber + ")";
                    blnIsSuccess = BLDataAccess.ExecuteNonQuery(strQry);
                }

                strQry = "DELETE FROM MstrItems WHERE (ItemNumber = " + lngKeyNumber + ")";
                blnIsSuccess = BLDataAccess.ExecuteNonQuery(strQry);
                // Only the error state of the last statement is copied to the shared error object.
                DAMaster.objErr = BLDataAccess.objErr;
                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : DeleteDetails", exc.Message);
                return false;
            }
        }
        #endregion

        #region Data Validation Functions
        /// <summary>
        /// Replaces the shared error object with the one belonging to a new DAMasterValidation, so
        /// any earlier error state is discarded before SaveDetails writes. Name and code duplicate
        /// checks are in CheckValuesDuplication, not in this method.
        /// </summary>
        public bool SaveValidation(BOMstrItems boMstr)
        {
            bool blnIsSuccess = true;
            var objDAMasterValidation = new DAMasterValidation();

            try
            {
                DAMaster.objErr = objDAMasterValidation.objErr;
                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the name check only when BOGeneralOption.ItemNameDuplication is false, then the
        /// code check. Each check clears DAMaster.objErr at its start, and the second check is
        /// skipped once the first fails, so the error message left behind belongs to the first
        /// failing check.
        /// </summary>
        public bool CheckValuesDuplication(BOMstrItems boMain)
        {
            bool blnIsSuccess = true;
            var dtbSearch = new DataTable();

            try
            {
                // With ItemNameDuplication true, the name check is skipped and blnIsSuccess stays
                // true, so only the code check decides the result.
                if (!BOGeneralOption.ItemNameDuplication)
                {
                    blnIsSuccess = CheckNameDuplication(boMain);
                }

                if (blnIsSuccess)
                {
                    blnIsSuccess = CheckCodeDuplication(boMain);
                }

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMasterValidation : CheckValuesDuplication", exc.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns one more than the highest existing ItemNumber. On a local server the maximum is
        /// read from the central server, so keys created locally follow the central numbering. If
        /// the scalar comes back as DBNull, its string form is empty and the method returns 0 + 1 =
        /// 1.
        /// </summary>
        public long NextKeyNumber(BOMstrItemBasic boMain)
        {
            string strQry = "";
            string strKeyString = "";
            long lngKeyNumber = 0L;

            try
            {
                strQry = "SELECT MAX(ItemNumber) AS NextNumber ";
                strQry += "FROM MstrItems";
                if (BOGlobal.IsLocalServer)
                {
                    // The parameter is not read; only the server choice depends on global state.
                    strKeyString = BLCentreServer.ExecuteScalarQuery(strQry).ToString();
                }
                else
                {
                    strKeyString = BLDataAccess.ExecuteScalarQuery(strQry).ToString();
                }

                // Example: a maximum of 57 arrives as the string "57", is parsed to 57, and the
                // method returns 58.
                lngKeyNumber = Convert.ToInt64(string.IsNullOrEmpty(strKeyString) ? "0" : strKeyString);

                // Add 1 With Last Number To Get The Next Number
                return lngKeyNumber + 1L;
            }
            catch (Exception exc)
            {
                // On failure, error -1 is recorded and 0 is returned.
                DAMaster.objErr.SetError(-1, "NextKeyNumber", exc.Message);
                return 0L;
            }
        }

        /// <summary>
        /// Resolves a code through MstrItemCodes, where a code points to an item together with a
        /// unit and a batch. It fills those numbers plus the unit and batch names and codes into
        /// boItem. The ItemStatus = 1 condition in the WHERE clause drops the rows the LEFT JOIN
        /// would otherwise keep with a NULL status, so only items with status 1 match. When several
        /// rows match, only the first is used.
        /// </summary>
        public bool FindItemNumber(BOMstrItemBasic boItem)
        {
            string strQry = "";
            bool blnReturnValue = false;

            var dtbTemp = new DataTable();

            try
            {
                // Make Query
                strQry = "SELECT MstrItemCodes.ItemNumber, MstrItemCodes.UnitNumber, MstrItemCodes.BatchNumber, ";
                strQry += "MstrUnits.UnitName, MstrUnits.UnitCode, ";
                strQry += "MstrItemBatch.BatchName, MstrItemBatch.BatchCode, ";
                strQry += "MstrItems.ItemStatus ";
                // Three joins are nested by parentheses, so unit and batch details come from the
                // code's own UnitNumber and BatchNumber, not from the item's basic unit.
                strQry += "FROM (((MstrItemCodes ";
                strQry += "LEFT OUTER JOIN MstrItems ON MstrItemCodes.ItemNumber = MstrItems.ItemNumber) ";
                strQry += "LEFT OUTER JOIN MstrUnits ON MstrItemCodes.UnitNumber = MstrUnits.UnitNumber) ";
                strQry += "LEFT OUTER JOIN MstrItemBatch ON MstrItemCodes.BatchNumber = MstrItemBatch.BatchNumber) ";
                strQry = strQry + "WHERE (MstrItemCodes.ItemCode = '" + SqlText(boItem.ItemCode) + "') AND (MstrItems.ItemStatus = 1)";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);
                // An empty result leaves boItem untouched and returns false.
                if (dtbTemp.Rows.Count != 0)
                {
                    blnReturnValue = true;
                    // EditMode is set together with the true result whenever a row is found.
                    boItem.EditMode = true;
                    boItem.ItemNumber = BLCommon.UnboxLongInt(dtbTemp.Rows[0]["ItemNumber"]);
                    boItem.UnitNumber = BLCommon.UnboxInteger(dtbTemp.Rows[0]["UnitNumber"]);
                    boItem.BatchNumber = BLCommon.UnboxLongInt(dtbTemp.Rows[0]["BatchNumber"]);
                    boItem.UnitName = BLCommon.UnboxString(dtbTemp.Rows[0]["UnitName"], 250);
                    boItem.UnitCode = BLCommon.UnboxString(dtbTemp.Rows[0]["UnitCode"], 250);
                    boItem.BatchName = BLCommon.UnboxString(dtbTemp.Rows[0]["BatchName"], 250);
                    boItem.BatchCode = BLCommon.UnboxString(dtbTemp.Rows[0]["BatchCode"], 250);
                }

                return blnReturnValue;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : FindItemCode", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Like FindItemNumber(BOMstrItemBasic), but it uses an INNER JOIN with no status filter,
        /// so items with any status are found, and it fills only the number, code and name. The
        /// ItemCode written back is the item's own MstrItems.ItemCode, which can differ from the
        /// MstrItemCodes code that was searched for.
        /// </summary>
        public bool FindDetailsFromCode(BOMstrItemBasic boItem)
        {
            string strQry = "";
            bool blnReturnValue = false;
            var dtbTemp = new DataTable();

            try
            {
                // Make Query
                strQry = "SELECT MstrItems.ItemNumber, MstrItems.ItemCode, MstrItems.ItemName ";
                strQry += "FROM MstrItems INNER JOIN MstrItemCodes ON MstrItems.ItemNumber = MstrItemCodes.ItemNumber ";
                strQry = strQry + "WHERE (MstrItemCodes.ItemCode = '" + SqlText(boItem.ItemCode) + "')";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);
                // When several code rows match, the first row decides which item is returned.
                if (dtbTemp.Rows.Count != 0)
                {
                    blnReturnValue = true;
                    boItem.EditMode = true;
                    boItem.ItemNumber = BLCommon.UnboxLongInt(dtbTemp.Rows[0]["ItemNumber"]);
                    boItem.ItemCode = BLCommon.UnboxString(dtbTemp.Rows[0]["ItemCode"], 250);
                    boItem.ItemName = BLCommon.UnboxString(dtbTemp.Rows[0]["ItemName"], 250);
                }

                return blnReturnValue;
            }
            catch (Exception)
            {
                // Errors are swallowed without updating DAMaster.objErr, so a failed query looks
                // the same as no match.
                return false;
            }
        }

        /// <summary>
        /// Lists items filtered on one grouping column chosen by intGroupType. With bytListing 0,
        /// every item is returned unfiltered. Otherwise, with bytListing 1 (or any other nonzero
        /// value except 2), element 5 gives "= 5" and element 0 gives "&lt;&gt; 0", meaning items
        /// with a nonzero value. With bytListing 2 the comparison is inverted: element 5 gives
        /// "&lt;&gt; 5" and element 0 gives "= 0".
        /// </summary>
        public DataTable ListGroupedItems(byte bytListing, int intGroupType, long lngGroupElement)
        {
            string strQry = "";
            string strOperator = " = ";
            var dtbTemp = new DataTable();

            try
            {
                strQry = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate ";
                strQry += "FROM MstrItems ";
                if (bytListing != 0)
                {
                    // This first adjustment applies to every nonzero bytListing; the bytListing 2
                    // block below then overrides it.
                    if (lngGroupElement == 0L)
                        strOperator = " <> "; // operator is Changed to not equal if all item group is select

                    // Check is for removal of group icon
                    if (bytListing == 2)
                    {
                        // For bytListing 2 the operator is set from scratch, so the adjustment
                        // just above has no effect on the outcome.
                        strOperator = " <> ";
                        if (lngGroupElement == 0L)
                            strOperator = " = ";
                    }

                    // make query
                    switch (intGroupType)
                    {
                        // Each case compares the integer against an enum value cast to int, so
                        // intGroupType must carry the numeric value of a BOEnums.GroupTypes
                        // member.
                        case var @case when @case == (int)BOEnums.GroupTypes.ItemGroup:
                            {
                                strQry += "WHERE (MstrItems.ItemGroupNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case1 when case1 == (int)BOEnums.GroupTypes.Category:
                            {
                                strQry += "WHERE (MstrItems.CategoryNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case2 when case2 == (int)BOEnums.GroupTypes.HSNCode:
                            {
                                strQry += "WHERE (MstrItems.HSNNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case3 when case3 == (int)BOEnums.GroupTypes.ItemStatus:
                            {
                                strQry += "WHERE (MstrItems.ItemStatus " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case4 when case4 == (int)BOEnums.GroupTypes.PriceGroup:
                            {
                                strQry += "WHERE (MstrItems.PriceGroupNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case5 when case5 == (int)BOEnums.GroupTypes.Manufacture:
                            {
                                // Manufacturer, series and supplier are stored in MstrItemDetails,
                                // reached through a LEFT OUTER JOIN. An item with no details row
                                // has NULL in those columns, and NULL matches neither "=" nor
                                // "<>", so such items drop out of the list whichever operator is
                                // used.
                                strQry += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                                strQry += "WHERE (MstrItemDetails.ManufactureNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case6 when case6 == (int)BOEnums.GroupTypes.Series:
                            {
                                strQry += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                                strQry += "WHERE (MstrItemDetails.SeriesNumber " + strOperator + lngGroupElement + ")";
                                break;
                            }

                        case var case7 when case7 == (int)BOEnums.GroupTypes.Supplier:
                            {
                                strQry += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                                strQry += "WHERE (MstrItemDetails.LedgerNumberSupplier " + strOperator + lngGroupElement + ")";
                                break;
                            }
                    }
                }

                // An intGroupType outside these cases adds no WHERE clause, so every item is
                // returned.
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);
                return dtbTemp;
            }
            catch (Exception)
            {
                // A failure returns null without updating DAMaster.objErr.
                return null;
            }
        }

        /// <summary>
        /// Assigns one group element to every item listed in boGrouping.ItemNumbers. It builds the
        /// UPDATE prefix from GroupTypeNumber, then runs it once per row with that row's ItemNumber
        /// as the condition. With RateUpdate, an HSN assignment also copies GST, cess and KFC rates
        /// from MstrHSNCode, and a price-group assignment replaces each item's MstrItemRates row
        /// with the group's rates. Individual statement results are discarded, and the method
        /// returns true unless an exception is thrown.
        /// </summary>
        public bool SaveItemGrouping(BOItemGrouping boGrouping)
        {
            string strQry = "";
            string strCond = "";
            string strElements = "";
            long lngItemNumber = 0L;

            try
            {
                // Save Frontend Memory Data
                strElements = "UPDATE ";
                // Only the table and SET column are chosen here; the WHERE clause is added per
                // item in the loop below.
                switch (boGrouping.GroupTypeNumber)
                {
                    case var @case when @case == (int)BOEnums.GroupTypes.ItemGroup:
                        {
                            strElements += "MstrItems SET ItemGroupNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case1 when case1 == (int)BOEnums.GroupTypes.Category:
                        {
                            strElements += "MstrItems SET CategoryNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case2 when case2 == (int)BOEnums.GroupTypes.HSNCode:
                        {
                            strElements += "MstrItems SET HSNNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case3 when case3 == (int)BOEnums.GroupTypes.ItemStatus:
                        {
                            strElements += "MstrItems SET ItemStatus = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case4 when case4 == (int)BOEnums.GroupTypes.PriceGroup:
                        {
                            strElements += "MstrItems SET PriceGroupNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case5 when case5 == (int)BOEnums.GroupTypes.Manufacture:
                        {
                            // Detail-level groupings update MstrItemDetails. An item with no row
                            // there is matched by nothing and keeps no value, because this path
                            // updates and never inserts.
                            strElements += "MstrItemDetails SET ManufactureNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case6 when case6 == (int)BOEnums.GroupTypes.Series:
                        {
                            strElements += "MstrItemDetails SET SeriesNumber = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    case var case7 when case7 == (int)BOEnums.GroupTypes.Supplier:
                        {
                            strElements += "MstrItemDetails SET LedgerNumberSupplier = " + boGrouping.GroupElementNumber;
                            break;
                        }

                    // These three group types add no table or column to the statement.
                    case var case8 when case8 == (int)BOEnums.GroupTypes.HSNEffectiveFrom:
                        {
                            break;
                        }

                    case var case9 when case9 == (int)BOEnums.GroupTypes.JobWorkerName:
                        {
                            break;
                        }

                    case var case10 when case10 == (int)BOEnums.GroupTypes.PackingType:
                        {
                            break;
                        }
                }

                for (int intI = 0, loopTo = boGrouping.ItemNumbers.Rows.Count - 1; intI <= loopTo; intI++)
                {
                    lngItemNumber = BLCommon.UnboxLongInt(boGrouping.ItemNumbers.Rows[intI]["ItemNumber"]);
                    // The leading space separates the condition from the element number that ends
                    // strElements.
                    strCond = " WHERE (ItemNumber = " + lngItemNumber + ")";
                    strQry = strElements + strCond;
                    _ = BLDataAccess.ExecuteNonQuery(strQry);
                    // The shared error object is overwritten on every pass, so only the last
                    // item's error state is left afterwards.
                    DAMaster.objErr = BLDataAccess.objErr;
                }

                if (boGrouping.RateUpdate)
                {
                    // Rate copying depends on the HSNNumber or PriceGroupNumber just written, so
                    // it has to run after the assignment loop above.
                    if (boGrouping.GroupTypeNumber == (int)BOEnums.GroupTypes.HSNCode)
                    {
                        for (int intI = 0, loopTo1 = boGrouping.ItemNumbers.Rows.Count - 1; intI <= loopTo1; intI++)
                        {
                            lngItemNumber = BLCommon.UnboxLongInt(boGrouping.ItemNumbers.Rows[intI]["ItemNumber"]);
                            strQry = "UPDATE MstrItems ";
                            // UPDATE with a FROM join is SQL Server syntax. The rates come from
                            // whatever HSN code the item now holds, and an item whose HSNNumber
                            // has no MstrHSNCode row is left unchanged by the INNER JOIN.
                            strQry += "SET GSTRate = MstrHSNCode.GSTRate, CessRate = MstrHSNCode.CessRate, KFCRate = MstrHSNCode.KFCRate ";
                            strQry += "FROM MstrItems INNER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber ";
                            strQry += "WHERE (MstrItems.ItemNumber = " + lngItemNumber + ")";
                            _ = BLDataAccess.ExecuteNonQuery(strQry);
                        }
                    }
                    else if (boGrouping.GroupTypeNumber == (int)BOEnums.GroupTypes.PriceGroup)
                    {
                        for (int intI = 0, loopTo2 = boGrouping.ItemNumbers.Rows.Count - 1; intI <= loopTo2; intI++)
                        {
                            // Make Query
                            lngItemNumber = BLCommon.UnboxLongInt(boGrouping.ItemNumbers.Rows[intI]["ItemNumber"]);
                            // The delete comes first, so each pass starts with no MstrItemRates
                            // row for the item. If the INSERT below finds no matching price group,
                            // the item is left with no rate row at all.
                            strQry = "DELETE FROM MstrItemRates WHERE (ItemNumber = " + lngItemNumber + ")";
                            _ = BLDataAccess.ExecuteNonQuery(strQry);

                            strQry = "INSERT INTO MstrItemRates (ItemNumber, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice) ";
                            // The item number is written as a constant column, so each matching
                            // MstrPriceGroup row is copied under this item's key.
                            strQry += "SELECT " + lngItemNumber + " AS ItemNumber, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice ";
                            strQry += "FROM MstrPriceGroup ";
                            strQry += "WHERE (PriceGroupNumber = " + boGrouping.GroupElementNumber + ")";
                            _ = BLDataAccess.ExecuteNonQuery(strQry);
                            DAMaster.objErr = BLDataAccess.objErr;
                        }
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMasterValidation : SaveItemGrouping", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes each row's own GSTRate from boGrouping.ItemNumbers to the matching item, so the
        /// table must contain both ItemNumber and GSTRate columns. Unlike SaveItemGrouping, the
        /// rate can differ from item to item. Individual statement results are discarded, and only
        /// an exception produces false.
        /// </summary>
        public bool ChangeItemSalesTax(BOItemGrouping boGrouping)
        {
            string strQry = "";
            long lngItemNumber = 0L;
            double dblSalesTaxRate = 0d;

            try
            {
                for (int intI = 0, loopTo = boGrouping.ItemNumbers.Rows.Count - 1; intI <= loopTo; intI++)
                {
                    lngItemNumber = BLCommon.UnboxLongInt(boGrouping.ItemNumbers.Rows[intI]["ItemNumber"]);
                    // A rate is read per row, so each item receives the value from its own row of
                    // the table.
                    dblSalesTaxRate = BLCommon.UnboxDouble(boGrouping.ItemNumbers.Rows[intI]["GSTRate"]);
                    strQry = "UPDATE MstrItems ";
                    strQry += "SET GSTRate = " + dblSalesTaxRate;
                    strQry += " WHERE (ItemNumber = " + lngItemNumber + ")";
                    _ = BLDataAccess.ExecuteNonQuery(strQry);
                    DAMaster.objErr = BLDataAccess.objErr;
                }

                return true;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMasterValidation : ChangeItemSalesTax", exc.Message);
                return false;
            }
        }

        #region Private Functions
        /// <summary>
        /// Looks for another item with exactly the same name. In edit mode the item's own row is
        /// excluded, so saving an unchanged name passes. A match sets error number 2 with a message
        /// for the user and returns false. If the query itself fails, the nonzero error copied from
        /// BLDataAccess stays in place but the method still returns true, because only a clean
        /// query with rows counts as a duplicate.
        /// </summary>
        public bool CheckNameDuplication(BOMstrItems boMain)
        {
            string strQry = "";
            bool blnIsSuccess = true;
            var dtbSearch = new DataTable();

            try
            {
                // Clears earlier errors so that a stale error number does not decide the condition
                // below.
                DAMaster.objErr.Clear();
                strQry = "SELECT ItemNumber FROM MstrItems ";
                strQry = strQry + " WHERE (ItemName = '" + SqlText(boMain.ItemName) + "')";
                if (boMain.EditMode)
                {
                    strQry += " AND (ItemNumber <> " + boMain.ItemNumber + ")";
                }

                dtbSearch = BLDataAccess.ExecuteDataQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;
                if (DAMaster.objErr.ErrorNumber == 0 && dtbSearch.Rows.Count > 0)
                {
                    DAMaster.objErr.SetError(2, "CheckNameDuplication", "Item Name '" + boMain.ItemName + "' already exists." + "\nCan not save duplicate values for name fields.");
                    blnIsSuccess = false;
                }

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMasterValidation : CheckNameDuplication", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks new items only. If any of the item, BAR, EAN or PLU codes already exists in
        /// MstrItemCodes, it sets error 2 naming the first clashing code and returns false. In edit
        /// mode no query runs and the result is true.
        /// </summary>
        public bool CheckCodeDuplication(BOMstrItems boMain)
        {
            string strQry = "";
            bool blnIsSuccess = true;
            var dtbSearch = new DataTable();

            try
            {
                DAMaster.objErr.Clear();
                if (!boMain.EditMode)
                {
                    strQry = "SELECT CodeNumber, ItemCode FROM MstrItemCodes ";
                    // All four codes are compared against MstrItemCodes.ItemCode in a single
                    // query, so a clash with any of them is reported.
                    strQry = strQry + " WHERE ((ItemCode = '" + SqlText(boMain.ItemCode) + "') OR (ItemCode = '" + SqlText(boMain.BARCode) + "') OR (ItemCode = '" + SqlText(boMain.EANCode) + "') OR (ItemCode = '" + SqlText(boMain.PLUCode) + "'))";
                    dtbSearch = BLDataAccess.ExecuteDataQuery(strQry);
                    DAMaster.objErr = BLDataAccess.objErr;
                    if (DAMaster.objErr.ErrorNumber == 0 && dtbSearch.Rows.Count > 0)
                    {
                        DAMaster.objErr.SetError(2, "CheckCodeDuplication", "Item Code '" + dtbSearch.Rows[0]["ItemCode"].ToString() + "' already exists." + "\nCan not save duplicate values for key fields.");
                        blnIsSuccess = false;
                    }
                }

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMasterValidation : CheckCodeDuplication", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, and turns
        /// null into an empty string first. Example: it's becomes it''s.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return (strValue ?? "").Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// Searches by name words followed by a price. The input is split on spaces and "+" into at
        /// most five parts. The last part is read as a whole-number price, and all earlier parts
        /// become LIKE "%word%" filters joined with AND. Example: "milk pack 25" matches items
        /// whose name contains both milk and pack and whose maximum retail price rounds to 25. A
        /// single word, or an input with no words, returns null.
        /// </summary>
        public DataTable FindItemPlusPrice(string strSearchString, bool blnShowStock = false)
        {
            string strQry = "";
            int intSearchLength = 0;
            int intPriceNumberOnly = 0;
            string[] strWords;
            string[] strSplitString = new[] { " ", "+" };
            string strFilter = "";
            var dtbTemp = new DataTable();

            try
            {
                // Changed To String Datatype
                strSearchString = BLCommon.UnboxString(strSearchString, 250);
                // Single quotes are replaced by backticks rather than doubled, so a word with a
                // quote still fits inside the LIKE literals.
                strSearchString = strSearchString.Replace("'", "`");
                // Because of the limit of five, text after the fourth separator stays together in
                // the fifth part. For example, "a b c d e 30" leaves "e 30" as the price part.
                strWords = strSearchString.Split(strSplitString, 5, StringSplitOptions.RemoveEmptyEntries);
                // GetUpperBound gives the last index: 2 for three words, 0 for one word and -1 for
                // none, so any value above 0 means at least one name word plus a price.
                intSearchLength = strWords.GetUpperBound(0);
                if (intSearchLength > 0)
                {
                    intPriceNumberOnly = (int)BLCommon.UnboxInteger(strWords[intSearchLength]);
                    for (int intI = 0, loopTo = intSearchLength - 1; intI <= loopTo; intI++)
                        strFilter = strFilter + "(MstrItems.ItemName LIKE '%" + strWords[intI].Trim() + "%') AND ";
                    // The price is compared after rounding to whole units, so a stored 24.6
                    // matches a typed 25.
                    strFilter = strFilter + "(ROUND(MstrItemPrice.MaxRetailPrice, 0) = " + intPriceNumberOnly + ")";

                    // Item Set
                    strQry = "SELECT MstrItems.ItemNumber, MstrItemPrice.BatchNumber, MstrItemPrice.UnitNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrUnits.UnitCode, MstrItemBatch.BatchCode, ROUND(MstrItemPrice.MaxRetailPrice, 2) AS MaxRetailPrice, ROUND(MstrItemPrice.RetailSalesPrice, 2) AS UnitSalesPrice, ";
                    if (blnShowStock)
                    {
                        strQry += "ItemStock.CurrentStock ";
                    }
                    else
                    {
                        // Without stock, a constant 0 is still returned under the same name, so
                        // the result has the same columns either way.
                        strQry += "0 AS CurrentStock ";
                    }

                    // The INNER JOIN to MstrItemPrice returns one row per price row, so an item
                    // with several units or batches appears several times, and items with no price
                    // row are left out.
                    strQry += "FROM (((MstrItems INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber) LEFT OUTER JOIN MstrItemBatch ON MstrItemPrice.BatchNumber = MstrItemBatch.BatchNumber) LEFT OUTER JOIN MstrUnits ON MstrItemPrice.UnitNumber = MstrUnits.UnitNumber) ";
                    if (blnShowStock)
                    {
                        strQry += "LEFT OUTER JOIN (SELECT ItemNumber, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                        strQry += "FROM TransItemStock ";
                        strQry += "WHERE (TransactionDate BETWEEN " + BLDataAccess.DateChar + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                        // Date Condition
                        if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                        {
                            // Same location rule as in the stock lists: filtered only when a
                            // location is set and consolidated stock is off.
                            strQry += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                            // Location Condition
                        }

                        strQry += "GROUP BY ItemNumber) AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber ";
                    }

                    strQry = strQry + "WHERE " + strFilter;
                    // Sorting by name and then by the two prices groups an item's units and
                    // batches together in price order.
                    strQry += "ORDER BY MstrItems.ItemName, MstrItemPrice.MaxRetailPrice, MstrItemPrice.RetailSalesPrice";
                    dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);
                    return dtbTemp;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #region Migration Routines
        /// <summary>
        /// Reads one item from the central server using the same query as SeekDetails and prepares
        /// it for a local insert. KeyValue keeps the central ItemNumber, DataImport is set, and
        /// EditMode is forced to false. Together these make SaveDetails take the insert path, make
        /// InsertDetails reuse the key, and make it skip inserting into the central server again.
        /// </summary>
        public BOMstrItems ObtainDetails(long lngKeyNumber)
        {
            string strQry = "";
            var dtbSearch = new DataTable();
            BOMstrItems boMain = new BOMstrItems();

            try
            {
                strQry = MakeDataQuery(lngKeyNumber);
                dtbSearch = BLCentreServer.ExecuteDataQuery(strQry);
                ConvertDataTable(dtbSearch, boMain);
                boMain.KeyValue = boMain.ItemNumber;
                boMain.DataImport = true;
                // This overrides the true that ConvertDataTable sets whenever it finds a row.
                boMain.EditMode = false;
                return boMain;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : ObtainDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies the first row of a MakeDataQuery result into boMain and marks it as existing. A
        /// null or empty table leaves the object unchanged. Column names must match the aliases in
        /// MakeDataQuery: a missing column makes the DataRow indexer throw, which is logged here
        /// and leaves the object partly filled.
        /// </summary>
        private void ConvertDataTable(DataTable dtSearch, BOMstrItems boMain)
        {
            try
            {
                // Confirm The Search Is Not In Need
                if (dtSearch is object && dtSearch.Rows.Count != 0)
                {
                    // Put Search Loop Into Book Fields
                    boMain.EditMode = true;
                    boMain.ItemNumber = BLCommon.UnboxLongInt(dtSearch.Rows[0]["ItemNumber"]);
                    boMain.ItemName = BLCommon.UnboxString(dtSearch.Rows[0]["ItemName"], 250);
                    boMain.ItemStatus =(byte) BLCommon.UnboxByte(dtSearch.Rows[0]["ItemStatus"]);
                    boMain.ItemCode = BLCommon.UnboxString(dtSearch.Rows[0]["ItemCode"], 250);
                    boMain.ItemRemarks = BLCommon.UnboxString(dtSearch.Rows[0]["ItemRemarks"], 250);
                    boMain.UnitNumberBasic = BLCommon.UnboxShortInt(dtSearch.Rows[0]["UnitNumberBasic"]);
                    boMain.UnitCodeBasic = BLCommon.UnboxString(dtSearch.Rows[0]["UnitCode"], 250);
                    boMain.VolumeQuantity = BLCommon.UnboxDouble(dtSearch.Rows[0]["VolumeQuantity"]);
                    boMain.AvoidFraction = BLCommon.UnboxByte(dtSearch.Rows[0]["AvoidFraction"]);
                    boMain.UnitTypeNumber = BLCommon.UnboxByte(dtSearch.Rows[0]["UnitTypeNumber"]);
                    // The basic unit becomes the working unit only when multiple units are off.
                    // With multiple units on, UnitNumber and UnitCode keep whatever the object
                    // already held.
                    if (!BOGeneralOption.MultipleUnits)
                    {
                        boMain.UnitNumber = BLCommon.UnboxShortInt(dtSearch.Rows[0]["UnitNumberBasic"]);
                        boMain.UnitCode = BLCommon.UnboxString(dtSearch.Rows[0]["UnitCode"], 250);
                    }

                    boMain.HSNNumber = (int)BLCommon.UnboxInteger(dtSearch.Rows[0]["HSNNumber"]);
                    boMain.HSNCode = BLCommon.UnboxString(dtSearch.Rows[0]["HSNCode"], 250);
                    boMain.GSTRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["GSTRate"]);
                    boMain.CessRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["CessRate"]);
                    boMain.KFCRate = BLCommon.UnboxDouble(dtSearch.Rows[0]["KFCRate"]);
                    boMain.AddCess = BLCommon.UnboxDouble(dtSearch.Rows[0]["AddCessRate"]);
                    // The table's DiscountRate column is stored in the object's DiscRateRetail
                    // field.
                    boMain.DiscRateRetail = BLCommon.UnboxDouble(dtSearch.Rows[0]["DiscountRate"]);
                    boMain.ItemGroupNumber = BLCommon.UnboxInteger(dtSearch.Rows[0]["ItemGroupNumber"]);
                    boMain.CategoryNumber = BLCommon.UnboxInteger(dtSearch.Rows[0]["CategoryNumber"]);
                    boMain.BrandNumber = BLCommon.UnboxInteger(dtSearch.Rows[0]["BrandNumber"]);
                    boMain.PrintName = BLCommon.UnboxString(dtSearch.Rows[0]["ItemPrintName"], 250);
                    boMain.PriceGroupNumber = BLCommon.UnboxInteger(dtSearch.Rows[0]["PriceGroupNumber"]);
                    boMain.PriceCalculation = BLCommon.UnboxShortInt(dtSearch.Rows[0]["PriceCalculation"]);
                }
            }
            // If Match Is Not Found, System Is Left Untouched
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : ConvertDataTable", exc.Message);
            }
        }
        /// <summary>
        /// Builds the single-item SELECT used by SeekDetails and ObtainDetails. The HSN code and
        /// unit details are joined with LEFT OUTER JOIN, so an item with no HSN or unit record
        /// still returns its row, with NULL in those columns.
        /// </summary>
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strQry = "";
            string strSearchLoop;

            try
            {
                strQry = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemStatus, MstrItems.ItemCode, MstrItems.ItemRemarks, MstrItems.UnitNumberBasic, MstrItems.VolumeQuantity, MstrUnits.UnitCode, MstrUnits.UnitName, MstrUnits.AvoidFraction, MstrUnits.UnitTypeNumber, MstrItems.HSNNumber, MstrHSNCode.HSNCode, MstrItems.GSTRate, MstrItems.CessRate, MstrItems.KFCRate, MstrItems.AddCessRate, MstrItems.DiscountRate, MstrItems.ItemGroupNumber, MstrItems.CategoryNumber, MstrItems.BrandNumber, MstrItems.PriceGroupNumber, MstrItems.PriceCalculation, MstrItems.ItemPrintName ";
                strQry += "FROM (MstrItems LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber ";
                // The key is concatenated as a number, so the query can match at most the rows
                // carrying that one ItemNumber.
                strQry += "WHERE (MstrItems.ItemNumber = " + lngKeyNumber + ")";
                strSearchLoop = strQry;
                return strSearchLoop;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : MakeDataQuery", exc.Message);
                return "";
            }
        }
        /// <summary>
        /// Pulls in items that exist on the central server but not locally. The same key query runs
        /// on both servers. LINQ Except gives the central keys missing from the local list, with
        /// duplicates removed, and each one is fetched with ObtainDetails and saved through
        /// SaveDetails. Items already present locally are never updated, and a failed individual
        /// save neither stops the loop nor changes the true result.
        /// </summary>
        public bool MasterDataSynchronize()
        {
            string strQry = "";
            var dtbSearch = new DataTable();
            var dtbTemp = new DataTable();
            BOMstrItems boItem = new BOMstrItems();

            try
            {
                strQry = "SELECT " + boItem.KeyField + " AS NumberColumn ";
                strQry += "FROM " + boItem.MasterTableName + " ORDER BY " + boItem.KeyField + ";";
                dtbTemp = BLCentreServer.ExecuteDataQuery(strQry);
                dtbSearch = BLDataAccess.ExecuteDataQuery(strQry);
                // Both key columns are read as int through Field<int>, so a key column of any
                // other type throws and is caught below.
                IEnumerable<int> differenceQuery =
                    dtbTemp.AsEnumerable().Select(row => row.Field<int>("NumberColumn")).Except(
                    dtbSearch.AsEnumerable().Select(row => row.Field<int>("NumberColumn")));
                int[] breeds = differenceQuery.ToArray();
                for (int intI = 0, loopTo = breeds.Length - 1; intI <= loopTo; intI++)
                {
                    boItem = new BOMstrItems();
                    // A fresh object per key ensures that no field from the previous item carries
                    // over into the next insert.
                    boItem = ObtainDetails(breeds[intI]);
                    SaveDetails(boItem);
                }

                return true;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "DAMstrItems : MasterDataSynchronize", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites every item name in a single statement. LowerCase lowercases the names,
        /// UCaseInitial uppercases the first character and lowercases the rest, and any other value
        /// uppercases everything. Example for UCaseInitial: "BLUE pen" becomes "Blue pen".
        /// </summary>
        public bool ChangeItemNameLetterCase(byte byteCaseType)
        {
            bool blnReturnValue = false;
            string strQry = "";

            try
            {
                strQry = "UPDATE MstrItems ";
                if (byteCaseType == (byte)BOEnums.LetterCase.LowerCase)
                {
                    strQry += "SET ItemName = LOWER(ItemName)";
                }
                else if (byteCaseType == (byte)BOEnums.LetterCase.UCaseInitial)
                {
                    // Relies on LEFT, RIGHT and LEN with + for string concatenation, which is SQL
                    // Server syntax.
                    strQry += "SET ItemName = UPPER(LEFT(ItemName, 1)) + LOWER(RIGHT(ItemName, LEN(ItemName) - 1)) ";
                }
                else
                {
                    strQry += "SET ItemName = UPPER(ItemName)";
                }

                blnReturnValue = BLDataAccess.ExecuteNonQuery(strQry);
                return blnReturnValue;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the item's own PriceCalculation together with the PriceCalculation stored on its
        /// price group, so a caller can compare the two. An unknown item returns an unfilled
        /// BOPriceCalcNumber, not null; null is returned only when an exception is thrown.
        /// </summary>
        public BOPriceCalcNumber FindItemPriceGroup(long lngKeyNumber)
        {
            string strQry = "";
            var dtbTemp = new DataTable();
            BOPriceCalcNumber boPrice = new BOPriceCalcNumber();

            try
            {
                strQry = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.PriceGroupNumber, MstrItems.PriceCalculation, MstrPriceGroup.PriceGroupName, MstrPriceGroup.PriceCalculation AS GroupCalculation ";
                // The LEFT OUTER JOIN keeps items with no matching price group, with NULL in the
                // group name and group calculation.
                strQry += "FROM MstrItems LEFT OUTER JOIN MstrPriceGroup ON MstrItems.PriceGroupNumber = MstrPriceGroup.PriceGroupNumber ";
                strQry += "WHERE (MstrItems.ItemNumber = " + lngKeyNumber + ")";
                dtbTemp = BLDataAccess.ExecuteDataQuery(strQry);
                if (dtbTemp.Rows.Count != 0)
                {
                    boPrice.ItemNumber = BLCommon.UnboxInteger(dtbTemp.Rows[0]["ItemNumber"]);
                    boPrice.ItemName = BLCommon.UnboxString(dtbTemp.Rows[0]["ItemName"], 250);
                    boPrice.ItemCode = BLCommon.UnboxString(dtbTemp.Rows[0]["ItemCode"], 250);
                    boPrice.GroupNumber = (int)BLCommon.UnboxInteger(dtbTemp.Rows[0]["PriceGroupNumber"]);
                    boPrice.GroupName = BLCommon.UnboxString(dtbTemp.Rows[0]["PriceGroupName"], 250);
                    boPrice.PriceCalculation =(byte) BLCommon.UnboxByte(dtbTemp.Rows[0]["PriceCalculation"]);
                    boPrice.GroupCalculation =(byte) BLCommon.UnboxByte(dtbTemp.Rows[0]["GroupCalculation"]);
                }

                return boPrice;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "BLMstrItems : FindItemPriceGroup", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Acts only when the ItemBatchDefault option is on: it then inserts a MstrItemDetails row
        /// with BatchEnabled 1 for the item. When the option is off, nothing runs and false is
        /// returned, so false on its own does not mean failure.
        /// </summary>
        public bool EnableItemBatchByDefault(long lngKeyNumber)
        {
            bool blnIsSuccess = false;
            string strQry = "";

            try
            {
                if (BOGeneralOption.ItemBatchDefault)
                {
                    strQry = "INSERT INTO MstrItemDetails (ItemNumber, BatchEnabled) ";
                    strQry += "VALUES (" + lngKeyNumber + ", 1)";
                    blnIsSuccess = BLDataAccess.ExecuteNonQuery(strQry);
                }

                return blnIsSuccess;
            }
            catch (Exception exc)
            {
                DAMaster.objErr.SetError(-1, "EnableItemBatch", exc.Message);
                return false;
            }
        }
        #endregion
    }
}
