/*
 * Reads and writes the item lines of purchase-type inventory transactions, moving them between
 * rows of a details table chosen per transaction type and lists of BOTransPurchGroupDetails.
 * Saving rewrites the lines for a head number with one INSERT per item, after creating a textile
 * batch where needed. It then hands off to stock saving and, for purchase heads, to TransItemPrice
 * rows. Loading runs one joined SELECT in SeekDetails, against the local database or another
 * server, and AssignDetails maps each row into a detail object; every loader shares AssignDetails,
 * while ImportSummary groups lines per item and ignores batch. Errors go into the shared objErr
 * and come back as a false or null return rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BasicTools.BLL;
using TransTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using DataAccess.BLL;


namespace Inventory.DAL
{
    /// <summary>
    /// Extends DATransStockDetails, whose objErr and SaveItemStock members are used here. The
    /// details table name comes from the transaction head object, so this class serves any
    /// transaction type whose lines are BOTransPurchGroupDetails.
    /// </summary>
    public class DATransPurchaseDetails : DATransStockDetails
    {
        /// <summary>
        /// Persists all lines of one transaction. In edit mode the existing rows for the head
        /// number are deleted first, so the list must hold the complete set of lines, not just the
        /// changed ones. Returns false on a missing table name, a failed insert or an exception;
        /// otherwise it returns the result of the last statement executed.
        /// </summary>
        public bool SaveDetails(List<BOTransPurchGroupDetails> boDetails, BOTransBasic boHeadBasic)
        {
            int N = 0;
            int serialNumber = 0;
            bool saveSuccessful = false;
            string strCondition = "";
            string tableName = "";
            BOTransPurchGroupDetails boItem = new BOTransPurchGroupDetails();
            try
            {
                saveSuccessful = true;

                tableName = boHeadBasic.TransDetailsTableName;

                // Without a table name no SQL can be built, so the method stops before touching
                // the database.
                if (string.IsNullOrEmpty(tableName))
                {
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return false;
                }

                // Because rows are deleted and then reinserted, the saved lines and their serial
                // numbers come from the list alone, and a line dropped from the list disappears
                // from the table.
                if (boHeadBasic.EditMode == true)
                {
                    strCondition = "DELETE FROM " + tableName + " WHERE (TransHeadNumber = " + boHeadBasic.TransHeadNumber + ")";

                    saveSuccessful = BLDataAccess.ExecuteNonQuery(strCondition);
                    objErr = BLDataAccess.objErr;
                }

                // If the delete failed, no inserts run, but the stock and price steps below still
                // execute.
                if (saveSuccessful)
                {
                    for (N = 0; N < boDetails.Count(); N++)
                    {
                        boItem = boDetails[N];

                        // The expiry date is normalised here because the INSERT below places it
                        // into the SQL text without surrounding quotes.
                        boItem.ItemExpiryDate = BLCommon.UnboxDateString(boItem.ItemExpiryDate);

                        // Lines with ItemNumber 0 are skipped entirely: they are not written and
                        // get no textile batch.
                        if (boItem.ItemNumber != 0)
                        {
                            serialNumber = boItem.SerialNumber;
                            // A zero serial falls back to the position in the list plus one, so
                            // the third entry (N = 2) with SerialNumber 0 is saved as 3. Skipped
                            // blank lines still advance N, so fallback serials can have gaps.
                            if (serialNumber == 0)
                            {
                                serialNumber = N + 1;
                            }

                            // Batch creation must come before the INSERT because
                            // CreateTextileBatch writes the new BatchNumber back into boItem, and
                            // the statement then stores it.
                            if (BOGeneralOption.ItemBatchType == 4)
                            {
                                CreateTextileBatch(boItem, boHeadBasic.TransTypeNumber);
                            }

                            // The column order here must match the VALUES list on the next line
                            // position by position. Adding a column means changing both lists, and
                            // also SeekDetails and AssignDetails so the value is read back.
                            strCondition = "INSERT INTO " + tableName + "(TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice, ItemUnitPrice, ItemQuantity, DiscQuantity, GrossAmount, ItemDiscRate, ItemDiscAmount, SpecialDiscRate, SpecialDiscAmount, TotalDiscAmount, ItemNetAmount, SalesTaxRate, SalesTaxAmount, ItemCessRate, ItemCessAmount, DiscRateAfterTax, DiscAmountAfterTax, ItemTotalAmount, WastageRate, WastageQuantity, PackingExpRate, PackingExpAmount, OtherExpRate, OtherExpAmount, ItemCostRate, ItemCostAmount, ItemExpiryDate, ExpiryDateInfo, ItemRemarks, StockQuantity, BasicQuantity, VolumeQuantity, IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, ItemSalesPrice, HSNNumber, AddCessRate, AddCessAmount, DiscountFormula, ExpenseFormula)";
                            // Numbers are concatenated using their default string conversion. Only
                            // the four text columns are wrapped in quotes through SqlText.
                            strCondition += "VALUES (" + boHeadBasic.TransHeadNumber + ", " + serialNumber + ", " + boItem.ItemNumber + ", " + boItem.UnitNumber + ", " + boItem.BatchNumber + ", " + boItem.MaxRetailPrice + ", " + boItem.ItemUnitPrice + ", " + boItem.ItemQuantity + ", " + boItem.DiscQuantity + ", " + boItem.GrossAmount + ", " + boItem.ItemDiscRate + ", " + boItem.ItemDiscAmount + ", " + boItem.SpecialDiscRate + ", " + boItem.SpecialDiscAmount + ", " + boItem.TotalDiscAmount + ", " + boItem.ItemNetAmount + ", " + boItem.SalesTaxRate + ", " + boItem.SalesTaxAmount + ", " + boItem.ItemCessRate + ", " + boItem.ItemCessAmount + ", " + boItem.DiscRateAfterTax + ", " + boItem.DiscAmountAfterTax + ", " + boItem.ItemTotalAmount + ", " + boItem.WastageRate + ", " + boItem.WastageQuantity + ", " + boItem.PackingExpRate + ", " + boItem.PackingExpAmount + ", " + boItem.OtherExpRate + ", " + boItem.OtherExpAmount + ", " + boItem.ItemCostRate + ", " + boItem.ItemCostAmount + ", " + boItem.ItemExpiryDate + ", '" + SqlText(boItem.ExpiryDateInfo) + "', '" + SqlText(boItem.ItemRemarks) + "', " + boItem.StockQuantity + ", " + boItem.BasicQuantity + ", " + boItem.VolumeQuantity + ", " + boItem.IGSTRate + ", " + boItem.IGSTAmount + ", " + boItem.CGSTRate + ", " + boItem.CGSTAmount + ", " + boItem.SGSTRate + ", " + boItem.SGSTAmount + ", " + boItem.ItemSalesPrice + ", " + boItem.HSNNumber + ", " + boItem.AddCessRate + ", " + boItem.AddCessAmount + ", '" + SqlText(boItem.DiscountFormula) + "', '" + SqlText(boItem.ExpenseFormula) + "')";

                            saveSuccessful = BLDataAccess.ExecuteNonQuery(strCondition);
                            objErr = BLDataAccess.objErr;

                            // The error number is checked rather than the returned flag. The first
                            // failing line ends the method, so later lines, stock and prices are
                            // not saved.
                            if (objErr.ErrorNumber != 0)
                            {
                                saveSuccessful = false;
                                return saveSuccessful;
                            }
                        }
                    }
                }

                // Stock is written once, after all lines, from the head data.
                SaveItemStock(boHeadBasic);

                // The comparison is on the exact type, so a subclass of BOTransPurchaseHead does
                // not match, and only plain purchase heads save TransItemPrice rows.
                if (boHeadBasic.GetType() == typeof(BOTransPurchaseHead))
                {
                    SaveItemPrice(boDetails, boHeadBasic.TransTypeNumber);
                }

                return saveSuccessful;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, it's becomes it''s. A null stays null, and string concatenation then writes it
        /// as an empty quoted string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Lists transaction headers, not lines: it reads boSearch.TransactionTableName and returns
        /// one row per transaction, newest first, numbered by SlNumber. SeriesCode and CustomerName
        /// come back as empty placeholder columns. Returns null on a missing table name or an
        /// error.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strCondition = "";
            string tableName = "";
            DataTable dtgSearch = new DataTable();
            try
            {
                tableName = boSearch.TransactionTableName;

                if (string.IsNullOrEmpty(tableName))
                {
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                strCondition = "SELECT ROW_NUMBER() OVER(ORDER BY TransactionDate DESC) AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";
                strCondition += "FROM " + tableName + " ";

                // Both dates are formatted as day, abbreviated month name and four-digit year
                // using the invariant culture, so the text does not depend on the machine's
                // locale. BETWEEN includes both end dates.
                if (boSearch.DateCondition == true)
                {
                    strCondition += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')";
                }
                // Without the date filter, the ORDER BY follows the FROM clause directly and every
                // header in the table is listed.
                strCondition += "ORDER BY TransactionDate DESC;";

                dtgSearch = BLDataAccess.ExecuteDataQuery(strCondition);

                return dtgSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : ListDetailsTable", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// A convenience overload that looks lines up by the head's type and number. Other fields
        /// of boHeadBasic, such as its table name or server number, are not used, because the other
        /// overload builds a fresh head object.
        /// </summary>
        public List<BOTransPurchGroupDetails> FindDetails(BOTransBasic boHeadBasic)
        {
            try
            {
                List<BOTransPurchGroupDetails> outBoDetail = new List<BOTransPurchGroupDetails>();

                outBoDetail = FindDetails(boHeadBasic.TransTypeNumber, boHeadBasic.TransHeadNumber);

                return outBoDetail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Resolves the transaction type into a head object through DATransInventoryHead so
        /// SeekDetails knows the details table name, then maps the rows. Returns an empty list when
        /// the transaction has no lines and null when the query or the mapping fails.
        /// </summary>
        public List<BOTransPurchGroupDetails> FindDetails(int intTransTypeNumber, long lngTransHeadNumber)
        {
            BOTransBasic boHeadBasic;
            DataTable dtgSearch = new DataTable();
            List<BOTransPurchGroupDetails> boDetail = new List<BOTransPurchGroupDetails>();

            try
            {
                DATransInventoryHead objHead = new DATransInventoryHead();
                boHeadBasic = objHead.AssignTransTypeObject(intTransTypeNumber);
                boHeadBasic.TransHeadNumber = lngTransHeadNumber;

                dtgSearch = SeekDetails(boHeadBasic);

                boDetail = AssignDetails(dtgSearch);

                return boDetail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the lines of a transaction, possibly from another server, resolving the type
        /// through DATransSalesGroupHead rather than DATransInventoryHead.
        /// </summary>
        public List<BOTransPurchGroupDetails> ImportDetails(int intServerNumber, int TransTypeNumber, long TransHeadNumber)
        {
            BOTransBasic boHeadBasic;
            DataTable dtgSearch = new DataTable();
            List<BOTransPurchGroupDetails> boDetails = new List<BOTransPurchGroupDetails>();

            try
            {
                DATransSalesGroupHead objHead = new DATransSalesGroupHead();
                boHeadBasic = objHead.AssignTransTypeObject(TransTypeNumber);
                boHeadBasic.TransHeadNumber = TransHeadNumber;
                // A non-zero server number makes SeekDetails run the query on that server instead
                // of the local database.
                boHeadBasic.ServerNumber = intServerNumber;

                dtgSearch = SeekDetails(boHeadBasic);

                boDetails = AssignDetails(dtgSearch);

                // Lines read from another server have their ItemNumber replaced by the local item
                // with the same ItemCode. Unit and batch numbers are kept as read.
                if (boHeadBasic.ServerNumber != 0)
                {
                    ReplaceWithLocalKeyNumber(boDetails);
                }

                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps each result row to a detail object and is shared by FindDetails, ImportDetails and
        /// ImportSummary. Any query feeding it must supply every column read below except
        /// DiscountFormula and ExpenseFormula. A missing column throws, which is caught and turns
        /// the whole result into null. A null or empty table yields an empty list.
        /// </summary>
        public List<BOTransPurchGroupDetails> AssignDetails(DataTable dtSearch)
        {
            BOTransPurchGroupDetails boTransDetail;
            List<BOTransPurchGroupDetails> boDetails = new List<BOTransPurchGroupDetails>();

            try
            {
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    for (int i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {
                        boTransDetail = new BOTransPurchGroupDetails();
                        boTransDetail.EditMode = true;
                        boTransDetail.TransHeadNumber = BLCommon.UnboxLongInt(dtSearch.Rows[i]["TransHeadNumber"]);
                        boTransDetail.SerialNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["TransSerialNumber"]);
                        boTransDetail.ItemNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["ItemNumber"]);
                        boTransDetail.ItemName = BLCommon.UnboxString(dtSearch.Rows[i]["ItemName"], 250);
                        boTransDetail.ItemCode = BLCommon.UnboxString(dtSearch.Rows[i]["ItemCode"], 250);
                        // HSNCodeItem and HSNNumberItem come from the HSN stored on the line
                        // itself; the item master's HSN is used only as the fallback further down.
                        boTransDetail.HSNCode = BLCommon.UnboxString(dtSearch.Rows[i]["HSNCodeItem"], 250);
                        boTransDetail.HSNNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["HSNNumberItem"]);

                        boTransDetail.UnitNumber = BLCommon.UnboxShortInt(dtSearch.Rows[i]["UnitNumber"]);
                        boTransDetail.UnitCode = BLCommon.UnboxString(dtSearch.Rows[i]["UnitCode"], 250);
                        boTransDetail.BatchNumber = BLCommon.UnboxLongInt(dtSearch.Rows[i]["BatchNumber"]);
                        boTransDetail.BatchCode = BLCommon.UnboxString(dtSearch.Rows[i]["BatchCode"], 250);
                        boTransDetail.MaxRetailPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["MaxRetailPrice"]);
                        boTransDetail.ItemUnitPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemUnitPrice"]);
                        // NetUnitPrice and ItemDefaultPrice are not stored columns, so both start
                        // from the saved ItemUnitPrice.
                        boTransDetail.NetUnitPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemUnitPrice"]);
                        boTransDetail.ItemDefaultPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemUnitPrice"]);
                        boTransDetail.ItemQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemQuantity"]);
                        boTransDetail.DiscQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["DiscQuantity"]);
                        boTransDetail.GrossAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["GrossAmount"]);

                        boTransDetail.ItemDiscRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemDiscRate"]);
                        boTransDetail.ItemDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemDiscAmount"]);
                        boTransDetail.SpecialDiscRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["SpecialDiscRate"]);
                        boTransDetail.SpecialDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["SpecialDiscAmount"]);
                        boTransDetail.TotalDiscAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["TotalDiscAmount"]);
                        boTransDetail.ItemNetAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemNetAmount"]);

                        boTransDetail.SalesTaxRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["SalesTaxRate"]);
                        boTransDetail.SalesTaxAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["SalesTaxAmount"]);
                        boTransDetail.ItemCessRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemCessRate"]);
                        boTransDetail.ItemCessAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemCessAmount"]);
                        boTransDetail.DiscRateAfterTax = BLCommon.UnboxDouble(dtSearch.Rows[i]["DiscRateAfterTax"]);
                        boTransDetail.DiscAmountAfterTax = BLCommon.UnboxDouble(dtSearch.Rows[i]["DiscAmountAfterTax"]);
                        boTransDetail.ItemTotalAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemTotalAmount"]);
                        boTransDetail.WastageRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["WastageRate"]);
                        boTransDetail.WastageQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["WastageQuantity"]);

                        boTransDetail.PackingExpRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["PackingExpRate"]);
                        boTransDetail.PackingExpAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["PackingExpAmount"]);
                        boTransDetail.OtherExpRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["OtherExpRate"]);
                        boTransDetail.OtherExpAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["OtherExpAmount"]);
                        boTransDetail.ItemCostRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemCostRate"]);
                        boTransDetail.ItemCostAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemCostAmount"]);
                        boTransDetail.ItemExpiryDate = BLCommon.UnboxString(dtSearch.Rows[i]["ItemExpiryDate"], 250);
                        boTransDetail.ExpiryDateInfo = BLCommon.UnboxString(dtSearch.Rows[i]["ExpiryDateInfo"], 250);
                        boTransDetail.ItemRemarks = BLCommon.UnboxString(dtSearch.Rows[i]["ItemRemarks"], 250);

                        boTransDetail.StockQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["StockQuantity"]);
                        boTransDetail.BasicQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["BasicQuantity"]);
                        boTransDetail.VolumeQuantity = BLCommon.UnboxDouble(dtSearch.Rows[i]["VolumeQuantity"]);

                        boTransDetail.IGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["IGSTRate"]);
                        boTransDetail.IGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["IGSTAmount"]);
                        boTransDetail.CGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["CGSTRate"]);
                        boTransDetail.CGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["CGSTAmount"]);
                        boTransDetail.SGSTRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["SGSTRate"]);
                        boTransDetail.SGSTAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["SGSTAmount"]);

                        // The cache fields keep a copy of the saved tax and cess rates next to the
                        // editable ones.
                        boTransDetail.TaxRateCache = BLCommon.UnboxDouble(dtSearch.Rows[i]["SalesTaxRate"]);
                        boTransDetail.CessRateCache = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemCessRate"]);

                        boTransDetail.ItemSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["ItemSalesPrice"]);
                        boTransDetail.AddCessRate = BLCommon.UnboxDouble(dtSearch.Rows[i]["AddCessRate"]);
                        boTransDetail.AddCessAmount = BLCommon.UnboxDouble(dtSearch.Rows[i]["AddCessAmount"]);

                        // These two columns are read only when the result contains them, so result
                        // tables without them still map; the formulas then keep whatever the new
                        // object holds.
                        if (dtSearch.Columns.Contains("DiscountFormula"))
                        {
                            boTransDetail.DiscountFormula = BLCommon.UnboxString(dtSearch.Rows[i]["DiscountFormula"], 250);
                            boTransDetail.ExpenseFormula = BLCommon.UnboxString(dtSearch.Rows[i]["ExpenseFormula"], 250);
                        }
                        // Falls back to the item master's HSN when the line's own HSN number found
                        // no row in MstrHSNCode.
                        if (string.IsNullOrEmpty(boTransDetail.HSNCode))
                        {
                            boTransDetail.HSNCode = BLCommon.UnboxString(dtSearch.Rows[i]["HSNCode"], 250);
                            boTransDetail.HSNNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["HSNNumber"]);
                        }

                        // A non-zero batch-level price group overrides the item's group. For
                        // example, item group 2 with batch group 5 gives 5, while item group 2
                        // with batch group 0 gives 2.
                        boTransDetail.PriceGroupNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["PriceGroupNumber"]);
                        if (BLCommon.UnboxInteger(dtSearch.Rows[i]["PriceGroupNumberBatch"]) != 0)
                        {
                            boTransDetail.PriceGroupNumber = BLCommon.UnboxInteger(dtSearch.Rows[i]["PriceGroupNumberBatch"]);
                        }

                        // These prices come from the MstrItemPrice row for the same item, unit and
                        // batch, not from the transaction line. With no such row, the outer join
                        // leaves them null, and UnboxDouble converts them.
                        boTransDetail.PurchasePrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["PurchasePrice"]);
                        boTransDetail.MinOperatingPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["MinOperatingPrice"]);
                        boTransDetail.BranchSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["BranchSalesPrice"]);
                        boTransDetail.DealerSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["DealerSalesPrice"]);
                        boTransDetail.MemberSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["MemberSalesPrice"]);
                        boTransDetail.RetailSalesPrice = BLCommon.UnboxDouble(dtSearch.Rows[i]["RetailSalesPrice"]);

                        // The net price is the unit price plus the tax, cess and KFC percentages.
                        // For example, unit price 100 with tax rate 12, cess 1 and KFC 0 gives 100
                        // + 100 × 13 / 100 = 113, which AmountRound then rounds. The KFC rate is
                        // not read from the row in this method.
                        boTransDetail.ItemNetPrice = boTransDetail.ItemUnitPrice + boTransDetail.ItemUnitPrice * (boTransDetail.SalesTaxRate + boTransDetail.ItemCessRate + boTransDetail.ItemKFCRate) / 100;
                        boTransDetail.ItemNetPrice = BLCommon.AmountRound(boTransDetail.ItemNetPrice);

                        boDetails.Add(boTransDetail);
                    }
                }
                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : AssignDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the SELECT for all lines of one head number, joined to the item, HSN, unit, batch
        /// and price masters and ordered by serial. Left outer joins keep a line even when its
        /// item, unit, batch or price row is missing. Returns null when the table name is missing
        /// or the query throws.
        /// </summary>
        public DataTable SeekDetails(BOTransBasic boHeadBasic)
        {
            string strCondition = "";
            string tableName = "";
            DataTable dtgSearch = new DataTable();
            try
            {
                tableName = boHeadBasic.TransDetailsTableName;

                if (string.IsNullOrEmpty(tableName))
                {
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }

                strCondition = "SELECT " + tableName + ".TransHeadNumber, " + tableName + ".TransSerialNumber, " + tableName + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrHSNCode.HSNNumber, MstrHSNCode.HSNCode, MstrHSNCodeItem.HSNNumber AS HSNNumberItem, MstrHSNCodeItem.HSNCode AS HSNCodeItem, " + tableName + ".UnitNumber, MstrUnits.UnitCode, " + tableName + ".BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.BatchName, " + tableName + ".MaxRetailPrice, " + tableName + ".ItemUnitPrice, " + tableName + ".ItemQuantity, " + tableName + ".DiscQuantity, " + tableName + ".GrossAmount, " + tableName + ".ItemDiscRate, " + tableName + ".ItemDiscAmount, " + tableName + ".SpecialDiscRate, " + tableName + ".SpecialDiscAmount, " + tableName + ".TotalDiscAmount, " + tableName + ".ItemNetAmount, " + tableName + ".SalesTaxRate, " + tableName + ".SalesTaxAmount, ";
                strCondition += tableName + ".ItemCessRate, " + tableName + ".ItemCessAmount, " + tableName + ".DiscRateAfterTax, " + tableName + ".DiscAmountAfterTax, " + tableName + ".ItemTotalAmount, " + tableName + ".WastageRate, " + tableName + ".WastageQuantity, " + tableName + ".PackingExpRate, " + tableName + ".PackingExpAmount, " + tableName + ".OtherExpRate, " + tableName + ".OtherExpAmount, " + tableName + ".ItemCostRate, " + tableName + ".ItemCostAmount, " + tableName + ".ItemExpiryDate, " + tableName + ".ExpiryDateInfo, " + tableName + ".ItemRemarks, " + tableName + ".StockQuantity, ";
                strCondition += tableName + ".BasicQuantity, " + tableName + ".VolumeQuantity, " + tableName + ".IGSTRate, " + tableName + ".IGSTAmount, " + tableName + ".CGSTRate, " + tableName + ".CGSTAmount, " + tableName + ".SGSTRate, " + tableName + ".SGSTAmount, " + tableName + ".ItemSalesPrice, " + tableName + ".AddCessRate, " + tableName + ".AddCessAmount, " + tableName + ".DiscountFormula, " + tableName + ".ExpenseFormula, ";
                strCondition += "MstrItemPrice.PriceGrpNumber, MstrItemPrice.PurchasePrice, MstrItemPrice.ItemCostPrice, MstrItemPrice.MinOperatingPrice, MstrItemPrice.BranchSalesPrice, MstrItemPrice.DealerSalesPrice, MstrItemPrice.MemberSalesPrice, MstrItemPrice.RetailSalesPrice, ";
                strCondition += "MstrItems.PriceGroupNumber, MstrItemBatch.PriceGroupNumber AS PriceGroupNumberBatch ";
                strCondition += "FROM ((((((" + tableName + " LEFT OUTER JOIN MstrItems ON " + tableName + ".ItemNumber = MstrItems.ItemNumber) ";
                strCondition += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
                // This second, aliased join to MstrHSNCode resolves the HSN saved on the line,
                // separately from the item master's HSN joined above.
                strCondition += "LEFT OUTER JOIN MstrHSNCode AS MstrHSNCodeItem ON " + tableName + ".HSNNumber = MstrHSNCodeItem.HSNNumber) ";
                strCondition += "LEFT OUTER JOIN MstrUnits ON " + tableName + ".UnitNumber = MstrUnits.UnitNumber) ";
                strCondition += "LEFT OUTER JOIN MstrItemBatch ON " + tableName + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                // The price master row is matched on item, unit and batch together; if several
                // rows match, the line is returned once per match.
                strCondition += "LEFT OUTER JOIN MstrItemPrice ON " + tableName + ".ItemNumber = MstrItemPrice.ItemNumber AND " + tableName + ".UnitNumber = MstrItemPrice.UnitNumber AND " + tableName + ".BatchNumber = MstrItemPrice.BatchNumber) ";
                strCondition += "WHERE (" + tableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                strCondition += "ORDER BY " + tableName + ".TransSerialNumber ";

                // Server number 0 queries the local database through the static call. Any other
                // value sends the query to that server through an instance of BLDataAccess.
                if (boHeadBasic.ServerNumber == 0)
                {
                    dtgSearch = BLDataAccess.ExecuteDataQuery(strCondition);
                }
                else
                {
                    BLDataAccess objDB = new BLDataAccess();
                    dtgSearch = objDB.ExecuteExternalDataQuery(strCondition, boHeadBasic.ServerNumber);
                }
                return dtgSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rewrites each line's ItemNumber in place with the local number found by ItemCode. On an
        /// exception it returns false, and the lines before the failing one stay changed.
        /// </summary>
        public bool ReplaceWithLocalKeyNumber(List<BOTransPurchGroupDetails> lboDetails)
        {
            BLMstrItems BLItems = new BLMstrItems();
            try
            {
                for (int i = 0; i < lboDetails.Count; i++)
                {
                    lboDetails[i].ItemNumber = BLItems.FindItemNumber(lboDetails[i].ItemCode);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads a transaction's lines summed per item, unit and set of rates, with batches
        /// collapsed. It always queries the local database and then maps the rows through
        /// AssignDetails like the other loaders.
        /// </summary>
        public List<BOTransPurchGroupDetails> ImportSummary(int intTransTypeNumber, long lngTransHeadNumber)
        {
            string strCondition = "";
            BOTransBasic boHeadBasic;
            string tableName = "";
            DataTable dtgSearch = new DataTable();
            List<BOTransPurchGroupDetails> boDetail = new List<BOTransPurchGroupDetails>();

            try
            {
                DATransInventoryHead objHead = new DATransInventoryHead();
                boHeadBasic = objHead.AssignTransTypeObject(intTransTypeNumber);
                boHeadBasic.TransHeadNumber = lngTransHeadNumber;

                tableName = boHeadBasic.TransDetailsTableName;

                if (string.IsNullOrEmpty(tableName))
                {
                    objErr.SetError(-1, "DATransSalesDetails : SearchDetails", "Transaction Details Table not specified");
                    return null;
                }
                // BatchNumber and BatchCode are fixed at 0 and empty text. Each group takes the
                // lowest serial among its lines, so the summary is ordered by first appearance.
                strCondition = "SELECT " + tableName + ".TransHeadNumber, MIN(" + tableName + ".TransSerialNumber) AS TransSerialNumber, " + tableName + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.PriceGroupNumber, MstrItemBatch.PriceGroupNumber AS PriceGroupNumberBatch, MstrHSNCode.HSNNumber, MstrHSNCode.HSNCode, MstrHSNCodeItem.HSNNumber AS HSNNumberItem, MstrHSNCodeItem.HSNCode AS HSNCodeItem, 0 AS BatchNumber, '' AS BatchCode, " + tableName + ".UnitNumber, MstrUnits.UnitCode, " + tableName + ".MaxRetailPrice, " + tableName + ".ItemUnitPrice, SUM(" + tableName + ".ItemQuantity) AS ItemQuantity, ";
                // Quantities and amounts are summed, while rates are grouping keys. For example,
                // two lines of one item at the same price and rates with quantities 4 and 6 become
                // one line with quantity 10. Lines that differ in any grouped column, including
                // expiry, remarks or the batch's price group, stay separate.
                strCondition += "SUM(" + tableName + ".DiscQuantity) AS DiscQuantity, SUM(" + tableName + ".GrossAmount) AS GrossAmount, " + tableName + ".ItemDiscRate, SUM(" + tableName + ".ItemDiscAmount) AS ItemDiscAmount, " + tableName + ".SpecialDiscRate, SUM(" + tableName + ".SpecialDiscAmount) AS SpecialDiscAmount, SUM(" + tableName + ".TotalDiscAmount) AS TotalDiscAmount, SUM(" + tableName + ".ItemNetAmount) AS ItemNetAmount, " + tableName + ".SalesTaxRate, SUM(" + tableName + ".SalesTaxAmount) AS SalesTaxAmount, " + tableName + ".ItemCessRate, SUM(" + tableName + ".ItemCessAmount) AS ItemCessAmount, " + tableName + ".AddCessRate, SUM(" + tableName + ".AddCessAmount) AS AddCessAmount, " + tableName + ".DiscRateAfterTax, SUM(" + tableName + ".DiscAmountAfterTax) AS DiscAmountAfterTax, SUM(" + tableName + ".ItemTotalAmount) AS ItemTotalAmount, " + tableName + ".WastageRate, SUM(" + tableName + ".WastageQuantity) AS WastageQuantity, " + tableName + ".PackingExpRate, SUM(" + tableName + ".PackingExpAmount) AS PackingExpAmount, " + tableName + ".OtherExpRate, SUM(" + tableName + ".OtherExpAmount) AS OtherExpAmount, " + tableName + ".ItemCostRate, ";
                strCondition += "MAX(" + tableName + ".ItemCostAmount) AS ItemCostAmount, " + tableName + ".ItemExpiryDate, " + tableName + ".ExpiryDateInfo, " + tableName + ".ItemRemarks, SUM(" + tableName + ".StockQuantity) AS StockQuantity, " + tableName + ".BasicQuantity, " + tableName + ".VolumeQuantity, " + tableName + ".IGSTRate, SUM(" + tableName + ".IGSTAmount) AS IGSTAmount, " + tableName + ".CGSTRate, SUM(" + tableName + ".CGSTAmount) AS CGSTAmount, " + tableName + ".SGSTRate, SUM(" + tableName + ".SGSTAmount) AS SGSTAmount, MAX(" + tableName + ".ItemSalesPrice) AS ItemSalesPrice, MAX(" + tableName + ".DiscountFormula) AS DiscountFormula, MAX(" + tableName + ".ExpenseFormula) AS ExpenseFormula, ";
                // Columns taken with MAX are not grouping keys, so each group gets the largest
                // value among its lines, such as the highest price master price across its
                // batches.
                strCondition += "MAX(MstrItemPrice.PriceGrpNumber) AS PriceGrpNumber, MAX(MstrItemPrice.PurchasePrice) AS PurchasePrice, MAX(MstrItemPrice.ItemCostPrice) AS ItemCostPrice, MAX(MstrItemPrice.MinOperatingPrice) AS MinOperatingPrice, MAX(MstrItemPrice.BranchSalesPrice) AS BranchSalesPrice, MAX(MstrItemPrice.DealerSalesPrice) AS DealerSalesPrice, MAX(MstrItemPrice.MemberSalesPrice) AS MemberSalesPrice, MAX(MstrItemPrice.RetailSalesPrice) AS RetailSalesPrice ";
                strCondition += "FROM ((((((" + tableName + " LEFT OUTER JOIN MstrItems ON " + tableName + ".ItemNumber = MstrItems.ItemNumber) ";
                strCondition += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
                strCondition += "LEFT OUTER JOIN MstrHSNCode AS MstrHSNCodeItem ON " + tableName + ".HSNNumber = MstrHSNCodeItem.HSNNumber) ";
                strCondition += "LEFT OUTER JOIN MstrUnits ON " + tableName + ".UnitNumber = MstrUnits.UnitNumber) ";
                strCondition += "LEFT OUTER JOIN MstrItemBatch ON " + tableName + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                strCondition += "LEFT OUTER JOIN MstrItemPrice ON " + tableName + ".ItemNumber = MstrItemPrice.ItemNumber AND " + tableName + ".UnitNumber = MstrItemPrice.UnitNumber AND " + tableName + ".BatchNumber = MstrItemPrice.BatchNumber) ";
                strCondition += "GROUP BY " + tableName + ".TransHeadNumber, " + tableName + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.PriceGroupNumber, MstrItemBatch.PriceGroupNumber, MstrHSNCode.HSNNumber, MstrHSNCode.HSNCode, MstrHSNCodeItem.HSNNumber, MstrHSNCodeItem.HSNCode, " + tableName + ".UnitNumber, MstrUnits.UnitCode, " + tableName + ".MaxRetailPrice, " + tableName + ".ItemUnitPrice, " + tableName + ".ItemDiscRate, " + tableName + ".SpecialDiscRate, " + tableName + ".SalesTaxRate, " + tableName + ".ItemCessRate, " + tableName + ".AddCessRate, " + tableName + ".DiscRateAfterTax, " + tableName + ".WastageRate, " + tableName + ".PackingExpRate, " + tableName + ".OtherExpRate, " + tableName + ".ItemCostRate, " + tableName + ".ItemExpiryDate, " + tableName + ".ExpiryDateInfo, " + tableName + ".ItemRemarks, " + tableName + ".BasicQuantity, " + tableName + ".VolumeQuantity, " + tableName + ".IGSTRate, " + tableName + ".CGSTRate, " + tableName + ".SGSTRate ";
                // The head number filter sits in HAVING, after grouping. Since TransHeadNumber is
                // a grouping column, the result matches filtering each line before grouping.
                strCondition += "HAVING (" + tableName + ".TransHeadNumber = " + boHeadBasic.TransHeadNumber + ") ";
                strCondition += "ORDER BY TransSerialNumber ";

                dtgSearch = BLDataAccess.ExecuteDataQuery(strCondition);

                boDetail = AssignDetails(dtgSearch);

                return boDetail;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransPurchaseDetails : ImportSummary", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Replaces the TransItemPrice rows for one transaction. It deletes the rows for the first
        /// line's head number and the given type, then writes one row per unit price for each line
        /// that carries a boItemPrice. An empty list makes boDetails[0] throw, which is caught and
        /// returned as false with error number 1.
        /// </summary>
        public bool SaveItemPrice(List<BOTransPurchGroupDetails> boDetails, int intTransTypeNumber)
        {
            string strCondition = "";
            bool saveSuccessful = false;
            try
            {
                strCondition = "DELETE FROM TransItemPrice ";
                strCondition += "WHERE  (TransHeadNumber = " + boDetails[0].TransHeadNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";

                saveSuccessful = BLDataAccess.ExecuteNonQuery(strCondition);

                // Lines without boItemPrice still use up a position, so serial numbers follow the
                // list position i + 1 rather than each line's SerialNumber.
                for (int i = 0; i < boDetails.Count; i++)
                {
                    if (boDetails[i].boItemPrice != null)
                    {
                        BOInwardItemPrice boPriceList = boDetails[i].boItemPrice;

                        for (int j = 0; j < boPriceList.UnitPrices.Count; j++)
                        {
                            BOUnitPriceType boUnitPrice = boPriceList.UnitPrices[j];

                            // The rates come from the line's price list and repeat on every unit
                            // row, while the prices come from each unit entry.
                            strCondition = "INSERT INTO TransItemPrice(TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, RetailRate, RetailSalesPrice, MemberRate, MemberSalesPrice, DealerRate, DealerSalesPrice, BranchRate, BranchSalesPrice, MOPRate, MinOperatingPrice)";
                            strCondition += "VALUES (" + boDetails[i].TransHeadNumber + ", " + intTransTypeNumber + ", " + (i + 1) + ", " + boPriceList.ItemNumber + ", " + boUnitPrice.UnitNumber + ", " + boPriceList.BatchNumber + ", " + boPriceList.RetailRate + ", " + boUnitPrice.RetailPrice + ", " + boPriceList.MemberRate + ", " + boUnitPrice.MemberPrice + ", " + boPriceList.DealerRate + ", " + boUnitPrice.DealerPrice + ", " + boPriceList.BranchRate + ", " + boUnitPrice.BranchPrice + ", " + boPriceList.MinOprRate + ", " + boUnitPrice.MinOprPrice + ")";

                            saveSuccessful = BLDataAccess.ExecuteNonQuery(strCondition);
                            objErr = BLDataAccess.objErr;
                        }
                    }
                }

                // Reflects only the last statement run; with no price lists, it is the result of
                // the delete.
                return saveSuccessful;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "DATransPurchaseDetails : SaveItemPrice", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Cancels a transaction by zeroing quantities, prices, discounts, taxes and stock figures
        /// on the given objects in place, then saving them through SaveDetails. The lines remain
        /// with their item, unit and batch but carry no value. MaxRetailPrice, the cost rate, the
        /// expense and wastage fields and the expiry are left as they were. Whether the old rows
        /// are deleted first depends on boHeadBasic.EditMode.
        /// </summary>
        public bool CancelDetails(List<BOTransPurchGroupDetails> boDetails, BOTransBasic boHeadBasic)
        {
            int N = 0;
            bool saveSuccessful = false;
            try
            {
                for (N = 0; N < boDetails.Count(); N++)
                {
                    boDetails[N].ItemUnitPrice = 0;
                    boDetails[N].ExtraPrice = 0;
                    boDetails[N].NetUnitPrice = 0;
                    boDetails[N].ItemQuantity = 0;
                    boDetails[N].DiscQuantity = 0;
                    boDetails[N].GrossAmount = 0;
                    boDetails[N].ItemDiscRate = 0;
                    boDetails[N].ItemDiscAmount = 0;
                    boDetails[N].SpecialDiscRate = 0;
                    boDetails[N].SpecialDiscAmount = 0;
                    boDetails[N].TotalDiscAmount = 0;
                    boDetails[N].ItemNetAmount = 0;
                    boDetails[N].SalesTaxRate = 0;
                    boDetails[N].SalesTaxAmount = 0;
                    boDetails[N].ItemCessRate = 0;
                    boDetails[N].ItemCessAmount = 0;
                    boDetails[N].ItemKFCRate = 0;
                    boDetails[N].ItemKFCAmount = 0;
                    boDetails[N].ItemTotalAmount = 0;
                    boDetails[N].ItemCostAmount = 0;
                    boDetails[N].StockQuantity = 0;
                    boDetails[N].BasicQuantity = 0;
                    boDetails[N].VolumeQuantity = 0;

                    boDetails[N].IGSTRate = 0;
                    boDetails[N].IGSTAmount = 0;
                    boDetails[N].CGSTRate = 0;
                    boDetails[N].CGSTAmount = 0;
                    boDetails[N].SGSTRate = 0;
                    boDetails[N].SGSTAmount = 0;
                }

                // The caller's objects are changed before saving, so they keep the zeroed values
                // even if the save fails.
                saveSuccessful = SaveDetails(boDetails, boHeadBasic);

                return saveSuccessful;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// When textile batches are in use, creates a new batch for a line and copies its number,
        /// code and name back into boItem for the INSERT that follows in SaveDetails. Exceptions
        /// are caught and ignored, so a failure leaves the line's batch unchanged.
        /// </summary>
        public void CreateTextileBatch(BOTransPurchGroupDetails boItem, int intTransTypeNumber)
        {
            bool saveSuccessful = false;
            BOMstrItemBatch boBatchDetail;
            BLMstrItemBatch BLBatch;
            BOMstrItemPrice boPrice = new BOMstrItemPrice();
            BOMstrItemCodes boCode = new BOMstrItemCodes();

            try
            {
                // A line that already has a batch keeps it, so re-saving a line that was loaded
                // with its batch does not create another one.
                if (boItem.BatchNumber != 0)
                {
                    return;
                }

                // Batch type 4 is checked here as well as in SaveDetails, and only transaction
                // type 120 creates batches.
                if (BOGeneralOption.ItemBatchType == 4 && intTransTypeNumber == 120)
                {
                    boBatchDetail = new BOMstrItemBatch();
                    BLBatch = new BLMstrItemBatch();

                    boBatchDetail.ItemNumber = boItem.ItemNumber;
                    boBatchDetail.BatchCode = BLMstrItemBatch.GenerateNewTextileBatchCode();
                    // The batch name is taken from the line's remarks, falling back to the
                    // generated code when the remarks are empty.
                    boBatchDetail.BatchName = boItem.ItemRemarks;

                    if (string.IsNullOrEmpty(boBatchDetail.BatchName))
                    {
                        boBatchDetail.BatchName = boBatchDetail.BatchCode;
                    }

                    boBatchDetail.UnitNumber = boItem.UnitNumber;

                    saveSuccessful = BLBatch.SaveDetails(boBatchDetail);
                    if (saveSuccessful)
                    {
                        // Everything in this branch relies on boBatchDetail.BatchNumber as set by
                        // the save, so it runs only when the save succeeded.
                        BLBatch.SaveBatchItemCode(boBatchDetail);

                        boItem.BatchNumber = boBatchDetail.BatchNumber;
                        boItem.BatchCode = boBatchDetail.BatchCode;
                        boItem.BatchName = boBatchDetail.BatchName;

                        boPrice.ItemNumber = boItem.ItemNumber;
                        boPrice.UnitNumber = boItem.UnitNumber;
                        boPrice.BatchNumber = boBatchDetail.BatchNumber;
                        boPrice.MaxRetailPrice = boItem.MaxRetailPrice;
                        // The price master row stores the line's cost amount as the cost price,
                        // along with its MaxRetailPrice and RetailSalesPrice, under the new batch
                        // number.
                        boPrice.ItemCostPrice = boItem.ItemCostAmount;
                        boPrice.RetailSalesPrice = boItem.RetailSalesPrice;
                        BLMstrItemPrice BLPrice = new BLMstrItemPrice();
                        BLPrice.SaveDetails(boPrice);
                    }
                    // The error state is taken from BLMaster after the batch work, replacing
                    // whatever objErr held before, whether or not the save succeeded.
                    objErr = MasterTools.BLL.BLMaster.objErr;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}   
