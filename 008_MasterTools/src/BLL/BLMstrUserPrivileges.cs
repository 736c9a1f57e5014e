/*
 * Returns the privilege string for one privilege number and the logged-in user, read from the
 * global session values in BOGlobal. Users of type 1 get a fixed string of seven '1' characters
 * with no database lookup. Every other user gets whatever DAMstrUserPrivileges returns for their
 * user number.
 */
namespace MasterTools.BLL
{
    using System;
    using BasicTools.BOL;
    using MasterTools.DAL;

    public class BLMstrUserPrivileges : BLMasterBasic
    {
        #region BLMstrUserPrivileges Methods

        /// <summary>
        /// Description: Return Privilege Values
        /// </summary>
        /// <param name="lngPrivilegeNumber"></param>
        /// <returns></returns>
        public static string GetPrivilegeValues(long lngPrivilegeNumber)
        {
            long lngUserNumber = 0;
            string strPrivilegeValue = "";
            DAMstrUserPrivileges daMstrUserPrivileges = new DAMstrUserPrivileges();

            try
            {
                // For user type 1 the result is "1111111" regardless of lngPrivilegeNumber. On any
                // exception the method records the error and returns an empty string.
                if (BOGlobal.UserTypeNumber == 1)
                {
                    strPrivilegeValue = new string('1', 7);
                }
                else
                {
                    lngUserNumber = BOGlobal.UserNumber;
                    strPrivilegeValue = daMstrUserPrivileges.GetPrivilegeValues(lngUserNumber, lngPrivilegeNumber);
                }

                return strPrivilegeValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMstrUserPrivileges : GetPrivilegeValues", ex.Message);
                return "";
            }
        }
        #endregion
    }
}
