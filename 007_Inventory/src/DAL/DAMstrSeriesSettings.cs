/*
 * Stores, reads and removes one row of series settings in MstrSeriesSettings, keyed by transaction
 * type and series number, with each method building its SQL from the values given. Saving deletes
 * any row for the key and then inserts a fresh one, so this code leaves at most one row per key.
 * FindSeriesSettings copies a found row back into the object it was given.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public class DAMstrSeriesSettings
    {
        public BOError objErr = new BOError();

        /// <summary>
        /// Replaces the row instead of updating it: the DELETE runs first and its result is
        /// overwritten, so the return value is that of the INSERT. ClientRequired is written to the
        /// CustomerRequired column.
        /// </summary>
        public bool SaveSeriesSettings(BOMstrSeriesSettings boMain)
        {
            string strSql = "";
            bool bRes = false;

            try
            {
                strSql = "DELETE MstrSeriesSettings ";
                strSql += "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ") AND (SeriesNumber = " + boMain.SeriesNumber + ")";
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "INSERT INTO MstrSeriesSettings (TransTypeNumber, SeriesNumber, PriceTypeNumber, CustomerRequired, GSTINRequired, PhoneRequired, SalesmanRequired, SettingsRemarks)";
                // Remarks become a quoted SQL literal: null turns into an empty string and each
                // single quote is doubled, so it's is stored from it''s.
                strSql += "VALUES (" + boMain.TransTypeNumber + "," + boMain.SeriesNumber + "," + boMain.PriceTypeNumber + "," + boMain.ClientRequired + "," + boMain.GSTINRequired + "," + boMain.PhoneRequired + "," + boMain.SalesmanRequired + ",'" + (boMain.SettingsRemarks ?? "").Replace("'", "''") + "')";
                bRes = BLDataAccess.ExecuteNonQuery(strSql);
                // After a run without exception, objErr is replaced by the data-access layer's
                // error object, so callers read that layer's status.
                objErr = BLDataAccess.objErr;
                return bRes;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "DAMstrSeriesSettings : SaveSeriesSettings", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true and fills boMain in place only when a row exists for the key; otherwise
        /// boMain keeps the values it came with and false is returned.
        /// </summary>
        public bool FindSeriesSettings(BOMstrSeriesSettings boMain)
        {
            string strSql = "";
            bool bRes = false;
            DataTable dtbl = new DataTable();

            try
            {
                strSql = "SELECT TransTypeNumber, SeriesNumber, PriceTypeNumber, CustomerRequired, GSTINRequired, PhoneRequired, SalesmanRequired, SettingsRemarks ";
                strSql += "FROM MstrSeriesSettings ";
                strSql += "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ") AND (SeriesNumber = " + boMain.SeriesNumber + ")";
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                objErr = BLDataAccess.objErr;
                if (dtbl.Rows.Count != 0)
                {
                    bRes = true;
                    boMain.TransTypeNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["TransTypeNumber"]);
                    boMain.SeriesNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["SeriesNumber"]);
                    boMain.PriceTypeNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["PriceTypeNumber"]);
                    // The CustomerRequired column is read into ClientRequired, matching how
                    // SaveSeriesSettings writes it.
                    boMain.ClientRequired = BLCommon.UnboxByte(dtbl.Rows[0]["CustomerRequired"]);
                    boMain.PhoneRequired = BLCommon.UnboxByte(dtbl.Rows[0]["PhoneRequired"]);
                    boMain.GSTINRequired = BLCommon.UnboxByte(dtbl.Rows[0]["GSTINRequired"]);
                    boMain.SalesmanRequired = BLCommon.UnboxByte(dtbl.Rows[0]["SalesmanRequired"]);
                    boMain.SettingsRemarks = BLCommon.UnboxString(dtbl.Rows[0]["SettingsRemarks"], 250);
                }
                return bRes;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "DAMstrSeriesSettings : FindSeriesSettings", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the settings row for the given key; the result is whatever ExecuteNonQuery
        /// reports.
        /// </summary>
        public bool DeleteSeriesSettings(int intTransTypeNumber, int intSeriesNumber)
        {
            bool bRes = false;
            string strSql = "";

            try
            {
                strSql = "DELETE MstrSeriesSettings ";
                strSql += "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";
                bRes = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;
                return bRes;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "DAMstrSeriesSettings : DeleteSeriesSettings", eX.Message);
                return false;
            }
        }
    }
}
