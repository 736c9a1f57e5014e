/*
 * Reads and writes ConfigMessageEvents rows through SQL text run by BLDataAccess, and loads send
 * settings for outgoing messages. SeekDetails fetches one event row by key, and FindDetails maps
 * that row onto a BOConfigMessageEvents. SaveDetails writes such an object back using an UPDATE
 * only. MessageSettingsValue and WhatsAppSettingsValue fill the object passed in and return
 * whether a row was found. Failures are recorded in the shared static objErr rather than thrown to
 * the caller.
 */
using System;
using System.Data;
using GeneralTools.BOL;
using GeneralTools.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace GeneralTools.DAL
{
    public class DAConfigMessageEvents
    {
        /// <summary>
        /// Static, so one error object is shared by every instance and caller. Methods either point
        /// it at BLDataAccess.objErr after running a statement or write into it from their catch
        /// blocks.
        /// </summary>
        public static BOError objErr = new BOError(); // To Store Error Details That Occurs While Using Any DAL Method

        /// <summary>
        /// Updates the existing row whose SettingsNumber matches and never inserts one, so the key
        /// must already exist. Numeric fields go into the SQL unquoted, and only SettingsValue
        /// passes through QuoteText.
        /// </summary>
        public bool SaveDetails(GeneralTools.BOL.BOConfigMessageEvents boMain)
        {
            string strSQL = "";
            bool bolSaveDetails = false;
            try
            {
                strSQL = "UPDATE ConfigMessageEvents SET SettingsStatus = " + boMain.SettingsStatus + ", SettingsTemplate = " + boMain.SettingsTemplate + ", TransTypeNumber = " + boMain.TransTypeNumber + ", SettingsValue = '" + QuoteText(boMain.SettingsValue) + "' ";
                strSQL = strSQL + "WHERE (SettingsNumber = " + boMain.SettingsNumber + ")";

                // The result and the error state both come from BLDataAccess. objErr is pointed at
                // its error object so that callers can see why a false came back.
                bolSaveDetails = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return bolSaveDetails;
            }
            catch (Exception ex)
            {
                // Any exception from building or running the statement is reported as a false
                // result instead of being thrown.
                objErr.SetError(-1, "DAConfigMessageEvents : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps the first row from SeekDetails onto a new object. With no matching row, the object
        /// is returned as constructed; null is returned only when an exception occurs.
        /// </summary>
        public GeneralTools.BOL.BOConfigMessageEvents FindDetails(long lngKeyNumber)
        {
            DataTable dtbRow = new DataTable();
            GeneralTools.BOL.BOConfigMessageEvents boMain = new GeneralTools.BOL.BOConfigMessageEvents();
            try
            {
                dtbRow = SeekDetails(lngKeyNumber);
                // If SeekDetails failed it returned null, so this access throws and the catch
                // below returns null.
                if (dtbRow.Rows.Count != 0)
                {
                    boMain.SettingsNumber = BLCommon.UnboxInteger(dtbRow.Rows[0]["SettingsNumber"]);                    
                    boMain.SettingsStatus = BLCommon.UnboxByte(dtbRow.Rows[0]["SettingsStatus"]);                    
                    boMain.SettingsValue = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsValue"], 2500);
                    boMain.SettingsTemplate = BLCommon.UnboxInteger(dtbRow.Rows[0]["SettingsTemplate"]);
                    boMain.TransTypeNumber = BLCommon.UnboxInteger(dtbRow.Rows[0]["TransTypeNumber"]);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageEvents : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the rows matching one SettingsNumber, or null after a failure, with the error
        /// recorded in objErr.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbRow = new DataTable();
            try
            {
                strSQL = "SELECT SettingsNumber, SettingsStatus, SettingsValue, SettingsTemplate, TransTypeNumber ";
                strSQL = strSQL + "FROM ConfigMessageEvents ";
                strSQL = strSQL + "WHERE (SettingsNumber = " + lngKeyNumber + ")";

                dtbRow = BLDataAccess.ExecuteDataQuery(strSQL);

                return dtbRow;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageEvents : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up an active event matching both the TransTypeNumber and the SettingsNumber on
        /// MessageValues, joined to the ConfigMessageSettings row named by its SettingsTemplate. On
        /// a match, the text, URL base and password are written back into MessageValues and true is
        /// returned; otherwise the object is left unchanged and false is returned. For example,
        /// type 3 with number 7, whose event has SettingsTemplate 2, yields the event's text plus
        /// template 2's SettingsValue and SettingsPassword.
        /// </summary>
        public bool MessageSettingsValue(GeneralTools.BLL.BOMessageCommunicate MessageValues)
        {
            string strSQL = "";
            bool strReply = false;
            DataTable dtbRow = new DataTable();
            try
            {
                strSQL = "SELECT ConfigMessageEvents.SettingsNumber, ConfigMessageEvents.SettingsValue AS MessageText, ConfigMessageSettings.SettingsValue AS MessageUrlBase, ConfigMessageSettings.SettingsPassword AS MessagePassword ";
                strSQL = strSQL + "FROM ConfigMessageEvents INNER JOIN ConfigMessageSettings ON ConfigMessageEvents.SettingsTemplate = ConfigMessageSettings.SettingsNumber ";
                strSQL = strSQL + "WHERE (ConfigMessageEvents.TransTypeNumber = " + MessageValues.TransTypeNumber + ") ";
                strSQL = strSQL + "AND (ConfigMessageEvents.SettingsNumber = " + MessageValues.SettingsNumber + ")";
                // Events with any status other than 1 never match, so the caller gets false just
                // as if no event existed.
                strSQL = strSQL + "AND (ConfigMessageEvents.SettingsStatus = 1)";

                dtbRow = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbRow.Rows.Count != 0)
                {
                    strReply = true;
                    MessageValues.SettingsNumber = BLCommon.UnboxInteger(dtbRow.Rows[0]["SettingsNumber"]);
                    MessageValues.MessageText = BLCommon.UnboxString(dtbRow.Rows[0]["MessageText"],254);
                    MessageValues.MessageURLBase = BLCommon.UnboxString(dtbRow.Rows[0]["MessageUrlBase"],2500);
                    MessageValues.MessagePassword = BLCommon.UnboxString(dtbRow.Rows[0]["MessagePassword"],250);
                }
                return strReply;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageEvents : MessageSettingsValue", ex.Message);
                return strReply;
            }
        }

        /// <summary>
        /// Reads a ConfigMessageSettings row directly by SettingsNumber, without going through the
        /// event table, and copies it into WhatsAppValues. Returns true when a row was found;
        /// returns false when none was found or an exception occurred.
        /// </summary>
        public bool WhatsAppSettingsValue(GeneralTools.BLL.BOWhatsAppCommunicate WhatsAppValues)
        {
            string strSQL = "";
            bool strReply = false;
            DataTable dtbRow = new DataTable();
            try
            {
                strSQL = "SELECT SettingsNumber, SettingsRemarks, SettingsPassword, SettingsValue, SettingsValue02 ";
                strSQL = strSQL + "FROM ConfigMessageSettings ";
                strSQL = strSQL + "WHERE (SettingsNumber = " + WhatsAppValues.SettingsNumber + ")";

                dtbRow = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbRow.Rows.Count != 0)
                {
                    strReply = true;
                    WhatsAppValues.SettingsNumber = BLCommon.UnboxInteger(dtbRow.Rows[0]["SettingsNumber"]);
                    // The columns do not map by name: SettingsValue becomes MessageTocken,
                    // SettingsValue02 the text, SettingsRemarks the URL base and SettingsPassword
                    // the user.
                    WhatsAppValues.MessageTocken = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsValue"],2500);
                    WhatsAppValues.MessageText = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsValue02"], 2500);
                    WhatsAppValues.MessageURLBase = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsRemarks"],254);
                    WhatsAppValues.MessageUser = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsPassword"], 254);
                }
                return strReply;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageEvents : WhatsAppSettingsValue", ex.Message);
                return strReply;
            }
        }        

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. Null stays null and then concatenates as an empty string, which
        /// writes ''.
        /// </summary>
        private static string QuoteText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
    }
}
