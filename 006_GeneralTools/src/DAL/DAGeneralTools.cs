/*
 * Fetches the current date from the database server, falling back to the local machine's date if
 * the query returns no row or throws.
 */
using System;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using System.Data;
using System.Windows.Forms;

namespace GeneralTools.DAL
{
    internal class DAGeneralTools
    {
        /// <summary>
        /// Starts from the local date, which is also the result when the query yields no row or
        /// throws. The query uses GETDATE() normally and DATE() when BLDataAccess reports the MDB
        /// engine.
        /// </summary>
        public DateTime SelectServerDate()
        {
            string strSQL = "";
            DateTime dtmTodaysDate = new DateTime();

            DataTable dtbRecords = new DataTable();
            try
            {
                dtmTodaysDate = System.DateTime.Today;

                strSQL = "SELECT GETDATE() AS TodaysDate";

                if (BLDataAccess.IsMDBEngine)
	            {
                    strSQL = "SELECT DATE() AS TodaysDate";
	            }
                dtbRecords = BLDataAccess.ExecuteDataQuery(strSQL);

                if (dtbRecords.Rows.Count != 0)
                {
                    dtmTodaysDate = System.Convert.ToDateTime(BLCommon.DateDataBoxing(dtbRecords.Rows[0]["TodaysDate"]));
                }

                return dtmTodaysDate;
            }
            catch (Exception)
            {
                return dtmTodaysDate;
            }
        }

    }
}
