/*
 * Reads and writes an item's nutrient lines in MstrItemNutrients, one row per serial number.
 * SaveDetails replaces the whole set for an item, FindDetails and DeleteDetails read or clear it,
 * and NutritionalDetails joins the lines into two strings. After each database call, objErr is set
 * from BLDataAccess.objErr, so it reports the last statement run.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;
using System;
using System.Data;

namespace Inventory.DAL
{
    public class DAItemNutrients
    {
        public BOError objErr = new BOError();

        #region Save , Get and Delete Details ...
        /// <summary>
        /// Replaces all lines of one item. It takes the item number from the first row, deletes
        /// that item's rows, then inserts every table row under that number, so any ItemNumber in
        /// later rows is ignored.
        /// </summary>
        public bool SaveDetails(DataTable dtNutrients)
        {
            string strSql = "";
            int intItemNumber = 0;
            bool blnFlag = false;
            int intSerialNumber = 0;
            string strNutValues = "", strIngredient = "";

            try
            {
                // An empty table returns false with error 1 before anything is deleted. A null
                // table throws and lands in the catch below.
                if (dtNutrients.Rows.Count == 0)
                {
                    objErr.SetError(1, "SaveDetails", "Nutrients Table not specified"); return false;
                }

                intItemNumber = BLCommon.UnboxInteger(dtNutrients.Rows[0]["ItemNumber"]);
                strSql = "DELETE FROM MstrItemNutrients WHERE (ItemNumber = " + intItemNumber + ")";

                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                for (int intRow = 0; intRow < dtNutrients.Rows.Count; intRow++)
                {
                    intSerialNumber = BLCommon.UnboxInteger(dtNutrients.Rows[intRow]["SerialNumber"]);
                    strNutValues = BLCommon.UnboxString(dtNutrients.Rows[intRow]["NutritionalValues"], 250);
                    strIngredient = BLCommon.UnboxString(dtNutrients.Rows[intRow]["ItemIngredients"], 250);

                    strSql = "INSERT INTO MstrItemNutrients(ItemNumber, SerialNumber, NutritionalValues, ItemIngredients)";
                    // Single quotes are doubled, so text such as it's becomes it''s inside the SQL
                    // literal.
                    strSql += "VALUES (" + intItemNumber + "," + intSerialNumber + ",'" + (strNutValues ?? "").Replace("'", "''") + "','" + (strIngredient ?? "").Replace("'", "''") + "')";

                    // blnFlag is overwritten on each statement, so the method's result reflects
                    // only the last statement run, which is always an insert because the table has
                    // at least one row.
                    blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = BLDataAccess.objErr;
                }

                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the item's rows ordered by SerialNumber, or null if building or running the
        /// query throws.
        /// </summary>
        public DataTable FindDetails(int intItemNumber)
        {
            string strSql = "";
            DataTable dt = new DataTable();

            try
            {
                strSql = "SELECT ItemNumber, SerialNumber, NutritionalValues, ItemIngredients ";
                strSql += "FROM MstrItemNutrients ";
                strSql += "WHERE (ItemNumber = " + intItemNumber + ") ";
                strSql += "ORDER BY SerialNumber ";

                dt = BLDataAccess.ExecuteDataQuery(strSql);
                objErr = BLDataAccess.objErr;

                return dt;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "FindDetails", e.Message);
                return null;
            }
        }

        public bool DeleteDetails(int intItemNumber)
        {
            string strSql = "";
            bool blnFlag = false;

            try
            {
                strSql = "DELETE FROM MstrItemNutrients WHERE (ItemNumber = " + intItemNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                return blnFlag;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "DeleteDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Joins the item's lines in serial order into two strings, appending ';' after each value:
        /// rows 'A' and 'B' give 'A;B;'. With no rows, both strings are empty; a thrown error
        /// returns null.
        /// </summary>
        public BOItemNutrients NutritionalDetails(long lngItemNumber)
        {
            string strSql = "";
            string strNutritional = "", strIngredients = "";
            DataTable dt = new DataTable();
            BOItemNutrients boNutr = new BOItemNutrients();

            try
            {
                strSql = "SELECT ItemNumber, SerialNumber, NutritionalValues, ItemIngredients ";
                strSql += "FROM MstrItemNutrients ";
                strSql += "WHERE (ItemNumber = " + lngItemNumber + ") ";
                strSql += "ORDER BY SerialNumber ";

                dt = BLDataAccess.ExecuteDataQuery(strSql);

                for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                {
                    strNutritional += BLCommon.UnboxString(dt.Rows[intRow]["NutritionalValues"], 250) + ";";
                    strIngredients += BLCommon.UnboxString(dt.Rows[intRow]["ItemIngredients"], 250) + ";";
                }

                boNutr.NutritionalValues = strNutritional;
                boNutr.ItemIngredients = strIngredients;
                objErr = BLDataAccess.objErr;

                return boNutr;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "FindDetails", e.Message);
                return null;
            }
        }
        #endregion Save, Get and Delete
    }
}
