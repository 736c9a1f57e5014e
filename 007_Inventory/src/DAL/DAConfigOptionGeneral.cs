/*
 * Reads and updates ConfigOptionGeneral, a table of numbered text options. FindDetails loads every
 * row, and SaveDetails writes each edited value back with one UPDATE per row, keyed by
 * OptionNumber.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAConfigOptionGeneral
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; null passes through unchanged.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Only the OptionValue column is written, and a row whose OptionNumber matches nothing
        /// changes nothing. The result is the flag of the last UPDATE only, so an empty table
        /// returns false.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions)
        {
            string strCommand = "";
            bool blnSave = false;
            try
            {
                for (int j = 0; j < dtOptions.Rows.Count; j++)
                {
                    strCommand = "UPDATE ConfigOptionGeneral ";
                    strCommand += "SET OptionValue = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[j]["OptionValue"], 250)) + "' ";
                    strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[j]["OptionNumber"]) + ")";
                    blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                }

                // Passes the data-access layer's error state to callers through this class's
                // static objErr.
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionGeneral : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns all rows with no filter or ordering; null means an exception occurred, and its
        /// message is in objErr.
        /// </summary>
        public DataTable FindDetails()
        {
            string strCommand;
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT OptionNumber, OptionValue, OptionRemarks ";
                strCommand += "FROM ConfigOptionGeneral ";

                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionGeneral : FindDetails", ex.Message);
                return null;
            }
        }
    }
}
