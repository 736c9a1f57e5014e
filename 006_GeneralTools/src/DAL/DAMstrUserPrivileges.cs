/*
 * Reads and writes user privileges in two stores: per-user rows in ConfigPrivilegeValues, and
 * per-level template columns on ConfigPrivilegeItems, one column each for Manage, Execute,
 * Supervise and Clerk. List methods build SELECT text and return DataTables from
 * BLDataAccess.ExecuteDataQuery. Save methods issue DELETE, INSERT or UPDATE statements through
 * BLDataAccess.ExecuteNonQuery. SaveUserLevelPrivileges writes a level template, and
 * SaveSubUserPrivileges or SaveDefaultPrivileges then copy it into user rows. Errors go to the
 * inherited objErr, and the method returns null, false or a default string.
 */
using System;
using System.Data;
using MasterTools.BLL;
using MasterTools.DAL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace GeneralTools.DAL
{
    public class DAMstrUserPrivileges : DAMasterBasic
    {
        /// <summary>
        /// Returns every privilege item with generic column aliases KeyField, NameField and
        /// ParentField, ordered by PrivilegeNumber rather than PrivilegeSortOrder; on an exception
        /// it records the error and returns null.
        /// </summary>
        public DataTable ListPrivilegeItems()
        {
            string strSql = "";
            DataTable dtbllDetails = new DataTable();
            try
            {
                strSql += "SELECT ConfigPrivilegeItems.PrivilegeNumber AS KeyField, ConfigPrivilegeItems.PrivilegeName AS NameField, ConfigPrivilegeItems.PrivilegeNumberParent AS ParentField ";
                strSql += "FROM ConfigPrivilegeItems ";
                strSql += "ORDER BY ConfigPrivilegeItems.PrivilegeNumber ";

                dtbllDetails = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbllDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : ListDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns every privilege item joined to this user's stored value; items with no stored
        /// row still appear, with PrivilegeValue as DBNull, because the user filter sits inside the
        /// derived table rather than in an outer WHERE.
        /// </summary>
        public DataTable ListUserPrivilegeValues(long lngUserNumber)
        {
            string strSql = "";
            DataTable dtbllDetails = new DataTable();
            try
            {
                strSql = "SELECT ConfigPrivilegeItems.PrivilegeNumber, ConfigPrivilegeItems.PrivilegeName, ConfigPrivilegeItems.PrivilegeNumberParent AS ParentNumber, PrivilegeValues.PrivilegeValue ";
                strSql += "FROM ConfigPrivilegeItems ";
                strSql += "LEFT OUTER JOIN (SELECT PrivilegeNumber, PrivilegeValue FROM ConfigPrivilegeValues WHERE (UserNumber = " + lngUserNumber + ")) AS PrivilegeValues ON ConfigPrivilegeItems.PrivilegeNumber = PrivilegeValues.PrivilegeNumber ";
                strSql += "ORDER BY ConfigPrivilegeItems.PrivilegeSortOrder, ConfigPrivilegeItems.PrivilegeNumber ";

                dtbllDetails = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbllDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : ListPrivilegeValues", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same row shape as ListUserPrivilegeValues, but the value comes from one of the level
        /// template columns on ConfigPrivilegeItems instead of from a user's rows.
        /// </summary>
        public DataTable ListUserLevelPrivilegeValues(long lngUserLevelNumber)
        {
            string strSql = "";
            string strField = "";
            DataTable dtbllDetails = new DataTable();
            try
            {
                // Levels 2, 3 and 4 pick Manage, Execute and Supervise; any other number, such as
                // 1, 5 or 0, falls through to the Clerk column, so reading accepts every level
                // while the save methods accept only 2 to 5.
                if (lngUserLevelNumber == 2)
                {
                    strField = "PrivilegeValueManage";
                }
                else if (lngUserLevelNumber == 3)
                {
                    strField = "PrivilegeValueExecute";
                }
                else if (lngUserLevelNumber == 4)
                {
                    strField = "PrivilegeValueSupervise";
                }
                else
                {
                    strField = "PrivilegeValueClerk";
                }

                // The chosen column is renamed PrivilegeValue so callers read the same column name
                // whatever the level.
                strSql = "SELECT PrivilegeNumber, PrivilegeName, PrivilegeNumberParent AS ParentNumber, " + strField + " AS PrivilegeValue ";
                strSql += "FROM ConfigPrivilegeItems ";
                strSql += "ORDER BY PrivilegeSortOrder, PrivilegeNumber ";

                dtbllDetails = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbllDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : ListUserLevelPrivilegeValues", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Unlike ListUserPrivilegeValues, returns only the privileges that have a stored row for
        /// the user, without names or parents.
        /// </summary>
        public DataTable UserPrivilegeValues(long lngUserNumber)
        {
            string strSql = "";
            DataTable dtbllDetails = new DataTable();
            try
            {
                strSql = "SELECT PrivilegeNumber, PrivilegeValue ";
                strSql += "FROM ConfigPrivilegeValues ";
                strSql += "WHERE (UserNumber = " + lngUserNumber + ") ";
                strSql += "ORDER BY PrivilegeNumber ";

                dtbllDetails = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbllDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : UserPrivilegeValues", ex.Message);
                return null;
            }
        }
        public string GetPrivilegeValues(long lngUserNumber, long lngPrivilegeNumber)
        {
            string strSql = "";
            string strPrivilegeValue = "";
            DataTable dtbllDetails = new DataTable();
            try
            {
                // Default of seven '0' characters, returned when no row matches and also when the
                // query throws, so callers get a string rather than null.
                strPrivilegeValue = new string('0', 7);

                strSql = "SELECT ConfigPrivilegeValues.PrivilegeValue  ";
                strSql += "FROM ConfigPrivilegeItems LEFT JOIN ConfigPrivilegeValues ON ConfigPrivilegeItems.PrivilegeNumber = ConfigPrivilegeValues.PrivilegeNumber ";
                // Filtering on ConfigPrivilegeValues.UserNumber in the outer WHERE drops the LEFT
                // JOIN's unmatched rows, whose UserNumber is NULL, so only a stored value for this
                // user produces a row.
                strSql += "WHERE ((ConfigPrivilegeValues.UserNumber) = " + lngUserNumber + ") ";
                strSql += "AND ((ConfigPrivilegeItems.PrivilegeNumber) = " + lngPrivilegeNumber + ")";
                strSql += "ORDER BY ConfigPrivilegeItems.PrivilegeNumber ";

                dtbllDetails = BLDataAccess.ExecuteDataQuery(strSql);
                // If several rows match, only the first is used.
                if (dtbllDetails.Rows.Count != 0)
                {
                    strPrivilegeValue = BLCommon.UnboxString(dtbllDetails.Rows[0]["PrivilegeValue"], 250);
                }

                return strPrivilegeValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : GetPrivilegeValues", ex.Message);
                return strPrivilegeValue;
            }
        }
        /// <summary>
        /// Replaces all of a user's stored privileges with the entries in dtUserRights, which must
        /// have RightsNumber and RightsValues columns.
        /// </summary>
        public bool SaveUserPrivileges(long lngUserNumber, DataTable dtUserRights)
        {
            string strSql = "";
            string strSqlBase = "";
            string strSqlParam = "";
            bool blnValid = false;
            try
            {
                if (SaveValidation(lngUserNumber, dtUserRights) == true)
                {
                    // Every existing row for the user is removed first, so privileges absent from
                    // dtUserRights, or skipped below, end up with no stored value.
                    strSql = "DELETE FROM ConfigPrivilegeValues WHERE (UserNumber = " + lngUserNumber + ")";
                    blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                    // Takes the data layer's error object so a failed delete is reported to the
                    // caller through objErr.
                    objErr = BLDataAccess.objErr;

                    if (blnValid == true)
                    {
                        strSqlBase = "INSERT INTO ConfigPrivilegeValues ( UserNumber, PrivilegeNumber, PrivilegeValue ) ";
                        foreach (DataRow dr in dtUserRights.Rows)
                        {
                            // Rows whose RightsValues unboxes to zero through
                            // BLCommon.UnboxLongInt are not inserted; other values are stored as
                            // text.
                            if (BLCommon.UnboxLongInt(dr["RightsValues"]) != 0)
                            {
                                // Single quotes in the value are doubled so it stays inside its
                                // SQL string literal; for example user 12, privilege 11103 and
                                // value 1010000 give VALUES (12,11103,'1010000').
                                strSqlParam = "VALUES (" + lngUserNumber + "," + Convert.ToInt64(dr["RightsNumber"]) + ",'" + Convert.ToString(dr["RightsValues"]).Replace("'", "''") + "')";
                                strSql = strSqlBase + strSqlParam;
                                // A failed insert does not stop the loop; the remaining rows are
                                // still inserted and only blnValid is cleared.
                                if (BLDataAccess.ExecuteNonQuery(strSql) == false)
                                {
                                    blnValid = false;
                                    objErr = BLDataAccess.objErr;
                                }
                            }
                        }
                        // False is returned here if one of the inserts failed. The last
                        // failure is visible through objErr.
                        return blnValid;
                    }
                    // Reached when the delete failed; objErr already holds the data layer's error.
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : SaveUserPrivileges", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes one level's template column on ConfigPrivilegeItems from dtUserRights; user rows
        /// stay as they are until SaveSubUserPrivileges or SaveDefaultPrivileges copies the
        /// template.
        /// </summary>
        public bool SaveUserLevelPrivileges(long lngUserLevelNumber, DataTable dtUserRights)
        {
            string strSql = "";
            bool blnValid = false;
            string strField = "";
            try
            {
                //Setting the field according to the user level combo
                if (lngUserLevelNumber == 2)
                {
                    strField = "PrivilegeValueManage";
                }
                else if (lngUserLevelNumber == 3)
                {
                    strField = "PrivilegeValueExecute";
                }
                else if (lngUserLevelNumber == 4)
                {
                    strField = "PrivilegeValueSupervise";
                }
                else if (lngUserLevelNumber == 5)
                {
                    strField = "PrivilegeValueClerk";
                }
                else
                {
                    // Levels outside 2 to 5 are turned away before any statement runs; for example
                    // level 6 returns false with this message and the table is not touched.
                    objErr.ErrorMessage = "Invalid user level number";
                    return false;
                }
                if (SaveValidation(lngUserLevelNumber, dtUserRights) == true)
                {
                    //Resetting all records in the field
                    strSql = "UPDATE ConfigPrivilegeItems ";
                    // Clearing the whole column first means items missing from dtUserRights end
                    // with an empty template value, which the copy methods then skip.
                    strSql = strSql + "SET " + strField + " = ''";
                    blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = BLDataAccess.objErr;

                    if (blnValid == true)
                    {
                        foreach (DataRow dr in dtUserRights.Rows)
                        {
                            strSql = "UPDATE ConfigPrivilegeItems ";
                            // Every row is written, empty values included; the value is read with
                            // BLCommon.UnboxString and its single quotes are doubled.
                            strSql = strSql + "SET " + strField + " = '" + BLCommon.UnboxString(dr["RightsValues"],250).Replace("'", "''") + "' ";
                            strSql = strSql + "WHERE (PrivilegeNumber = " + BLCommon.UnboxLongInt(dr["RightsNumber"]) + ")";
                            if (BLDataAccess.ExecuteNonQuery(strSql) == false)
                            {
                                blnValid = false;
                                objErr = BLDataAccess.objErr;
                            }
                           
                        }
                        // As with the user save, an update failure inside the loop makes the
                        // result false.
                        return blnValid;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : SaveUserLevelPrivileges", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies a level's template onto every user whose MstrUsers.UserLevelNumber equals the
        /// level, replacing their stored privileges.
        /// </summary>
        public bool SaveSubUserPrivileges(long lngUserLevelNumber)
        {
            string strSql = "";
            bool blnValid = false;
            string strField = "";
            try
            {
                //Setting the field according to the user level combo
                if (lngUserLevelNumber == 2)
                {
                    strField = "PrivilegeValueManage";
                }
                else if (lngUserLevelNumber == 3)
                {
                    strField = "PrivilegeValueExecute";
                }
                else if (lngUserLevelNumber == 4)
                {
                    strField = "PrivilegeValueSupervise";
                }
                else if (lngUserLevelNumber == 5)
                {
                    strField = "PrivilegeValueClerk";
                }
                else
                {
                    objErr.ErrorMessage = "Invalid user level number";
                    return false;
                }

                //Resetting all user records
                strSql = "DELETE FROM ConfigPrivilegeValues ";
                // Removes the stored rows of all users at this level in one statement, before the
                // copy below.
                strSql = strSql + "WHERE (UserNumber IN (SELECT UserNumber FROM MstrUsers WHERE (UserLevelNumber = " + lngUserLevelNumber + ")))";
                blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                if (blnValid == true)
                {
                    strSql = "INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) ";
                    strSql = strSql + "SELECT ConfigPrivilegeItems.PrivilegeNumber, UserMaster.UserNumber, ConfigPrivilegeItems." + strField + " AS PrivilegeValue ";
                    strSql = strSql + "FROM ConfigPrivilegeItems ";
                    // The cross join pairs each user of the level with each template item; with 3
                    // users and 10 items whose column is non-empty, 30 rows are inserted.
                    strSql = strSql + "CROSS JOIN (SELECT UserNumber FROM MstrUsers WHERE (UserLevelNumber = " + lngUserLevelNumber + ")) AS UserMaster ";
                    // Items whose template column is empty or NULL are not copied, so those
                    // privileges get no stored value for these users.
                    strSql = strSql + "WHERE (ConfigPrivilegeItems." + strField + " <> '') AND (NOT (ConfigPrivilegeItems." + strField + " IS NULL))";
                    blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = BLDataAccess.objErr;
                }
                // False if either statement failed; the insert is skipped when the delete fails.
                return blnValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : SaveUserLevelPrivileges", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Resets one user's stored privileges to the template of the given level; this is the
        /// single-user form of SaveSubUserPrivileges.
        /// </summary>
        public bool SaveDefaultPrivileges(int lngUserLevelNumber, long lngUserNumber)
        {
            string strSql = "";
            bool blnValid = false;
            string strField = "";
            try
            {
                //Setting the field according to the user level combo
                if (lngUserLevelNumber == 2)
                {
                    strField = "PrivilegeValueManage";
                }
                else if (lngUserLevelNumber == 3)
                {
                    strField = "PrivilegeValueExecute";
                }
                else if (lngUserLevelNumber == 4)
                {
                    strField = "PrivilegeValueSupervise";
                }
                else if (lngUserLevelNumber == 5)
                {
                    strField = "PrivilegeValueClerk";
                }
                else
                {
                    objErr.ErrorMessage = "Invalid user level number";
                    return false;
                }

                //Removing Privileges related to User
                strSql = "DELETE FROM ConfigPrivilegeValues ";
                strSql = strSql + "WHERE (UserNumber = " + lngUserNumber + ")";
                blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                objErr = BLDataAccess.objErr;

                if (blnValid == true)
                {
                    strSql = "INSERT INTO ConfigPrivilegeValues (PrivilegeNumber, UserNumber, PrivilegeValue) ";
                    // The user number is written as a constant column, so each non-empty template
                    // item yields one row for this user.
                    strSql = strSql + "SELECT PrivilegeNumber, " + lngUserNumber + " AS UserNumber, " + strField + " AS PrivilegeValue ";
                    strSql = strSql + "FROM ConfigPrivilegeItems ";
                    strSql = strSql + "WHERE (" + strField + " <> '') AND (NOT (" + strField + " IS NULL))";
                    blnValid = BLDataAccess.ExecuteNonQuery(strSql);
                    objErr = BLDataAccess.objErr;
                }
                return blnValid;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : SaveDefaultPrivileges", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Called by SaveUserPrivileges and SaveUserLevelPrivileges before any delete or update; a
        /// false result makes them return false with the database unchanged.
        /// </summary>
        private bool SaveValidation(long lngUserNumber, DataTable dtUserRights)
        {
            BLMasterValidation clsMasterValidate = new BLMasterValidation();
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUserPrivileges : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
