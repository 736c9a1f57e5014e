/*
 * Builds and runs the SQL for one master table described by a BOMasterBasic, using its KeyField,
 * NameField, StatusField and MasterTableName as the column and table names. Saving goes through
 * SaveDetails, which runs the duplicate check in DAMasterValidation and then updates or inserts
 * depending on EditMode. FindDetails reads a record from the local database and ObtainDetails runs
 * the same query on the central server; both fill the object through MakeDataQuery and
 * ConvertDataTable. MasterDataSynchronize chains ObtainDetails and SaveDetails to copy rows that
 * exist only on the server, and MasterMerging moves all references from one key to another. Errors
 * go to the static objErr inherited from DAMaster.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using MasterTools.BOL;

namespace MasterTools.DAL
{
    /// <summary>
    /// DAMasterBasic contains property and methods for
    /// inserting, editing, searching and validating details on Masters tables
    /// </summary>
    public class DAMasterBasic:DAMaster
    {
        /// <summary>
        /// Save the current details based on edit mode
        /// </summary>
        public bool SaveDetails(MasterTools.BOL.BOMasterBasic boMain)
        {
            bool result = false;
            try
            {
                // When validation fails, nothing is written and false is returned, with the
                // validation error left in objErr.
                if(SaveValidation(boMain))
                {
                    // EditMode is set to true by a successful find and to false by an import, and
                    // that choice selects UPDATE or INSERT here.
                    if(boMain.EditMode)
                    {
                        result = EditDetails(boMain);
                    }
                    else
                    {
                        result = InsertDetails(boMain);
                    }
                }
                return result;
            }
            catch(Exception err)
            {
                DAMaster.objErr.SetError(-1,"DAMasterBasicNew : SaveDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Insert the current details into the table
        /// </summary>
        public bool InsertDetails(MasterTools.BOL.BOMasterBasic boMain)
        {
            try
            {
                // Number is always replaced here: a non-zero KeyValue is kept as the key, and
                // otherwise the next MAX + 1 value is used.
                boMain.Number = NextKeyNumber(boMain);
                string strComText;
                bool blnResult;
                strComText = "INSERT INTO " + boMain.MasterTableName + " (" +
                    boMain.KeyField + " , " + boMain.NameField + ", " + 
                    boMain.StatusField + " )";
                // The name is null-coalesced to empty and its single quotes are doubled so the
                // N'...' Unicode literal stays closed; for example, O'Neil is written as O''Neil.
                // Number and Status are written as bare numbers.
                strComText = strComText + "VALUES (" + 
                    boMain.Number + ", N'" + 
                    (BLCommon.UnboxString(boMain.Name,250) ?? "").Replace("'", "''") + "', " +
                    boMain.Status + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                // objErr here is the inherited static field, so the data layer's error becomes
                // visible to every DAMaster-based caller.
                objErr = BLDataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1,"DAMasterBasicNew : InsertDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Edits the current record details
        /// </summary>
        public bool EditDetails(MasterTools.BOL.BOMasterBasic boMain)
        {
            try
            {
                string strComText;
                bool blnResult;
                // Only the name and status columns change; the key itself is never updated.
                strComText = "UPDATE " + boMain.MasterTableName + " SET " +
                    boMain.NameField + " = N'" + (BLCommon.UnboxString(boMain.Name, 250) ?? "").Replace("'", "''") + "', " +
                    boMain.StatusField + " = " + boMain.Status + " ";
                // Number must hold the key of the row being edited, as filled in by FindDetails.
                strComText = strComText + "WHERE (" + boMain.KeyField +
                    " = " + boMain.Number + ")";
                blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                objErr = BLDataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1, "DAMasterBasicNew : EditDetails", err.Message);
                return false;
            }
        }


        /// <summary>
        /// Lists all details from the table assigned
        /// </summary>
        public DataTable SearchDetails(MasterTools.BOL.BOMasterBasic boMain)
        {
            string strComText="";
            DataTable dtList = new DataTable();
            try
            {

                // The fixed aliases NumberColumn and NameColumn let callers read any master
                // table's listing under the same column names.
                strComText = "SELECT " + boMain.KeyField + " AS NumberColumn, " + boMain.NameField + " AS NameColumn ";
                strComText = strComText + "FROM " + boMain.MasterTableName + " ";

                // ListEnabledOnly takes precedence, so when it is true, SearchCondition is not
                // applied.
                if (boMain.ListEnabledOnly)
                {
                    // A missing StatusField is derived from NameField and stored back on the
                    // object; for example, "LedgerName" becomes "LedgerStatus".
                    if (string.IsNullOrEmpty(boMain.StatusField)) boMain.StatusField = boMain.NameField.Replace("Name", "Status");
                    strComText = strComText + "WHERE (" + boMain.StatusField + " = 1) ";
                }
                else if (string.IsNullOrEmpty(boMain.SearchCondition) == false)
                {
                    // SearchCondition is inserted as raw SQL inside the parentheses, so it must be
                    // a complete boolean expression.
                    strComText = strComText + "WHERE (" + boMain.SearchCondition + ") ";
                }
                // Rows are always ordered by name, whichever filter applied.
                strComText = strComText + "ORDER BY " + boMain.NameField + " ";

                dtList = BLDataAccess.ExecuteDataQuery(strComText);
                return dtList;
            }
            catch (Exception err)
            {
                objErr.SetError(-1,"DAMasterBasicNew : ListDetailsTable", err.Message);
                // Failure is signalled by null, not by an empty table.
                return null;
            }
        }

        /// <summary>
        /// Find the details from the table based on key field
        /// </summary>
        public bool FindDetails(MasterTools.BOL.BOMasterBasic boMain)
        {
            string strCommText = "";
            bool blnResult = false;
            DataTable dtFind = new DataTable();
            try
            {
                // The query selects the key, name and status columns without aliases, and
                // ConvertDataTable then reads them by those same names.
                strCommText = MakeDataQuery(boMain);
                dtFind = BLDataAccess.ExecuteDataQuery(strCommText);
                // This is true only when a row is found. On success the object is in edit mode, so
                // the next save updates it.
                blnResult = ConvertDataTable(dtFind, boMain);
                return blnResult;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1,"DAMasterBasicNew : FindDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Validate any dupicates entry based on unique number entry
        /// </summary>
        public bool SaveValidation(MasterTools.BOL.BOMasterBasic boMaster)
        {
            bool blnSave = true;
            MasterTools.DAL.DAMasterValidation objValidation = new DAMasterValidation();
            try
            {
                // Overloads bind on the declared type, so this always calls the BOMasterBasic
                // overload, which checks the name only, even when the object is a BOMasterDetail.
                blnSave = objValidation.CheckValuesDuplication(boMaster);
                // The validator's error object replaces the shared one, so a duplicate message
                // reaches the caller through objErr.
                DAMaster.objErr = objValidation.objErr;
                return blnSave;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1,"DAMasterBasicNew : SaveValidation", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Merges master tables by transferring all references
        /// </summary>
        public bool MasterMerging(MasterTools.BOL.BOMasterBasic boMaster)
        {
            string strComText = "";
            bool blnResult = false;
            long lngOldNumber = 0;
            long lngNewNumber = 0;
            DataTable dtMerger = new DataTable();
            try
            {
                // Every column whose name starts with KeyField counts as a reference; for example,
                // with KeyField ItemNumber, both ItemNumber and a column named ItemNumberAlt
                // match.
                lngOldNumber = boMaster.MergeSource;
                lngNewNumber = boMaster.MergeDestination;
                strComText = "SELECT TABLE_NAME, COLUMN_NAME ";
                strComText = strComText + "FROM INFORMATION_SCHEMA.COLUMNS ";
                strComText = strComText + "WHERE COLUMN_NAME LIKE '" + boMaster.KeyField + "%'";
                dtMerger = BLDataAccess.ExecuteDataQuery(strComText);
                // When no column matches, nothing runs and false is returned.
                if (dtMerger.Rows.Count > 0)
                {
                    //Make update commands for old references
                    if (boMaster.MasterTableName.ToUpper() == "MSTRITEMS")
                    {
                        strComText = "DELETE FROM MstrItemDetails ";
                        strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        if (BLDataAccess.CheckTableExists("MstrItemCodes"))
                        {
                            strComText = strComText + "DELETE FROM MstrItemCodes ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        }
                        if (BLDataAccess.CheckTableExists("MstrItemPrice"))
                        {
                            strComText = strComText + "DELETE FROM MstrItemPrice ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        }
                        if (BLDataAccess.CheckTableExists("MstrItemRates"))
                        {
                            strComText = strComText + "DELETE FROM MstrItemRates ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        }
                        blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                    }
                    else if (boMaster.MasterTableName.ToUpper() == "MSTRLEDGER")
                    {
                        if (BLDataAccess.CheckTableExists("MstrLedgerDetails"))
                        {
                            strComText = "DELETE FROM MstrLedgerDetails ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + ")";
                            blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                        }
                    }
                    else if (boMaster.MasterTableName.ToUpper() == "MSTRITEMBATCH")
                    {
                        strComText = "";
                        if (BLDataAccess.CheckTableExists("MstrBatchDetails"))
                        {
                            strComText = "DELETE FROM MstrBatchDetails ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + ")";
                        }
                        if (BLDataAccess.CheckTableExists("MstrItemCodes"))
                        {
                            strComText = strComText + "DELETE FROM MstrItemCodes ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        }
                        if (BLDataAccess.CheckTableExists("MstrItemPrice"))
                        {
                            strComText = strComText + "DELETE FROM MstrItemPrice ";
                            strComText = strComText + "WHERE (" + boMaster.KeyField + " = " + lngOldNumber + "); ";
                        }
                        blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                    }
                    //Run the quries
                    bool blnAllUpdated = true;
                    // Any failed UPDATE clears blnAllUpdated, so one failure anywhere blocks the
                    // final delete even if the last update succeeds.
                    for (int intLoop = 0; intLoop < dtMerger.Rows.Count; intLoop++)
                    {
                        // The master table itself is skipped, so the source row keeps its key
                        // until it is deleted below.
                        if (dtMerger.Rows[intLoop]["TABLE_NAME"].ToString().ToUpper() != boMaster.MasterTableName.ToUpper())
                        {
                            strComText = "UPDATE " + dtMerger.Rows[intLoop]["TABLE_NAME"].ToString();
                            strComText = strComText + " SET " + dtMerger.Rows[intLoop]["COLUMN_NAME"].ToString();
                            // For source 12 and destination 7, this builds UPDATE T SET ItemNumber
                            // = 7 WHERE (ItemNumber = 12) for each referencing table T.
                            strComText = strComText + " = " + lngNewNumber;
                            strComText = strComText + " WHERE (" + dtMerger.Rows[intLoop]["COLUMN_NAME"].ToString();
                            strComText = strComText + " = " + lngOldNumber + ")";
                            blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                            if (!blnResult) blnAllUpdated = false;
                        }
                    }
                    if (!blnAllUpdated) blnResult = false;
                    // The source row is deleted only when the last statement succeeded and no
                    // update failed, and the detail deletes above are not reversed if this step is
                    // skipped. A master outside the three named tables that has no other
                    // referencing table still has blnResult false here, so its source row stays.
                    if (blnResult == true)
                    {
                        strComText = "DELETE FROM " + boMaster.MasterTableName;
                        strComText = strComText + " WHERE (" + boMaster.KeyField + " = " + lngOldNumber + ")";
                        blnResult = BLDataAccess.ExecuteNonQuery(strComText);
                    }
                }
                return blnResult;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Obtain the details from data server
        /// </summary>
        public bool ObtainDetails(MasterTools.BOL.BOMasterBasic boMaster)
        {
            string strCommText = "";
            bool blnResult = false;
            DataTable dtFind = new DataTable();
            try
            {
                strCommText = MakeDataQuery(boMaster);
                // Same query as in FindDetails, but run on the central server through
                // BLCentreServer.
                dtFind = BLCentreServer.ExecuteDataQuery(strCommText);
                blnResult = ConvertDataTable(dtFind, boMaster);
                // Copying Number into KeyValue makes NextKeyNumber keep the server's key when the
                // record is inserted locally.
                boMaster.KeyValue = boMaster.Number;
                boMaster.DataImport = true;
                // EditMode must be reset after ConvertDataTable, which sets it to true, so that
                // the following save inserts rather than updates. These three assignments run even
                // when no row was found.
                boMaster.EditMode = false;
                return blnResult;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1,"DAMasterBasicNew : ObtainDetails", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Converts the details from datatable to BOMain
        /// </summary>
        private bool ConvertDataTable(DataTable dtSearch,MasterTools.BOL.BOMasterBasic boMain)
        {
            bool result = false;
            try
            {
                // Only the first row is read, and a null or empty table leaves the object
                // unchanged and returns false.
                if(dtSearch != null && dtSearch.Rows.Count>0)
                {
                    result = true;
                    boMain.EditMode = true;
                    boMain.Number = BLCommon.UnboxLongInt(dtSearch.Rows[0][boMain.KeyField]);
                    boMain.Name = BLCommon.UnboxString(dtSearch.Rows[0][boMain.NameField], 250);
                    boMain.Status = BLCommon.UnboxByte(dtSearch.Rows[0][boMain.StatusField]);
                }
                return result;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1,"DAMasterBasicNew : ConvertDataTable", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes the data query
        /// </summary>
        private string MakeDataQuery(MasterTools.BOL.BOMasterBasic boMain)
        {
            string strCommText = "";
            try
            {
                // Same StatusField fallback as in SearchDetails, also written back to the object.
                if (string.IsNullOrEmpty(boMain.StatusField))
                    boMain.StatusField = boMain.NameField.Replace("Name", "Status");
                strCommText = "SELECT " + boMain.KeyField + ", " + boMain.NameField + ", " + boMain.StatusField + " ";
                strCommText = strCommText + "FROM " + boMain.MasterTableName + " ";
                strCommText = strCommText + "WHERE (" + boMain.KeyField + " = " + boMain.Number + ")";
                return strCommText;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1, "DAMasterBasicNew : MakeDataQuery", err.Message);
                // On failure an empty string is returned, and the caller passes it on to the query
                // runner.
                return "";
            }
        }

        /// <summary>
        /// Synchronise the tables from server table
        /// </summary>
        public bool MasterDataSynchronize(MasterTools.BOL.BOMasterBasic boMain)
        {
            string strCommText = "";
            DataTable dtServer = new DataTable();
            DataTable dtLocal = new DataTable();
            DataTable dtResult = new DataTable();

            try
            {
                dtServer.Columns.Add("NumberColumn", System.Type.GetType("System.Int64"));
                dtLocal.Columns.Add("NumberColumn", System.Type.GetType("System.Int64"));
                dtResult.Columns.Add("NumberColumn", System.Type.GetType("System.Int64"));
                strCommText = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strCommText = strCommText + "FROM " + boMain.MasterTableName + " ORDER BY " + boMain.KeyField + ";";

                //Run both the tables
                dtServer = BLCentreServer.ExecuteDataQuery(strCommText);
                // Both sides run the same key-only query, and Except then yields the server
                // numbers missing locally, without duplicates; for example, server {1,2,3,5} and
                // local {1,3} give {2,5}.
                dtLocal = BLDataAccess.ExecuteDataQuery(strCommText);

                //Find numbers present on the server only
                var result = dtServer.AsEnumerable()
                   .Select(row => Convert.ToInt64(row["NumberColumn"]))
                   .Except(dtLocal.AsEnumerable()
                       .Select(row => Convert.ToInt64(row["NumberColumn"])));

                //Run queries on local tables
                long[] ItemNumbers = result.ToArray();
                
                bool blnRetVal = true;
                for (int intLoop = 0; intLoop < ItemNumbers.Length; intLoop++)
                {
                    // boMain is reused for every number, so after the loop it holds the last
                    // imported record, with DataImport true and KeyValue set.
                    boMain.Number =  ItemNumbers[intLoop];
                    if (ObtainDetails(boMain))
                    {
                        // The save result is ignored: a name rejected by validation does not
                        // change the return value, and only a failed server read does.
                        SaveDetails(boMain);
                    }
                    else
                    {
                        blnRetVal = false;
                    }
                }

                return blnRetVal;
            }
            catch (Exception err)
            {
                DAMaster.objErr.SetError(-1, ": MakeDataQuery", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates table structure for db table
        /// </summary>
        public DataTable CreateTableStructure()
        {
            DataTable dtStructure = new DataTable();
            try
            {
                // The column names and types mirror INFORMATION_SCHEMA.COLUMNS, so parsed rows
                // line up with schema query results.
                dtStructure.Columns.Add("TABLE_NAME", System.Type.GetType("System.String"));
                dtStructure.Columns.Add("COLUMN_NAME", System.Type.GetType("System.String"));
                dtStructure.Columns.Add("ORDINAL_POSITION", System.Type.GetType("System.Int32"));
                dtStructure.Columns.Add("DATA_TYPE", System.Type.GetType("System.String"));
                dtStructure.Columns.Add("CHARACTER_MAXIMUM_LENGTH", System.Type.GetType("System.Int32"));
                return dtStructure;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMasterBasic : CreateTableStructure", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Converts the table structure string to datatable
        /// </summary>
        public DataTable ConvertTableStructure(string[] strDBStruct)
        {
            DataRow drNew;
            DataTable dtStructure = new DataTable();
            try
            {
                dtStructure = CreateTableStructure();
                // GetUpperBound(0) is Length - 1, so every element is visited, and null or empty
                // entries are skipped.
                for (int intLoop = 0; intLoop <= strDBStruct.GetUpperBound(0); intLoop++)
                {
                    if (string.IsNullOrEmpty(strDBStruct[intLoop]) == false)
                    {
                        // Each entry has the form table,column,ordinal,type,maxlength; for
                        // example, "MstrItems,ItemName,2,nvarchar,250" becomes one row with
                        // ordinal 2 and length 250. An entry with fewer than five parts throws,
                        // and the catch then discards the whole table and returns null.
                        string[] strStruct = strDBStruct[intLoop].Split(",".ToCharArray());
                        drNew = dtStructure.NewRow();
                        drNew["TABLE_NAME"] = strStruct[0];
                        drNew["COLUMN_NAME"] = strStruct[1];
                        drNew["ORDINAL_POSITION"] = BLCommon.UnboxInteger(strStruct[2]);
                        drNew["DATA_TYPE"] = strStruct[3];
                        drNew["CHARACTER_MAXIMUM_LENGTH"] = BLCommon.UnboxInteger(strStruct[4]);
                        dtStructure.Rows.Add(drNew);
                    }
                }
                return dtStructure;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMasterBasic : CreateTableStructure", err.Message);
                return null;
            }
        }
    }
}
