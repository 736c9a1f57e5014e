/*
 * Wraps the data-access class DADataValidation with methods that run data-integrity checks and
 * repairs. Each method creates its own DADataValidation, forwards the call and returns the result,
 * so no state is shared between calls. Any exception becomes null for methods returning a table,
 * false for methods returning a bool, and nothing at all for the void update. A null table
 * therefore means the call failed, which callers can tell apart from a returned table that simply
 * has no rows.
 */
namespace Inventory.BLL
{
    #region Interface
    using System.Data;
    using System.Data.SqlClient;
    using Inventory.DAL;
    #endregion
    public class BLDataValidation
    {
        /// <summary>
        /// Unlike the other table checks, this one returns the table built by the data layer itself
        /// instead of filling one allocated here.
        /// </summary>
        public DataTable ExecuteDataValidation()
        {
            try
            {
                DADataValidation objData = new DADataValidation();
                return objData.ExecuteDataValidation();
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        /// <summary>
        /// Exceptions from the update are caught and discarded, so the caller gets no signal of
        /// whether the update ran.
        /// </summary>
        public void UpdateItemStockPrice()
        {
            try
            {
                DADataValidation objData = new DADataValidation();
                objData.UpdateItemStockPrice();
            }
            catch (System.Exception exp)
            {

            }
        }
        public DataTable CheckItemWithoutBasicUnit()
        {
            // The table is created before the try block so the data layer receives a non-null
            // instance through ref. Because the argument is ref, the data layer may also replace
            // it, and the method returns whatever the variable holds after the call.
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckItemWithoutBasicUnit(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckSameMultipleAndBasicUnit()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckSameMultipleAndBasicUnit(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckItemWithSameMultipleUnits()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckItemWithSameMultipleUnits(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckAccTransWithoutLedgerMaster()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckAccTransWithoutLedgerMaster(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckSalesLedgerNumberZero()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckSalesLedgerNumberZero(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckItemVolumnQuantityZero()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckItemVolumnQuantityZero(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        /// <summary>
        /// The result is the data layer's boolean when the call completes, and false when it
        /// throws, so a false result alone does not show which of these happened.
        /// </summary>
        public bool UpdateItemVolumnQuantityZero()
        {
            bool blnReturn = false;
            DADataValidation objData = new DADataValidation();
            try
            {
                blnReturn = objData.UpdateItemVolumnQuantityZero();
                return blnReturn;
            }
            catch (System.Exception exp)
            {
                return false;
            }
        }
        /// <summary>
        /// strCalculation is passed by ref straight through to the data layer, so it aliases the
        /// caller's variable. Any value written to it there is visible to the caller even if the
        /// call later throws and this method returns null.
        /// </summary>
        public DataTable CheckSalesItemCalculations(ref string strCalculation)
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckSalesItemCalculations(ref objDataTable, ref strCalculation);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        public DataTable CheckItemBatchPriceDuplication()
        {
            DataTable objDataTable = new DataTable();
            DADataValidation objData = new DADataValidation();
            try
            {
                objData.CheckItemBatchPriceDuplication(ref objDataTable);
                return objDataTable;
            }
            catch (System.Exception exp)
            {
                return null;
            }
        }
        /// <summary>
        /// This follows the same pattern as UpdateItemVolumnQuantityZero: it returns the data
        /// layer's result, or false on any exception.
        /// </summary>
        public bool DeleteItemBatchPriceDuplication()
        {
            bool blnReturn = false;
            DADataValidation objData = new DADataValidation();
            try
            {
                blnReturn = objData.DeleteItemBatchPriceDuplication();
                return blnReturn;
            }
            catch (System.Exception exp)
            {
                return false;
            }
        }
    }
}
