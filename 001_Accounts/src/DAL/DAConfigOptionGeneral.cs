/*
 * Reads and writes the ConfigOptionAccounts option table. FindDetails loads the number, value and
 * remarks of every option. SaveDetails sends each row of a caller's table back as one UPDATE keyed
 * by OptionNumber. Both record failures in the shared static objErr, and SaveDetails replaces it
 * with BLDataAccess.objErr after its loop.
 */
using System;
using System.Data;

using BasicTools.BLL;
using DataAccess.BLL;

namespace Accounts.DAL
{
    public class DAConfigOptionGeneral
    {
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// One UPDATE runs per row, and the flag returned is the one from the last UPDATE run. An
        /// empty table runs nothing and returns false. An exception part way through leaves earlier
        /// rows already updated.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions)
        {
            string strCommand = "";
            bool blnRecordSaved = false;

            try
            {
                for (int intCtr = 0; intCtr < dtOptions.Rows.Count; intCtr++)
                {
                    strCommand = "UPDATE ConfigOptionAccounts ";
                    // The value is passed through UnboxString with a limit of 250, null becomes
                    // empty, and single quotes are doubled so the text stays inside the SQL
                    // literal, e.g. it's becomes it''s.
                    strCommand += "SET OptionValue = '" + (BLCommon.UnboxString(dtOptions.Rows[intCtr]["OptionValue"], 250) ?? "").Replace("'", "''") + "' ";
                    strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[intCtr]["OptionNumber"]) + ")";
                    blnRecordSaved = BLDataAccess.ExecuteNonQuery(strCommand);
                }

                objErr = BLDataAccess.objErr;
                return blnRecordSaved;
            }
            catch (Exception Ex) { objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.ENumError.Exception, "DAConfigOptionGeneral : SaveDetails", Ex.Message); return false; }
        }
        /// <summary>
        /// On an exception this returns null and sets objErr.
        /// </summary>
        public DataTable FindDetails()
        {
            string strCommand;
            DataTable dtOptions = new DataTable();

            try
            {
                strCommand = "SELECT OptionNumber, OptionValue, OptionRemarks ";
                strCommand += "FROM ConfigOptionAccounts ";

                dtOptions = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtOptions;
            }
            catch (Exception Ex) { objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.ENumError.Exception, "DAConfigOptionGeneral : FindDetails", Ex.Message); return null; }
        }
    }
}
