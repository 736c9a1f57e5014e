/*
 * Maintains ConfigMessageSettings rows, the templates that message events point to through their
 * SettingsTemplate, by running SQL text through BLDataAccess. SaveDetails checks for duplicates
 * first and then passes the object to InsertDetails or EditDetails depending on EditMode.
 * FindDetails sets EditMode after loading a row, so an object that is found and then saved updates
 * that same row. SearchDetails and ListDetails return name-sorted lists numbered from 1 for
 * display. Errors are kept in objErr, inherited from DAMasterDetails, which several methods
 * reassign to the error object of the component they called.
 */
using System;
using System.Linq;
using System.Data;
using MasterTools.DAL;
using MasterTools.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace GeneralTools.DAL
{
    public class DAConfigMessageSettings : DAMasterDetails
    {
        /// <summary>
        /// Returns false without touching the database when SaveValidation fails; objErr then holds
        /// the validator's error object.
        /// </summary>
        public bool SaveDetails(GeneralTools.BOL.BOConfigMessageSettings boMain)
        {
            bool bolSaveDetails = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        bolSaveDetails = EditDetails(boMain);
                    }
                    else
                    {
                        bolSaveDetails = InsertDetails(boMain);
                    }                    
                }

                return bolSaveDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Assigns a new key from NextKeyNumber before building the INSERT and writes that key into
        /// boMain. The caller therefore holds the new number afterwards, even if the insert then
        /// fails.
        /// </summary>
        public bool InsertDetails(GeneralTools.BOL.BOConfigMessageSettings boMain)
        {
            string strSQL = "";
            bool bolInsertDetails = false;
            try
            {
                boMain.Number = NextKeyNumber(boMain);                
                // The code always mirrors the number as text, so key 12 gives code "12". Any code
                // the caller set is overwritten.
                boMain.Code = boMain.Number.ToString();

                strSQL = "INSERT INTO ConfigMessageSettings(SettingsNumber, SettingsName, SettingsStatus, SettingsCode, SettingsRemarks, SettingsPassword, SettingsValue, SettingsValue02, SettingsGroup)";
                strSQL = strSQL + "VALUES (" + boMain.Number + ", '" + QuoteText(boMain.Name) + "', " + boMain.Status + ", '" + QuoteText(boMain.Code) + "', '" + QuoteText(boMain.Remarks) + "', '" + QuoteText(boMain.SettingsPassword);
                // SettingsGroup is written as a 16-bit integer, while FindDetails reads it back
                // with UnboxByte.
                strSQL = strSQL + "', '" + QuoteText(boMain.SettingsValue) + "', '" + QuoteText(boMain.SettingsValue02) + "', " + Convert.ToInt16(boMain.SettingsGroup) + ")";

                bolInsertDetails = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr ;

                return bolInsertDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Updates the row keyed by boMain.Number, rewriting every column. It resets Code to the
        /// number text, just as InsertDetails does, so both paths store the same code for a given
        /// key.
        /// </summary>
        public bool EditDetails(GeneralTools.BOL.BOConfigMessageSettings boMain)
        {
            string strSQL = "";
            bool bolEditDetails = false;
            try
            {
                boMain.Code = boMain.Number.ToString();

                strSQL = "UPDATE ConfigMessageSettings SET SettingsName = '" + QuoteText(boMain.Name) + "', SettingsStatus = " + boMain.Status + ", SettingsCode = '" 
                                                         + QuoteText(boMain.Code) + "', SettingsRemarks = '" + QuoteText(boMain.Remarks) + "', SettingsGroup = " + Convert.ToInt16(boMain.SettingsGroup) 
                                                         + ", SettingsPassword = '" + QuoteText(boMain.SettingsPassword) + "', SettingsValue = '" + QuoteText(boMain.SettingsValue) + "', SettingsValue02 = '" + QuoteText(boMain.SettingsValue02) + "' ";
                strSQL = strSQL + "WHERE (SettingsNumber = " + boMain.Number + ")";

                bolEditDetails = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return bolEditDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists every setting sorted by name. The query returns 0 in SlNumber only to create the
        /// column, which is then renumbered 1, 2, 3 in the ORDER BY sequence, so the first name
        /// alphabetically gets 1.
        /// </summary>
        public DataTable SearchDetails()
        {
            long intSlNo = 1;

            string strSQL = "";

            DataTable dtbSearchDetails = new DataTable();
            try
            {
                 strSQL = "SELECT 0 AS SlNumber, SettingsNumber AS NumberColumn, SettingsName AS NameColumn ";
                 strSQL = strSQL + "FROM ConfigMessageSettings ";
                 strSQL = strSQL + "ORDER BY SettingsName ";

                dtbSearchDetails = BLDataAccess.ExecuteDataQuery(strSQL);

                //Performance Code
                dtbSearchDetails.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbSearchDetails;
                
            }
            catch (Exception ex)
            {
                // The error is logged under the name ListDetailsTable, and the method falls
                // through to return the table variable as it stands.
                objErr.SetError(-1, "DAConfigMessageSettings : ListDetailsTable", ex.Message);
            }

            return dtbSearchDetails;
        }

        /// <summary>
        /// Works like SearchDetails but keeps only one SettingsGroup; for example, bytCommunication
        /// 2 returns only rows whose SettingsGroup is 2, numbered from 1.
        /// </summary>
        public DataTable ListDetails(byte bytCommunication)
        {
            long intSlNo = 1;

            string strSQL = "";

            DataTable dtbSearchDetails = new DataTable();
            try
            {
                strSQL = "SELECT 0 AS SlNumber, SettingsNumber AS NumberColumn, SettingsName AS NameColumn ";
                strSQL = strSQL + "FROM ConfigMessageSettings ";
                strSQL = strSQL + "WHERE (SettingsGroup = " + bytCommunication + ") ";
                strSQL = strSQL + "ORDER BY SettingsName ";

                dtbSearchDetails = BLDataAccess.ExecuteDataQuery(strSQL);

                //Performance Code
                dtbSearchDetails.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbSearchDetails;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : ListDetailsTable", ex.Message);
            }

            return dtbSearchDetails;
        }

        /// <summary>
        /// Loads one row into a new object and sets EditMode to true, so a later SaveDetails takes
        /// the update path. With no row, the object stays as constructed. Null means an exception
        /// occurred, including the null table that SeekDetails returns after its own failure.
        /// </summary>
        public GeneralTools.BOL.BOConfigMessageSettings FindDetails(long lngKeyNumber)
        {
            DataTable dtbRow = new DataTable();
            GeneralTools.BOL.BOConfigMessageSettings boMain = new GeneralTools.BOL.BOConfigMessageSettings();
            try
            {
                dtbRow = SeekDetails(lngKeyNumber);
                if (dtbRow.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtbRow.Rows[0]["SettingsNumber"]);                    
                    boMain.Name = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsName"], 250);
                    boMain.Status = BLCommon.UnboxByte(dtbRow.Rows[0]["SettingsStatus"]);
                    boMain.Code = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsCode"], 250);
                    boMain.Remarks = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsRemarks"], 2500);
                    boMain.SettingsPassword = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsPassword"], 250);
                    boMain.SettingsValue = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsValue"], 2500);
                    boMain.SettingsValue02 = BLCommon.UnboxString(dtbRow.Rows[0]["SettingsValue02"], 2500);
                    boMain.SettingsGroup = BLCommon.UnboxByte(dtbRow.Rows[0]["SettingsGroup"]);
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : FindDetails", ex.Message);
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
                strSQL = "SELECT SettingsNumber, SettingsName, SettingsStatus, SettingsCode, SettingsRemarks, SettingsPassword, SettingsValue, SettingsValue02, SettingsGroup ";
                strSQL = strSQL + "FROM ConfigMessageSettings ";
                strSQL = strSQL + "WHERE (SettingsNumber = " + lngKeyNumber + ")";

                dtbRow = BLDataAccess.ExecuteDataQuery(strSQL);

                return dtbRow;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes by key; both the result and the error object come from BLDataAccess.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strSQL = "";
            try
            {
                strSQL = "DELETE FROM ConfigMessageSettings WHERE (SettingsNumber = " + lngKeyNumber + ")";

                bool bolSearchDetails = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return bolSearchDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : DeleteDetails", ex.Message);
                return false;
            }
        }       
        
        /// <summary>
        /// Passes the whole object to DAMasterValidation.CheckValuesDuplication and adopts that
        /// validator's error object, so objErr describes any rejection afterwards.
        /// </summary>
        public bool SaveValidation(GeneralTools.BOL.BOConfigMessageSettings boMstr)
        {
            bool bolSaveValidation = true;
            DAMasterValidation adValidation = new DAMasterValidation();
            try
            {
                bolSaveValidation = adValidation.CheckValuesDuplication(boMstr);

                objErr = adValidation.objErr;
                return bolSaveValidation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigMessageSettings : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal. Null returns null, which
        /// concatenates as an empty string.
        /// </summary>
        private static string QuoteText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

    }
}
