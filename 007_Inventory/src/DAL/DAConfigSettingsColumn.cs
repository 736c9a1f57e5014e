/*
 * Edits the column layout for each transaction type in ConfigColumnValues: width, focus, lock and
 * caption for each column number. FindDetails joins ConfigColumnItems to get the column name and
 * to filter by the column type given as eInvOptColType. SaveDetails writes the edited rows back
 * for one transaction type. Both fill a blank caption with the column name.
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
    public class DAConfigSettingsColumn
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles single quotes so captions can be placed in quoted SQL literals; null passes
        /// through.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Handles the Invoice, Items and Service column types; any other value writes nothing and
        /// returns false. Returns the flag of the last UPDATE.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions, int intTransTypeNumber, eInvOptColType eOptType)
        {
            string strCommand = "";
            bool blnSave = false;
            try
            {
                switch (eOptType)
                {
                    case eInvOptColType.Invoice:

                        for (int j = 0; j < dtOptions.Rows.Count; j++)
                        {
                            // A blank caption is replaced with ColumnName in the caller's own row
                            // before saving, so the change is also visible in dtOptions after the
                            // call.
                            if (string.IsNullOrEmpty(BLCommon.UnboxString(dtOptions.Rows[j]["ValueViewCaption"], 250)))
                            { dtOptions.Rows[j]["ValueViewCaption"] = BLCommon.UnboxString(dtOptions.Rows[j]["ColumnName"], 250); }
                            strCommand = "UPDATE ConfigColumnValues ";
                            // The Invoice branch reads width and column number as bytes, while the
                            // Items and Service branch reads them as integers.
                            strCommand += "SET ValueViewWidth = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ValueViewWidth"]) + ", ValueColumnFocus = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ValueColumnFocus"]) + ", ValueColumnLocked = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ValueColumnLocked"]) + ", ValueViewCaption = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[j]["ValueViewCaption"], 250)) + "' ";
                            strCommand += "WHERE (ColumnNumber = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ColumnNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;

                    case eInvOptColType.Items:
                    case eInvOptColType.Service:

                        for (int j = 0; j < dtOptions.Rows.Count; j++)
                        {
                            if (string.IsNullOrEmpty(BLCommon.UnboxString(dtOptions.Rows[j]["ValueViewCaption"], 250)))
                            { dtOptions.Rows[j]["ValueViewCaption"] = BLCommon.UnboxString(dtOptions.Rows[j]["ColumnName"], 250); }
                            strCommand = "UPDATE ConfigColumnValues ";
                            strCommand += "SET ValueViewWidth = " + BLCommon.UnboxInteger(dtOptions.Rows[j]["ValueViewWidth"]) + ", ValueColumnFocus = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ValueColumnFocus"]) + ", ValueColumnLocked = " + BLCommon.UnboxByte(dtOptions.Rows[j]["ValueColumnLocked"]) + ", ValueViewCaption = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[j]["ValueViewCaption"], 250)) + "' ";
                            strCommand += "WHERE (ColumnNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[j]["ColumnNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;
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

        public DataTable FindDetails(int intTransTypeNumber, eInvOptColType eOptType)
        {
            string strCommand;
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT ConfigColumnValues.ColumnNumber, ConfigColumnItems.ColumnName, ConfigColumnItems.ColumnRemarks, ConfigColumnValues.ValueViewCaption, ConfigColumnValues.ValueViewWidth, ConfigColumnValues.ValueColumnFocus, ConfigColumnValues.ValueColumnLocked ";
                strCommand += "FROM ConfigColumnValues INNER JOIN ConfigColumnItems ON ConfigColumnValues.ColumnNumber = ConfigColumnItems.ColumnNumber ";
                // The enum is cast to byte to compare with ConfigColumnItems.ColumnType, so only
                // columns of the requested type are returned.
                strCommand += "WHERE (ConfigColumnValues.TransTypeNumber = " + intTransTypeNumber + ") AND (ConfigColumnItems.ColumnType = " + (byte)eOptType + ")";
                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);

                // Applies the same blank-caption fallback as SaveDetails, but only to the returned
                // rows, not to the database.
                for (int j = 0; j < dtGetDetails.Rows.Count; j++)
                {
                    if (string.IsNullOrEmpty(BLCommon.UnboxString(dtGetDetails.Rows[j]["ValueViewCaption"], 250)))
                    { dtGetDetails.Rows[j]["ValueViewCaption"] = BLCommon.UnboxString(dtGetDetails.Rows[j]["ColumnName"], 250); }
                }
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigColumnValues : FindDetails", ex.Message);
                return null;
            }
        }
    }
}
