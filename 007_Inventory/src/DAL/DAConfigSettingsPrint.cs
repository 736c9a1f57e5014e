/*
 * Reads and writes print settings in ConfigSettingsPrinting, where each value is text keyed by
 * settings number, transaction type and series. FindDetails and SaveDetails work on one
 * transaction type and series, while PrintSettingsValue fetches a single value without regard to
 * series.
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
    public class DAConfigSettingsPrint
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles single quotes for quoted SQL text; null is returned unchanged.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Updates only existing rows that match the settings number, transaction type and series.
        /// The flag of the last UPDATE is returned, so an empty table gives false.
        /// </summary>
        public bool SaveDetails(DataTable dtSettings, int intTransTypeNumber, int intSeriesNumber)
        {
            string strCommand = "";
            bool blnSave = false;
            try
            {
                for (int j = 0; j < dtSettings.Rows.Count; j++)
                {
                    strCommand = "UPDATE ConfigSettingsPrinting ";
                    strCommand += "SET SettingsValue = '" + EscapeText(BLCommon.UnboxString(dtSettings.Rows[j]["SettingsValue"], 250)) + "' ";
                    strCommand += "WHERE (SettingsNumber = " + BLCommon.UnboxByte(dtSettings.Rows[j]["SettingsNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";
                    blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                }
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable FindDetails(int intTransTypeNumber, int intSeriesNumber)
        {
            string strCommand = "";
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT SettingsNumber, TransTypeNumber, SeriesNumber, SettingsValue ";
                strCommand += "FROM ConfigSettingsPrinting ";
                // Both keys must match, so a type and series pair with no stored rows returns an
                // empty table.
                strCommand += "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";

                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigSettingsPrinting : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Series is not part of the filter, so when several series hold the same setting, the
        /// first returned row wins. Returns an empty string when no row matches, when the query
        /// returns null, or when an exception occurs.
        /// </summary>
        public string PrintSettingsValue(int intTypeNumber, int intSettings)
        {
            string strCommand = "";
            string strValue = "";
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT SettingsValue ";
                strCommand += "FROM ConfigSettingsPrinting ";
                strCommand += "WHERE (TransTypeNumber = " + intTypeNumber + ") AND (SettingsNumber = " + intSettings + ")";
                dtGetDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtGetDetails != null && dtGetDetails.Rows.Count > 0)
                {
                    strValue = BLCommon.UnboxString(dtGetDetails.Rows[0]["SettingsValue"], 250);
                }

                return strValue;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "BLConfigSettingsPrint : PrintSettingsValue", ex.Message); return "";}
        }
    }
}
