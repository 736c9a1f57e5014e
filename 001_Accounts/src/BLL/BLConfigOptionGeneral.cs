/*
 * Builds a table of general account option values and hands it to the data layer for storage.
 * SaveDetails calls CreateOptionTable, which defines the OptionNumber and OptionValue columns and
 * adds rows through AddTableRows; only the LetterCaseLedger option is added. Errors are recorded
 * in the shared static objErr, which SaveDetails replaces with the data layer's error object after
 * the save.
 */
using System;

using System.Data;

using Accounts.BOL;
using BasicTools.BOL;
using BasicTools.BLL;

namespace Accounts.BLL
{
    public class BLConfigOptionGeneral
    {
        /// <summary>
        /// Static, so every instance and caller shares one error object; after SaveDetails it
        /// points to DAL.DAConfigOptionGeneral.objErr instead of the one created here.
        /// </summary>
        public static BOError objErr = new BOError();

        public bool SaveDetails()
        {
            bool blnRes = false;
            DataTable dtOptions = new DataTable();
            DAL.DAConfigOptionGeneral daAcc = new DAL.DAConfigOptionGeneral();

            try
            {
                dtOptions = CreateOptionTable();
                // The data layer's result is returned unchanged; on false its error object is
                // available through the next line.
                blnRes = daAcc.SaveDetails(dtOptions);
                objErr = DAL.DAConfigOptionGeneral.objErr;
                return blnRes;
            }
            catch (Exception ex)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLConfigOptionValues : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable CreateOptionTable()
        {
            DataTable dtOptions = new DataTable();

            try
            {
                dtOptions.Columns.Add("OptionNumber", typeof(Int32));
                dtOptions.Columns.Add("OptionValue", typeof(string));

                // The option number is the enum's integer value, and the value is read from
                // BOSettingAccounts.LetterCaseLedger through BLCommon.UnboxString with 250 as the
                // second argument.
                AddTableRows(dtOptions, eAccOptions.LetterCaseLedger, BLCommon.UnboxString(BOSettingAccounts.LetterCaseLedger, 250));
                return dtOptions;
            }
            catch (Exception ex)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLConfigOptionValues : CreateOptionTable", ex.Message);
                return null;
            }
        }

        bool AddTableRows(DataTable dtOptions, eAccOptions enmOption, string strOptionValue)
        {
            try
            {
                DataRow dr = dtOptions.NewRow();
                dr["OptionNumber"] = (int)enmOption;
                dr["OptionValue"] = strOptionValue;
                dtOptions.Rows.Add(dr);

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(Convert.ToSByte(-1), "BLConfigOptionGeneral : AddTableRows", ex.Message);
                return false;
            }
        }
    }
}
