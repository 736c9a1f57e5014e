/*
 * Reads and writes the numbered text options of ConfigServerOnline. FindDetails returns every row,
 * and SaveDetails writes each edited OptionValue back with one UPDATE keyed by OptionNumber.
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
    public class DAConfigServerOnline
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles single quotes before a value goes inside a quoted SQL literal, so a'b is sent as
        /// a''b; null stays null.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// The returned flag comes from the last UPDATE only, so an empty table gives false. Rows
        /// are matched by number, and nothing is inserted when no row matches.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions)
        {
            string strCommand = "";
            bool blnSave = false;
            try
            {
                for (int j = 0; j < dtOptions.Rows.Count; j++)
                {
                    strCommand = "UPDATE ConfigServerOnline ";
                    strCommand += "SET OptionValue = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[j]["OptionValue"], 250)) + "' ";
                    strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[j]["OptionNumber"]) + ")";
                    blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                }

                // Exposes the data-access layer's error state through this class's objErr.
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigServerOnline : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Null means an exception occurred, and objErr holds its message.
        /// </summary>
        public DataTable FindDetails()
        {
            string strCommand;
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT OptionNumber, OptionValue, OptionRemarks ";
                strCommand += "FROM ConfigServerOnline ";

                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigServerOnline : FindDetails", ex.Message);
                return null;
            }
        }
    }
}
