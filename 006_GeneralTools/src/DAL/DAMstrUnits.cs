/*
 * Reads and writes unit master records in the local MstrUnits table through BLDataAccess, and
 * pulls missing records from the centre server through BLCentreServer. SaveDetails runs a
 * duplicate check and then either inserts a new row with a key from NextKeyNumber or updates the
 * existing row by UnitNumber, depending on EditMode. Lookups share MakeDataQuery and
 * ConvertDataTable, so local and centre reads map the same seven columns. MasterDataSynchronize
 * compares key lists on the two servers and runs ObtainDetails followed by SaveDetails for each
 * key missing locally. Failures are reported through the inherited objErr and a false, null or
 * empty result.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BOL;
using MasterTools.BOL;
using MasterTools.DAL;

#endregion

namespace GeneralTools.DAL
{
    /// <summary>
    /// Same pattern as the state-code class, adapted to unit columns such as AvoidFraction and
    /// UnitTypeNumber.
    /// </summary>
    public class DAMstrUnits : DAMasterBasic
    {
        #region Save Operation Method

        //function for save Details
        public bool SaveDetails(BOMstrUnits boMain)
        {
            // Left false when validation fails, so a rejected record causes no database write.
            bool blnRsltSave = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    // EditMode is true for rows loaded by ConvertDataTable and false for records
                    // from ObtainDetails.
                    if (boMain.EditMode)
                        blnRsltSave = EditDetails(boMain);
                    else
                        blnRsltSave = InsertDetails(boMain);
                }
                return blnRsltSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : SaveDetails", ex.Message);
                return false;
            }
        }

        //function for Insert Details
        public bool InsertDetails(BOMstrUnits boMain)
        {
            try
            { 
                // The new key from NextKeyNumber overwrites any existing Number and stays on
                // boMain for the caller.
                boMain.Number = NextKeyNumber(boMain);
                string strSql = @"INSERT INTO MstrUnits(UnitNumber, UnitName, UnitStatus, UnitCode, UnitRemarks, AvoidFraction, UnitTypeNumber)";
                 // Number and Status are converted with Convert.ToInt32, AvoidFraction and
                 // UnitTypeNumber with Convert.ToInt16, and text columns are quoted after SqlText.
                 strSql += "VALUES ("   + Convert.ToInt32(boMain.Number) 
				+ ", '"   + SqlText(Convert.ToString(boMain.Name)) + "', "   + Convert.ToInt32(boMain.Status) 
				+ ", '"   + SqlText(boMain.UnitCode) + "', '"   + SqlText(boMain.UnitRemarks) + "', "   + Convert.ToInt16(boMain.AvoidFraction) 
				+ ", "   + Convert.ToInt16(boMain.UnitTypeNumber) + ")";
                bool blnSaveRslt = BLDataAccess.ExecuteNonQuery(strSql);
                // Copies the data layer's error state so a failed statement can be inspected by
                // the caller.
                objErr = BLDataAccess.objErr;
                return blnSaveRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : InsertDetails", ex.Message);
                return false;
            }
        }

        //function for Edit Details
        public bool EditDetails(BOMstrUnits boMain)
        {
            try
            {
                string strSaveQuery ="";
                // The name is trimmed before saving here, unlike in InsertDetails, and Status goes
                // through Convert.ToByte.
                strSaveQuery  = "UPDATE MstrUnits SET UnitName = '" + SqlText(boMain.Name.ToString().Trim ()) + "', UnitStatus = " + Convert.ToByte(boMain.Status ) + ", UnitCode = '" + SqlText(boMain.UnitCode) + "', UnitRemarks = '" + SqlText(boMain.UnitRemarks) + "', AvoidFraction = " + Convert.ToInt16(boMain.AvoidFraction) + ", UnitTypeNumber = " + Convert.ToInt16(boMain.UnitTypeNumber) + " ";
                // The row is matched only by UnitNumber, so the key itself is never changed by an
                // edit.
                strSaveQuery += "WHERE (UnitNumber = " + boMain.Number + ")";
                bool blnSaveRslt = BLDataAccess.ExecuteNonQuery(strSaveQuery);
                objErr = BLDataAccess.objErr;
                return blnSaveRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : EditDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Listing Operation

        //Function for Populating Combo Box
        public DataTable SearchDetails()
        {
            string strQuery;
            DataTable dtblTemp = new DataTable();
            try
            {
                  // Unlike the state-code list, there is no table-existence check, status filter
                  // or serial column here.
                  strQuery = "SELECT UnitNumber AS NumberColumn, UnitName AS NameColumn ";
                strQuery += "FROM MstrUnits ";
                strQuery += "ORDER BY UnitName ";

                dtblTemp = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : ListDetailsTable", ex.Message);
            }
            // On failure the empty table created above is returned instead of null, with the error
            // kept in objErr.
            return dtblTemp;
        }
        #endregion

        #region Find Operation Method

        //function for Find Details
        public BOMstrUnits FindDetails(long lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrUnits boSearch = new BOMstrUnits();
            try
            {

                // Reads from the local database; a missing key produces a default object and not
                // null.
                dtSearch = SeekDetails(lngKeyNumber);
                boSearch = ConvertDataTable(dtSearch);

                return boSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : FindDetails", ex.Message);
                return null;
            }
        }

        //function for execute seart query and return datatable
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtblSearch = new DataTable();
            try
            {
                strQuery = MakeDataQuery(lngKeyNumber);
                // Uses the shared MakeDataQuery, so a null result here means an exception was
                // caught and recorded.
                dtblSearch = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtblSearch;
            }

            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : SeekDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Delete Operation

        //function for Delete Details
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRslt;
                // Deletes by key only; the result reflects ExecuteNonQuery, and its error state is
                // copied.
                string strDelQuery ="DELETE FROM MstrUnits WHERE (UnitNumber = " + lngKeyNumber + ")";
                blnRslt = BLDataAccess.ExecuteNonQuery(strDelQuery);
                objErr = BLDataAccess.objErr;
                return blnRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region validation

        //function executed to validate before call save operation
        public bool SaveValidation(BOMstrUnits boMstr)
        {
            bool blnRslt = true;
            DAMasterValidation daVal = new DAMasterValidation();
            try
            {
                // DAMasterValidation performs the duplicate check, and its objErr replaces this
                // object's.
                blnRslt = daVal.CheckValuesDuplication(boMstr);
                objErr = daVal.objErr;
                return blnRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion

        #region Server Transfer

        //function for find details from Centre Server
        public BOMstrUnits ObtainDetails(long lngKeyNumber)
        {
            string strSql = "";
            DataTable dtblSearch = new DataTable();
            BOMstrUnits boSearch = new BOMstrUnits();
            try
            {
                strSql = MakeDataQuery(lngKeyNumber);
                // Same query as SeekDetails, sent to the centre server.
                dtblSearch = BLCentreServer.ExecuteDataQuery (strSql);
                    boSearch = ConvertDataTable(dtblSearch);
                // Flags the record as an import with EditMode false so that SaveDetails routes it
                // to InsertDetails.
                boSearch.KeyValue = boSearch.Number;
                boSearch.DataImport = true;
                boSearch.EditMode = false;

                return boSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : ObtainDetails", ex.Message);
                return null;
            }
        }
        #endregion

        #region Common Functions

        //function to Convert DataTable
        private BOMstrUnits ConvertDataTable(DataTable dtSearch)
        {
            BOMstrUnits boSearch = new BOMstrUnits();
            try
            {
                // Only the first row is mapped; a null or empty table leaves the new object at its
                // defaults.
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    boSearch.EditMode = true;
                    boSearch.Number = dtSearch.Rows[0]["UnitNumber"].UnboxLongInt();
                    boSearch.Name = dtSearch.Rows[0]["UnitName"].UnboxString(250);
                    boSearch.Status = dtSearch.Rows[0]["UnitStatus"].UnboxByte();
                    boSearch.UnitCode = dtSearch.Rows[0]["UnitCode"].UnboxString(250);
                    boSearch.UnitRemarks = dtSearch.Rows[0]["UnitRemarks"].UnboxString(250);
                    boSearch.AvoidFraction = dtSearch.Rows[0]["AvoidFraction"].UnboxByte();
                    // UnitTypeNumber is read as a short, while Status and AvoidFraction are read
                    // as bytes.
                    boSearch.UnitTypeNumber = dtSearch.Rows[0]["UnitTypeNumber"].UnboxShortInt();  
                }

                return boSearch;
            }
            catch (Exception ex)
            {
                // Here a conversion failure is recorded in objErr before null is returned.
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : ConvertDataTable", ex.Message);
                return null;
            }
        }

        //function to Make Query
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strQuery = "";
            try
            {
				// This column list must stay in line with the fields read in ConvertDataTable.
				strQuery = "SELECT UnitNumber, UnitName, UnitStatus, UnitCode, UnitRemarks, AvoidFraction, UnitTypeNumber ";
                strQuery += "FROM MstrUnits ";
                strQuery += "WHERE (UnitNumber = " + lngKeyNumber + ")";
                return strQuery;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : MakeDataQuery", ex.Message);
                return "";
            }

        }

        //function to make a value safe inside a quoted SQL literal
        private static string SqlText(object value)
        {
            // Doubles single quotes, so it's becomes it''s, and a null value becomes an empty
            // string.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion
        #region Synchronize Service Logs
        public bool MasterDataSynchronize()
        {
            string strSql = "";
            DataTable centerNumberTable = new DataTable();
            DataTable localNumberTable = new DataTable();
            BOMstrUnits boCenter = new BOMstrUnits();
            try
            {
                // Table and key names come from BOMstrUnits, and the same key list query runs on
                // both servers.
                strSql = "SELECT " + boCenter.KeyField + " AS NumberColumn ";
                strSql += "FROM " + boCenter.MasterTableName + " ORDER BY " + boCenter.KeyField + ";";
                centerNumberTable = BLCentreServer.ExecuteDataQuery(strSql);
                localNumberTable = BLDataAccess.ExecuteDataQuery(strSql);

                // Keys present on the centre server but not locally, with duplicates removed:
                // centre {3,4,9} against local {3,4} gives {9}. Unboxing with (byte) needs
                // byte-typed key values, or the catch returns false.
                IEnumerable<byte> differenceQuery =
                  centerNumberTable.AsEnumerable().Select(row => (byte)row["NumberColumn"])
                    .Except(localNumberTable.AsEnumerable().Select(row => (byte)row["NumberColumn"]));

                byte[] keyNumber = differenceQuery.ToArray();
                for (int i = 0; i < keyNumber.Length; i++)
                {
                    boCenter = new BOMstrUnits();
                    // Each missing unit is read from the centre server and saved as a new local
                    // row.
                    boCenter = ObtainDetails(keyNumber[i]);
                    SaveDetails(boCenter);
                }
                // Individual save results are ignored, and true is returned once every missing key
                // has been tried.
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the state-code version, the failure is recorded in objErr before false is
                // returned.
                objErr.SetError(MasterErrorType.CustomException, "DAMstrUnits : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
        #endregion

    }
}
