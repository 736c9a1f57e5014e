/*
 * Runs the duplicate checks that gate saving and the reference check that gates deleting a master
 * record, each by querying the table or schema named on the business object. The overloads choose
 * between a name-only check and a name-then-code check by the declared type of the argument. After
 * querying, each check replaces its objErr with the data layer's error, reports a duplicate as
 * error 2 or a blocking reference as error 1, and returns false. A return of true means the save
 * or delete may go ahead.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BOL;

namespace MasterTools.DAL
{
    /// <summary>
    /// DAMasterValidation contains property and methods for Master validations
    /// </summary>
    public class DAMasterValidation
    {
        public BOError objErr = new BOError();
        
        /// <summary>
        /// Checks for duplicates under key fields
        /// </summary>
        public bool CheckValuesDuplication(MasterTools.BOL.BOMasterBasic boMain)
        {
            bool result = true;
            try
            {
                // A basic master has only its name checked.
                result = CheckNameDuplication(boMain);
                return result;
            }
            catch (Exception err)
            {
                objErr.SetError(-1,"DAMasterValidation : CheckValuesDuplication", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks for duplicates under key fields
        /// </summary>
        public bool CheckValuesDuplication(MasterTools.BOL.BOMasterDetail boMain)
        {
            bool result = true;
            try
            {
                result = CheckNameDuplication(boMain);
                // The code check runs only when the name is unique, so at most one duplicate
                // message is reported.
                if (result == true)
                {
                    result = CheckCodeDuplication(boMain);
                }
                return result;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DAMasterValidation : CheckValuesDuplication", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks for duplicates under key fields
        /// </summary>
        public bool CheckNameDuplication(MasterTools.BOL.BOMasterBasic boMain)
        {
            bool result = true;
            string sqlCommText = "";
            string strFields = "";
            DataTable dtVerify = new DataTable();

            try
            {
                sqlCommText = "SELECT " + boMain.KeyField + " FROM " + boMain.MasterTableName;
                strFields = "Name : " + boMain.Name;
                // Matching is by exact name equality, with quotes doubled as on insert.
                sqlCommText = sqlCommText + " WHERE (" + boMain.NameField + " = '" + (boMain.Name ?? "").Replace("'", "''") + "') ";
                // In edit mode the record's own row is excluded, so re-saving record 5 unchanged
                // does not count as a duplicate of itself.
                if (boMain.EditMode == true)
                    sqlCommText = sqlCommText + " AND (" + boMain.KeyField + " <> " + boMain.Number + ")";

                dtVerify = BLDataAccess.ExecuteDataQuery(sqlCommText);
                objErr = BLDataAccess.objErr;
                // A query error also returns false and leaves the data layer's error for the
                // caller.
                if (objErr.ErrorNumber == 0)
                {
                    if (dtVerify.Rows.Count > 0)
                    {
                        // Error number 2 marks a duplicate, and the message names the conflicting
                        // value.
                        objErr.SetError(2, "CheckNameDuplication","Master value '" + strFields + "' already exists." + "\n" + "Can not save duplicate values for key fields.");
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                return result;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1,"DAMasterValidation : CheckNameDuplication", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks for duplicates under key fields
        /// </summary>
        public bool CheckCodeDuplication(MasterTools.BOL.BOMasterDetail boMain)
        {
            bool result = true;
            string sqlCommText = "";
            string strFields = "";
            DataTable dtVerify = new DataTable();

            try
            {
                // Masters without a code column pass this check unconditionally.
                if (string.IsNullOrEmpty(boMain.CodeField) == false)
                {
                    sqlCommText = "SELECT " + boMain.KeyField + " FROM " + boMain.MasterTableName;
                    strFields = "Code : " + boMain.Code;
                    sqlCommText = sqlCommText + " WHERE (" + boMain.CodeField + " = '" + (boMain.Code ?? "").Replace("'", "''") + "') ";
                    if (boMain.EditMode == true)
                        sqlCommText = sqlCommText + " AND (" + boMain.KeyField + " <> " + boMain.Number + ")";

                    dtVerify = BLDataAccess.ExecuteDataQuery(sqlCommText);
                    objErr = BLDataAccess.objErr;
                    if (objErr.ErrorNumber == 0)
                    {
                        if (dtVerify.Rows.Count > 0)
                        {
                            objErr.SetError(2, "CheckCodeDuplication","Master value '" + strFields + "' already exists." + "\n" + "Can not save duplicate values for key fields.");
                            result = false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return result;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1,"DAMasterValidation : CheckCodeDuplication", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Validate default master details before deleting from master table
        /// </summary>
        public bool DeleteValidation(MasterTools.BOL.BOMasterBasic boMain)
        {
            string sqlCommText = "";
            string sqlTableName = "";
            string sqlFieldName = "";
            DataTable dtVerify = new DataTable();
            DataTable dtTables = new DataTable();

            try
            {
                //Not used in case of configuration tables
                if (boMain.MasterTableName.Trim().ToUpper().StartsWith("CONFIG"))
                {
                    return true;
                }
                dtTables = BLDataAccess.DatabaseSchema();
                DataView dvTables = new DataView(dtTables);
                // Candidate references are all columns whose names start with KeyField, the same
                // prefix rule used when merging.
                dvTables.RowFilter = "COLUMN_NAME LIKE '" + boMain.KeyField + "%'";
                dtTables = dvTables.ToTable();
                foreach (DataRow dr in dtTables.Rows)
                {
                    sqlFieldName = dr["COLUMN_NAME"].ToString();
                    sqlTableName = dr["TABLE_NAME"].ToString();
                    // RelatedMasters is checked only once a matching column exists, so with no
                    // matching columns the method returns true even when RelatedMasters is null.
                    if (boMain.RelatedMasters == null)
                    {
                        objErr.SetError(1, "DeleteValidation",
                            "Related master tables not specified, can not validate or delete");
                       return false;
                    }
                    // Tables listed in RelatedMasters, and the master's own key column, are not
                    // treated as blocking references; Contains compares the strings with case
                    // sensitivity.
                    if (boMain.RelatedMasters.Contains(sqlTableName) ||
                        (sqlTableName == boMain.MasterTableName && sqlFieldName == boMain.KeyField))
                    {
                        continue;
                    }
                    // For Number 12 this runs SELECT ItemNumber FROM [T] WHERE ItemNumber=12, and
                    // any returned row stops the scan and rejects the delete.
                    sqlCommText = "SELECT " + sqlFieldName + " FROM [" + sqlTableName + "] WHERE " + sqlFieldName + "=" + boMain.Number;
                    dtVerify = BLDataAccess.ExecuteDataQuery(sqlCommText);
                    if (dtVerify.Rows.Count > 0)
                    {
                        objErr.SetError(1, "DeleteValidation",
                            "Master value already in use." + "\n" +
                            "Table Name : '" + sqlTableName + "', can not delete");
                        return false;
                    }
                }
                // Success resets the error number so that an earlier failure is not reported.
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception err)
            {
                this.objErr.SetError(-1,"DAMasterValidation : DeleteValidation", err.Message);
                return false;
            }
        }
    }
}
