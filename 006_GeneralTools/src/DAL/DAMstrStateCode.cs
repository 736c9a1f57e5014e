/*
 * Reads and writes state-code master records in the local MstrStateCode table through
 * BLDataAccess, and copies missing records from the centre server through BLCentreServer.
 * SaveDetails runs the duplicate check first and then chooses between InsertDetails and
 * EditDetails based on the record's EditMode flag. FindDetails and ObtainDetails share
 * MakeDataQuery and ConvertDataTable, so a lookup reads the same columns whichever server answers
 * it. MasterDataSynchronize chains ObtainDetails and SaveDetails for each key found on the centre
 * server but not locally. Errors end up in the inherited objErr, either copied from the data layer
 * or set in each method's catch block.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BasicTools.BLL;

using DataAccess.BLL;

using GeneralTools.BOL;
using MasterTools.BOL;
using MasterTools.DAL;
using System.Windows.Forms;
#endregion

namespace GeneralTools.DAL
{
    /// <summary>
    /// Row values are built into SQL text by string concatenation, with text columns passed through
    /// SqlText first.
    /// </summary>
    public class DAMstrStateCode : DAMasterBasic
    {
        #region Save Operation Method

        //function for save Details
        public bool SaveDetails(BOMstrStateCode boMain)
        {
            // Stays false when SaveValidation rejects the record, so a duplicate returns false
            // without any statement being run.
            bool blnRsltSave = false;
            try
            {
                if (SaveValidation(boMain))
                {
                    // ConvertDataTable sets EditMode to true for a loaded row and ObtainDetails
                    // sets it to false, so imported records go to InsertDetails.
                    if (boMain.EditMode)
                        blnRsltSave = EditDetails(boMain);
                    else
                        blnRsltSave = InsertDetails(boMain);
                }
                return blnRsltSave;
            }
            catch (Exception ex)
            {
                // Any exception is recorded in objErr with a method tag, and the caller gets
                // false.
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : SaveDetails", ex.Message);
                return false;
            }
        }
        //function for Insert Details
        public bool InsertDetails(BOMstrStateCode boMain)
        {
            string strSaveQuery = "";
            bool blnSaveRslt = false;
            try
            {
                // Number is replaced by NextKeyNumber before the INSERT, so any number the object
                // carried is overwritten and the new key can be read from boMain after the call.
                boMain.Number = NextKeyNumber(boMain);
                strSaveQuery = "INSERT INTO MstrStateCode(StateNumber, StateName, StateStatus, StateCode, StateRemarks, StateOrder, StateType)";
                // Text columns are quoted after SqlText doubles their single quotes, while Number
                // and Status are appended bare and StateOrder goes through Convert.ToInt16.
                strSaveQuery += "VALUES (" + boMain.Number + ", '" + SqlText(boMain.Name) + "', " + boMain.Status + ", '" + SqlText(boMain.Code) + "', '" + SqlText(boMain.Remarks) + "', " + Convert.ToInt16(boMain.StateOrder) + ", '" + SqlText(boMain.StateType) + "')";
                blnSaveRslt = BLDataAccess.ExecuteNonQuery(strSaveQuery);
                // Takes the error state from the data layer so the caller can inspect why
                // ExecuteNonQuery failed.
                objErr = BLDataAccess.objErr;

                return blnSaveRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : InsertDetails", ex.Message);
                return false;
            }
        }
        //function for Edit Details
        public bool EditDetails(BOMstrStateCode boMain)
        {
            string strSaveQuery = "";
            bool blnSaveRslt = false;
            try
            {
                // Every column except the key StateNumber is rewritten from the object, using the
                // same quoting rules as InsertDetails.
                strSaveQuery = "UPDATE MstrStateCode SET StateName = '" + SqlText(boMain.Name) + "', StateStatus = " + boMain.Status + ", StateCode = '" + SqlText(boMain.Code) + "', StateRemarks = '" + SqlText(boMain.Remarks) + "', StateOrder = " + Convert.ToInt16(boMain.StateOrder) + ", StateType = '" + SqlText(boMain.StateType) + "' ";
                strSaveQuery += "WHERE (StateNumber = " + boMain.Number + ")";
                blnSaveRslt = BLDataAccess.ExecuteNonQuery(strSaveQuery);
                objErr = BLDataAccess.objErr;

                return blnSaveRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : EditDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region Listing Operation Method
        //function for Get List of Details
        public DataTable SearchDetails()
        {
            string strQuery = "";
            bool blnTableRslt = false;
            DataTable dtTemp = new DataTable();
            // The serial counter starts at 1 and is advanced once per row by the numbering step
            // below.
            long intSlNo = 1;
            try
            {
                // When the table is missing, the list comes from the eStateCode enum instead of
                // the database.
                blnTableRslt = BLDataAccess.CheckTableExists("MstrStateCode");
                if (blnTableRslt)
                {
                    // SlNumber is selected as a 0 placeholder and filled in later, and NameColumn
                    // joins the name and code, giving for example "Name - Code".
                    strQuery = "SELECT 0 AS SlNumber, StateNumber AS NumberColumn, StateName + ' - ' + StateCode AS NameColumn ";
                    strQuery += "FROM MstrStateCode ";
                    // Uses the value a freshly built BOMstrStateCode gives for ListEnabledOnly, so
                    // the filter depends on that property's default and not on any caller setting.
                    if (new BOMstrStateCode().ListEnabledOnly)
                        strQuery += "WHERE (StateStatus = 1) ";
                    strQuery += "ORDER BY StateName ";

                    dtTemp = BLDataAccess.ExecuteDataQuery(strQuery);
                }
                else
                {
                    dtTemp = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(eStateCode));
                    // Adds the SlNumber column so the numbering step below has a column to write
                    // into.
                    dtTemp.Columns.Add("SlNumber", typeof(int));

                }

                // Select() with no filter returns every row in table order, so three rows receive
                // 1, 2 and 3.
                dtTemp.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });
                return dtTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : ListDetailsTable", ex.Message);
                // Returns null on failure, unlike the empty tables used elsewhere, so callers must
                // check for it.
                return null;
            }

        }
        #endregion
        #region Find Operation Method
        //function for Find Details
        public BOMstrStateCode FindDetails(long lngKeyNumber)
        {
            DataTable dtSearch = new DataTable();
            BOMstrStateCode boSearch = new BOMstrStateCode();
            try
            {
                // Looks the key up in the local database; a missing key yields a default object
                // from ConvertDataTable rather than null.
                dtSearch = SeekDetails(lngKeyNumber);
                boSearch = ConvertDataTable(dtSearch);
                return boSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : FindDetails", ex.Message);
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
                dtblSearch = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtblSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : SeekDetails", ex.Message);
                return null;
            }
        }

        //function for find details from Centre Server
        public BOMstrStateCode ObtainDetails(long lngKeyNumber)
        {
            string strSql = "";
            DataTable dtblSearch = new DataTable();
            BOMstrStateCode boSearch = new BOMstrStateCode();
            try
            {
                strSql = MakeDataQuery(lngKeyNumber);
                // Runs the same query as SeekDetails, but against the centre server.
                dtblSearch = BLCentreServer.ExecuteDataQuery(strSql);
                boSearch = ConvertDataTable(dtblSearch);
                // Marks the record as imported and not in edit mode, with KeyValue copied from
                // Number, so SaveDetails will send it to InsertDetails.
                boSearch.KeyValue = boSearch.Number;
                boSearch.DataImport = true;
                boSearch.EditMode = false;

                return boSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : ObtainDetails", ex.Message);
                return null;
            }
        }
        //function to Make Query
        private string MakeDataQuery(long lngKeyNumber)
        {
            string strQuery = "";
            try
            {
                // This column list must match the fields ConvertDataTable reads.
                strQuery = "SELECT StateNumber, StateName, StateStatus, StateCode, StateRemarks, StateOrder, StateType ";
                strQuery += "FROM MstrStateCode ";
                strQuery += "WHERE (StateNumber = " + lngKeyNumber + ")";
                return strQuery;
            }
            catch (Exception)
            {
                return "";
            }

        }
        //function to Convert DataTable
        private BOMstrStateCode ConvertDataTable(DataTable dtSearch)
        {
            BOMstrStateCode boSearch = new BOMstrStateCode();
            try
            {
                // Only the first row is mapped; with a null or empty table the new object is
                // returned untouched, so EditMode keeps its default.
                if (dtSearch != null && dtSearch.Rows.Count != 0)
                {
                    boSearch.EditMode = true;
                    boSearch.Number = dtSearch.Rows[0]["StateNumber"].UnboxLongInt();
                    boSearch.Name = dtSearch.Rows[0]["StateName"].UnboxString(250);
                    boSearch.Status = dtSearch.Rows[0]["StateStatus"].UnboxByte();
                    boSearch.Code = dtSearch.Rows[0]["StateCode"].UnboxString(250);
                    boSearch.Remarks = dtSearch.Rows[0]["StateRemarks"].UnboxString(250);
                    boSearch.StateOrder = dtSearch.Rows[0]["StateOrder"].UnboxByte();
                    boSearch.StateType = dtSearch.Rows[0]["StateType"].UnboxString(250);
                }
                return boSearch;
            }
            catch (Exception)
            {
                // Conversion failures return null without setting objErr.
                return null;
            }
        }

        //function to make a value safe inside a quoted SQL literal
        private static string SqlText(object value)
        {
            // Doubles each single quote, so it's becomes it''s; Convert.ToString turns a null
            // object into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion

        #region Delete Operation Method
        //function for Delete Details
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnRslt;
                // The key is a long, so it is appended without quotes.
                string strDelQuery = "DELETE FROM MstrStateCode WHERE (StateNumber = " + lngKeyNumber + ")";

                blnRslt = BLDataAccess.ExecuteNonQuery(strDelQuery);
                objErr = BLDataAccess.objErr;
                return blnRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region validation
        //function executed to validate before call save operation
        public bool SaveValidation(BOMstrStateCode boMstr)
        {
            bool blnRslt = true;
            DAMasterValidation daVal = new DAMasterValidation();
            try
            {
                // The duplicate check is done by DAMasterValidation, and its error state replaces
                // this object's objErr.
                blnRslt = daVal.CheckValuesDuplication(boMstr);
                objErr = daVal.objErr;
                return blnRslt;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion
        #region Synchronize Service Logs
        public bool MasterDataSynchronize()
        {
            string strSql = "";
            DataTable centerNumberTable = new DataTable();
            DataTable localNumberTable = new DataTable();
            BOMstrStateCode boCenter = new BOMstrStateCode();
            try
            {

                // Key field and table name come from the business object, and the same query runs
                // on both the centre and the local server.
                strSql = "SELECT " + boCenter.KeyField + " AS NumberColumn ";
                strSql += "FROM " + boCenter.MasterTableName + " ORDER BY " + boCenter.KeyField + ";";
                centerNumberTable = BLCentreServer.ExecuteDataQuery(strSql);
                localNumberTable = BLDataAccess.ExecuteDataQuery(strSql);

                // Except gives the distinct keys present on the centre server and absent locally,
                // so centre {1,2,5} against local {1,2} yields {5}. The (byte) unboxing requires
                // the key column to hold byte values; otherwise the cast throws and the method
                // returns false.
                IEnumerable<byte> differenceQuery =
                  centerNumberTable.AsEnumerable().Select(row => (byte)row["NumberColumn"])
                    .Except(localNumberTable.AsEnumerable().Select(row => (byte)row["NumberColumn"]));

                byte[] keyNumber = differenceQuery.ToArray();
                for (int i = 0; i < keyNumber.Length; i++)
                {
                    boCenter = new BOMstrStateCode();
                    // Each missing record is fetched from the centre server and then saved as an
                    // insert.
                    boCenter = ObtainDetails(keyNumber[i]);
                    SaveDetails(boCenter);
                }
                // The results of the individual SaveDetails calls are not checked; true is
                // returned once the loop completes.
                return true;
            }
            catch (Exception)
            {
                // The failure is not written to objErr.
                return false;
            }
        }
        #endregion

        #region Identify

        //function to identify nummber from State ID
        public int NumberFromCode(int intStateCode)
        {
            int intNumber = 0;
            string strQuery = "";
            try
            {
                strQuery = "SELECT StateNumber ";
                strQuery += "FROM MstrStateCode ";
                // The integer code is compared as a quoted text value, so 7 becomes '7'.
                strQuery += "WHERE (StateCode = '" + intStateCode + "')";

                // The scalar result is cast directly to int.
                intNumber = (int)BLDataAccess.ExecuteNonScalarQuery(strQuery);
                return intNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(MasterErrorType.CustomException, "DAMstrStateCode : NumberFromCode", ex.Message);
                // 0 signals failure or no match, and the reason is left in objErr.
                return 0;
            }


        }
        #endregion
    }
}
