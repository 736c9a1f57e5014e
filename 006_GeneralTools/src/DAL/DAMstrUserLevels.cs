/*
 * Reads and writes rows of the MstrUserLevels table, building each SQL statement as a string and
 * running it through BLDataAccess. SaveDetails is the entry point for saving: it runs
 * SaveValidation, then sends the entity to EditDetails when EditMode is true or to InsertDetails
 * otherwise. FindDetails sets EditMode only when a row is found, so an entity loaded there and
 * saved again becomes an UPDATE. Failures are reported through the inherited objErr rather than
 * thrown, and each method then returns false, an empty or partial table or list, or an unfilled
 * entity.
 */
using System;
using System.Collections.Generic;

using System.Data;

using BasicTools.BLL;

using MasterTools;
using MasterTools.BOL;
using MasterTools.DAL;
using DataAccess.BLL;

using GeneralTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    public class DAMstrUserLevels : DAMasterBasic
    {
        public bool SaveDetails(BOMstrUserLevels boMain)
        {
            // Stays false when validation fails, so a duplicate is reported as not saved without
            // touching the table.
            bool blnSaved = false;

            try
            {
                // Validate before saving
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {
                        // Edit mode
                        blnSaved = EditDetails(boMain);
                    }
                    else
                    {
                        // New save
                        blnSaved = InsertDetails(boMain);
                    }
                }

                return blnSaved;
            }
            catch (Exception ex)
            {
                // The false result signals failure; objErr carries the exception message for the
                // caller.
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : SaveDetails";
                objErr.ErrorMessage = ex.Message.ToString();
                return false;
            }
        }


        public bool InsertDetails(BOMstrUserLevels boMain)
        {
            try
            {
                // Takes the next key from NextKeyNumber of the base class and stores it on the
                // entity, so the caller sees the new number after the insert.
                boMain.Number = NextKeyNumber(boMain);
                // Generate SQL to insert a new record here
                bool blnSaved;
                string strSQL;

                strSQL = "INSERT INTO MstrUserLevels(UserLevelNumber, UserLevelName, UserLevelStatus, UserLevelHierarchy)";
                // Single quotes in the name are doubled so the text literal stays well formed, and
                // a null name becomes an empty string; for example, Sales' Head is written as
                // 'Sales'' Head'.
                strSQL = strSQL + "VALUES (" +
                    Convert.ToInt32(boMain.Number) + ", " +
                    "'" + (boMain.Name ?? "").Trim().Replace("'", "''") + "', " +
                    Convert.ToInt32(boMain.Status) + ", " +
                    Convert.ToInt64(boMain.UserLevelHierarchy) +
                    ")";

                blnSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                // Takes over the error object the data-access layer set, so objErr reports the
                // outcome of this statement.
                objErr = BLDataAccess.objErr;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : SaveDetails";
                objErr.ErrorMessage = ex.Message.ToString();
                return false;
            }
        }

        public bool EditDetails(BOMstrUserLevels boMain)
        {
            try
            {
                // Generate SQL to edit an existing record here
                bool blnSaved;
                string strSQL;

                // Unlike InsertDetails, a null Name throws here and lands in the catch, and Status
                // goes through Convert.ToByte, so a value above 255 also fails with an overflow.
                strSQL = "UPDATE MstrUserLevels SET UserLevelName = " + "'" + boMain.Name.ToString().Trim().Replace("'", "''") + "', " +
                          "UserLevelStatus = " + Convert.ToByte(boMain.Status) + ", " +
                          "UserLevelHierarchy = " + Convert.ToInt64(boMain.UserLevelHierarchy) + " ";

                // Only the row whose UserLevelNumber equals the entity's Number is changed; the
                // number itself is never updated.
                strSQL = strSQL + "WHERE (UserLevelNumber = " + boMain.Number + ")";

                blnSaved = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : EditDetails";
                objErr.ErrorMessage = ex.Message.ToString();
                return false;
            }
        }

        // User defined routines start here

        public DataTable SearchDetails()
        {
            // Returns key and name pairs sorted by name under the aliases NumberColumn and
            // NameColumn; on failure the error is recorded and an empty table is returned.
            string strSQL;
            DataTable dtbTable = new DataTable();

            try
            {
                // Generate SQL to fetch record here
                strSQL = "SELECT UserLevelNumber AS NumberColumn, UserLevelName AS NameColumn ";
                strSQL = strSQL + "FROM MstrUserLevels ";
                strSQL = strSQL + "ORDER BY UserLevelName ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserLevels : ListDetailsTable", ex.Message.ToString());
            }

            return dtbTable;
        }

        public BOMstrUserLevels FindDetails(long lngKeyNumber)
        {
            string strSQL;
            DataTable dtbTable = new DataTable();
            // Created up front so a missing row or an error still returns an entity, one with
            // EditMode left unset.
            BOMstrUserLevels boMain = new BOMstrUserLevels();

            try
            {
                // Generate search SQL to fetch record here
                strSQL = "SELECT UserLevelNumber, UserLevelName, UserLevelStatus, UserLevelHierarchy ";
                strSQL = strSQL + "FROM MstrUserLevels ";
                strSQL = strSQL + "WHERE (UserLevelNumber = " + lngKeyNumber + ")";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);

                // Only the first row is used; with no rows the entity keeps its default values and
                // EditMode is not set.
                if (dtbTable.Rows.Count != 0)
                {
                    // We found it. Fill up the business object properties
                    boMain.EditMode = true;

                    boMain.Number = Convert.ToInt64(dtbTable.Rows[0]["UserLevelNumber"]);
                    boMain.Name = dtbTable.Rows[0]["UserLevelName"].ToString().Trim();
                    boMain.Status = Convert.ToByte(dtbTable.Rows[0]["UserLevelStatus"]);

                    boMain.UserLevelHierarchy = Convert.ToInt64(dtbTable.Rows[0]["UserLevelHierarchy"]);
                }
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : FindDetails";
                objErr.ErrorMessage = ex.Message.ToString();
            }

            return boMain;
        }

        /// <summary>
        /// Builds one BOMstrUserLevels per row, filled only with number, name and status;
        /// UserLevelHierarchy keeps its default.
        /// </summary>
        public List<BOMasterBasic> ListDetails()
        {
            string strSQL;
            DataTable dtbTable = new DataTable();
            List<BOMasterBasic> lstDetails = new List<BOMasterBasic>();
            BOMstrUserLevels boItem;

            try
            {
                // Populate Business object collection here
                strSQL = "SELECT UserLevelNumber AS KeyNumber, UserLevelName AS ItemName, UserLevelStatus AS Status ";
                strSQL = strSQL + "FROM MstrUserLevels ";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);


                if (dtbTable.Rows.Count >= 0)
                {
                    for (int i = 0; i <= dtbTable.Rows.Count - 1; i++)
                    {
                        boItem = new BOMstrUserLevels();

                        // A NULL key or status becomes 0 instead of throwing in Convert, and a
                        // NULL name becomes an empty string through Convert.ToString.
                        boItem.Number = (dtbTable.Rows[i]["KeyNumber"] is DBNull ? 0 : Convert.ToInt32(dtbTable.Rows[i]["KeyNumber"]));
                        boItem.Name = Convert.ToString(dtbTable.Rows[i]["ItemName"]);
                        boItem.Status = (dtbTable.Rows[i]["Status"] is DBNull ? Convert.ToByte(0) : Convert.ToByte(dtbTable.Rows[i]["Status"]));

                        lstDetails.Add(boItem);
                    }
                }

                return lstDetails;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : ListDetails";
                objErr.ErrorMessage = ex.Message.ToString();
            }

            // After an exception the list holds whatever rows were added before it, possibly none.
            return lstDetails;
        }

        public DataTable ListDetailsTable()
        {
            string strSQL;
            DataTable dtbTable = new DataTable();

            try
            {
                // Fill Datagridview with the given SQL here
                strSQL = "SELECT ROW_NUMBER() OVER(ORDER BY UserLevelNumber DESC) AS SlNo,UserLevelNumber,UserLevelName AS Name ";
                strSQL = strSQL + "FROM MstrUserLevels ";

                // SlNo numbers the rows from the highest key down: keys 1, 2 and 3 get SlNo 3, 2
                // and 1. The query has no ORDER BY of its own, so the row order of the table is
                // left to the database.
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : ListDetails";
                objErr.ErrorMessage = ex.Message.ToString();
            }

            return dtbTable;
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnDeleted;
                string strSQL;

                // Deletes by key only; lngKeyNumber is written into the statement as a number.
                strSQL = "DELETE FROM MstrUserLevels WHERE (UserLevelNumber = " + lngKeyNumber + ")";

                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnDeleted;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : DeleteDetails";
                objErr.ErrorMessage = ex.Message.ToString();
                return false;
            }
        }

        public bool SaveValidation(BOMstrUserLevels boMstr)
        {
            bool blnSave = false;
            // Duplicate checking is delegated to DAMasterValidation.CheckValuesDuplication; its
            // error object replaces objErr, so the reason for a rejection is visible after
            // SaveDetails returns false.
            DAMasterValidation daValid = new DAMasterValidation();
            try
            {
                blnSave = daValid.CheckValuesDuplication(boMstr);
                objErr = daValid.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.ErrorNumber = -1;
                objErr.ErrorName = "DAMstrUserLevels : SaveValidation";
                objErr.ErrorMessage = ex.Message.ToString();
                return false;
            }
        }

        #region NonAdministrators

        public DataTable ListNonAdministrators()
        {
            string strSQL;
            DataTable dtbTable = new DataTable();

            try
            {
                // Generate SQL to fetch record here
                strSQL = "SELECT UserLevelNumber AS NumberColumn, UserLevelName AS NameColumn ";
                strSQL = strSQL + "FROM MstrUserLevels ";
                // Leaves out level numbers 1 and lower, so the result starts at level 2.
                strSQL = strSQL + "WHERE (UserLevelNumber > 1) ";
                strSQL = strSQL + "ORDER BY UserLevelName ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "DAMstrUserLevels : ListNonAdministrators", ex.Message.ToString());
            }

            return dtbTable;
        }

        #endregion
    }
}
