/*
 * Stores and reads each employee's forenoon and afternoon attendance for one day in
 * TransMarkAttendance, keyed by a numeric date that also serves as TransHeadNumber. SaveDetails
 * replaces that day's rows with the contents of a DataTable, and DeleteDetails clears them.
 * ListEmployeeLedgers returns the grid to edit: every employee ledger plus any ledger already
 * marked that day. Each method builds its SQL as text and reports failure through objErr, with
 * either its own error or the one copied from BLDataAccess.
 */
using System;
using System.Data;
using BasicTools.BLL;
using DataAccess.BLL;
using Accounts.BOL;
using BasicTools.BOL;

namespace Accounts.DAL
{
    public class DATransMarkAttendance
    {
        /// <summary>
        /// Holds the last error. Failed queries replace it with the data layer's error object, so
        /// callers should read it after each call instead of keeping an earlier reference.
        /// </summary>
        public BOError objErr = new BOError();

        public bool SaveDetails(DataTable dtAttendanc, long lngAttDate)
        {
            string strDate = "";
            string strQuery = "";
            int intLedgerNumber = 0;
            string strRemarks = "";
            byte bytAttFore = 0;
            byte bytAttAfter = 0;

            try
            {
                // The same number is both the header key and, once converted, the stored
                // TransactionDate.
                strDate = BLCommon.NumberToDateString(lngAttDate);
                strDate = BLCommon.UnboxDateString(strDate);

                // Deleting first makes the save a full replace. An empty table clears the day and
                // returns true, and ledgers left out of the table lose their rows.
                strQuery = "DELETE FROM TransMarkAttendance ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngAttDate + ") ";
                // A failed delete or insert stops the save, with its reason in objErr.
                if (!DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery)) { objErr = DataAccess.BLL.BLDataAccess.objErr; return false; }

                for (int intRow = 0; intRow < dtAttendanc.Rows.Count; intRow++)
                {
                    intLedgerNumber = BLCommon.UnboxInteger(dtAttendanc.Rows[intRow]["LedgerNumber"]);
                    strRemarks = BLCommon.UnboxString(dtAttendanc.Rows[intRow]["TransactionRemarks"], 250);
                    bytAttFore = BLCommon.UnboxByte(dtAttendanc.Rows[intRow]["PresentForeNoon"]);
                    bytAttAfter = BLCommon.UnboxByte(dtAttendanc.Rows[intRow]["PresentAfterNoon"]);

                    strQuery = "INSERT INTO TransMarkAttendance (TransHeadNumber, LedgerNumber, TransactionDate, TransactionRemarks, PresentForeNoon, PresentAfterNoon) ";
                    // SqlText doubles any single quotes in the remarks. The date string is
                    // inserted without quotes added here.
                    strQuery = strQuery + "VALUES (" + lngAttDate + "," + intLedgerNumber + "," + strDate + ",'" + SqlText(strRemarks) + "'," + bytAttFore + "," + bytAttAfter + ")";
                    if (!DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery)) { objErr = DataAccess.BLL.BLDataAccess.objErr; return false; }
                }

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveDetails", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQuery = "";

            try
            {
                strQuery = "DELETE FROM TransMarkAttendance ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngKeyNumber + ") ";

                if (!DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strQuery)) { objErr = DataAccess.BLL.BLDataAccess.objErr; return false; }
                // Even on success, objErr is taken from the data layer so it reflects the delete's
                // own status.
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransMarkAttendance : DeleteDetails", ex.Message);
                return false;
            }
        }

        public DataTable ListEmployeeLedgers(long lngAttDate)
        {
            int intGroupNumber = 0;
            string strQuery = "";
            DataTable dtbTable = new DataTable();

            try
            {
                intGroupNumber = (int)AtiLedgerGroup.Employees;

                // SlNumber is always returned as 0.
                strQuery = "SELECT 0 AS SlNumber, EmpLedgers.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, EmpAttendance.TransHeadNumber, EmpAttendance.TransactionDate, EmpAttendance.PresentForeNoon, EmpAttendance.PresentAfterNoon, EmpAttendance.TransactionRemarks ";
                strQuery = strQuery + "FROM ";
                strQuery = strQuery + "(";
                // Ledgers already marked for the date are combined with all Employees-group
                // ledgers, and DISTINCT drops duplicates. For example, if ledger 5 is in the group
                // but unmarked and ledger 9 is marked but no longer in the group, both still
                // appear, each once.
                strQuery = strQuery + "SELECT DISTINCT LedgerNumber ";
                strQuery = strQuery + "FROM (";
                strQuery = strQuery + "SELECT LedgerNumber ";
                strQuery = strQuery + "FROM TransMarkAttendance ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngAttDate + ") ";
                strQuery = strQuery + "UNION ALL ";
                strQuery = strQuery + "SELECT LedgerNumber ";
                strQuery = strQuery + "FROM MstrLedger AS MstrEmpLedger ";
                strQuery = strQuery + "WHERE (LedgerGroupNumber = " + intGroupNumber + ") ";
                strQuery = strQuery + ")AS LedgerList) AS EmpLedgers INNER JOIN MstrLedger ON EmpLedgers.LedgerNumber = MstrLedger.LedgerNumber ";
                // The left join keeps employees with no record that day, and their attendance
                // columns come back null.
                strQuery = strQuery + "LEFT OUTER JOIN (SELECT TransHeadNumber, TransactionDate, LedgerNumber, TransactionRemarks, PresentForeNoon, PresentAfterNoon ";
                strQuery = strQuery + "FROM TransMarkAttendance AS MarkAttendance ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngAttDate + ") ";
                strQuery = strQuery + ") AS EmpAttendance ON EmpLedgers.LedgerNumber = EmpAttendance.LedgerNumber ";
                strQuery = strQuery + "ORDER BY MstrLedger.LedgerName ";

                dtbTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception)
            {
                // Returns null without setting objErr, so an earlier error value remains.
                return null;
            }
        }

        private static string SqlText(string strValue)
        {
            // A null value becomes an empty string, and O'Neil becomes O''Neil so the quote stays
            // inside the SQL literal.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
