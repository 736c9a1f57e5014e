/*
 * Repairs and fills derived inventory data by running set-based SQL UPDATE and INSERT statements
 * through BLDataAccess.ExecuteNonQuery. Most methods copy values between the master tables
 * (MstrItems, MstrItemPrice, MstrItemUnits, MstrItemDetails, MstrItemBatch, MstrItemRates) and the
 * transaction tables (TransItemStock, TransPurchaseDetails, TransItemPrice and per-type details
 * tables). Several methods take the "latest" transaction as the row with the highest
 * TransHeadNumber per group. No method throws: each returns the bool from ExecuteNonQuery, or
 * false after recording the exception message in the shared objErr field. Some methods chain two
 * statements where the second depends on rows or values written by the first.
 */
using System;

using BO = Inventory.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Holds no state except objErr, so one instance can run any of these methods in any order;
    /// each call builds its own SQL text.
    /// </summary>
    internal class DAServiceToolsInventory
    {
        /// <summary>
        /// Fills TransItemStock.UnitNumber with the item's basic unit wherever it is zero or NULL.
        /// Rows that already have a unit are left as they are.
        /// </summary>
        public bool Update_ItemStock_UnitNumber()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE TransItemStock ";
                __strCommandText += "SET UnitNumber = MstrItems.UnitNumberBasic ";
                __strCommandText += "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                // Both zero and NULL count as "no unit", so one statement covers both states.
                __strCommandText += "WHERE ((TransItemStock.UnitNumber = 0) OR (TransItemStock.UnitNumber IS NULL)) ";

              __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

              return __result;
            }
            catch (Exception __ex)
            {
                // Any exception is turned into an error record here, so callers must check the
                // return value and objErr rather than catch.
                objErr.SetError(-1, "Update_ItemStock_UnitNumber", __ex.Message);
              return false;
            }
        }

        /// <summary>
        /// Sets the basic-unit cost of each item from its latest purchase, then derives the cost of
        /// every other unit of that item from the basic cost.
        /// </summary>
        public bool Update_ItemMaster_PurchaseCost()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE MstrItemPrice ";
                __strCommandText += "SET ItemCostPrice = ItemPurchaseCost.ItemUnitCost ";

                // The derived table yields one row per item and batch from the purchase line with
                // the highest TransHeadNumber. Unit cost is the line cost divided by its basic
                // quantity, rounded to 4 places: a cost of 100 for 3 basic units gives 33.3333.
                __strCommandText += "FROM (SELECT LastPurchaseDetails.TransHeadNumber, LastPurchaseDetails.ItemNumber, LastPurchaseDetails.BatchNumber, ItemPurchaseDetails.ItemCostAmount, ItemPurchaseDetails.BasicQuantity, ";
                __strCommandText += "ROUND(ItemPurchaseDetails.ItemCostAmount / ItemPurchaseDetails.BasicQuantity, 4) AS ItemUnitCost ";
                __strCommandText += "FROM (SELECT MAX(TransHeadNumber) AS TransHeadNumber, ItemNumber, BatchNumber ";
                __strCommandText += "FROM TransPurchaseDetails ";
                __strCommandText += "GROUP BY ItemNumber, BatchNumber) AS LastPurchaseDetails ";
                __strCommandText += "INNER JOIN TransPurchaseDetails AS ItemPurchaseDetails ON LastPurchaseDetails.TransHeadNumber = ItemPurchaseDetails.TransHeadNumber ";
                __strCommandText += "AND LastPurchaseDetails.ItemNumber = ItemPurchaseDetails.ItemNumber AND LastPurchaseDetails.BatchNumber = ItemPurchaseDetails.BatchNumber ";
                // This filter is applied after the latest line is chosen, so when the latest line
                // for a batch has a zero cost that batch is skipped rather than falling back to an
                // older purchase.
                __strCommandText += "WHERE (ItemPurchaseDetails.ItemCostAmount <> 0)) AS ItemPurchaseCost ";

                __strCommandText += "INNER JOIN MstrItems ON ItemPurchaseCost.ItemNumber = MstrItems.ItemNumber ";
                // Only the MstrItemPrice row whose unit equals the item's UnitNumberBasic is
                // updated here; other units are handled by the next statement.
                __strCommandText += "INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber ";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);


                // Update Item Master - for units based on the basic quantity
                __strCommandText = "UPDATE MstrItemPrice ";
                // This must run after the first statement, since it reads the basic-unit cost just
                // written. A unit holding 12 basic units with a basic cost of 33.3333 gets
                // 399.9996.
                __strCommandText += "SET ItemCostPrice = ROUND(MstrItemUnits.BasicQuantity * ItemBasicUnitCost.ItemCostPrice, 4) ";
                __strCommandText += "FROM MstrItemUnits INNER JOIN MstrItemPrice ON MstrItemUnits.ItemNumber = MstrItemPrice.ItemNumber AND MstrItemUnits.UnitNumber = MstrItemPrice.UnitNumber ";
                __strCommandText += "INNER JOIN (SELECT MstrItems.ItemNumber, MstrItemPriceBasic.ItemCostPrice ";
                __strCommandText += "FROM MstrItems INNER JOIN MstrItemPrice AS MstrItemPriceBasic ON ";
                __strCommandText += "MstrItems.ItemNumber = MstrItemPriceBasic.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPriceBasic.UnitNumber) AS ItemBasicUnitCost ";
                __strCommandText += "ON MstrItemUnits.ItemNumber = ItemBasicUnitCost.ItemNumber ";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                return __result;

            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemMaster_PurchaseCost", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies MaxRetailPrice from each item's latest purchase line into the basic-unit
        /// MstrItemPrice row, using the same latest-line selection as the purchase cost update.
        /// </summary>
        public bool Update_ItemMaster_MaxRetailPrice()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE MstrItemPrice ";
                __strCommandText += "SET MaxRetailPrice = ItemPurchase.MaxRetailPrice ";

                __strCommandText += "FROM (SELECT LastPurchaseDetails.TransHeadNumber, LastPurchaseDetails.ItemNumber, LastPurchaseDetails.BatchNumber, ";
                __strCommandText += "ItemPurchaseDetails.MaxRetailPrice ";
                __strCommandText += "FROM (SELECT MAX(TransHeadNumber) AS TransHeadNumber, ItemNumber, BatchNumber ";
                __strCommandText += "FROM TransPurchaseDetails ";
                __strCommandText += "GROUP BY ItemNumber, BatchNumber) AS LastPurchaseDetails ";
                __strCommandText += "INNER JOIN TransPurchaseDetails AS ItemPurchaseDetails ON LastPurchaseDetails.TransHeadNumber = ItemPurchaseDetails.TransHeadNumber ";
                __strCommandText += "AND LastPurchaseDetails.ItemNumber = ItemPurchaseDetails.ItemNumber AND LastPurchaseDetails.BatchNumber = ItemPurchaseDetails.BatchNumber ";
                // Lines whose latest MaxRetailPrice is zero are dropped, so an existing master
                // value is kept instead of being cleared.
                __strCommandText += "WHERE (ItemPurchaseDetails.MaxRetailPrice <> 0)) AS ItemPurchase ";

                __strCommandText += "INNER JOIN MstrItems ON ItemPurchase.ItemNumber = MstrItems.ItemNumber ";
                __strCommandText += "INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber ";


                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemMaster_MaxRetailPrice", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Records on MstrItemDetails the supplier ledger of each item's latest purchase.
        /// </summary>
        public bool Update_ItemMaster_Purchase_Supplier()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                // Creates a MstrItemDetails row for every item that has none; without this, the
                // UPDATE below (an inner join) would skip those items.
                __strCommandText = "INSERT INTO MstrItemDetails (ItemNumber) ";
                __strCommandText += "SELECT ItemNumber ";
                __strCommandText += "FROM MstrItems ";
                __strCommandText += "WHERE (ItemNumber NOT IN (";
                __strCommandText += "SELECT ItemNumber FROM MstrItemDetails AS ItemDetails)";
                __strCommandText += ")";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                
                __strCommandText = "UPDATE MstrItemDetails ";
                __strCommandText += "SET LedgerNumberSupplier = SupplierDetails.LedgerNumber ";

                __strCommandText += "FROM (SELECT LastPurchaseDetails.ItemNumber, TransPurchaseHead.LedgerNumber ";
                // Unlike the price updates, the latest purchase is chosen per item only, not per
                // item and batch.
                __strCommandText += "FROM (SELECT MAX(TransHeadNumber) AS TransHeadNumber, ItemNumber ";
                __strCommandText += "FROM TransPurchaseDetails ";
                __strCommandText += "GROUP BY ItemNumber) AS LastPurchaseDetails INNER JOIN TransPurchaseHead ON LastPurchaseDetails.TransHeadNumber = TransPurchaseHead.TransHeadNumber ";
                // A zero LedgerNumber on the latest purchase head means that item keeps its
                // current supplier.
                __strCommandText += "WHERE (TransPurchaseHead.LedgerNumber <> 0)) AS SupplierDetails ";
                  
                __strCommandText += "INNER JOIN MstrItemDetails ON SupplierDetails.ItemNumber = MstrItemDetails.ItemNumber ";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                return __result;
            }
            catch (Exception __ex)
            {
              objErr.SetError(-1, "Update_ItemMaster_Purchase_Supplier", __ex.Message);
              return false;
            }
        }

        /// <summary>
        /// Fills TransItemStock.ItemCostPrice for one transaction type from the item's basic-unit
        /// cost in MstrItemPrice, touching only rows whose cost is still zero.
        /// </summary>
        public bool Update_ItemStock_MasterCost(int intTransType)
        {
            string __strCommandText = "";
            string __strView = "";

            bool __result = false;
            try
            {
                // Derived table giving each item's basic-unit cost; it is placed differently in
                // the two SQL forms below.
                __strView = "(SELECT MstrItems.ItemNumber, MstrItemPriceBasic.ItemCostPrice ";
                __strView += "FROM MstrItems INNER JOIN MstrItemPrice AS MstrItemPriceBasic ON ";
                __strView += "MstrItems.ItemNumber = MstrItemPriceBasic.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPriceBasic.UnitNumber";
                __strView += ") AS ItemBasicUnitCost ";

                __strCommandText = "UPDATE TransItemStock ";
                // The engine flagged by IsSQLEngine takes the UPDATE … SET … FROM … JOIN form;
                // otherwise the join is written between UPDATE and SET, and the SET names the
                // table explicitly.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    __strCommandText += "SET ItemCostPrice = ItemBasicUnitCost.ItemCostPrice ";
                    __strCommandText += "FROM " + __strView;
                    __strCommandText += "INNER JOIN TransItemStock ON ItemBasicUnitCost.ItemNumber = TransItemStock.ItemNumber ";
                }
                else
                {
                    __strCommandText += "INNER JOIN " + __strView;
                    __strCommandText += "ON ItemBasicUnitCost.ItemNumber = TransItemStock.ItemNumber ";
                    __strCommandText += "SET TransItemStock.ItemCostPrice = ItemBasicUnitCost.ItemCostPrice ";
                }
                // The WHERE clause is shared by both forms. The type number is concatenated as an
                // integer, and a zero master cost is not copied, so such rows stay at zero.
                __strCommandText += "WHERE (TransItemStock.TransTypeNumber = " + intTransType + ") ";
                __strCommandText += "AND (TransItemStock.ItemCostPrice = 0) ";
                __strCommandText += "AND (ItemBasicUnitCost.ItemCostPrice <> 0)";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemStock_MasterCost", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ItemCostPrice to zero on every TransItemStock row of the given type. Afterwards
        /// Update_ItemStock_MasterCost treats all those rows as unfilled.
        /// </summary>
        public bool Update_ItemStock_Cost_Zero(int intTransType)
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE TransItemStock ";
                __strCommandText += "SET ItemCostPrice = 0 ";
                __strCommandText += "WHERE (TransItemStock.TransTypeNumber = " + intTransType + ")";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemStock_Cost_Zero", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills ItemCostAmount on a transaction details table with MstrItemPrice.ItemCostPrice,
        /// matched on item, unit and batch, only where the amount is zero.
        /// </summary>
        public bool Update_Transaction_MasterCost(int intTransType)
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                // The details table name comes from the transaction-type object, so the same SQL
                // serves any type that DATransInventoryHead maps.
                TransTools.BOL.BOTransBasic __boTrans = new DATransInventoryHead().AssignTransTypeObject(intTransType);

                string __strTable = __boTrans.TransDetailsTableName;
                // An empty table name ends the call with false and, unlike the other failures,
                // records no error in objErr.
                if (string.IsNullOrEmpty(__strTable)) return false;

                __strCommandText = "UPDATE " + __strTable + " SET ItemCostAmount = MstrItemPrice.ItemCostPrice ";
                __strCommandText += "FROM MstrItemPrice INNER JOIN " + __strTable + " ON MstrItemPrice.ItemNumber = " + __strTable + ".ItemNumber ";
                __strCommandText += "AND MstrItemPrice.UnitNumber = " + __strTable + ".UnitNumber ";
                __strCommandText += "AND MstrItemPrice.BatchNumber = " + __strTable + ".BatchNumber ";
                __strCommandText += "WHERE(" + __strTable + ".ItemCostAmount = 0)";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_Transaction_MasterCost", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills TransItemStock.ItemSalesPrice for one transaction type from the basic-unit
        /// RetailSalesPrice, matched on item and batch.
        /// </summary>
        public bool Update_ItemStock_SalesPrice(int intTransType)
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE TransItemStock ";
                __strCommandText += "SET ItemSalesPrice = ItemBasicUnitPrice.RetailSalesPrice ";
                __strCommandText += "FROM (SELECT MstrItems.ItemNumber, MstrItemPriceBasic.BatchNumber, MstrItemPriceBasic.RetailSalesPrice ";
                __strCommandText += "FROM MstrItems INNER JOIN MstrItemPrice AS MstrItemPriceBasic ON ";
                __strCommandText += "MstrItems.ItemNumber = MstrItemPriceBasic.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPriceBasic.UnitNumber) AS ItemBasicUnitPrice ";
                __strCommandText += "INNER JOIN TransItemStock ON ItemBasicUnitPrice.ItemNumber = TransItemStock.ItemNumber AND ItemBasicUnitPrice.BatchNumber = TransItemStock.BatchNumber ";

                __strCommandText += "WHERE (TransItemStock.TransTypeNumber = " + intTransType + ") ";
                // Only rows still at zero are filled, and a zero master price is not copied.
                __strCommandText += "AND (TransItemStock.ItemSalesPrice = 0) ";
                __strCommandText += "AND (ItemBasicUnitPrice.RetailSalesPrice != 0)";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemStock_SalesPrice", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ItemSalesPrice to zero for every TransItemStock row of the type, so
        /// Update_ItemStock_SalesPrice will then refill all of them.
        /// </summary>
        public bool Update_ItemStock_SalesPrice_Zero(int intTransType)
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE TransItemStock ";
                __strCommandText += "SET ItemSalesPrice = 0 ";
                __strCommandText += "WHERE (TransItemStock.TransTypeNumber = " + intTransType + ")";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemStock_SalesPrice_Zero", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Raises one sales price column in MstrItemPrice to the value from the latest
        /// TransItemPrice entry marked for price update.
        /// </summary>
        public bool Update_Inward_SalesPrice(int intPriceType)
        {
            string __strCommandText = "";
            bool __result = false;
            string __strColumn = "RetailSalesPrice";

            try
            {
                // Picks the column from the price type. Any value that matches none of the listed
                // types keeps the RetailSalesPrice default set above.
                if (intPriceType == (int)BOL.ePriceType.Retail) __strColumn = "RetailSalesPrice";
                else if (intPriceType == (int)BOL.ePriceType.Member) __strColumn = "MemberSalesPrice";
                else if (intPriceType == (int)BOL.ePriceType.Dealer) __strColumn = "DealerSalesPrice";
                else if (intPriceType == (int)BOL.ePriceType.Branch) __strColumn = "BranchSalesPrice";
                else if (intPriceType == (int)BOL.ePriceType.MOP) __strColumn = "MinOperatingPrice";

                __strCommandText = "UPDATE MstrItemPrice ";
                __strCommandText += "SET " + __strColumn + " = TransItemPrice." + __strColumn + " ";

                __strCommandText += "FROM TransItemPrice ";
                __strCommandText += "INNER JOIN (SELECT MAX(TransHeadNumber) AS HeadNumberInward, ItemNumber ";
                __strCommandText += "FROM TransItemPrice AS TransLastInward ";
                // Only entries flagged UpdateItemPrice = 1 take part; for each item the highest
                // such TransHeadNumber is kept.
                __strCommandText += "WHERE (UpdateItemPrice = 1) ";
                __strCommandText += "GROUP BY ItemNumber ";
                __strCommandText += ") AS ItemPriceUpdate ON TransItemPrice.TransHeadNumber = ItemPriceUpdate.HeadNumberInward ";
                __strCommandText += "INNER JOIN MstrItemPrice ON TransItemPrice.ItemNumber = MstrItemPrice.ItemNumber ";
                __strCommandText += "AND TransItemPrice.UnitNumber = MstrItemPrice.UnitNumber ";
                // This join condition makes the update one-way upward: a master price of 50
                // becomes 55 from an entry of 55, but stays 50 when the entry is 45.
                __strCommandText += "AND TransItemPrice." + __strColumn + " > MstrItemPrice." + __strColumn + " ";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_Inward_SalesPrice", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills the supplier on MstrItemBatch from goods receive heads, matching batches by
        /// BatchNumber only, and only where the supplier is NULL or zero.
        /// </summary>
        public bool Update_GRN_Supplier_ItemBatchMaster()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE MstrItemBatch ";
                __strCommandText += "SET LedgerNumberSupplier =TransGoodsReceiveHead.LedgerNumber ";
                __strCommandText += "FROM TransGoodsReceiveHead INNER JOIN TransGoodsReceiveDetails ON TransGoodsReceiveHead.TransHeadNumber = TransGoodsReceiveDetails.TransHeadNumber INNER JOIN MstrItemBatch ON TransGoodsReceiveDetails.BatchNumber = MstrItemBatch.BatchNumber ";
                __strCommandText += "WHERE (LedgerNumberSupplier IS NULL) OR (LedgerNumberSupplier = 0)";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_GRN_Supplier_ItemBatchMaster", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same fill as the goods receive version, but sourced from purchase heads. Because both
        /// methods only fill empty suppliers, whichever runs first sets the value for a batch.
        /// </summary>
        public bool Update_Purchase_Supplier_ItemBatchMaster()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE MstrItemBatch ";
                __strCommandText += "SET LedgerNumberSupplier =TransPurchaseHead.LedgerNumber ";
                __strCommandText += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber INNER JOIN MstrItemBatch ON TransPurchaseDetails.BatchNumber = MstrItemBatch.BatchNumber ";
                __strCommandText += "WHERE (LedgerNumberSupplier IS NULL) OR (LedgerNumberSupplier = 0)";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_Purchase_Supplier_ItemBatchMaster", __ex.Message);
                return false;
            }
        }

      /// <summary>
      /// Updates the sales net rate of the item stock
      /// 1 - from Master
      /// any other value - from last Transaction
      /// </summary>
      /// <returns></returns>
        public bool Update_ItemStock_SalesNetRate(BO.BOInventoryTools boTool, int intRateType)
        {
            string __strCommandText = "";
            bool __result = false;
            string __strTable = "";

            try
            {
                // The type is first looked up as an inventory transaction; when that yields null,
                // it is looked up as a stock transaction instead.
                TransTools.BOL.BOTransBasic __boTrans = new DATransInventoryHead().AssignTransTypeObject(boTool.TransTypeNumber);
                if (__boTrans == null) __boTrans = new DATransStockHead().AssignTransTypeObject(boTool.TransTypeNumber);

                __strTable = __boTrans.TransDetailsTableName;
                if (string.IsNullOrEmpty(__strTable))
                {
                    // This missing-table case is recorded with code 1, which tells it apart from
                    // exceptions recorded with -1.
                    objErr.SetError(1, "Update_ItemStock_SalesNetRate", "Not TransactionDetails Table specified");
                    return false;
                }

                // Rate type 1 copies the master RetailSalesPrice matched on item and batch; the
                // unit is not part of this match.
                if (intRateType == 1)
                {
                    __strCommandText = "UPDATE TransItemStock ";
                    __strCommandText += "SET ItemSalesNetRate = MstrItemPrice.RetailSalesPrice ";

                    __strCommandText += "FROM TransItemStock INNER JOIN MstrItemPrice ON TransItemStock.BatchNumber = MstrItemPrice.BatchNumber AND TransItemStock.ItemNumber = MstrItemPrice.ItemNumber ";
                    
                    __strCommandText += "WHERE (TransTypeNumber = " + boTool.TransTypeNumber + ") ";
                    // The date bounds are concatenated as given, so they must already be SQL date
                    // literals acceptable to the engine.
                    __strCommandText += "AND (TransItemStock.TransactionDate BETWEEN " + boTool.TransDateStart + " AND " + boTool.TransDateStop + ") ";
                }
                else
                {
                    __strCommandText = "UPDATE TransItemStock ";
                    // Net rate is the line total divided by its quantity, rounded to 4 places: a
                    // total of 250 for 4 units gives 62.5.
                    __strCommandText += "SET ItemSalesNetRate = ROUND(" + __strTable + ".ItemTotalAmount / " + __strTable + ".ItemQuantity, 4) ";

                    // Stock rows are tied to detail lines on head, item, unit and batch, so each
                    // stock row takes the rate of its own line.
                    __strCommandText += "FROM TransItemStock INNER JOIN "+__strTable+" ON TransItemStock.TransHeadNumber = "+__strTable+".TransHeadNumber ";
                    __strCommandText += "AND TransItemStock.ItemNumber = "+__strTable+".ItemNumber ";
                    __strCommandText += "AND TransItemStock.UnitNumber = "+__strTable+".UnitNumber ";
                    __strCommandText += "AND TransItemStock.BatchNumber = "+__strTable+".BatchNumber ";

                    __strCommandText += "WHERE (TransItemStock.TransTypeNumber = " + boTool.TransTypeNumber + ") ";
                    // Lines with zero quantity are excluded, so their stock rows keep their
                    // previous net rate.
                    __strCommandText += "AND ("+__strTable+".ItemQuantity <> 0) ";
                    __strCommandText += "AND (TransItemStock.TransactionDate BETWEEN " + boTool.TransDateStart + " AND " + boTool.TransDateStop + ") ";
                }

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_ItemStock_SalesNetRate", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills NULL UnitNumber and BatchNumber on MstrItemRates with the item's basic unit and
        /// batch 0.
        /// </summary>
        public bool Update_UnitBatch_ItemRate()
        {
            string __strCommandText = "";
            bool __result = false;

            try
            {
                __strCommandText = "UPDATE MstrItemRates ";
                __strCommandText += "SET UnitNumber = MstrItems.UnitNumberBasic ";
                __strCommandText += "FROM MstrItemRates INNER JOIN MstrItems ON MstrItemRates.ItemNumber = MstrItems.ItemNumber ";
                // Only NULL units are filled here; rate rows whose item is missing from MstrItems
                // keep a NULL unit, since the join finds no match.
                __strCommandText += "WHERE (MstrItemRates.UnitNumber IS NULL )";

                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                __strCommandText = "UPDATE MstrItemRates ";
                // Batch 0 is written for every NULL batch; this needs no join, so it applies to
                // all rate rows.
                __strCommandText += "SET BatchNumber = 0 ";
                __strCommandText += "WHERE (BatchNumber IS NULL) ";
                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "Update_UnitBatch_ItemRate", __ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shared error record for every method here; each failure overwrites it, so it holds only
        /// the most recent error.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
    }
}
