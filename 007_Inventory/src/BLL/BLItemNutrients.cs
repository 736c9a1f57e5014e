/*
 * Validates an item's nutrient rows and passes them to the nutrient data-access class for saving;
 * it also forwards reads and deletes by item number. Each call creates its own data-access object
 * and turns any exception into an entry on the instance error object, returning false or null
 * instead of throwing. Only SaveDetails checks its input before the database is reached.
 */
using System;
using System.Data;
using BasicTools.BOL;

namespace Inventory.BLL
{
    public class BLItemNutrients
    {
        /// <summary>
        /// Per instance, unlike the static error objects of the other business classes; callers
        /// read it after a false or null result.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// To save the nutrients in the database 
        /// </summary>
        /// <param name="dtNutrients"></param>
        /// <returns></returns>
        public bool SaveDetails(DataTable dtNutrients)
        {
            int intItemNumber = 0;
            bool blnSave = false;

            DAL.DAItemNutrients daItemNutrients = new  DAL.DAItemNutrients();
            try
            {
                // An empty table is rejected with code 1 before any database work. A null table
                // throws instead and is logged with code -1.
                if (dtNutrients.Rows.Count == 0)
                {
                    objErr.SetError((sbyte)1, "SaveDetails", "Nutrients Table not specified");
                    return false;
                }

                // Only the first row's ItemNumber is checked, and the other rows are passed on as
                // they are. A value of 0 rejects the whole save with code 1.
                intItemNumber = BasicTools.BLL.BLCommon.UnboxInteger(dtNutrients.Rows[0]["ItemNumber"]);

                if (intItemNumber == 0)
                {
                    objErr.SetError((sbyte)1, "SaveDetails", "Item not specified");
                    return false;
                }

                // The data-access result is returned as is, and its error state is not copied into
                // objErr.
                blnSave = daItemNutrients.SaveDetails(dtNutrients);

                return blnSave;

            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "SaveDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// To fetch the details of the item fron the database
        /// </summary>
        /// <param name="intItemNumber"></param>
        /// <returns></returns>
        public DataTable FindDetails(int intItemNumber)
        {
            DataTable dtbNutrients = new DataTable();

            DAL.DAItemNutrients daItemNutrients = new DAL.DAItemNutrients();
            try
            {
                dtbNutrients = daItemNutrients.FindDetails(intItemNumber);

                return dtbNutrients;
            }
            catch (Exception err)
            {
                // A null result means the read failed, which callers can tell apart from a table
                // with no rows.
                objErr.SetError((sbyte)-1, "FindDetails", err.Message);
                return null;
            }

        }

        /// <summary>
        /// To delete the nutrients of the item from the database
        /// </summary>
        /// <param name="intItemNumber"></param>
        /// <returns></returns>
        public bool DeleteDetails(int intItemNumber)
        {
            bool blnDelete = false;
            DAL.DAItemNutrients daItemNutrients = new DAL.DAItemNutrients();
            try
            {
                blnDelete = daItemNutrients.DeleteDetails(intItemNumber);
                return blnDelete;
            }
            catch (Exception err)
            {
                // An exception gives false, the same result as a delete the data layer reports as
                // unsuccessful.
                objErr.SetError((sbyte)-1, "DeleteDetails", err.Message);
                return false;
            }

        }
    }
}
