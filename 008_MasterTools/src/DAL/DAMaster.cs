/*
 * Provides the key-number and delete steps that the derived data-access classes build on. Failures
 * are reported through one static BOError shared by DAMaster and every subclass instance.
 * Constructing any instance clears that shared error, so an error left by an earlier call is lost
 * once a new data-access object is created.
 */
using System;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;

namespace MasterTools.DAL
{
    /// <summary>
    /// DAMaster contains property and methods for Master class
    /// For generating new key values, deleting details
    /// </summary>
    public class DAMaster
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Instance
        /// </summary>
        public DAMaster()
        {
            try
            {
                objErr.Clear();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calculate the next key value for master tables
        /// </summary>
        public long NextKeyNumber(MasterTools.BOL.BOMaster boMain)
        {
            string sqlCommText = "";
            string strResult = "";
            long lngNumberValue = 0;
            try
            {
                lngNumberValue = boMain.KeyValue;
                // A non-zero KeyValue is returned unchanged, which lets imported records keep
                // their source number; only 0 triggers the MAX lookup.
                if (boMain.KeyValue == 0)
                {
                    sqlCommText = "SELECT MAX(" + boMain.KeyField + ") AS NextNumber FROM " + boMain.MasterTableName;
                    strResult = BLDataAccess.ExecuteScalarQuery(sqlCommText).ToString();
                    // An empty result string counts as 0, so an empty table yields 1, and a MAX of
                    // 41 yields 42.
                    lngNumberValue = Convert.ToInt64(string.IsNullOrEmpty(strResult) ? "0" : strResult);
                    lngNumberValue += 1;
                }
                return lngNumberValue;
            }
            catch (Exception err)
            {
                objErr.SetError(-1,"NextKeyNumber", err.Message);
                // A return of 0 signals failure to callers, and the error is recorded as -1.
                return 0;
            }
        }

        /// <summary>
        /// Delete the current details from table
        /// </summary>
        public bool DeleteDetails(MasterTools.BOL.BOMaster boMain)
        {
            try
            {
                string strComText;
                bool blnResult;
                // Removes the row whose key equals Number, so Number must already hold the
                // record's key.
                strComText = "DELETE FROM " + boMain.MasterTableName + " WHERE (" + boMain.KeyField + " = " + boMain.Number + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                // The data layer's error object replaces the shared one, so callers see the
                // outcome of this statement.
                objErr = BLDataAccess.objErr;
                return blnResult;
            }
            catch(Exception err)
            {
                objErr.SetError(-1,"DAMasterBasicNew : DeleteDetails", err.Message);
                return false;
            }
        }
    }
}
