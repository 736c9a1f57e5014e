/*
 * Reads and writes each item's extra detail row in MstrItemDetails, which holds tax rates, stock
 * limits, expenses, flags, batch and expiry settings, legal-unit data and label text. It also
 * stores opening stock and edits price and rate columns for many items at once. Every method
 * builds its SQL by joining strings, passes text values through EscapeSql, and runs the result on
 * the static BLDataAccess. FindDetails fills a BOMstrItemDetails and sets EditMode, and
 * SaveDetails reads that flag to decide whether to delete the old row before inserting the new
 * one. Errors go into the inherited objErr and reach the caller as false, null or 0.
 */
using System;
using System.ComponentModel;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using GeneralTools.BLL;
using DataAccess.BLL;
using FileAccess.BLL;

using MasterTools.DAL;

using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    /// <summary>
    /// Adds detail, opening-stock and bulk-edit queries to the item master data access it inherits.
    /// It keeps no fields of its own, so all state is the passed business object, the static
    /// BOGlobal settings and the shared objErr.
    /// </summary>
    public class DAMstrItemDetails : DAMstrItems
    {
        /// <summary>
        /// Makes text usable inside a single-quoted SQL literal by doubling every quote, so "Kid's
        /// Pack" becomes "Kid''s Pack". A null value becomes an empty string. Callers still add the
        /// surrounding quotes themselves.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return (strValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Replaces the item's detail row as a whole, never column by column. In edit mode it
        /// deletes the old row and then inserts the new one. The result is that of the insert, and
        /// objErr holds the data layer's error.
        /// </summary>
        public bool SaveDetails(BOMstrItemDetails boMain)
        {
            bool bSaveStatus = false;
            string strSQlCommands = "";
            string strFinishDate = "";
            try
            {
                // The delete and the insert share one transaction, so a failed insert keeps the
                // old row.
                BLDataAccess.BeginTransaction();
                // EditMode is set by FindDetails when a row exists. Without it, a second save of
                // the same item would insert a duplicate ItemNumber row.
                if (boMain.EditMode)
                {
                    strSQlCommands = "DELETE FROM MstrItemDetails WHERE (ItemNumber = " + boMain.ItemNumber + ")";
                    bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQlCommands);
                }
                else if (BOGeneralOption.ItemBatchDefault == true)
                {
                    // Only new items pick up the batch default. In edit mode BatchEnabled keeps
                    // whatever value the caller or FindDetails set.
                    boMain.BatchEnabled = 1;
                }

                // On the SQL engine, strFinishDate becomes the N prefix, which SQL Server reads as
                // a Unicode string literal. It is placed before BarCodePrintName only. On other
                // engines it stays empty and the literal is a plain quoted string.
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strFinishDate = "N";
                }
                
                // The stored ItemExpiryDate is always recomputed from ExpiryDateInfo at save time,
                // so any date already in the object is overwritten before the insert.
                boMain.ItemExpiryDate = BLGeneralTools.ConvertExpiryInfoToDate(boMain.ExpiryDateInfo);

                // The column list and the VALUES list are matched by position. Adding a column
                // means adding its value at the same place below, or every later value shifts into
                // the wrong column.
                strSQlCommands = "INSERT INTO MstrItemDetails(ItemNumber, SGSTRate, CGSTRate, IGSTRate, StockMinimum, StockMaximum, " +
                    "StockReorder, PackingCode, WastageQuantity, PackingExpense, SalesExpense, OtherExpenses, LetMRPGreater, LetMOPLess, " +
                    "LetCostLess, LetZeroStock, SeriesNumber, StockPointNumber, ManufactureNumber, RawMaterial, ProductionItem, FinishedItem, " +
                    "LedgerNumberSupplier, BatchEnabled, BatchListCount, ItemExpiryDays, ExpiryDateInfo, ItemExpiryDate, ConsumeWithin, " +
                    "LegalUnitName, LegalQuantity, LegalBasicUnit, LegalBasicSize, BarCodePrintName, ItemDescription, ItemLocation)";
                // Numbers and bytes go in unquoted through their default string form. Text fields
                // are quoted and escaped, and ItemExpiryDate goes in exactly as
                // ConvertExpiryInfoToDate returned it.
                strSQlCommands += "VALUES (" + boMain.ItemNumber + ", " + boMain.SGSTRate + ", " + boMain.CGSTRate + ", " + boMain.IGSTRate + ", " + boMain.StockMinimum + ", " +
                    boMain.StockMaximum + ", " + boMain.StockReorder + ", '" + EscapeSql(boMain.PackingCode) + "', " + boMain.WastageQuantity + ", " +
                    boMain.PackingExpense + ", " + boMain.SalesExpense + ", " + boMain.OtherExpenses + ", " + boMain.LetMRPGreater + ", " + boMain.LetMOPLess + ", " +
                    boMain.LetCostLess + ", " + boMain.LetZeroStock + ", " + boMain.SeriesNumber + ", " + boMain.StockPointNumber + ", " + boMain.ManufactureNumber + ", " +
                    boMain.RawMaterial + ", " + boMain.ProductionItem + ", " + boMain.FinishedItem + ", " + boMain.LedgerNumberSupplier + ", " + boMain.BatchEnabled + ", " +
                    boMain.BatchListCount + ", " + boMain.ItemExpiryDays + ", '" + EscapeSql(boMain.ExpiryDateInfo) + "', " + boMain.ItemExpiryDate + ", " + boMain.ConsumeWithin + ", '" + 
                    EscapeSql(boMain.LegalUnitName) + "', " + boMain.LegalQuantity + ", '" + EscapeSql(boMain.LegalBasicUnit) + "', " + boMain.LegalBasicSize + ", " + strFinishDate + "'" + 
                    EscapeSql(boMain.BarPrintName) + "', '" + EscapeSql(boMain.ItemDescription) + "', '" + EscapeSql(boMain.ItemLocation) + "')";
                bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQlCommands);
                // The error state is copied before the transaction ends, so objErr shows the
                // result of the insert itself.
                objErr = BLDataAccess.objErr;
                // The success flag decides how the transaction ends. A false insert ends it with
                // false, the same as the catch path.
                BLDataAccess.EndTransaction(bSaveStatus);

                return bSaveStatus;
            }
            catch (Exception err)
            {
                // Any exception raised while building or running the statements is recorded here,
                // and the transaction is ended with false so the delete does not stand alone.
                objErr.SetError(-1, "DAMstrItemDetails : InsertDetails", err.Message);
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }
        /// <summary>
        /// Convenience lookup by key. It always returns a new object, filled when a row exists.
        /// When no row exists, the object keeps its defaults with only ItemNumber set and EditMode
        /// left as constructed. Null is returned only when an exception escapes.
        /// </summary>
        public BOMstrItemDetails FindDetails(long lngKeyNumber)
        {
            BOMstrItemDetails boTax = new BOMstrItemDetails();
            try
            {
                boTax.ItemNumber = lngKeyNumber;
                // The boolean result is dropped. Callers tell found from not found by EditMode or
                // by the loaded values.
                FindDetails(boTax);
                return boTax;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : FindDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Copies the first detail row for boMain.ItemNumber into boMain and returns true, or
        /// returns false when no row exists. Fields are assigned one by one, so a column added to
        /// SeekDetails is not loaded until a line is added here too.
        /// </summary>
        public bool FindDetails(BOMstrItemDetails boMain)
        {
            bool bFindStatus = false;
            DataTable dtbFind = new DataTable();
            try
            {
                // SeekDetails returns null on its own failure, and reading Rows from null then
                // throws. That exception is caught below, so the result is false with the error
                // recorded.
                dtbFind = SeekDetails(boMain.ItemNumber);

                // With no row, boMain is left untouched, including its EditMode. A later
                // SaveDetails then inserts without deleting.
                if (dtbFind.Rows.Count != 0)
                {
                    bFindStatus = true;
                    // Marks the object as loaded from the database, which makes SaveDetails delete
                    // this row before it inserts.
                    boMain.EditMode = true;

                    // Only the first row is read. Any further rows for the same ItemNumber are
                    // ignored.
                    boMain.ItemNumber = BLCommon.UnboxLongInt(dtbFind.Rows[0]["ItemNumber"]);
                    boMain.SGSTRate = BLCommon.UnboxDouble(dtbFind.Rows[0]["SGSTRate"]);
                    boMain.CGSTRate = BLCommon.UnboxDouble(dtbFind.Rows[0]["CGSTRate"]);
                    boMain.IGSTRate = BLCommon.UnboxDouble(dtbFind.Rows[0]["IGSTRate"]);

                    boMain.StockMinimum = BLCommon.UnboxDouble(dtbFind.Rows[0]["StockMinimum"]);
                    boMain.StockMaximum = BLCommon.UnboxDouble(dtbFind.Rows[0]["StockMaximum"]);
                    boMain.StockReorder = BLCommon.UnboxDouble(dtbFind.Rows[0]["StockReorder"]);
                    // Of the text fields, only PackingCode is trimmed. The others keep any padding
                    // the column returns.
                    boMain.PackingCode = BLCommon.UnboxString(dtbFind.Rows[0]["PackingCode"], 250).Trim();
                    boMain.WastageQuantity = BLCommon.UnboxDouble(dtbFind.Rows[0]["WastageQuantity"]);
                    boMain.PackingExpense = BLCommon.UnboxDouble(dtbFind.Rows[0]["PackingExpense"]);
                    boMain.SalesExpense = BLCommon.UnboxDouble(dtbFind.Rows[0]["SalesExpense"]);
                    boMain.OtherExpenses = BLCommon.UnboxDouble(dtbFind.Rows[0]["OtherExpenses"]);

                    boMain.LetMRPGreater = BLCommon.UnboxByte(dtbFind.Rows[0]["LetMRPGreater"]);
                    boMain.LetMOPLess = BLCommon.UnboxByte(dtbFind.Rows[0]["LetMOPLess"]);
                    boMain.LetCostLess = BLCommon.UnboxByte(dtbFind.Rows[0]["LetCostLess"]);
                    boMain.LetZeroStock = BLCommon.UnboxByte(dtbFind.Rows[0]["LetZeroStock"]);

                    boMain.SeriesNumber = BLCommon.UnboxInteger(dtbFind.Rows[0]["SeriesNumber"]);
                    boMain.StockPointNumber = BLCommon.UnboxByte(dtbFind.Rows[0]["StockPointNumber"]);
                    boMain.ManufactureNumber = BLCommon.UnboxInteger(dtbFind.Rows[0]["ManufactureNumber"]);
                    boMain.LedgerNumberSupplier = BLCommon.UnboxInteger(dtbFind.Rows[0]["LedgerNumberSupplier"]);

                    boMain.RawMaterial = BLCommon.UnboxByte(dtbFind.Rows[0]["RawMaterial"]);
                    boMain.ProductionItem = BLCommon.UnboxByte(dtbFind.Rows[0]["ProductionItem"]);
                    boMain.FinishedItem = BLCommon.UnboxByte(dtbFind.Rows[0]["FinishedItem"]);
                    
                    boMain.BatchEnabled = BLCommon.UnboxByte(dtbFind.Rows[0]["BatchEnabled"]);
                    boMain.BatchListCount = BLCommon.UnboxByte(dtbFind.Rows[0]["BatchListCount"]);
                    boMain.ConsumeWithin = BLCommon.UnboxByte(dtbFind.Rows[0]["ConsumeWithin"]);

                    boMain.LegalUnitName = BLCommon.UnboxString(dtbFind.Rows[0]["LegalUnitName"], 250);
                    boMain.LegalQuantity = BLCommon.UnboxDouble(dtbFind.Rows[0]["LegalQuantity"]);
                    boMain.LegalBasicUnit = BLCommon.UnboxString(dtbFind.Rows[0]["LegalBasicUnit"], 250);
                    boMain.LegalBasicSize = BLCommon.UnboxDouble(dtbFind.Rows[0]["LegalBasicSize"]);

                    boMain.BarPrintName = BLCommon.UnboxString(dtbFind.Rows[0]["BarCodePrintName"], 250);
                    boMain.ItemDescription = BLCommon.UnboxString(dtbFind.Rows[0]["ItemDescription"], 250);
                    boMain.ItemLocation = BLCommon.UnboxString(dtbFind.Rows[0]["ItemLocation"], 250);

                    boMain.ItemExpiryDays = BLCommon.UnboxInteger(dtbFind.Rows[0]["ItemExpiryDays"]);
                    boMain.ExpiryDateInfo = BLCommon.UnboxString(dtbFind.Rows[0]["ExpiryDateInfo"], 250);
                    // The expiry date is assigned only when the column holds a valid date.
                    // Otherwise boMain keeps the value it already had, rather than being reset.
                    if (BLCommon.CheckIsDate(dtbFind.Rows[0]["ItemExpiryDate"]) == true)
                    {
                        boMain.ItemExpiryDate = BLCommon.DateDataBoxing(dtbFind.Rows[0]["ItemExpiryDate"]);
                    }
                    
                }
                return bFindStatus;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : FindDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the detail row or rows for one item as a DataTable, empty when none match and
        /// null on error. The key is a long and is written unquoted into the WHERE clause.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQLQuery = "";
            DataTable dtbFind = new DataTable();

            try
            {
                // IncentiveRate and CommissionRate are selected here but FindDetails does not copy
                // them, so they reach only callers that read this table directly.
                strSQLQuery = "SELECT ItemNumber, SGSTRate, CGSTRate, IGSTRate, IncentiveRate, CommissionRate, StockMinimum, StockMaximum, StockReorder, PackingCode, " +
                    "WastageQuantity, PackingExpense, SalesExpense, OtherExpenses, LetMRPGreater, LetMOPLess, LetCostLess, LetZeroStock, SeriesNumber, " +
                    "StockPointNumber, ManufactureNumber, RawMaterial, ProductionItem, FinishedItem, LedgerNumberSupplier, BatchEnabled, BatchListCount, " +
                    "ItemExpiryDays, ExpiryDateInfo, ItemExpiryDate, ConsumeWithin, LegalUnitName, LegalQuantity, LegalBasicUnit, LegalBasicSize, " +
                    "BarCodePrintName, ItemDescription, ItemLocation ";
                strSQLQuery += "FROM MstrItemDetails ";
                strSQLQuery += "WHERE (ItemNumber = " + lngKeyNumber + ")";

                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                return dtbFind;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : SeekDetails", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Always returns true unless constructing DAMasterValidation throws. Its only effect is to
        /// replace objErr with the new validator's error object.
        /// </summary>
        public bool SaveValidation(BOMstrItemDetails boMstr)
        {
            bool bReturn = true;
            DAMasterValidation cDataValidation = new DAMasterValidation();

            try
            {
                objErr = cDataValidation.objErr;

                return bReturn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : SaveValidation", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Delegates to DAReportDataQuery.GetItemStock and passes all four arguments through
        /// unchanged. Any exception yields 0 and sets no error, so a failed query looks the same as
        /// an item with no stock.
        /// </summary>
        public double FindCurrentStock(long lngItemNumber, int intTypeExcept, long lngHeadExcept, long lngBatchNumber)
        {
            double dblStock = 0;

            try
            {
                dblStock = new DAReportDataQuery().GetItemStock(lngItemNumber, intTypeExcept, lngHeadExcept, lngBatchNumber);
                return dblStock;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Lists every item with its basic-unit batch-0 prices and its SalesExpense, optionally
        /// filtered by one grouping. The rows carry the columns that SaveChangeItemValues writes
        /// back.
        /// </summary>
        public DataTable ListChangeItemValues(byte bytListing, int intGroupType, long lngGroupElement)
        {
            string strFilters = "";
            string strOperator = "=";
            DataTable dtbFind = new DataTable();

            try
            {
                strFilters = "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic, MstrItems.ItemName, MstrItems.ItemCode, ";
                strFilters += "ItemPrice.MaxRetailPrice, ItemPrice.RetailSalesPrice, ItemPrice.ItemCostPrice, MstrItemDetails.SalesExpense ";
                // Both joins are outer joins, so items without a detail row or without a matching
                // price row still appear, with nulls in those columns.
                strFilters += "FROM ((MstrItems LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                strFilters += "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                // Only batch-0 prices are joined, and only for the item's UnitNumberBasic. This
                // gives at most one price row per item as long as that pair is unique in
                // MstrItemPrice.
                strFilters += "FROM MstrItemPrice WHERE (BatchNumber = 0) ";
                strFilters += ") AS ItemPrice ON MstrItems.ItemNumber = ItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = ItemPrice.UnitNumber) ";

                // bytListing 0 means no filter, 2 means exclude the group, and any other non-zero
                // value means include only the group. For example, 2 with Category and 7 appends
                // "WHERE (MstrItems.CategoryNumber <> 7)".
                if (bytListing != 0)
                {
                    if (bytListing == 2)
                    {
                        strOperator = "<>";
                    }
                    // A group type not listed in the switch adds no WHERE clause, so every item is
                    // returned even when a listing mode was asked for.
                    switch (intGroupType)
                    {
                        case (int)eGroupType.ItemGroup:
                            strFilters += "WHERE (MstrItems.ItemGroupNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Category:
                            strFilters += "WHERE (MstrItems.CategoryNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.HSNCode:
                            strFilters += "WHERE (MstrItems.HSNNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.PriceGroup:
                            strFilters += "WHERE (MstrItems.PriceGroupNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Manufacture:
                            strFilters += "WHERE (MstrItemDetails.ManufactureNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Series:
                            strFilters += "WHERE (MstrItemDetails.SeriesNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Supplier:
                            strFilters += "WHERE (MstrItemDetails.LedgerNumberSupplier " + strOperator + " " + lngGroupElement + ")";
                            break;
                    }

                }
                dtbFind = BLDataAccess.ExecuteDataQuery(strFilters);
                return dtbFind;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves one item's edited prices and sales expense in four steps: take a new recycle key,
        /// copy the current price rows into RecycleItemPrice, update the prices, then insert or
        /// update the detail row. These statements run without a transaction.
        /// </summary>
        public bool SaveChangeItemValues(BOMstrItemDetails boItems)
        {
            bool bSaveStatus = false;
            string strSQL = "";
            long lngFindNumber = 0;

            string strValues = "";
            long lngTrashNumber = 0;

            try
            {
                DateTime cltDateTime = System.DateTime.Now;
                strValues = cltDateTime.ToString(new System.Globalization.CultureInfo("en-IN"));

                System.Globalization.CultureInfo objCltr = new System.Globalization.CultureInfo("en-IN");

                // One key is taken for the whole copy, so if several price rows match the item,
                // unit and batch, they all share the same TrashPriceNumber.
                lngTrashNumber = BLDataAccess.NextKeyNumber("RecycleItemPrice", "TrashPriceNumber");

                // The copy must run before the UPDATE below. If the order were reversed, the
                // recycle table would hold the new prices instead of the ones being replaced.
                strSQL = "INSERT INTO RecycleItemPrice(TrashPriceNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, PriceNumber, ItemNumber, ";
                strSQL += "UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, ";
                strSQL += "MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                // The month is written as an abbreviated name, so the text cannot be misread
                // through a day/month swap. The value is parsed back with the en-IN culture, the
                // same culture it was written in.
                strSQL += "SELECT " + lngTrashNumber + " AS TrashPriceNumber, '" +  System.Convert.ToDateTime(strValues, objCltr).ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AS TrashDateTime, ";
                strSQL += BOGlobal.UserNumber + " AS UserNumberTrash, '" + EscapeSql(BOGlobal.MachineName) + "' AS CounterNameTrash, ";
                strSQL += "PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, ";
                strSQL += "MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                strSQL += "FROM MstrItemPrice ";
                // Rows are matched on item, unit and batch together, the same filter the UPDATE
                // uses, so exactly the rows that get overwritten are the ones archived.
                strSQL += "WHERE (ItemNumber = " + boItems.ItemNumber + ") AND (UnitNumber = " + boItems.UnitNumber + ") AND (BatchNumber = " + boItems.BatchNumber + ")";
                bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "UPDATE MstrItemPrice ";
                strSQL += "SET ItemCostPrice = " + boItems.ItemCostPrice + ", RetailSalesPrice = " + boItems.RetailSalesPrice + ", MaxRetailPrice = " + boItems.MaxRetailPrice + " ";
                strSQL += "WHERE (ItemNumber = " + boItems.ItemNumber + ") AND (UnitNumber = " + boItems.UnitNumber + ") AND (BatchNumber = " + boItems.BatchNumber + ")";
                // bSaveStatus is overwritten by each statement in turn, so the value returned
                // reflects only the last statement that ran.
                bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                strSQL = "SELECT ItemNumber ";
                strSQL += "FROM MstrItemDetails ";
                strSQL += "WHERE (ItemNumber = " + boItems.ItemNumber + ")";
                // Reads back an ItemNumber. A result of 0 is taken to mean the item has no detail
                // row yet.
                lngFindNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                // A missing detail row is created with only ItemNumber and SalesExpense. Every
                // other column takes its database default until SaveDetails writes the full row.
                if (lngFindNumber == 0)
                {
                    strSQL = "INSERT INTO MstrItemDetails(ItemNumber, SalesExpense) ";
                    strSQL += "VALUES (" + boItems.ItemNumber + "," + boItems.SalesExpense + ")";
                    bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                else
                {
                    strSQL = "UPDATE MstrItemDetails ";
                    strSQL += "SET SalesExpense = " + boItems.SalesExpense + " ";
                    strSQL += "WHERE (ItemNumber = " + boItems.ItemNumber + ")";
                    bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return bSaveStatus;
            }
            catch (Exception)
            {
                // Errors here are not written to objErr, so the caller gets false with whatever
                // error state the last data call left.
                return false;
            }
        }

        /// <summary>
        /// Lists items together with one set of editable values chosen by bytValueType. Values 1 to
        /// 4 pick the discount, incentive, commission or profit rate columns from MstrItemRates.
        /// Value 5 picks the expense columns and 6 the stock limits, both from MstrItemDetails. The
        /// grouping filter works as in ListChangeItemValues.
        /// </summary>
        public DataTable ListChangeItemRates(byte bytListing, int intGroupType, long lngGroupElement, byte bytValueType)
        {
            string strMainFilters = "";
            string strTable = "";
            string strTempFilters = "";
            string strFilters = "";
            string strOperator = "=";
            DataTable dtbFind = new DataTable();

            try
            {
                strTable = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, ";
                strTempFilters = "FROM MstrItems ";
                // Types 5 and 6 read only from MstrItemDetails, so that table is joined and
                // MstrItemRates is not.
                if (bytValueType == 5 || bytValueType == 6)
                {
                    if (bytValueType == 5)
                    {
                        strTable += "MstrItemDetails.WastageQuantity, MstrItemDetails.PackingExpense, MstrItemDetails.SalesExpense, MstrItemDetails.OtherExpenses ";
                    }
                    else if (bytValueType == 6)
                    {
                        strTable += "MstrItemDetails.StockMinimum, MstrItemDetails.StockMaximum, MstrItemDetails.StockReorder ";
                    }
                    // These joins are inner joins, unlike the outer joins in ListChangeItemValues,
                    // so items without the joined row are left out of the list.
                    strTempFilters += "INNER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                }
                else
                {
                    if (bytValueType == 4)
                    {
                        strTable += "MstrItemRates.ProfitRateMaxPrice, MstrItemRates.ProfitRateRetail, MstrItemRates.ProfitRateMember, " +
                            "MstrItemRates.ProfitRateDealer, MstrItemRates.ProfitRateBranch, MstrItemRates.ProfitRateMinPrice ";
                    }
                    else if (bytValueType == 1)
                    {
                        strTable += "MstrItemRates.DiscRateMaxPrice, MstrItemRates.DiscRateRetail, MstrItemRates.DiscRateMember, " +
                            "MstrItemRates.DiscRateDealer, MstrItemRates.DiscRateBranch, MstrItemRates.DiscRateMinPrice ";
                    }
                    else if (bytValueType == 2)
                    {
                        strTable += "MstrItemRates.IncenRateMaxPrice, MstrItemRates.IncenRateRetail, MstrItemRates.IncenRateMember, " +
                            "MstrItemRates.IncenRateDealer, MstrItemRates.IncenRateBranch, MstrItemRates.IncenRateMinPrice ";
                    }
                    else if (bytValueType == 3)
                    {
                        strTable += "MstrItemRates.CommRateMaxPrice, MstrItemRates.CommRateRetail, MstrItemRates.CommRateMember, " +
                            "MstrItemRates.CommRateDealer, MstrItemRates.CommRateBranch, MstrItemRates.CommRateMinPrice ";
                    }
                    // The rate types join MstrItemDetails only when the filter names one of its
                    // columns. It is needed because the Manufacture, Series and Supplier cases
                    // below refer to MstrItemDetails.
                    if (intGroupType == (int)eGroupType.Manufacture || intGroupType == (int)eGroupType.Series || intGroupType == (int)eGroupType.Supplier)
                    {
                        strTempFilters += "INNER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    }
                    // Every rate type needs MstrItemRates, so this join is added whatever the
                    // group type is.
                    strTempFilters += "INNER JOIN MstrItemRates ON MstrItems.ItemNumber = MstrItemRates.ItemNumber ";
                }

                // Same listing rule as above: 0 means no filter, 2 means "<>", and any other
                // non-zero value means "=".
                if (bytListing != 0)
                {
                    if (bytListing == 2)
                    {
                        strOperator = "<>";
                    }
                    switch (intGroupType)
                    {
                        case (int)eGroupType.ItemGroup:
                            strFilters = "WHERE (MstrItems.ItemGroupNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Category:
                            strFilters = "WHERE (MstrItems.CategoryNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.HSNCode:
                            strFilters = "WHERE (MstrItems.HSNNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.PriceGroup:
                            strFilters = "WHERE (MstrItems.PriceGroupNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Manufacture:
                            strFilters = "WHERE (MstrItemDetails.ManufactureNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Series:
                            strFilters = "WHERE (MstrItemDetails.SeriesNumber " + strOperator + " " + lngGroupElement + ")";
                            break;
                        case (int)eGroupType.Supplier:
                            strFilters = "WHERE (MstrItemDetails.LedgerNumberSupplier " + strOperator + " " + lngGroupElement + ")";
                            break;
                    }

                }
                // Pieces are joined in a fixed order: select list, then FROM and joins, then
                // WHERE. Each piece ends with a space or a closing bracket so the pieces join
                // cleanly.
                strMainFilters = strTable + strTempFilters + strFilters;

                dtbFind = BLDataAccess.ExecuteDataQuery(strMainFilters);
                return dtbFind;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Writes one item's rate values back to MstrItemRates. Only bytValueType 1, the discount
        /// rates, builds a statement. For any other type nothing is run and false is returned.
        /// </summary>
        public bool SaveChangeItemRates(BOMstrItemDetails boItems, byte bytValueType)
        {
            bool bSaveStatus = false;
            string strSQL = "";

            try
            {
                // The update covers every MstrItemRates row for the item, because the WHERE clause
                // filters on ItemNumber only.
                if (bytValueType == 1)
                {
                    strSQL = "UPDATE MstrItemRates ";
                    strSQL += "SET DiscRateMaxPrice = " + boItems.DiscRateMaxPrice + ", DiscRateRetail = " + boItems.DiscRateRetail + 
                        ", DiscRateMember = " + boItems.DiscRateMember + ", DiscRateDealer = " + boItems.DiscRateDealer + 
                        ", DiscRateBranch = " + boItems.DiscRateBranch + ", DiscRateMinPrice = " + boItems.DiscRateMinPrice + " ";
                    strSQL += "WHERE (ItemNumber = " + boItems.ItemNumber + ")";
                }

                // An empty statement means the value type had no UPDATE, so the data layer is not
                // called and objErr is left as it was.
                if (!string.IsNullOrEmpty(strSQL))
                {
                    bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                }
                return bSaveStatus;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the item's opening stock for the current year, and for the current location
        /// when one is set. It keeps two tables in step: TransItemOpening and the matching
        /// OpeningStock movement in TransItemStock.
        /// </summary>
        public bool SaveStockOpening(BOMstrItemDetails boMain)
        {
            bool bSaveStatus = true;
            string strSQlCommands = "";

            try
            {
                // The deletes and the inserts share one transaction, and each statement runs only
                // if the ones before it succeeded, so a failure keeps the old rows and its error.
                BLDataAccess.BeginTransaction();
                // Unlike SaveDetails, the old rows are removed only when the caller sets EditMode.
                // Otherwise a second save for the same year adds another opening row.
                if (boMain.EditMode == true)
                {
                    strSQlCommands = "DELETE FROM TransItemOpening ";
                    strSQlCommands += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") AND (ItemNumber = " + boMain.ItemNumber + ")";
                    // LocationNumber 0 leaves the location out of the filter, so every location's
                    // opening rows for this year and item are deleted.
                    if(BOGlobal.LocationNumber != 0)
                    {
                        strSQlCommands += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    bSaveStatus = BLDataAccess.ExecuteNonQuery(strSQlCommands);

                    strSQlCommands = "DELETE FROM TransItemStock ";
                    // Opening-stock movements use the year number as their TransHeadNumber
                    // together with the OpeningStock type. This is how they are found again here
                    // and told apart from other transactions.
                    strSQlCommands += "WHERE (TransHeadNumber = " + BOGlobal.YearNumber + ") AND (TransTypeNumber = " + (int)eTransTypes.OpeningStock + ") ";
                    strSQlCommands += "AND (ItemNumber = " + boMain.ItemNumber + ")";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strSQlCommands += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // The && short-circuit skips this statement once an earlier one has failed,
                    // which keeps the first failure as the reported result.
                    bSaveStatus = bSaveStatus && BLDataAccess.ExecuteNonQuery(strSQlCommands);
                }

                // A zero quantity writes nothing. In edit mode this turns the save into a pure
                // delete. For a new item it commits an empty transaction and returns true.
                if (boMain.OpeningStock != 0)
                {
                    strSQlCommands = "INSERT INTO TransItemOpening (YearNumber, LocationNumber, ItemNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemCostPrice, ItemTotalAmount) ";
                    // Batch is fixed at 0, and the total is quantity times cost. For example, 10
                    // units at a cost of 2.5 store 25, while OpeningPrice is stored separately as
                    // the unit price.
                    strSQlCommands += "VALUES (" + BOGlobal.YearNumber + ", " + BOGlobal.LocationNumber + "," + boMain.ItemNumber + ",0," + boMain.OpeningStock + "," + boMain.OpeningPrice + "," + boMain.OpeningCost + "," + (boMain.OpeningStock * boMain.OpeningCost) + ")";
                    bSaveStatus = bSaveStatus && BLDataAccess.ExecuteNonQuery(strSQlCommands);
                    objErr = BLDataAccess.objErr;

                    strSQlCommands = "INSERT INTO TransItemStock (TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, ItemNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, ItemSalesPrice, StockInward, StockOutward)";
                    // The movement is dated with BOGlobal.OpeningStock and written with an
                    // abbreviated month name in the invariant culture. The quantity goes in as
                    // StockInward with StockOutward 0, and OpeningPrice fills both the unit and
                    // sales price columns.
                    strSQlCommands += "VALUES (" + BOGlobal.YearNumber + "," + (int)eTransTypes.OpeningStock + ", " + BOGlobal.LocationNumber + ",'" + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'," + boMain.ItemNumber + ",0," + boMain.OpeningPrice + "," + boMain.OpeningCost + ", " + boMain.OpeningPrice + "," + boMain.OpeningStock + ",0)";

                    bSaveStatus = bSaveStatus && BLDataAccess.ExecuteNonQuery(strSQlCommands);
                    objErr = BLDataAccess.objErr;
                }
                // Ends the transaction with the combined result of every statement that ran.
                BLDataAccess.EndTransaction(bSaveStatus);
                return bSaveStatus;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : SaveStockOpening", err.Message);
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Loads the opening quantity, cost and unit price for the current year into boMain. The
        /// location is filtered in the same way as SaveStockOpening. It does not change EditMode.
        /// </summary>
        public bool FindStockOpening(BOMstrItemDetails boMain)
        {
            string strSQLQuery = "";
            bool bFindStatus = false;

            DataTable dtbFind = new DataTable();
            try
            {
                strSQLQuery = "SELECT YearNumber, LocationNumber, ItemNumber, BatchNumber, ItemQuantity, ItemUnitPrice, ItemCostPrice, ItemTotalAmount ";
                strSQLQuery += "FROM TransItemOpening ";
                // The location filter is added only when a location is set, so with location 0
                // rows from any location can match, and only the first is read.
                strSQLQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") AND (ItemNumber = " + boMain.ItemNumber + ")";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;

                // When no row matches, the three opening fields keep their previous values instead
                // of being cleared.
                if (dtbFind.Rows.Count != 0)
                {
                    bFindStatus = true;
                    boMain.OpeningStock = BLCommon.UnboxDouble(dtbFind.Rows[0]["ItemQuantity"]);
                    boMain.OpeningCost = BLCommon.UnboxDouble(dtbFind.Rows[0]["ItemCostPrice"]);
                    boMain.OpeningPrice = BLCommon.UnboxDouble(dtbFind.Rows[0]["ItemUnitPrice"]);
                }

                return bFindStatus;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : SaveStockOpening", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the number, name and code of the items whose production flags match eItmType,
        /// under generic column aliases and sorted by name. Only items with a detail row can
        /// appear, because of the inner join.
        /// </summary>
        public DataTable SearchMakeItems(eMakeItemType eItmType)
        {
            string strSQLQuery = "";
            DataTable dtbFind = new DataTable();
            try
            {
                strSQLQuery = "SELECT MstrItems.ItemNumber AS NumberColumn, MstrItems.ItemName AS NameColumn, MstrItems.ItemCode AS CodeColumn ";
                strSQLQuery += "FROM MstrItems INNER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                // These checks are separate ifs, but each compares against a different enum value,
                // so at most one WHERE clause is added. Any other value adds none and lists every
                // item that has a detail row.
                if (eItmType == eMakeItemType.RawMaterial)
                {
                    strSQLQuery += "WHERE (MstrItemDetails.RawMaterial = 1)";
                }
                if (eItmType == eMakeItemType.SemiFinishItem)
                {
                    strSQLQuery += "WHERE (MstrItemDetails.ProductionItem = 1)";
                }
                if (eItmType == eMakeItemType.FinishedItem)
                {
                    strSQLQuery += "WHERE (MstrItemDetails.FinishedItem = 1)";
                }
                if (eItmType == eMakeItemType.RawAndSemiFinish)
                {
                    strSQLQuery += "WHERE ((MstrItemDetails.RawMaterial = 1) OR (MstrItemDetails.ProductionItem = 1))";
                }
                if (eItmType == eMakeItemType.SemiAndFinished)
                {
                    strSQLQuery += "WHERE ((MstrItemDetails.ProductionItem = 1) OR (MstrItemDetails.FinishedItem = 1))";
                }
                if (eItmType == eMakeItemType.RawAndFinished)
                {
                    strSQLQuery += "WHERE ((MstrItemDetails.FinishedItem = 1) OR (MstrItemDetails.RawMaterial = 1))";
                }
                // The leading space is not needed, because every WHERE clause above ends with a
                // closing bracket.
                strSQLQuery += "ORDER BY ItemName ";

                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                return dtbFind;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItems : ListDetailsTable", err.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the item numbers whose supplier ledger equals intSupplier.
        /// </summary>
        public DataTable ListSupplierItems(int intSupplier)
        {
            string strSQLQuery = "";
            DataTable dtbFind = new DataTable();
            try
            {
                // For supplier 0 no query runs, and the caller gets the new empty DataTable, which
                // has no columns.
                if (intSupplier != 0)
                {
                    strSQLQuery = "SELECT ItemNumber ";
                    strSQLQuery += "FROM MstrItemDetails ";
                    strSQLQuery += "WHERE (LedgerNumberSupplier = " + intSupplier + ")";
                    dtbFind = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                }
                return dtbFind;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemDetails : ListSupplierItems", err.Message);
                return null;
            }
        }
    }
}
