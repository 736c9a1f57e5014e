/*
 * Decides whether the logged-in user may act, based on a privilege string of digit characters. A
 * BOGlobal.UserTypeNumber of 1 passes every check; for any other user the string decides. One
 * overload tests whether the whole string is non-zero, and the other reads the single character
 * chosen by an ePrivileges value. Both append seven '0' characters first, and both return false on
 * any exception after recording it in objErr.
 */
using System;
using BasicTools.BOL;

namespace BasicTools.BLL
{
    public class BLUserPrivilege
    {
        public static BOError objErr = new BOError();

        #region Operations
        public static bool PrivilegeValidation(string strPrivilege)
        {
            long lngPrivilege = 0;
            bool blnPrivilege = false;

            try
            {
                //Above Administrator is having all Privileges

                if (BOGlobal.UserTypeNumber == 1)
                    blnPrivilege = true;
                else
                {
                    //Convert String to Binary Privileges

                    strPrivilege += "0000000";
                    // The result is true when BLCommon.UnboxLongInt yields a non-zero value.
                    // Appending to a null string gives "0000000".
                    lngPrivilege = BLCommon.UnboxLongInt(strPrivilege);

                    blnPrivilege = Convert.ToBoolean(lngPrivilege);
                }

                return blnPrivilege;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : PrivilegeValidation", Err.Message);
                return false;
            }
        }

        public static bool PrivilegeValidation(string strPrivilege, ePrivileges eAction)
        {
            byte bytAction = 0;
            byte bytPrivilege = 0;

            string strPadding = "";
            bool blnPrivilege = false;

            try
            {
                // Tests the type number directly, so BOGlobal.TestMode, which makes
                // IsAdministrator true, grants nothing here.
                if (BOGlobal.UserTypeNumber == 1)
                    blnPrivilege = true;
                else
                {
                    //Set Padding
                    strPadding = new String('0', 7);
                    
                    strPrivilege += strPadding;
                    bytAction = BLCommon.UnboxByte(Convert.ToByte(eAction));
                    // ePrivileges values are 1-based positions. For "1101000", View (2) reads '1'
                    // and is allowed, while Edit (3) reads '0' and is refused. The seven-zero
                    // padding makes a position past the end of a short string read as '0' instead
                    // of throwing.
                    bytPrivilege = BLCommon.UnboxByte(strPrivilege.Substring(bytAction - 1, 1));
                    blnPrivilege = Convert.ToBoolean(bytPrivilege);
                }

                return blnPrivilege;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : PrivilegeValidation", Err.Message);
                return false;
            }
        }

        #endregion
    }
}
