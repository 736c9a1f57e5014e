/*
 * Reads one stored privilege value for a user and privilege number by joining ConfigPrivilegeItems
 * to ConfigPrivilegeValues, and returns the first row's value as a string. An empty string comes
 * back both when no row matches and when the query fails, so callers can tell the two apart only
 * through objErr.
 */
using System;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BOL;

namespace MasterTools.DAL
{
    public class DAMstrUserPrivileges : DAMasterBasic
    {
        /// <summary>
        /// Get the user privilages for the specified number
        /// </summary>
        public string GetPrivilegeValues(long lngUserNumber, long lngPrivilegeNumber)
        {
            string strCommText;
            string strResult="";
            System.Data.DataTable dtPrivilege = new System.Data.DataTable();
            try
            {
                strCommText = "SELECT ConfigPrivilegeValues.PrivilegeValue  ";
                strCommText = strCommText + "FROM ConfigPrivilegeItems LEFT JOIN ConfigPrivilegeValues ON ConfigPrivilegeItems.PrivilegeNumber = ConfigPrivilegeValues.PrivilegeNumber ";
                // The filter on ConfigPrivilegeValues.UserNumber keeps only items that have a
                // value row for this user.
                strCommText = strCommText + "WHERE ((ConfigPrivilegeValues.UserNumber) = " + lngUserNumber + ") ";
                strCommText = strCommText + "AND ((ConfigPrivilegeItems.PrivilegeNumber) = " + lngPrivilegeNumber + ")";
                strCommText = strCommText + "ORDER BY ConfigPrivilegeItems.PrivilegeNumber ";

                dtPrivilege = BLDataAccess.ExecuteDataQuery(strCommText);
                // When several rows match, only the first one's value is returned.
                if (dtPrivilege.Rows.Count != 0)
                {
                    strResult = BasicTools.BLL.BLCommon.UnboxString(dtPrivilege.Rows[0]["PrivilegeValue"], 250);
                }
            }
            catch (Exception err)
            {
                strResult = "";
                objErr.SetError(-1, "DAMstrUserPrivileges : GetPrivilegeValues",err.Message);
            }
            return strResult;
        }
    }
}
