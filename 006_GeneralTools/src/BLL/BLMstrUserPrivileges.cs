/*
 * Business logic for user privileges. It lists privilege items and the stored values for a user or
 * user level, and answers access checks for the logged-in user, whose details it reads from
 * BOGlobal. A user of type 1 skips the database: it gets "1111111", or true for a menu check. The
 * save methods check their arguments first and record failures as code-1 messages for the user.
 * Exceptions are recorded with code -1 and return null, an empty string or false.
 */
namespace GeneralTools.BLL
{
    public class BLMstrUserPrivileges : MasterTools.BLL.BLMasterBasic
    {
        #region Field Functions

        public System.Data.DataTable ListPrivilegeItems()
        {
            System.Data.DataTable dtbPrivilege = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // Returns the privilege item list exactly as the data layer builds it. objErr is
                // not refreshed on success.
                dtbPrivilege = daPrivilege.ListPrivilegeItems();
                return dtbPrivilege;
            }

            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : ListPrivilegeItems", ex.Message);
                return null;
            }
        }

        public System.Data.DataTable ListUserPrivilegeValues(long lngUserNumber)
        {
            System.Data.DataTable dtbPrivilege = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // Lists the values stored for one user. Any exception returns null, with the error
                // in objErr.
                dtbPrivilege = daPrivilege.ListUserPrivilegeValues(lngUserNumber);
                return dtbPrivilege;
            }

            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : ListUserPrivilegeValues", ex.Message);
                return null;
            }
        }

        public System.Data.DataTable ListUserLevelPrivilegeValues(long lngUserNumber)
        {
            System.Data.DataTable dtbPrivilege = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // Same as ListUserPrivilegeValues, but the data layer reads the level-based values
                // for the number passed.
                dtbPrivilege = daPrivilege.ListUserLevelPrivilegeValues(lngUserNumber);
                return dtbPrivilege;
            }

            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : ListUserLevelPrivilegeValues", ex.Message);
                return null;
            }
        }

        public System.Data.DataTable UserPrivilegeValues(long lngUserNumber)
        {
            System.Data.DataTable dtbPrivilege = new System.Data.DataTable();
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // The data layer's table goes back unchanged. An exception returns null and is
                // recorded under this method's name.
                dtbPrivilege = daPrivilege.UserPrivilegeValues(lngUserNumber);
                return dtbPrivilege;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : UserPrivilegeValues", ex.Message);
                return null;
            }
        }

        public static string GetPrivilegeValues(long lngPrivilegeNumber)
        {
            long lngUserNumber = 0;
            string strValues = "";
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // User type 1 gets seven '1' characters with no database query.
                if (BasicTools.BOL.BOGlobal.UserTypeNumber == 1)
                {
                    strValues = new string('1', 7);//  "1111111";
                }
                else
                {
                    lngUserNumber = BasicTools.BOL.BOGlobal.UserNumber;
                    // For every other user type, the value string is read for the logged-in user
                    // and the given privilege.
                    strValues = daPrivilege.GetPrivilegeValues(lngUserNumber, lngPrivilegeNumber);
                }
                return strValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : GetPrivilegeValues", ex.Message);
                // An exception returns an empty string, which is distinct from both the all-'1'
                // bypass and any stored value.
                return "";
            }
        }

        /// <summary>
        /// Instance variant that checks any user number. The type-1 bypass applies only when the
        /// user being checked is the logged-in user.
        /// </summary>
        public string GetPrivilegeValues(long lngUserNumber, long lngPrivilegeNumber)
        {
            string strValues = "";
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // The bypass needs both conditions. An administrator checking another user's
                // number still gets that user's stored values from the database.
                if (BasicTools.BOL.BOGlobal.UserTypeNumber == 1 && lngUserNumber == BasicTools.BOL.BOGlobal.UserNumber)
                    strValues = new string('1', 7); //"1111111";
                else
                    strValues = daPrivilege.GetPrivilegeValues(lngUserNumber, lngPrivilegeNumber);

                return strValues;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : GetPrivilegeValues", ex.Message);
                return "";
            }
        }

        public static bool MenuPrivilegeStatus(string strPrivilegeNumber)
        {
            bool blnValue = false;
            long lngUserNumber = 0;
            long lngPrivilegeNumber = 0;
            string strPrivilegeValue = "";
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // User type 1 passes every menu check at once, before the privilege number is even
                // parsed.
                if (BasicTools.BOL.BOGlobal.UserTypeNumber == 1)
                    return true;

                lngUserNumber = BasicTools.BOL.BOGlobal.UserNumber;
                // The privilege number comes in as text and is converted with
                // BLCommon.UnboxLongInt before the lookup.
                lngPrivilegeNumber = BasicTools.BLL.BLCommon.UnboxLongInt(strPrivilegeNumber);
                strPrivilegeValue = daPrivilege.GetPrivilegeValues(lngUserNumber, lngPrivilegeNumber);
                // Access is granted when the stored value string converts to a nonzero number. A
                // value that converts to 0 denies it.
                if (BasicTools.BLL.BLCommon.UnboxLongInt(strPrivilegeValue) != 0)
                    blnValue = true;

                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : MenuPrivilegeStatus", ex.Message);
                return false;
            }
        }
        #endregion

        #region Save Functions
        public bool SaveUserPrivileges(long lngUserNumber, System.Data.DataTable dtUserRights)
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // The database is written only if the user number is nonzero and the rights table
                // has rows.
                if (SaveValidation(lngUserNumber, dtUserRights))
                {
                    blnValue = daPrivilege.SaveUserPrivileges(lngUserNumber, dtUserRights);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool SaveUserLevelPrivileges(long lngUserLevelNumber, System.Data.DataTable dtUserRights)
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // Uses the same validation as user saves, so a level number of 0 is rejected with
                // the message "Please select the User".
                if (SaveValidation(lngUserLevelNumber, dtUserRights))
                {
                    blnValue = daPrivilege.SaveUserLevelPrivileges(lngUserLevelNumber, dtUserRights);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : SaveDetails", ex.Message);
                return false;
            }
        }

        private bool SaveValidation(long lngUserNumber, System.Data.DataTable dtUserRights)
        {
            MasterTools.BLL.BLMasterValidation blValidate = new MasterTools.BLL.BLMasterValidation();

            try
            {
                // A zero user or level number is refused with code 1, the code used for messages
                // shown to the user.
                if (lngUserNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please select the User");
                    return false;
                }
                // An empty rights table is refused. A null table makes this line throw, which is
                // recorded with code -1 and returns false.
                if (dtUserRights.Rows.Count == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Privileges not specified");
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool SaveSubUserPrivileges(long lngUserLevelNumber)
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // A level number of 0 is refused before the data layer is called.
                if (lngUserLevelNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please select the User Level");
                    return false;
                }

                // objErr is replaced by the data layer's error object only after this call.
                // Validation failures keep the message set above.
                blnValue = daPrivilege.SaveSubUserPrivileges(lngUserLevelNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnValue;
            }

            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : SaveSubUserPrivileges", ex.Message);
                return false;
            }
        }

        public bool SaveDefaultPrivileges(int intUserLevelNumber, long lngUserNumber)
        {
            bool blnValue = false;
            GeneralTools.DAL.DAMstrUserPrivileges daPrivilege = new GeneralTools.DAL.DAMstrUserPrivileges();

            try
            {
                // Both numbers must be nonzero. If either is 0, the method stops here with a
                // single combined message.
                if (intUserLevelNumber == 0 || lngUserNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please select the User and User Level");
                    return false;
                }

                blnValue = daPrivilege.SaveDefaultPrivileges(intUserLevelNumber, lngUserNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnValue;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : SaveDefaultPrivileges", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
