namespace Inventory.DAL
{
    /// <summary>
    /// This is a DAL class to access database for Ledger Price Related Transactions
    /// </summary>
	public class DALedgerItemPrice
	{
        /// <summary>
        /// Function used to Save the Ledger Wise Item Price Bill
        /// </summary>
        /// <param name="boMain">Value Objct which passes values of Ledger Item Price</param>
        /// <returns>True if the Details are Save else False</returns>
        public bool SaveDetails(Inventory.BOL.BOLedgerItemPrice boMain)
        {
            string strSQL = "";
            bool blnRetValue = false;
            try
            {
                strSQL = "DELETE FROM MstrLedgerPrice ";
                // The save replaces the ledger's whole price list: existing rows are deleted
                // first, then every entry in LedgerPrice is inserted again.
                strSQL += "WHERE (LedgerNumber = " + boMain.LedgerNumber + ")";
                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                // With an empty LedgerPrice the ledger ends with no prices, and the result is that
                // of the delete alone.
                for (int i=0; i< boMain.LedgerPrice.Count; i++)
                    {
                        strSQL = "INSERT INTO MstrLedgerPrice (LedgerNumber, ItemNumber, ItemSalesPrice) ";
                        strSQL += "VALUES (" + boMain.LedgerNumber + "," + boMain.LedgerPrice[i].ItemNumber + "," + boMain.LedgerPrice[i].ItemPrice.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") ";
                        // Each insert overwrites blnRetValue, so the returned value reflects only
                        // the last statement run.
                        blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                        // The shared error object is refreshed only inside the loop, so it is not
                        // taken from the data layer when LedgerPrice is empty.
                        objErr = DataAccess.BLL.BLDataAccess.objErr;
                    }
                return blnRetValue;
            }
            catch (System.Exception ex)
            {
                // Any exception is recorded on the shared error object and reported as false
                // instead of being thrown.
                objErr.SetError((sbyte)(-1), "DALedgerItemPrice : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Function used to Find the Ledger Wise Item Price.
        /// </summary>
        /// <param name="lngKeyNumber">Number inwhich is used as Key to Access the Datatable</param>
        /// <returns>BOLedgerItemPrice</returns>
        public Inventory.BOL.BOLedgerItemPrice FindDetails(long lngKeyNumber)
        {
            string strSQL = "";
            BOL.LedgerItemPrice objItemPrice;
            System.Data.DataTable dtbTable = new System.Data.DataTable();
            Inventory.BOL.BOLedgerItemPrice boMain = new BOL.BOLedgerItemPrice();
            try
            {
                strSQL = "SELECT MstrLedgerPrice.LedgerNumber, MstrLedgerPrice.ItemNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrItems.ItemName, MstrItems.ItemCode, MstrLedgerPrice.ItemSalesPrice ";
                // Inner joins mean a price row is returned only when its ledger and its item both
                // still exist in the master tables.
                strSQL += "FROM MstrLedgerPrice INNER JOIN MstrLedger ON MstrLedgerPrice.LedgerNumber = MstrLedger.LedgerNumber INNER JOIN MstrItems ON MstrLedgerPrice.ItemNumber = MstrItems.ItemNumber ";
                strSQL += "WHERE (MstrLedgerPrice.LedgerNumber = " + lngKeyNumber + ")";
                dtbTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                // When no rows match, the method returns an empty object rather than null; null
                // means an exception occurred.
                if (dtbTable.Rows.Count != 0)
                {
                    // Every row belongs to the same ledger, so the ledger fields are read once
                    // from the first row.
                    boMain.LedgerNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbTable.Rows[0]["LedgerNumber"]);
                    boMain.LedgerName = BasicTools.BLL.BLCommon.UnboxString(dtbTable.Rows[0]["LedgerName"], 250);
                    boMain.LedgerCode = BasicTools.BLL.BLCommon.UnboxString(dtbTable.Rows[0]["LedgerCode"], 250);
                    // One LedgerItemPrice is added for each returned row, in the order the query
                    // returns them.
                    for (int i = 0; i < dtbTable.Rows.Count; i++)
                    {
                        objItemPrice = new BOL.LedgerItemPrice();
                        objItemPrice.ItemNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbTable.Rows[i]["ItemNumber"]);
                        objItemPrice.ItemName = BasicTools.BLL.BLCommon.UnboxString(dtbTable.Rows[i]["ItemName"], 250);
                        objItemPrice.ItemCode = BasicTools.BLL.BLCommon.UnboxString(dtbTable.Rows[i]["ItemCode"], 250);
                        objItemPrice.ItemPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtbTable.Rows[i]["ItemSalesPrice"]);
                        boMain.LedgerPrice.Add(objItemPrice);
                    }
                }
                return boMain;
            }
            catch (System.Exception ex)
            {
                objErr.SetError((sbyte)(-1), "DALedgerItemPrice : FindDetails", ex.Message);
                // Callers must check for null, because this is the only path that returns it.
                return null;
            }
        }
        /// <summary>
        /// Function used to Delete the details
        /// </summary>
        /// <param name="lngLedgerNumber">Contain the Ledger Number whose prices are deleted.</param>
        /// <returns>True if the Details are Deleted else False</returns>
        public bool DeleteDetails(long lngLedgerNumber)
        {
            string strSQL = "";
            bool blnRetData = false;
            try
            {
                strSQL = "DELETE FROM MstrLedgerPrice ";
                strSQL += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";
                // Deleting a ledger with no price rows is not treated as an error here; the result
                // is whatever ExecuteNonQuery reports.
                blnRetData = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                return blnRetData;
            }
            catch (System.Exception ex)
            {
                objErr.SetError((sbyte)(-1), "DALedgerItemPrice : DeleteDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Function to Retrive the Ledger Item Scheme.
        /// </summary>
        /// <param name="boScheme">Contain the Ledger Number and the Item Number; receives the Scheme Price and Discount.</param>
        /// <returns>Value True if there is prvious data with that Ledger else False</returns>
        public bool SearchSchemeItemPrice(Inventory.BOL.BOItemScheme boScheme)
        {
            string strSQL = "";
            bool blnRetData = false;
            System.Data.DataTable dtbTable = new System.Data.DataTable();
            try
            {
                strSQL = "SELECT LedgerNumber, ItemNumber, ItemSalesPrice, ItemDiscRate ";
                strSQL += "FROM MstrLedgerPrice ";
                strSQL += "WHERE (LedgerNumber = " + boScheme.LedgerNumber + ") AND (ItemNumber = " + boScheme.ItemNumber + ") ";
                dtbTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                // Only the first matching row is used. The out values are set only when a row
                // exists, so otherwise boScheme keeps its previous price and discount.
                if (dtbTable.Rows.Count > 0)
                {
                    blnRetData = true;
                    boScheme.SchemeDiscount = BasicTools.BLL.BLCommon.UnboxDouble(dtbTable.Rows[0]["ItemDiscRate"]);
                    boScheme.SchemePrice = BasicTools.BLL.BLCommon.UnboxDouble(dtbTable.Rows[0]["ItemSalesPrice"]);
                }
                return blnRetData;
            }
            catch (System.Exception ex)
            {
                objErr.SetError((sbyte)(-1), "DAMstrSchemes : SearchSchemeItemPrice", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// This error object is static, so all instances and all calls share it, and each failure
        /// overwrites the last one.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
	}
}
