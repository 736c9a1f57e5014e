/*
 * Reads and saves accounts configuration options in ConfigOptionAccounts. FindDetails returns
 * every option row with its number, value and remarks. SaveDetails takes a table of that shape and
 * writes each OptionValue back by OptionNumber. Errors go to a static objErr that all instances
 * share.
 */
namespace Accounts.DAL
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using System;
    using System.Data;
    using DataAccess.BLL;

    public class DASettingAccounts
    {
        /// <summary>
        /// Static, and SaveDetails replaces it with BLDataAccess.objErr, so later failures here
        /// call SetError on that same object.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Runs one UPDATE per row and returns only the last row's result. An empty table runs no
        /// update and returns false.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions)
        {
            string strSQLSave = "";
            bool blnReturn = false;
            try
            {
                for (int intItem = 0; intItem < dtOptions.Rows.Count; intItem++)
                {
                    strSQLSave = "UPDATE ConfigOptionAccounts ";
                    // A null value is saved as an empty string, and single quotes are doubled so
                    // the value stays one SQL literal.
                    strSQLSave = strSQLSave + "SET OptionValue = '" + (BLCommon.UnboxString(dtOptions.Rows[intItem]["OptionValue"], 250) ?? "").Replace("'", "''") + "' ";
                    strSQLSave = "" + strSQLSave + "WHERE (OptionNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[intItem]["OptionNumber"]) + ")";
                    blnReturn = BLDataAccess.ExecuteNonQuery(strSQLSave);
                }
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "DASettingAccounts : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable FindDetails()
        {
            string strSQL;
            try
            {
                var dtbAccSettings = new DataTable();
                strSQL = "SELECT OptionNumber, OptionValue, OptionRemarks ";
                strSQL += "FROM ConfigOptionAccounts ";
                dtbAccSettings = BLDataAccess.ExecuteDataQuery("" + strSQL);
                return dtbAccSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "DASettingAccounts : FindDetails", ex.Message);
                return null;
            }
        }
    }
}
