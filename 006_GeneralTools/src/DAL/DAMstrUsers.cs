/*
 * Reads and writes user records with positional parameters @p0, @p1 and so on, bound in argument
 * order by DAParameterQuery.Execute. A non-null result from Execute counts as success, and objErr
 * then takes its error state. Login checks load every user with status 1, with the level name from
 * a left join, and match the row in code; ReadLoginUser fills the caller's object from that row,
 * and FindDetails reuses it to load a user for editing. The list methods alias columns as
 * NumberColumn and NameColumn. The user's location is kept as one ConfigUserLocation row, replaced
 * on each save.
 */
using System;
using System.Data;
using BasicTools.BLL;
using MasterTools.DAL;
using DataAccess.BLL;
using GeneralTools.BOL;

namespace GeneralTools.DAL
{
    /// <summary>
    /// Data access for MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus,
    /// UserKey) and the user's working location in ConfigUserLocation. Passwords and keys are read
    /// back and compared here, never placed in a WHERE clause.
    /// </summary>
    public class DAMstrUsers : DAMasterBasic
    {
        public bool SaveDetails(BOMstrUsers boMain)
        {
            bool blnSaved = false;
            try
            {
                // Nothing is written unless SaveValidation passes; EditMode then chooses update
                // over insert.
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                        blnSaved = EditDetails(boMain);
                    else
                        blnSaved = InsertDetails(boMain);
                }
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMstrUsers boMain)
        {
            try
            {
                bool blnSaved;
                string strSQL;
                // The new key is stored on boMain before the insert, so after a successful save
                // the caller holds the new number.
                boMain.Number = NextKeyNumber(boMain);
                strSQL = "INSERT INTO MstrUsers (UserNumber, UserName, UserPassword, UserLevelNumber, UserStatus, UserKey) ";
                strSQL = strSQL + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5)";
                // Null text values are stored as empty strings and the status as its int value.
                // The argument order must match @p0 to @p5.
                blnSaved = DAParameterQuery.Execute(strSQL, boMain.Number, boMain.Name ?? "", boMain.UserPassword ?? "", boMain.Group.Number, (int)boMain.Status, boMain.KeyAuthentication ?? "") != null;
                objErr = DAParameterQuery.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMstrUsers boMain)
        {
            try
            {
                bool blnSaved;
                string strSQL;
                strSQL = "UPDATE MstrUsers SET UserName = @p0, UserPassword = @p1, UserLevelNumber = @p2, UserStatus = @p3, UserKey = @p4 ";
                strSQL = strSQL + "WHERE (UserNumber = @p5)";
                // Here the key comes last, as @p5, after the five SET values.
                blnSaved = DAParameterQuery.Execute(strSQL, boMain.Name ?? "", boMain.UserPassword ?? "", boMain.Group.Number, (int)boMain.Status, boMain.KeyAuthentication ?? "", boMain.Number) != null;
                objErr = DAParameterQuery.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : EditDetails", ex.Message);
                return false;
            }
        }

        public bool ChangePassword(BOMstrUsers boMain)
        {
            try
            {
                bool blnSaved;
                string strSQL;
                strSQL = "UPDATE MstrUsers SET UserPassword = @p0 ";
                strSQL = strSQL + "WHERE (UserNumber = @p1)";
                // Only the password column changes; name, level, status and key stay as they are.
                blnSaved = DAParameterQuery.Execute(strSQL, boMain.UserPassword ?? "", boMain.Number) != null;
                objErr = DAParameterQuery.objErr;
                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : ChangePassword", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the enabled user of that name and compares the password exactly. On success the
        /// user's number, level and level name are written back to boLogin.
        /// </summary>
        public bool ValidateLoginUser(BOMstrUsers boLogin)
        {
            DataTable dtbUsers;
            try
            {
                // Validity is reset first so a failed call never leaves an earlier success
                // standing.
                boLogin.Validity = false;
                dtbUsers = ListActiveUsers();
                foreach (DataRow dtRow in dtbUsers.Rows)
                {
                    // The user name matches ignoring case, the password must match exactly, and
                    // the first match in UserNumber order wins.
                    if (string.Equals(BLCommon.UnboxString(dtRow["UserName"], 250), boLogin.Name, StringComparison.OrdinalIgnoreCase) &&
                        BLCommon.UnboxString(dtRow["UserPassword"], 250) == boLogin.UserPassword)
                    {
                        ReadLoginUser(dtRow, boLogin);
                        break;
                    }
                }
                // No match is reported as code 3, an exception as -1.
                if (!boLogin.Validity)
                    objErr.SetError(3, "ValidateLoginUser", "Invalid user name or password");
                return boLogin.Validity;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : ValidateLoginUser", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the enabled user whose authentication key matches; that user is written back to
        /// boLogin.
        /// </summary>
        public bool AuthenticateLoginUser(BOMstrUsers boLogin)
        {
            DataTable dtbUsers;
            try
            {
                boLogin.Validity = false;
                dtbUsers = ListActiveUsers();
                foreach (DataRow dtRow in dtbUsers.Rows)
                {
                    // The key comparison is exact and case-sensitive, and neither name nor
                    // password is checked.
                    if (BLCommon.UnboxString(dtRow["UserKey"], 250) == boLogin.KeyAuthentication)
                    {
                        ReadLoginUser(dtRow, boLogin);
                        break;
                    }
                }
                if (!boLogin.Validity)
                    objErr.SetError(3, "AuthenticateLoginUser", "Invalid authentication key");
                return boLogin.Validity;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : AuthenticateLoginUser", ex.Message);
                return false;
            }
        }

        private DataTable ListActiveUsers()
        {
            string strSQL;
            DataTable dtbTable;
            strSQL = "SELECT MstrUsers.UserNumber, MstrUsers.UserName, MstrUsers.UserPassword, MstrUsers.UserKey, MstrUsers.UserLevelNumber, MstrUserLevels.UserLevelName ";
            strSQL = strSQL + "FROM MstrUsers LEFT OUTER JOIN MstrUserLevels ON MstrUsers.UserLevelNumber = MstrUserLevels.UserLevelNumber ";
            // Only users with status 1 can log in. The left join keeps users whose level has no
            // MstrUserLevels row; their level name is null.
            strSQL = strSQL + "WHERE (MstrUsers.UserStatus = 1) ";
            strSQL = strSQL + "ORDER BY MstrUsers.UserNumber";
            dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            // A null query result becomes an empty table, so the login loops simply find no match.
            return dtbTable ?? new DataTable();
        }

        private void ReadLoginUser(DataRow dtRow, BOMstrUsers boLogin)
        {
            // Fills identity and level from a row of ListActiveUsers or FindDetails. The level
            // goes into UserTypeNumber and UserTypeName and also into Group, which must already
            // exist on boLogin.
            boLogin.Validity = true;
            boLogin.Number = BLCommon.UnboxLongInt(dtRow["UserNumber"]);
            boLogin.Name = BLCommon.UnboxString(dtRow["UserName"], 250);
            boLogin.UserTypeNumber = BLCommon.UnboxByte(dtRow["UserLevelNumber"]);
            boLogin.UserTypeName = BLCommon.UnboxString(dtRow["UserLevelName"], 250);
            boLogin.Group.Number = boLogin.UserTypeNumber;
            boLogin.Group.Name = boLogin.UserTypeName;
        }

        public BOMstrUsers FindDetails(long lngKeyNumber)
        {
            string strSQL;
            DataTable dtbTable = new DataTable();
            BOMstrUsers boMain = new BOMstrUsers();
            try
            {
                strSQL = "SELECT MstrUsers.UserNumber, MstrUsers.UserName, MstrUsers.UserPassword, MstrUsers.UserKey, MstrUsers.UserStatus, MstrUsers.UserLevelNumber, MstrUserLevels.UserLevelName ";
                strSQL = strSQL + "FROM MstrUsers LEFT OUTER JOIN MstrUserLevels ON MstrUsers.UserLevelNumber = MstrUserLevels.UserLevelNumber ";
                strSQL = strSQL + "WHERE (MstrUsers.UserNumber = @p0)";
                dtbTable = DAParameterQuery.Execute(strSQL, lngKeyNumber);
                objErr = DAParameterQuery.objErr;
                if (dtbTable != null && dtbTable.Rows.Count != 0)
                {
                    // EditMode true makes a later SaveDetails update this row. When no row is
                    // found, the fresh object is returned as it is.
                    boMain.EditMode = true;
                    ReadLoginUser(dtbTable.Rows[0], boMain);
                    // ReadLoginUser marks the object valid, but loading a record is not a login,
                    // so Validity goes back to false.
                    boMain.Validity = false;
                    boMain.Status = BLCommon.UnboxByte(dtbTable.Rows[0]["UserStatus"]);
                    boMain.UserPassword = BLCommon.UnboxString(dtbTable.Rows[0]["UserPassword"], 250);
                    // The retype field starts equal to the stored password.
                    boMain.ReTypePassward = boMain.UserPassword;
                    boMain.KeyAuthentication = BLCommon.UnboxString(dtbTable.Rows[0]["UserKey"], 250);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : FindDetails", ex.Message);
            }
            return boMain;
        }

        public DataTable ListDetailsTable()
        {
            string strSQL;
            DataTable dtbTable = new DataTable();
            try
            {
                // NumberColumn and NameColumn are the names the search popup filters on and reads
                // when a row is picked.
                strSQL = "SELECT UserNumber AS NumberColumn, UserName AS NameColumn ";
                strSQL = strSQL + "FROM MstrUsers ";
                strSQL = strSQL + "ORDER BY UserName";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : ListDetailsTable", ex.Message);
            }
            return dtbTable;
        }

        public DataTable ListNonAdministrators()
        {
            string strSQL;
            DataTable dtbTable = new DataTable();
            try
            {
                strSQL = "SELECT UserNumber AS NumberColumn, UserName AS NameColumn ";
                strSQL = strSQL + "FROM MstrUsers ";
                // Users with a level number above 1 only.
                strSQL = strSQL + "WHERE (UserLevelNumber > 1) ";
                strSQL = strSQL + "ORDER BY UserName";
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : ListNonAdministrators", ex.Message);
            }
            return dtbTable;
        }

        public DataTable ListUserWithLevels()
        {
            string strSQL;
            // LevelColumn adds the level name, and rows come grouped by level number, then sorted
            // by name.
            strSQL = "SELECT MstrUsers.UserNumber AS NumberColumn, MstrUsers.UserName AS NameColumn, MstrUserLevels.UserLevelName AS LevelColumn ";
            strSQL = strSQL + "FROM MstrUsers LEFT OUTER JOIN MstrUserLevels ON MstrUsers.UserLevelNumber = MstrUserLevels.UserLevelNumber ";
            strSQL = strSQL + "ORDER BY MstrUserLevels.UserLevelNumber, MstrUsers.UserName";
            return BLDataAccess.ExecuteDataQuery(strSQL);
        }

        public DataTable ListUserLevels()
        {
            string strSQL;
            strSQL = "SELECT UserLevelNumber AS NumberColumn, UserLevelName AS NameColumn ";
            strSQL = strSQL + "FROM MstrUserLevels ";
            strSQL = strSQL + "ORDER BY UserLevelNumber";
            return BLDataAccess.ExecuteDataQuery(strSQL);
        }

        public DataTable ListUserName(int intUserLevel)
        {
            string strSQL;
            strSQL = "SELECT UserNumber AS NumberColumn, UserName AS NameColumn ";
            strSQL = strSQL + "FROM MstrUsers ";
            strSQL = strSQL + "WHERE (UserLevelNumber = @p0) ";
            strSQL = strSQL + "ORDER BY UserName";
            return DAParameterQuery.Execute(strSQL, intUserLevel);
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool blnDeleted;
                string strSQL;
                strSQL = "DELETE FROM MstrUsers WHERE (UserNumber = @p0)";
                blnDeleted = DAParameterQuery.Execute(strSQL, lngKeyNumber) != null;
                objErr = DAParameterQuery.objErr;
                return blnDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAMstrUsers : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveUserLocation(BOUserLocation boMain)
        {
            string strSQL;
            // Delete then insert leaves one location row per user. The insert runs whatever the
            // delete returns.
            DeleteUserLocation(boMain);
            strSQL = "INSERT INTO ConfigUserLocation (UserNumber, LocationNumber) ";
            strSQL = strSQL + "VALUES (@p0, @p1)";
            return DAParameterQuery.Execute(strSQL, boMain.UserNumber, boMain.LocationNumber) != null;
        }

        public int SelectUserLocation(long lngUserNumber)
        {
            string strSQL;
            DataTable dtbTable;
            strSQL = "SELECT LocationNumber FROM ConfigUserLocation ";
            strSQL = strSQL + "WHERE (UserNumber = @p0)";
            dtbTable = DAParameterQuery.Execute(strSQL, lngUserNumber);
            // Gives 0 when the user has no location row; only the first row is read.
            return (dtbTable == null || dtbTable.Rows.Count == 0) ? 0 : BLCommon.UnboxInteger(dtbTable.Rows[0]["LocationNumber"]);
        }

        public bool DeleteUserLocation(BOUserLocation boMain)
        {
            string strSQL;
            strSQL = "DELETE FROM ConfigUserLocation WHERE (UserNumber = @p0)";
            // Removes every location row for the user.
            return DAParameterQuery.Execute(strSQL, boMain.UserNumber) != null;
        }
    }
}
