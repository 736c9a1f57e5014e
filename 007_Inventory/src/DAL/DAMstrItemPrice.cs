/*
 * Reads and writes the price rows of MstrItemPrice, keyed by item, unit and batch, and the
 * matching profit, discount, incentive and commission rates in MstrItemRates. It also lists items
 * in all their units together with their batch-0 prices and rates. In edit mode, saving a price
 * copies the current row into RecycleItemPrice, deletes it and then inserts a new row under a
 * fresh key from NextKeyNumber. FindDetails, FindItemRates and FindItemDetails_MRPBatch set
 * EditMode when they find a row. The save methods check EditMode to decide whether old rows must
 * be removed first, so a find is expected to run before a save. Failures are reported through
 * objErr.
 */
using System;
using System.Data;
using System.Globalization;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.DAL;
using Inventory.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// objErr is not declared here, so it comes from DAMasterBasic. Several methods replace it with
    /// the data layer's error object after a query runs.
    /// </summary>
    public class DAMstrItemPrice : DAMasterBasic
    {
        /// <summary>
        /// Saves the price row for one item, unit and batch. Returns the result of the last query
        /// that ran, or false if an exception occurs.
        /// </summary>
        public bool SaveDetails(BOMstrItemPrice boMain)
        {
            string qry = "";
            bool rtn = false;
            string strDateTime = "";
            long trash = 0;

            try
            {
                if (boMain.EditMode)
                {
                    // The current time is formatted with the en-IN culture, parsed back with the
                    // same culture and reformatted as dd/MMM/yyyy HH:mm:ss. That text becomes
                    // TrashDateTime in the archive row.
                    DateTime dttLogTime = DateTime.Now;
                    strDateTime = dttLogTime.ToString(new CultureInfo("en-IN"));
                    System.Globalization.CultureInfo Culture = new CultureInfo("en-IN");
                    trash = BLDataAccess.NextKeyNumber("RecycleItemPrice", "TrashPriceNumber");
                    
                    qry = "INSERT INTO RecycleItemPrice(TrashPriceNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, TrashSource, PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                    // ("" + value) turns a null machine name or price source into an empty string.
                    // Single quotes are doubled so the text fits inside a SQL string literal.
                    qry += "SELECT " + trash + " AS TrashPriceNumber, '" + Convert.ToDateTime(strDateTime, Culture).ToString("dd/MMM/yyyy HH:mm:ss") + "' AS TrashDateTime, " + BOGlobal.UserNumber + " AS UserNumberTrash, '" + ("" + BOGlobal.MachineName).Replace("'", "''") + "' AS CounterNameTrash, '" + ("" + boMain.PriceSource).Replace("'", "''") + "', ";
                    qry += "PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                    qry += "FROM MstrItemPrice ";
                    qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                    rtn = BLDataAccess.ExecuteNonQuery(qry);

                    // The delete runs whatever the archive copy returned, and rtn keeps only the
                    // delete's result.
                    qry = "DELETE FROM MstrItemPrice ";
                    qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                    rtn = BLDataAccess.ExecuteNonQuery(qry);
                }

                // An edit in which all eight prices are zero leaves the row deleted. Example:
                // EditMode true with all zeros gives !(true) = false, so there is no insert and
                // rtn holds the delete's result. When EditMode is false, the insert always runs,
                // even if every price is 0.
                if (!(boMain.EditMode && 
                    boMain.PurchasePrice == 0 && 
                    boMain.ItemCostPrice == 0 &&
                    boMain.MinOperatingPrice == 0 &&
                    boMain.BranchSalesPrice == 0 &&
                    boMain.DealerSalesPrice == 0 &&
                    boMain.MemberSalesPrice == 0 &&
                    boMain.RetailSalesPrice == 0 &&
                    boMain.MaxRetailPrice == 0))
                {
                    // The key is MAX(PriceNumber)+1 over the whole table, so an edited row is
                    // re-inserted under a new PriceNumber rather than its old one.
                    boMain.PriceNumber = NextKeyNumber(boMain);

                    qry = "INSERT INTO MstrItemPrice(PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                    qry += "VALUES (" + Convert.ToInt64(boMain.PriceNumber) + ", " + Convert.ToInt32(boMain.ItemNumber) + ", " + Convert.ToInt16(boMain.UnitNumber) + ", " + Convert.ToInt32(boMain.BatchNumber) + ", " + Convert.ToInt16(boMain.PriceGroupNumber) + ", " + Convert.ToDouble(boMain.PurchasePrice) + ", " + Convert.ToDouble(boMain.ItemCostPrice) + ", " + Convert.ToDouble(boMain.MinOperatingPrice) + ", " + Convert.ToDouble(boMain.BranchSalesPrice) + ", " + Convert.ToDouble(boMain.DealerSalesPrice) + ", " + Convert.ToDouble(boMain.MemberSalesPrice) + ", " + Convert.ToDouble(boMain.RetailSalesPrice) + ", " + Convert.ToDouble(boMain.MaxRetailPrice) + ")";
                    rtn = BLDataAccess.ExecuteNonQuery(qry);
                    // Adopts the data layer's error object so the caller sees the insert's
                    // outcome.
                    objErr = BLDataAccess.objErr;
                }

                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : InsertDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the first matching price row into boMain and returns the same object, or null if
        /// an exception occurs.
        /// </summary>
        public BOMstrItemPrice FindDetails(BOMstrItemPrice boMain)
        {
            string qry = "";
            DataTable dtbl = new DataTable();

            try
            {
                qry = "SELECT PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                qry += "FROM MstrItemPrice ";
                qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                
                // With ItemNumber 0, the query is not run, dtbl stays empty, and the object is
                // only reset.
                if (boMain.ItemNumber != 0)
                {
                    dtbl = BLDataAccess.ExecuteDataQuery(qry);
                }

                // ResetItemPrice runs whether or not a row was found. EditMode and PriceExists are
                // set to true only when a row exists.
                boMain.ResetItemPrice();

                if (dtbl.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.PriceExists = true;
                    boMain.PriceNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["PriceNumber"]);
                    boMain.ItemNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["ItemNumber"]);
                    boMain.UnitNumber = BLCommon.UnboxShortInt(dtbl.Rows[0]["UnitNumber"]);
                    boMain.BatchNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["BatchNumber"]);
                    boMain.PriceGroupNumber = BLCommon.UnboxShortInt(dtbl.Rows[0]["PriceGrpNumber"]);
                    boMain.PurchasePrice = BLCommon.UnboxDouble(dtbl.Rows[0]["PurchasePrice"]);
                    boMain.ItemCostPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["ItemCostPrice"]);
                    boMain.MinOperatingPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["MinOperatingPrice"]);
                    boMain.BranchSalesPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["BranchSalesPrice"]);
                    boMain.DealerSalesPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["DealerSalesPrice"]);
                    boMain.MemberSalesPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["MemberSalesPrice"]);
                    boMain.RetailSalesPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["RetailSalesPrice"]);
                    boMain.MaxRetailPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["MaxRetailPrice"]);
                }

                return boMain;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : FindDetails", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes every price row for the item, unit and batch, with no archive copy, unlike the
        /// edit path of SaveDetails.
        /// </summary>
        public bool DeleteDetails(BOMstrItemPrice boMain)
        {
            bool rtn;
            string qry = "";

            try
            {
                qry = "DELETE FROM MstrItemPrice ";
                qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                rtn = BLDataAccess.ExecuteNonQuery(qry);
                objErr = BLDataAccess.objErr;
                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : DeleteDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs no query and returns true after adopting the error object of a new
        /// DAMasterValidation.
        /// </summary>
        public bool SaveValidation(BOMstrItemPrice boMstr)
        {
            bool rtn = true;
            DAMasterValidation objMaster = new DAMasterValidation();

            try
            {
                objErr = objMaster.objErr;
                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : SaveValidation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the largest PriceNumber plus one, for example 57 → 58. Returns 0 if an exception
        /// occurs.
        /// </summary>
        public long NextKeyNumber(BOMstrItemPrice boMain)
        {
            string qry = "";
            string strCode = "";
            long intCode = 0;
            long lngCode = 0;

            try
            {
                qry = "SELECT MAX(PriceNumber) AS NextNumber ";
                qry += "FROM MstrItemPrice";
                strCode = BLDataAccess.ExecuteScalarQuery(qry).ToString();
                // An empty result is read as 0, so the first key in an empty table is 1.
                intCode = Convert.ToInt64(string.IsNullOrEmpty(strCode) ? "0" : strCode);                
                lngCode = intCode + 1;
                return lngCode;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "NextKeyNumber", err.Message);
                return 0;
            }
        }
        
        /// <summary>
        /// Lists every item in every unit together with its batch-0 prices and rates. Returns null
        /// if an exception occurs, without setting objErr.
        /// </summary>
        public DataTable ListGroupedItems(byte bytListing, int intGroupType, long lngGroupElement)
        {
            string qry = "";
            string operatorSign = "=";
            DataTable dtbl = new DataTable();

            try
            {
                qry = "SELECT ItemMaster.ItemNumber, ItemMaster.UnitNumber, ItemMaster.ItemName, ItemMaster.UnitName, ItemMaster.ItemCode, ItemPrice.PurchasePrice, ItemPrice.ItemCostPrice, ItemPrice.MinOperatingPrice, ItemPrice.BranchSalesPrice, ItemPrice.DealerSalesPrice, ItemPrice.MemberSalesPrice, ItemPrice.RetailSalesPrice, ItemPrice.MaxRetailPrice, ItemMaster.ItemGroupNumber, ItemMaster.CategoryNumber, ItemMaster.HSNNumber, ItemMaster.PriceGroupNumber, ";
                // The same price columns are returned again under shorter aliases, so callers can
                // read either name.
                qry += "ItemPrice.MinOperatingPrice AS MinPrice, ItemPrice.BranchSalesPrice AS BranchPrice, ItemPrice.DealerSalesPrice AS DealerPrice, ItemPrice.MemberSalesPrice AS MemberPrice, ItemPrice.RetailSalesPrice AS RetailPrice, ItemPrice.MaxRetailPrice AS MaxPrice, ";
                qry += "ItemRates.ProfitRateMaxPrice, ItemRates.ProfitRateRetail, ItemRates.ProfitRateMember, ItemRates.ProfitRateDealer, ItemRates.ProfitRateBranch, ItemRates.ProfitRateMinPrice ";
                qry += "FROM (((";
                // The first branch yields each item in its basic unit. The left join keeps the
                // item even when no unit row matches, leaving UnitName null.
                qry += "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic AS UnitNumber, MstrItems.ItemName, MstrUnits.UnitName, MstrItems.ItemCode, MstrItems.ItemGroupNumber, MstrItems.CategoryNumber, MstrItems.HSNNumber, MstrItems.PriceGroupNumber ";
                qry += "FROM (MstrItems LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
                qry += "UNION ALL ";
                // The second branch adds a row for each extra unit in MstrItemUnits. Inner joins
                // drop extra units that have no MstrUnits row.
                qry += "SELECT MstrItemsMultiple.ItemNumber, MstrItemUnits.UnitNumber, MstrItemsMultiple.ItemName, MstrUnitsMultiple.UnitName, MstrItemsMultiple.ItemCode, MstrItemsMultiple.ItemGroupNumber, MstrItemsMultiple.CategoryNumber, MstrItemsMultiple.HSNNumber, MstrItemsMultiple.PriceGroupNumber ";
                qry += "FROM ((MstrItems AS MstrItemsMultiple INNER JOIN MstrItemUnits ON MstrItemsMultiple.ItemNumber = MstrItemUnits.ItemNumber) INNER JOIN MstrUnits AS MstrUnitsMultiple ON MstrItemUnits.UnitNumber = MstrUnitsMultiple.UnitNumber) ";
                qry += ") AS ItemMaster LEFT OUTER JOIN ";
                // Only batch 0 prices and rates are joined. The joins are left outer joins, so
                // items without them still appear with null price and rate columns.
                qry += "(SELECT ItemNumber, UnitNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                qry += "FROM MstrItemPrice ";
                qry += "WHERE (BatchNumber = 0) ";
                qry += ") AS ItemPrice ON ItemMaster.ItemNumber = ItemPrice.ItemNumber AND ItemMaster.UnitNumber = ItemPrice.UnitNumber) ";
                qry += "LEFT OUTER JOIN (SELECT ItemNumber, UnitNumber, ProfitRateMaxPrice, ProfitRateRetail, ProfitRateMember, ProfitRateDealer, ProfitRateBranch, ProfitRateMinPrice FROM MstrItemRates WHERE (BatchNumber = 0)) AS ItemRates ON ItemMaster.ItemNumber = ItemRates.ItemNumber AND ItemMaster.UnitNumber = ItemRates.UnitNumber) ";

                // With bytListing 0, no filter is added. With 2, rows not equal to lngGroupElement
                // are kept. Any other nonzero value keeps rows equal to it.
                if (bytListing != 0)
                {
                    if (bytListing == 2)
                    {
                        operatorSign = "<>";
                    }

                    // intGroupType 1, 2, 3 and 4 filter on item group, category, price group and
                    // HSN. Any value outside 1–4 and 8–10 adds no WHERE clause, so every item is
                    // listed.
                    switch (intGroupType)
                    {
                        case 1:
                            qry += "WHERE (ItemMaster.ItemGroupNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        case 2:
                            qry += "WHERE (ItemMaster.CategoryNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        case 4:
                            qry += "WHERE (ItemMaster.HSNNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        case 3:
                            qry += "WHERE (ItemMaster.PriceGroupNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        // Types 8–10 join MstrItemDetails. An item with no details row has a null
                        // column there, which matches neither = nor <>, so it never appears in
                        // these listings.
                        case 8:
                            qry += "LEFT OUTER JOIN MstrItemDetails ON ItemMaster.ItemNumber = MstrItemDetails.ItemNumber ";
                            qry += "WHERE (MstrItemDetails.ManufactureNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        case 9:
                            qry += "LEFT OUTER JOIN MstrItemDetails ON ItemMaster.ItemNumber = MstrItemDetails.ItemNumber ";
                            qry += "WHERE (MstrItemDetails.SeriesNumber " + operatorSign + " " + lngGroupElement + ")";
                            break;
                        case 10:
                            qry += "LEFT OUTER JOIN MstrItemDetails ON ItemMaster.ItemNumber = MstrItemDetails.ItemNumber ";
                            qry += "WHERE (MstrItemDetails.LedgerNumberSupplier " + operatorSign + " " + lngGroupElement + ")";
                            break;
                    }
                }

                // Sorted by item name and then unit number, so an item's units appear together.
                qry += "ORDER BY ItemMaster.ItemName, ItemMaster.UnitNumber ";
                dtbl = BLDataAccess.ExecuteDataQuery(qry);
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Saves the rate row for one item, unit and batch. In edit mode, existing rows are deleted
        /// first. Unlike the price save, the insert always runs, even if every rate is zero.
        /// </summary>
        public bool SaveItemRates(BOMstrItemPrice boMain)
        {
            bool rtn = false;
            string qry = "";

            try
            {
                if (boMain.EditMode)
                {
                    qry = "DELETE FROM MstrItemRates ";
                    qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                    rtn = BLDataAccess.ExecuteNonQuery(qry);
                }
                
                qry = "INSERT INTO MstrItemRates(ItemNumber, BatchNumber, UnitNumber, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice)";
                qry += "VALUES (" + boMain.ItemNumber + ", " + boMain.BatchNumber + ", " + boMain.UnitNumber + ", '" + boMain.ProfitRateMaxPrice + "', " + boMain.DiscRateMaxPrice + ", " + boMain.IncenRateMaxPrice + ", " + boMain.CommRateMaxPrice + ", " + boMain.ProfitRateRetail + ", " + boMain.DiscRateRetail + ", " + boMain.IncenRateRetail + ", " + boMain.CommRateRetail + ", " + boMain.ProfitRateMember + ", " + boMain.DiscRateMember + ", " + boMain.IncenRateMember + ", " + boMain.CommRateMember + ", " + boMain.ProfitRateDealer + ", " + boMain.DiscRateDealer + ", " + boMain.IncenRateDealer + ", " + boMain.CommRateDealer + ", " + boMain.ProfitRateBranch + ", " + boMain.DiscRateBranch + ", " + boMain.IncenRateBranch + ", " + boMain.CommRateBranch + ", " + boMain.ProfitRateMinPrice + ", " + boMain.DiscRateMinPrice + ", " + boMain.IncenRateMinPrice + ", " + boMain.CommRateMinPrice + ")";
                // rtn keeps only the insert's result. The delete's result is overwritten.
                rtn = BLDataAccess.ExecuteNonQuery(qry);
                objErr = BLDataAccess.objErr;
                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : SaveItemRates", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads rates into boMain and returns true when the lookup ran, whether or not a row was
        /// found. If SeekItemRates returns null, reading Rows throws, and the catch returns false.
        /// </summary>
        public bool FindItemRates(BOMstrItemPrice boMain)
        {
            DataTable dtbl = new DataTable();

            try
            {
                dtbl = SeekItemRates(boMain);

                // ResetItemRate runs before filling. A found row sets EditMode, which makes
                // SaveItemRates delete before it inserts.
                boMain.ResetItemRate();

                if (dtbl.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.ProfitRateMaxPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateMaxPrice"]);
                    boMain.DiscRateMaxPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateMaxPrice"]);
                    boMain.IncenRateMaxPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateMaxPrice"]);
                    boMain.CommRateMaxPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateMaxPrice"]);
                    boMain.ProfitRateRetail = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateRetail"]);
                    boMain.DiscRateRetail = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateRetail"]);
                    boMain.IncenRateRetail = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateRetail"]);
                    boMain.CommRateRetail = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateRetail"]);
                    boMain.ProfitRateMember = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateMember"]);
                    boMain.DiscRateMember = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateMember"]);
                    boMain.IncenRateMember = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateMember"]);
                    boMain.CommRateMember = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateMember"]);
                    boMain.ProfitRateDealer = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateDealer"]);
                    boMain.DiscRateDealer = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateDealer"]);
                    boMain.IncenRateDealer = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateDealer"]);
                    boMain.CommRateDealer = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateDealer"]);
                    boMain.ProfitRateBranch = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateBranch"]);
                    boMain.DiscRateBranch = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateBranch"]);
                    boMain.IncenRateBranch = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateBranch"]);
                    boMain.CommRateBranch = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateBranch"]);
                    boMain.ProfitRateMinPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["ProfitRateMinPrice"]);
                    boMain.DiscRateMinPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["DiscRateMinPrice"]);
                    boMain.IncenRateMinPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["IncenRateMinPrice"]);
                    boMain.CommRateMinPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["CommRateMinPrice"]);
                }

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemRates : FindItemRates", err.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the rate rows for the item, unit and batch. With ItemNumber 0, an empty table is
        /// returned without a query. Returns null if an exception occurs.
        /// </summary>
        public DataTable SeekItemRates(BOMstrItemPrice boMain)
        {
            string qry = "";
            DataTable dtbl = new DataTable();

            try
            {
                if (boMain.ItemNumber != 0)
                {
                    qry = "SELECT ItemNumber, UnitNumber, BatchNumber, ProfitRateMaxPrice, DiscRateMaxPrice, IncenRateMaxPrice, CommRateMaxPrice, ProfitRateRetail, DiscRateRetail, IncenRateRetail, CommRateRetail, ProfitRateMember, DiscRateMember, IncenRateMember, CommRateMember, ProfitRateDealer, DiscRateDealer, IncenRateDealer, CommRateDealer, ProfitRateBranch, DiscRateBranch, IncenRateBranch, CommRateBranch, ProfitRateMinPrice, DiscRateMinPrice, IncenRateMinPrice, CommRateMinPrice ";
                    qry += "FROM MstrItemRates ";
                    qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber = " + boMain.BatchNumber + ")";
                    dtbl = BLDataAccess.ExecuteDataQuery(qry);
                }

                return dtbl;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemRates : SeekItemRates", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns true when some HSN code has a GST rate exactly equal to dblTaxRate. For example,
        /// 18 gives "GSTRate = 18".
        /// </summary>
        public bool TaxRateValidation(double dblTaxRate)
        {
            bool rtn = false;
            string qry = "";
            long lngCode = 0;

            try
            {
                qry = "SELECT MstrHSNCode.HSNNumber ";
                qry += "FROM MstrHSNCode ";
                qry += "WHERE (MstrHSNCode.GSTRate = " + dblTaxRate + ")";
                lngCode = BLDataAccess.ExecuteNonScalarQuery(qry);

                // A match whose HSNNumber is 0 reads the same as no match and returns false.
                if (lngCode != 0) { rtn = true; }

                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemRates : TaxRateValidation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks for a price row with this item, unit and exact MRP. Returns true only when the
        /// first match is in a nonzero batch.
        /// </summary>
        public bool FindItemDetails_MRPBatch(BOMstrItemPrice boMain)
        {
            string qry = "";
            bool rtn = false;
            DataTable dtbl = new DataTable();

            try
            {
                qry = "SELECT PriceNumber, ItemNumber, UnitNumber, BatchNumber, MaxRetailPrice ";
                qry += "FROM MstrItemPrice ";
                qry += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") ";
                qry += "AND (MaxRetailPrice = " + boMain.MaxRetailPrice + ")";
                dtbl = BLDataAccess.ExecuteDataQuery(qry);

                // With no match, boMain is left unchanged. With a match, EditMode becomes true and
                // BatchNumber is copied. Example: a match in batch 0 sets BatchNumber to 0 and
                // returns false.
                if (dtbl.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    if (BLCommon.UnboxInteger(dtbl.Rows[0]["BatchNumber"]) != 0)
                    {
                        rtn = true;
                    }
                    boMain.BatchNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["BatchNumber"]);
                }

                return rtn;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMstrItemPrice : FindItemDetails_MRPBatch", err.Message);
                return false;
            }
        }
    }
}
