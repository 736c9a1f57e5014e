/*
 * Maintains rows of ConfigSoftwareWarning, each keyed by SettingsNumber, by building SQL text and
 * running it through BLDataAccess. SaveDetails validates with DAMasterValidation and then inserts
 * or updates depending on EditMode. FindDetails fills an object from SeekDetails and sets EditMode
 * when a row exists, so an object loaded here and then saved goes through EditDetails. Two list
 * methods return number and name columns with a running serial number, and DisableWarning and
 * UpdateWarningDates each change only a few columns. Errors go into the shared DAMaster.objErr,
 * which the write methods also replace with the error object of the layer they called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DAConfigSoftwareWarning : DAMasterDetails
    {
        #region SaveDetails
        /// <summary>
        /// Returns false without writing when SaveValidation rejects the values; otherwise it
        /// returns the insert or update result. EditMode picks the path, so a new object must leave
        /// it false, while one loaded by FindDetails has it true.
        /// </summary>
        public bool SaveDetails(BOConfigSoftwareWarning boMain)
        {
            bool blnRes = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnRes = EditDetails(boMain);
                    }
                    else
                    {
                        blnRes = InsertDetails(boMain);
                    }
                }

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : SaveDetails", er.Message);
                return false;
            }
        }
        #endregion

        #region InsertDetails
        /// <summary>
        /// Takes the next key from NextKeyNumber and copies it as text into Code, so SettingsCode
        /// equals the number. Both are written back into boMain before the INSERT runs, so the
        /// caller sees the new key, and they stay changed even if the insert fails.
        /// </summary>
        public bool InsertDetails(BOConfigSoftwareWarning boMain)
        {
            string strQry = "";
            bool blnRes = false;

            try
            {
                boMain.Number = NextKeyNumber(boMain);
                boMain.Code = boMain.Number.ToString();

                // Text columns are quoted after SqlText. Status, SettingsGroup, SettingsStartDate,
                // SettingsFrequency and SettingsLastShown are placed bare, so each must format as
                // a plain number. SettingsGroup goes through Convert.ToInt16; a group of 3 is
                // written as 3.
                strQry =  "INSERT INTO ConfigSoftwareWarning(SettingsNumber, SettingsName, SettingsStatus, SettingsCode, SettingsRemarks, SettingsGroup, SettingsPassword, SettingsValue, SettingsValue02, SettingsStartDate, SettingsFrequency, SettingsLastShown)";
                strQry += "VALUES (" + boMain.Number + ", " + 
                                   "'" + SqlText(boMain.Name) + "', " +
                                   "" + boMain.Status + ", " +
                                   "'" + SqlText(boMain.Code) + "', " +
                                   "'" + SqlText(boMain.Remarks) + "', " +
                                   "" + Convert.ToInt16(boMain.SettingsGroup) + ", " +
                                   "'" + SqlText(boMain.SettingsPassword) + "', " +
                                   "'" + SqlText(boMain.SettingsValue) + "', " +
                                   "'" + SqlText(boMain.SettingsValue02) + "', " +
                                   "" + boMain.SettingsStartDate + ", " +
                                   "" + boMain.SettingsFrequency + ", " +
                                   "" + boMain.SettingsLastShown + ")";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);
                // Copies the data layer's error object so the caller finds this statement's
                // outcome in DAMaster.objErr. This replaces whatever was there before.
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : InsertDetails", er.Message);
                return false;
            }
        }
        #endregion 

        #region EditDetails
        /// <summary>
        /// Rewrites every column except the key for the row whose SettingsNumber equals
        /// boMain.Number. Code is reset to the number text first, so a stored code that differs
        /// from the number is replaced. If no row has that number, no row is changed.
        /// </summary>
        public bool EditDetails(BOConfigSoftwareWarning boMain)
        {
            string strQry = "";
            bool blnRes = false;

            try
            {
                boMain.Code = boMain.Number.ToString();

                strQry =  "UPDATE ConfigSoftwareWarning SET " +
                                "SettingsName = '" + SqlText(boMain.Name) + "', " +
                                "SettingsStatus = " + boMain.Status + ", " +
                                "SettingsCode = '" + SqlText(boMain.Code) + "', " +
                                "SettingsRemarks = '" + SqlText(boMain.Remarks) + "', " +
                                "SettingsGroup = " + Convert.ToInt16(boMain.SettingsGroup) + ", " +
                                "SettingsPassword = '" + SqlText(boMain.SettingsPassword) + "', " +
                                "SettingsValue = '" + SqlText(boMain.SettingsValue) + "', " +
                                "SettingsValue02 = '" + SqlText(boMain.SettingsValue02) + "', " +
                                "SettingsStartDate = " + boMain.SettingsStartDate + ", " +
                                "SettingsFrequency = " + boMain.SettingsFrequency + ", " +
                                "SettingsLastShown = " + boMain.SettingsLastShown + " ";
                strQry += "WHERE (SettingsNumber = " + boMain.Number + ")";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : EditDetails", er.Message);
                return false;
            }
        }
        #endregion 

        #region SearchDetails
        /// <summary>
        /// Lists all rows ordered by number, with an SlNumber column filled in after the query. On
        /// an exception it returns the table built so far rather than null.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strQry = "";
            DataTable MyTable = new DataTable();

            try
            {
                //****Get Data
                strQry = "SELECT 0 AS SlNumber, SettingsNumber AS NumberColumn, SettingsName AS NameColumn ";
                strQry += "FROM ConfigSoftwareWarning ";
                strQry += "ORDER BY SettingsNumber ";
                
                MyTable = BLDataAccess.ExecuteDataQuery(strQry);

                // The query returns 0 for every SlNumber. Each row then gets the next counter
                // value, starting at 1, in the order Select() returns the rows; a table of three
                // rows ends with 1, 2 and 3.
                long intSlNo = 1;
                List<DataRow> rows = MyTable.Select().ToList<DataRow>();
                rows.ForEach(rw => rw["SlNumber"] = intSlNo++);

                return MyTable;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : ListDetailsTable", er.Message);
                return MyTable;
            }
        }
        #endregion

        #region ListDetails
        /// <summary>
        /// Same shape as SearchDetails, but limited to rows whose SettingsGroup equals
        /// bytCommunication and ordered by name before the serial numbers are assigned.
        /// </summary>
        public DataTable ListDetails(byte bytCommunication)
        {
            string strQry = "";
            DataTable MyTable = new DataTable();

            try
            {
                //****Get Data
                strQry = "SELECT 0 AS SlNumber, SettingsNumber AS NumberColumn, SettingsName AS NameColumn ";
                strQry += "FROM ConfigSoftwareWarning ";
                strQry += "WHERE (SettingsGroup = " + bytCommunication + ") ";
                strQry += "ORDER BY SettingsName ";

                MyTable = BLDataAccess.ExecuteDataQuery(strQry);

                long intSlNo = 1;
                List<DataRow> rows = MyTable.Select().ToList<DataRow>();
                rows.ForEach(rw => rw["SlNumber"] = intSlNo++);

                return MyTable;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : ListDetailsTable", er.Message);
                return MyTable;
            }
        }
        #endregion

        #region FindDetails
        /// <summary>
        /// Returns a filled object with EditMode true when a row is found. When no row matches, the
        /// table is missing or SeekDetails returned null after its own error, it returns a new
        /// object with EditMode untouched. Null comes back only when this method throws.
        /// </summary>
        public BOConfigSoftwareWarning FindDetails(long lngKeyNumber)
        {
            DataTable dtbRes = new DataTable();
            BOConfigSoftwareWarning boMstr = new BOConfigSoftwareWarning();

            try
            {
                dtbRes = SeekDetails(lngKeyNumber);

                if (dtbRes != null)
                {
                    if (dtbRes.Rows.Count > 0)
                    {
                        boMstr.EditMode = true;

                        // Only the first row is read. Remarks and the two value columns use a 2500
                        // argument, and the other text columns use 250.
                        boMstr.Number =  BLCommon.UnboxLongInt(dtbRes.Rows[0]["SettingsNumber"]);
                        boMstr.Name =   BLCommon.UnboxString(dtbRes.Rows[0]["SettingsName"], 250);
                        boMstr.Status = BLCommon.UnboxByte(dtbRes.Rows[0]["SettingsStatus"]);
                        boMstr.Code =   BLCommon.UnboxString(dtbRes.Rows[0]["SettingsCode"], 250);
                        boMstr.Remarks =  BLCommon.UnboxString(dtbRes.Rows[0]["SettingsRemarks"], 2500);
                        boMstr.SettingsPassword =  BLCommon.UnboxString(dtbRes.Rows[0]["SettingsPassword"], 250);
                        boMstr.SettingsValue =  BLCommon.UnboxString(dtbRes.Rows[0]["SettingsValue"], 2500);
                        boMstr.SettingsValue02 =  BLCommon.UnboxString(dtbRes.Rows[0]["SettingsValue02"], 2500);
                        boMstr.SettingsGroup = BLCommon.UnboxByte(dtbRes.Rows[0]["SettingsGroup"]);
                        boMstr.SettingsStartDate = BLCommon.UnboxInteger(dtbRes.Rows[0]["SettingsStartDate"]);
                        boMstr.SettingsFrequency = BLCommon.UnboxInteger(dtbRes.Rows[0]["SettingsFrequency"]);
                        boMstr.SettingsLastShown = BLCommon.UnboxInteger(dtbRes.Rows[0]["SettingsLastShown"]);
                    }
                }

                return boMstr;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : FindDetails", er.Message);
                return null;
            }
        }
        #endregion

        #region SeekDetails
        /// <summary>
        /// Checks that ConfigSoftwareWarning exists before querying, so on a database without the
        /// table an empty DataTable is returned instead of an error. Null is returned only after an
        /// exception.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQry = "";
            bool blnRes = false;
            DataTable MyTable = new DataTable();
            try
            {
                //****Find Data
                strQry = "SELECT SettingsNumber, SettingsName, SettingsStatus, SettingsCode, SettingsRemarks, SettingsPassword, SettingsValue, SettingsValue02, SettingsGroup, SettingsStartDate, SettingsFrequency, SettingsLastShown ";
                strQry += "FROM ConfigSoftwareWarning ";
                strQry += "WHERE (SettingsNumber = " + lngKeyNumber + ")";

                blnRes = BLDataAccess.CheckTableExists("ConfigSoftwareWarning");

                if (blnRes == true)
                {
                    MyTable = BLDataAccess.ExecuteDataQuery(strQry);
                }

                return MyTable;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : SeekDetails", er.Message);
                return null;
            }
        }
        #endregion

        #region DeleteDetails
        /// <summary>
        /// Deletes the row with this SettingsNumber; the result and error state come straight from
        /// BLDataAccess.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQry = "";
            bool blnRes = false;

            try
            {
                strQry = "DELETE FROM ConfigSoftwareWarning WHERE (SettingsNumber = " + lngKeyNumber + ")";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : DeleteDetails", er.Message);
                return false;
            }
        }
        #endregion

        #region DisableWarning
        /// <summary>
        /// Sets SettingsStatus to 0 for boMain.Number and leaves every other column as stored.
        /// </summary>
        public bool DisableWarning(BOConfigSoftwareWarning boMain)
        {
            string strQry = "";
            bool blnRes = false;

            try
            {
                boMain.Code = boMain.Number.ToString();

                strQry = "UPDATE ConfigSoftwareWarning SET SettingsStatus = 0 ";
                strQry += "WHERE (SettingsNumber = " + boMain.Number + ")";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : DisableWarning", er.Message);
                return false;
            }
        }
        #endregion

        #region UpdateWarningDates
        /// <summary>
        /// Writes only SettingsStartDate and SettingsLastShown for boMain.Number, so frequency,
        /// status and the text columns keep their stored values.
        /// </summary>
        public bool UpdateWarningDates(BOConfigSoftwareWarning boMain)
        {
            string strQry = "";
            bool blnRes = false;

            try
            {
                boMain.Code = boMain.Number.ToString();

                strQry = "UPDATE ConfigSoftwareWarning SET ";
                strQry += "SettingsStartDate = " + boMain.SettingsStartDate + ", ";
                strQry += "SettingsLastShown = " + boMain.SettingsLastShown + " ";
                strQry += "WHERE (SettingsNumber = " + boMain.Number + ")";

                blnRes = BLDataAccess.ExecuteNonQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : UpdateWarningDates", er.Message);
                return false;
            }
        }
        #endregion

        #region SaveValidation
        /// <summary>
        /// Returns the result of CheckValuesDuplication in place of the initial true. The
        /// validator's error object is copied to DAMaster.objErr so the caller can read why a save
        /// was refused.
        /// </summary>
        public bool SaveValidation(BOConfigSoftwareWarning boMstr)
        {
            bool blnRes = true;

            DAMasterValidation daVld = new DAMasterValidation();

            try
            {
                blnRes = daVld.CheckValuesDuplication(boMstr);
                DAMaster.objErr = daVld.objErr;

                return blnRes;
            }
            catch (Exception er)
            {
                DAMaster.objErr.SetError(FixedCodes.ErrorSeverity.Critical, "DAConfigSoftwareWarning : SaveValidation", er.Message);
                return false;
            }
        }
        #endregion

        #region SqlText
        /// <summary>
        /// Same quote doubling as the licence class helper: each ' becomes '', and null stays null,
        /// which then concatenates into an empty quoted literal.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion
    }
}
