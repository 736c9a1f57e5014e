/*
 * Handles wage-payment headers in TransWagesHead and the lookups that prefill a wages grid.
 * SaveDetails passes a validation gate, then updates or inserts depending on EditMode;
 * InsertDetails takes a fresh key from NextKeyNumber and writes it back onto the object.
 * FindDetails builds an object from SeekDetails, SearchDetails lists headers by key or date range,
 * and DeleteDetails also clears the AccTransaction rows posted for the wages transaction type.
 * ListEmployeeLedgers and ListEmployeeWorkingDays build per-employee wage rows, the latter from
 * attendance, and AccountTransaction supplies head-plus-detail rows. Errors are recorded in the
 * inherited objErr.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using DataAccess.BLL;
using Accounts.BOL;
using TransTools.BOL;
using TransTools.DAL;

namespace Accounts.DAL
{
    /// <summary>
    /// objErr and NextKeyNumber come from DATransHead.
    /// </summary>
    public class DATransWagesHead : DATransHead
    {
        /// <summary>
        /// Returns false without touching the database when SaveValidation rejects boMain;
        /// otherwise it returns the result of the update or the insert.
        /// </summary>
        public bool SaveDetails(BOTransWagesHead boMain)
        {
            bool blnReturn = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    { blnReturn = EditDetails(boMain); }
                    else
                    { blnReturn = InsertDetails(boMain); }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransWagesHead boMain)
        {
            string strColumns = "";
            string strQuery = "";

            try
            {
                // The key is assigned before the insert and stored on boMain, so after a
                // successful save the caller holds the new TransHeadNumber that EditDetails later
                // matches on.
                boMain.TransHeadNumber = NextKeyNumber(boMain);

                strColumns = "INSERT INTO TransWagesHead(TransHeadNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, AccountType, LedgerTypeNumber, LedgerNumber, TransactionStart, TransactionStop)";
                // TransactionDate, TransactionStart, TransactionStop and AccountType are placed
                // without quotes. CustomerName and TransactionRemarks are quoted and passed
                // through SqlText, and the other numeric fields are converted to Int64, Double or
                // Int16 first.
                strQuery = "VALUES (" + Convert.ToInt64(boMain.TransHeadNumber) + ", " + boMain.TransactionDate + ", '" + SqlText(boMain.CustomerName) + "', " + Convert.ToDouble(boMain.TransactionAmount) + ", '" + SqlText(boMain.TransactionRemarks) + "', " + boMain.AccountType + ", " + Convert.ToInt16(boMain.LedgerTypeNumber) + ", " + Convert.ToInt64(boMain.LedgerNumber) + ", " + boMain.TransactionStart + ", " + boMain.TransactionStop + ")";

                bool blnReturn = BLDataAccess.ExecuteNonQuery(strColumns + strQuery);
                // objErr takes the data access layer's error object, so a false return carries its
                // reason there.
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransWagesHead boMain)
        {
            try
            {
                // Rewrites every header column except the key. The row is chosen by the existing
                // TransHeadNumber, so an object that was never inserted matches no row.
                string strQuery = "UPDATE TransWagesHead SET TransactionDate = " + boMain.TransactionDate + ", CustomerName = '" + SqlText(boMain.CustomerName) + "', TransactionAmount = " + Convert.ToDouble(boMain.TransactionAmount) + ", AccountType = " + boMain.AccountType + ", LedgerTypeNumber = " + Convert.ToInt16(boMain.LedgerTypeNumber) + ", LedgerNumber = " + Convert.ToInt64(boMain.LedgerNumber) + ", TransactionStart = " + boMain.TransactionStart + ", TransactionStop = " + boMain.TransactionStop + ", TransactionRemarks = '" + SqlText(boMain.TransactionRemarks) + "' ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                bool blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : EditDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();
            long intSlNo = 1;

            try
            {
                strQuery = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, CustomerName, TransactionRemarks, TransactionAmount ";
                strQuery = strQuery + "FROM TransWagesHead ";

                // A nonzero TransKeyNumber wins over the date range; when neither applies, every
                // header is listed.
                if (boSearch.TransKeyNumber != 0)
                {
                    strQuery = strQuery + "WHERE (TransHeadNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition)
                {
                    // Dates are sent as quoted dd/MMM/yyyy text, and BETWEEN includes both end
                    // dates.
                    strQuery = strQuery + "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                strQuery = strQuery + "ORDER BY TransactionDate DESC;";

                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                // Rows arrive newest first, and SlNumber numbers them in that order: with three
                // rows, the newest gets 1 and the oldest gets 3.
                dtbTable.Select().ToList().ForEach(delegate (DataRow rw)
                {
                    rw["SlNumber"] = intSlNo++;
                });
            }
            catch (Exception ex)
            {
                // The error is recorded but not rethrown, and dtbTable is returned as it stands.
                objErr.SetError(-1, "DATransWagesHead : ListDetailsTable", ex.Message);
            }

            return dtbTable;
        }

        public BOTransWagesHead FindDetails(long lngKeyNumber)
        {
            DataTable dtbTable = new DataTable();
            BOTransWagesHead boMain = new BOTransWagesHead();

            try
            {
                dtbTable = SeekDetails(lngKeyNumber);
                // When no row matches, the object is returned with no field set here; a null
                // return means an exception happened instead.
                if (dtbTable.Rows.Count != 0)
                {
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["TransHeadNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionDate"], 250);
                    boMain.TransactionAmount = BLCommon.UnboxDouble(dtbTable.Rows[0]["TransactionAmount"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionRemarks"], 250);
                    boMain.AccountType = BLCommon.UnboxInteger(dtbTable.Rows[0]["AccountType"]);
                    boMain.LedgerTypeNumber = BLCommon.UnboxByte(dtbTable.Rows[0]["LedgerTypeNumber"]);
                    boMain.LedgerNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["LedgerNumber"]);
                    boMain.TransactionStart = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionStart"], 250);
                    boMain.TransactionStop = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionStop"], 250);

                    // A stored AccountType of 0 is read as 1, so such a row reloads, and saves
                    // again, with account type 1.
                    if (boMain.AccountType == 0)
                    { boMain.AccountType = 1; }
                }

                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : FindDetails", ex.Message);
                return null;
            }
        }

        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();

            try
            {
                strQuery = "SELECT TransHeadNumber, TransactionDate, TransactionAmount, TransactionRemarks, AccountType, LedgerTypeNumber, LedgerNumber, TransactionStart, TransactionStop ";
                strQuery = strQuery + "FROM TransWagesHead ";
                strQuery = strQuery + "WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : SeekDetails", ex.Message);
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            string strQuery = "";

            try
            {
                // AccTransaction rows are matched on both the EmployeeWages type and the head
                // number, so rows of other transaction types with the same head number stay.
                const int intTransType = (int)BasicTools.BOL.eTransTypes.EmployeeWages;

                strQuery = "DELETE FROM AccTransaction ";
                strQuery = strQuery + "WHERE (TransTypeNumber = " + intTransType + ") AND (TransHeadNumber = " + lngKeyNumber + ")";
                bool blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);

                strQuery = "DELETE FROM TransWagesHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                // The header is deleted after its AccTransaction rows, and the returned value
                // reflects only this second delete.
                blnReturn = BLDataAccess.ExecuteNonQuery(strQuery);

                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOTransWagesHead boTrans)
        {
            bool blnReturn = true;
            DATransValidation daValidation = new DATransValidation();

            try
            {
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransWagesHead : SaveValidation", ex.Message);
                return false;
            }
        }

        public DataTable AccountTransaction(long lngTransHeadNumber)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();

            try
            {
                // Returns one row per TransWagesDetails line of this header, so a header with no
                // detail lines returns no rows. The remarks join the customer name, header remarks
                // and line remarks with spaces, each NULL treated as empty: 'Site', NULL and
                // 'Bonus' give 'Site  Bonus'.
                strQuery = "SELECT TransWagesHead.TransHeadNumber, TransWagesHead.TransactionDate, ISNULL(TransWagesHead.CustomerName, '') + ' ' + ISNULL(TransWagesHead.TransactionRemarks, '') + ' ' + ISNULL(TransWagesDetails.WagesRemarks, '') AS TransactionRemarks, TransWagesHead.AccountType, TransWagesHead.LedgerNumber, TransWagesHead.TransactionAmount, TransWagesDetails.LedgerNumber AS LedgerNumberEmployee, TransWagesDetails.TotalWages, TransWagesDetails.AdditionTotal, TransWagesDetails.DeductionTotal, TransWagesDetails.WagesNetAmount ";
                strQuery = strQuery + "FROM TransWagesHead INNER JOIN TransWagesDetails ON TransWagesHead.TransHeadNumber = TransWagesDetails.TransHeadNumber ";
                strQuery = strQuery + "WHERE (TransWagesHead.TransHeadNumber = " + lngTransHeadNumber + ")";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SavedAccountsInformation", ex.Message);
                return null;
            }
        }

        public DataTable ListEmployeeLedgers(int intAccGroup)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();

            try
            {
                strQuery = "SELECT 0 AS SlNumber, MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedgerDetails.DailyWagesAmount AS DailyWages, ";

                // Piece-rate employees start at one working day, with the daily amount as both
                // total and net. The Employees branch and the fallback are identical and start
                // every value at zero.
                if (intAccGroup == (int)AtiLedgerGroup.PieceRateEmployees)
                {
                    strQuery = strQuery + "1 AS WorkingDays, MstrLedgerDetails.DailyWagesAmount AS TotalWages, MstrLedgerDetails.DailyWagesAmount AS WagesNetAmount ";
                }
                else if (intAccGroup == (int)AtiLedgerGroup.Employees)
                {
                    strQuery = strQuery + "0.0 AS WorkingDays, 0.0 AS TotalWages, 0.0 AS WagesNetAmount ";
                }
                else
                {
                    strQuery = strQuery + "0.0 AS WorkingDays, 0.0 AS TotalWages, 0.0 AS WagesNetAmount ";
                }

                // The LEFT OUTER JOIN keeps ledgers that have no MstrLedgerDetails row, giving
                // them a NULL DailyWages, and NULL totals in the piece-rate case.
                strQuery = strQuery + "FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";

                strQuery = strQuery + "WHERE (MstrLedger.LedgerGroupNumber = " + intAccGroup + ") ";
                strQuery = strQuery + "ORDER BY MstrLedger.LedgerName ";
                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception)
            {
                // Any exception yields null and leaves objErr unchanged.
                return null;
            }
        }

        public DataTable ListEmployeeWorkingDays(string strStartDate, string strStopDate)
        {
            string strQuery = "";
            DataTable dtbTable = new DataTable();
            const int intLedgerGroup = (int)AtiLedgerGroup.Employees;

            try
            {
                // Both dates pass through UnboxDateString and are placed unquoted in the BETWEEN,
                // the same way the attendance layer writes TransactionDate.
                strStartDate = BLCommon.UnboxDateString(strStartDate);
                strStopDate = BLCommon.UnboxDateString(strStopDate);

                strQuery = "SELECT 0 AS SlNumber, MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedgerDetails.DailyWagesAmount AS DailyWages, ROUND(EmployeeAttendance.WorkingDays, 2) AS WorkingDays, ";
                strQuery = strQuery + "(MstrLedgerDetails.DailyWagesAmount * EmployeeAttendance.WorkingDays) AS TotalWages, (MstrLedgerDetails.DailyWagesAmount * EmployeeAttendance.WorkingDays) AS WagesNetAmount ";
                strQuery = strQuery + "FROM MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                // Each half-day mark counts as half a day: 5 forenoons and 4 afternoons sum to 9,
                // and 9 / 2.0 gives 4.5 days, with the 2.0 keeping the division from truncating.
                // With a daily wage of 400, total and net are 400 × 4.5 = 1800. ROUND trims only
                // the displayed days to two decimals, while the totals use the unrounded value.
                strQuery = strQuery + "LEFT OUTER JOIN (SELECT LedgerNumber, ((SUM(PresentForeNoon) + SUM(PresentAfterNoon)) / 2.0) AS WorkingDays ";
                strQuery = strQuery + "FROM TransMarkAttendance ";
                strQuery = strQuery + "WHERE (TransactionDate BETWEEN " + strStartDate + " AND " + strStopDate + ")";
                // An employee with no attendance in the range, or no daily wage, gets NULL days or
                // wages from the outer joins rather than zero.
                strQuery = strQuery + "GROUP BY LedgerNumber) AS EmployeeAttendance ON MstrLedger.LedgerNumber = EmployeeAttendance.LedgerNumber ";
                strQuery = strQuery + "WHERE (MstrLedger.LedgerGroupNumber = " + intLedgerGroup + ") ";
                strQuery = strQuery + "ORDER BY MstrLedger.LedgerName ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
