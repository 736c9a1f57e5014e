/*
 * Looks up item master data through the static DataAccess layer by building SQL text. One method
 * maps an item code to its item number, and the other lists items that have no stock transactions;
 * both swallow exceptions and return a fallback value instead.
 */
using System;
using System.Data;

namespace Inventory.DAL
{
    public class DAItemMaster
    {
        public Int64 ItemNumberFromCode(string strItemCode)
        {
            string strSQL = "";
            Int64 lngReturnValue = 0;


            try
            {

                // Single quotes in the code are doubled so the value stays inside the SQL string
                // literal, and a null code is sent as an empty string.
                strSQL = "SELECT ItemNumber FROM MstrItemCodes WHERE (ItemCode = '" + (strItemCode ?? "").Replace("'", "''") + "')";
                lngReturnValue = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strSQL);

                return lngReturnValue;

            }
            catch (Exception ex)
            {

                // Failure also yields 0, so callers see a database error the same way they would
                // see a zero result.
                return 0;

            }


        }

        public DataTable MasterWithoutTransaction()
        {
            string strSQL = "";
            DataTable dtblResult = new DataTable();


            try
            {

                // The generic aliases let callers bind the result to a number/name pair without
                // knowing the table's own column names.
                strSQL = "SELECT ItemNumber AS NumberColumn, ItemName AS NameColumn ";
                strSQL = strSQL + "FROM MstrItems ";
                // This keeps only items whose number never appears in TransItemStock, i.e. items
                // with no stock transactions at all.
                strSQL = strSQL + "WHERE (ItemNumber NOT IN (SELECT DISTINCT ItemNumber FROM TransItemStock))";

                dtblResult = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);

                return dtblResult;
            }
            catch (Exception ex)
            {

                // Callers get null rather than an empty table on any failure, so they must check
                // for null.
                return null;

            }


        }
    }

}
