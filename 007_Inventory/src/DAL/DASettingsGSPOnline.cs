/*
 * Fetches the customer code registered for a GST number from an online database and, when it looks
 * valid, stores it as the local company code. The online lookup only runs after OpenVPSConnection
 * points the static ExtraAccess settings at the online server and a connection check succeeds. The
 * update is then sent through DataAccess instead. Any exception yields 0.
 */
using System;
using System.Data;

namespace Inventory.DAL
{
    public class DASettingsGSPOnline
    {
        public Int64 CustomerCodeSearch(string strGSTNumber)
        {
            Int64 returnValue = 0;
            string strSql = "";
            bool blnOpen = false;
            DataTable dtbl = new DataTable();

            try
            {
                // If the connection check fails, no query is run and the initial 0 is returned.
                blnOpen = OpenVPSConnection();

                if (blnOpen == true)
                {
                    strSql = "SELECT CustomerCode ";
                    strSql += "FROM CustomerMaster ";
                    strSql += "WHERE (GSTNumber = '" + (strGSTNumber ?? "").Replace("'", "''") + "')";

                    returnValue = ExtraAccess.BLL.BLExtraAccess.ExecuteNonScalarQuery(strSql);

                    // Only a code of exactly ten characters is saved. For example, 1234567890 is
                    // written, while 0 (the value returned when nothing is found) has length 1 and
                    // is skipped.
                    if (returnValue.ToString().Length == 10)
                    {
                        strSql = "UPDATE ConfigCompany ";
                        strSql += "SET CompanyCode = '" + returnValue + "'";
                        strSql += "WHERE (CompanyNumber = 1)";

                        // The update's success flag is stored but not checked, so the code is
                        // returned even if the update fails.
                        blnOpen = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        public bool OpenVPSConnection()
        {
            bool blnOpen = false;
            try
            {
                // These static properties are shared, so setting them here changes which server
                // ExtraAccess targets for any later call.
                ExtraAccess.BOL.BOExtraAccess.ServerName = SQLExtraAccess.BOL.BOExtraAccess.ServerOnline;
                ExtraAccess.BOL.BOExtraAccess.DatabaseName = SQLExtraAccess.BOL.BOExtraAccess.DatabaseOnline;
                ExtraAccess.BOL.BOExtraAccess.UserName = "<db-user>";
                ExtraAccess.BOL.BOExtraAccess.Password = "<db-password>";

                ExtraAccess.BLL.BLExtraAccess blExtraAccess = new ExtraAccess.BLL.BLExtraAccess();
                // The result of this check is what CustomerCodeSearch uses to decide whether to
                // query.
                blnOpen = blExtraAccess.CheckConnection();

                return blnOpen;
            }
            catch (Exception ex)
            {
                return (false);
            }
        }

    }
}
