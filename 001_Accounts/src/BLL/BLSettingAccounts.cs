/*
 * Moves the accounts option settings between the static properties of BOSettingAccounts and a
 * two-column table of OptionNumber and OptionValue rows. SaveDetails builds that table through
 * AssignOptionTable, which calls AddTableRows once for each option number it handles, and hands
 * the table to DASettingAccounts for storage. AssignOptionToObject goes the other way: it reads a
 * table of rows into the static properties and steps a progress bar for each row. Most failures
 * are caught and recorded in the shared static objErr rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.DAL;
namespace Accounts.BLL
{
    public class BLSettingAccounts
    {
        /// <summary>
        /// Static, so every instance and caller shares one error object. SaveDetails replaces it
        /// with the data layer's error object after each save, so callers read the outcome here
        /// rather than from an exception.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Returns false either when the data layer reports failure or when an exception is caught.
        /// In the first case objErr is the data layer's error; in the second, a code -1 error is
        /// set on the current object.
        /// </summary>
        public bool SaveDetails()
        {
            bool blnReturn = false;
            DataTable dtbOption = new DataTable();
            DASettingAccounts daConfigOptionAccounts = new DASettingAccounts();
            try
            {
                // Takes a snapshot of the current static settings. If AssignOptionTable hits an
                // exception it returns null, and that null is what gets passed to the data layer.
                dtbOption = AssignOptionTable();
                blnReturn = daConfigOptionAccounts.SaveDetails(dtbOption); objErr = DASettingAccounts.objErr;

                return blnReturn;
            }
            catch (Exception e) { objErr.SetError(-1, "BLConfigOptionValues : SaveDetails", e.Message); return false; }
        }
        /// <summary>
        /// Each row's OptionNumber picks the property to set. Flag options go through UnboxByte and
        /// then CheckStateToBool, while options 15 and 16 keep the raw byte. Rows with an unlisted
        /// number change nothing but still advance the progress bar.
        /// </summary>
        public void AssignOptionToObject(DataTable dtOptions, ProgressBar pbrConfig)
        {
            int intValue = 0;

            try
            {
                // Progress continues from the bar's current value rather than starting from zero.
                intValue = pbrConfig.Value;
                for (int intRow = 0; intRow < dtOptions.Rows.Count; intRow++)
                {
                    int intOptionNumber = BLCommon.UnboxInteger(dtOptions.Rows[intRow]["OptionNumber"]);

                    switch (intOptionNumber)
                    {
                        case 1:
                            BOSettingAccounts.BankReconcile = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 11:
                            BOSettingAccounts.PrintReceipt = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 12:
                            BOSettingAccounts.PrintPayment = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 15:
                            BOSettingAccounts.LetterCaseLedger = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]);
                            break;
                        case 16:
                            BOSettingAccounts.LetterCaseOthers = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]);
                            break;
                        case 21:
                            BOSettingAccounts.DeleteReceipt = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 22:
                            BOSettingAccounts.DeletePayment = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 31:
                            BOSettingAccounts.OpeningStock= BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        case 32:
                            BOSettingAccounts.ClosingStock = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValue"]));
                            break;
                        default:
                            break;
                    }

                    // The post-increment assigns the value before adding one. Example: starting at
                    // 5, three rows set the bar to 5, 6 and 7. A value beyond the bar's range
                    // throws, and the catch then stops the remaining rows. Refresh repaints the
                    // bar on each pass of the loop.
                    pbrConfig.Value = intValue++; pbrConfig.Refresh();
                }
            }
            catch (Exception e) { objErr.SetError(-1, "BLConfigOptionGeneral : AssignOptionObject", e.Message); }
        }
        /// <summary>
        /// Loops over option numbers 1 to 32 but adds a row only for the numbers that have a case:
        /// 1, 11, 12, 21, 22, 31 and 32. The result is seven rows in ascending order. Each bool
        /// becomes a byte through CheckStateToByte and is then passed to UnboxString with 250. Any
        /// exception returns null without setting objErr.
        /// </summary>
        public DataTable AssignOptionTable()
        {
            // Upper bound of the loop; it equals the highest option number handled below.
            int intConfigOptionValueCount = 32;
            DataTable dtbConfigOption = new DataTable();

            try
            {
                // These column names are the ones AssignOptionToObject reads, so a table built
                // here has the shape that method expects.
                dtbConfigOption.Columns.Add("OptionNumber", typeof(int));
                dtbConfigOption.Columns.Add("OptionValue", typeof(string));
                for (int intConfigOptionNumber = 1; intConfigOptionNumber <= intConfigOptionValueCount; intConfigOptionNumber++)
                {
                    switch (intConfigOptionNumber)
                    {
                        case 1:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.BankReconcile), 250));
                            break;
                        case 11:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.PrintReceipt), 250));
                            break;
                        case 12:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.PrintPayment), 250));
                            break;
                        case 21:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.DeleteReceipt), 250));
                            break;
                        case 22:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.DeletePayment), 250));
                            break;
                        case 31:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.OpeningStock), 250));
                            break;
                        case 32:
                            this.AddTableRows(dtbConfigOption, intConfigOptionNumber, BLCommon.UnboxString(BLCommon.CheckStateToByte(BOSettingAccounts.ClosingStock), 250));
                            break;
                    }
                }

                return dtbConfigOption;
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// Appends one row and returns the same table instance; the callers here ignore the return
        /// value. On failure it records the error in objErr and returns null.
        /// </summary>
        private DataTable AddTableRows(DataTable dtConfigOption, int intOptionNumber, string strOptionValue)
        {
            try
            {
                DataRow drwConfigOption = dtConfigOption.NewRow();
                drwConfigOption["OptionNumber"] = intOptionNumber;
                drwConfigOption["OptionValue"] = strOptionValue;

                dtConfigOption.Rows.Add(drwConfigOption);
                return dtConfigOption;
            }
            catch (Exception e) { objErr.SetError(-1, "BLConfigOptionGeneral : AddTableRows", e.Message); return null; }
        }
    }
}
