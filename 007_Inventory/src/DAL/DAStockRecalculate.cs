using System;

using BO = Inventory.BOL;
using DOErrorHandling = BasicTools.DAL.DAErrorHandling;

namespace Inventory.DAL
{
    /// <summary>
    /// Class provides stock recalculation functions for inventory transactions
    /// </summary>
    public class DAStockRecalculate
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// Method to remanage the item stock for a stock transaction type date wise
        /// </summary>
        /// <param name="boStock">Object holds all properties to remanage stock</param>
        /// <returns></returns>
        public bool StockRecalculate(BO.BOStockRecalculate boStock)
        {
            bool __result = false;
            string __strCommandText = "";
            string __strTransTable = "";
            string __strTransDetailsTable = "";
            try
            {
                // Delete item stock rows for the transaction type, only within the date range when rebuilding
                __strCommandText = "DELETE FROM TransItemStock WHERE (TransTypeNumber = " + boStock.TransTypeNumber + ")";
                if (boStock.StockAction == (int)BO.StockAction.REBUILD)
                    __strCommandText += " AND (TransactionDate BETWEEN " + boStock.TransDateStart + " AND " + boStock.TransDateStop + ")";
                __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);

                // if Stock Recalculation Type is ReBuild
                if (__result && boStock.StockAction == (int)BO.StockAction.REBUILD)
                {
                    // If AssignTransTypeObject returns null, the next line throws, and the
                    // exception is recorded through the catch.
                    BO.BOTransInventoryHead __boTrans = new DATransInventoryHead().AssignTransTypeObject(boStock.TransTypeNumber);
                    __strTransTable = __boTrans.TransactionTableName;
                    __strTransDetailsTable = __boTrans.TransDetailsTableName;

                    // Insert into Stock by different Trans Type
                    __strCommandText = "INSERT INTO TransItemStock ";
                    __strCommandText += "(TransHeadNumber, TransTypeNumber, TransactionDate, LocationNumber, ItemNumber, UnitNumber, BatchNumber, ItemUnitPrice, ItemCostPrice, StockInward, StockOutward) ";
                    // The case groups decide direction: return-like types add to inward stock, and
                    // sale-like types add to outward stock. Any other type returns false after the
                    // delete has already run.
                    switch (boStock.TransTypeNumber)
                    {
                        // Inward
                        case (int)BasicTools.BOL.eTransTypes.SalesReturn:
                        case (int)BasicTools.BOL.eTransTypes.TransferInward:
                        case (int)BasicTools.BOL.eTransTypes.Purchase:
                            __strCommandText += "SELECT " + __strTransTable + ".TransHeadNumber, " + boStock.TransTypeNumber + " AS TransTypeNumber, ";
                            __strCommandText += __strTransTable + ".TransactionDate, " + __strTransTable + ".LocationNumber, ";
                            __strCommandText += __strTransDetailsTable + ".ItemNumber, " + __strTransDetailsTable + ".UnitNumber, " + __strTransDetailsTable + ".BatchNumber, ";
                            __strCommandText += __strTransDetailsTable + ".ItemUnitPrice, " + __strTransDetailsTable + ".ItemCostAmount AS ItemCostPrice, ";
                            // Quantity plus free quantity is converted to basic units. A zero
                            // BasicQuantity is treated as a factor of 1, so 2 plus 1 gives 3.
                            __strCommandText += "((" + __strTransDetailsTable + ".ItemQuantity + " + __strTransDetailsTable + ".DiscQuantity) * (CASE WHEN (BasicQuantity = 0) THEN 1 ELSE BasicQuantity END)) AS StockInward, 0 AS StockOutward ";
                            break;
                        // Outward
                        case (int)BasicTools.BOL.eTransTypes.TransferOutward:
                        case (int)BasicTools.BOL.eTransTypes.PurchaseReturn:
                        case (int)BasicTools.BOL.eTransTypes.Sales:
                            __strCommandText += "SELECT " + __strTransTable + ".TransHeadNumber, " + boStock.TransTypeNumber + " AS TransTypeNumber, ";
                            __strCommandText += __strTransTable + ".TransactionDate, " + __strTransTable + ".LocationNumber, ";
                            __strCommandText += __strTransDetailsTable + ".ItemNumber, " + __strTransDetailsTable + ".UnitNumber, " + __strTransDetailsTable + ".BatchNumber, ";
                            __strCommandText += __strTransDetailsTable + ".ItemUnitPrice, " + __strTransDetailsTable + ".ItemCostAmount AS ItemCostPrice, ";
                            __strCommandText += "0 AS StockInward, ((" + __strTransDetailsTable + ".ItemQuantity + " + __strTransDetailsTable + ".DiscQuantity) * (CASE WHEN (BasicQuantity = 0) THEN 1 ELSE BasicQuantity END)) AS StockOutward ";
                            break;
                        default:
                            return false;
                    }
                    __strCommandText += "FROM " + __strTransTable + " INNER JOIN " + __strTransDetailsTable;
                    __strCommandText += " ON " + __strTransTable + ".TransHeadNumber = " + __strTransDetailsTable + ".TransHeadNumber ";
                    // Only transactions inside the date range are rebuilt, matching the range of the
                    // earlier delete. The bounds are inserted as preformatted SQL
                    // literals.
                    __strCommandText += "WHERE (" + __strTransTable + ".TransactionDate BETWEEN " + boStock.TransDateStart + " AND " + boStock.TransDateStop + ") ";

                    __result = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(__strCommandText);
                }


                return __result;
            }
            catch (Exception __ex)
            {
                objErr.SetError(-1, "StockRecalculate", __ex.Message);
                return false;
            }
        }
    }
}
