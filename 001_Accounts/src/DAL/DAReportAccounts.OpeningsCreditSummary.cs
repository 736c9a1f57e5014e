/*
 * Builds SQL text for account reports and stock ledger rows and runs it through BLDataAccess. The
 * two opening methods add a party's opening row for the year to its ledger movements from year
 * start up to a date, and return debit minus credit. The stock value methods delete and then
 * reinsert one TransLedgerOpening row for the current year and location. The credit summaries list
 * parties whose balance is not zero, and ShowJournalDifference runs one of three consistency
 * checks chosen by report type. Every query reads BOGlobal's year number, year start date and
 * location, so these must be set before any call.
 */
using System;
using System.Data;
using BasicTools.BOL;
using TransTools.BOL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        /// <summary>
        /// Per-instance error holder that most methods overwrite with BLDataAccess.objErr after
        /// running a query.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// Static, so the delimiter is read once from BLDataAccess.DateChar when the type is first
        /// initialized, and later changes to it are not seen. The two opening methods read DateChar
        /// directly on each call instead.
        /// </summary>
        private static char chrDate = DataAccess.BLL.BLDataAccess.DateChar;

        /// <summary>
        /// Returns the customer's balance before dtDateOpening as debit minus credit, so a positive
        /// result is a debit balance. Any exception returns 0, which callers cannot tell apart from
        /// a zero balance.
        /// </summary>
        public double CustomerLedgerOpening(long lngCustomerNumber, DateTime dtDateOpening)
        {
            string strCommand = "";
            double dblDebitOpening = 0, dblCreditOpening = 0, dblOpening = 0;
            string strDateParameter = "";
            DataTable dtOpening = new DataTable();
            TimeSpan timeSpan;

            try
            {
                // Picks the date column used to place ledger rows in time. The MDB engine gets
                // TransactionDate alone. BankReconcile is tested last, so when it is set it wins
                // over the engine check and only ReconcileDate is used.
                strDateParameter = "ISNULL(ReconcileDate, TransactionDate)";
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                { strDateParameter = "TransactionDate"; }
                if (Accounts.BOL.BOSettingAccounts.BankReconcile)
                { strDateParameter = "ReconcileDate"; }

                strCommand = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount) AS CreditOpening ";
                strCommand += "FROM( ";

                strCommand += "SELECT DebitAmount, CreditAmount ";
                strCommand += "FROM TransCustomerOpening ";
                strCommand += "WHERE (CustomerNumber = " + lngCustomerNumber + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                { strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") "; }

                // Ledger movements are added only when the opening date is at least one whole day
                // after the year start. TimeSpan.Days truncates, so a year start at midnight and
                // an opening date at 18:00 the same day give Days 0, and only the opening row is
                // used.
                timeSpan = dtDateOpening - BasicTools.BOL.BOGlobal.DateYearStart;
                if (timeSpan.Days > 0)
                {
                    strCommand += "UNION ALL ";
                    strCommand += "SELECT SUM(LedgerDebitAmount) AS DebitAmount, SUM(LedgerCreditAmount) AS CreditAmount ";
                    strCommand += "FROM AccTransDetails ";
                    // The range is half-open: it includes the year start and excludes
                    // dtDateOpening, so transactions dated on the opening date are not part of the
                    // opening balance.
                    strCommand += "WHERE (CustomerNumber = " + lngCustomerNumber + ") AND (" + strDateParameter + " >= " + DataAccess.BLL.BLDataAccess.DateChar + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + ") ";
                    strCommand += "AND (" + strDateParameter + " < " + DataAccess.BLL.BLDataAccess.DateChar + dtDateOpening.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    { strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") "; }
                    // Grouping by the filtered customer collapses the ledger sums into at most one
                    // row. When nothing matches, it yields no row rather than a row of nulls.
                    strCommand += "GROUP BY CustomerNumber ";
                }
                // The outer SUM has no GROUP BY, so the query always returns exactly one row and
                // Rows[0] can be read even when both sources are empty.
                strCommand += ") AS LedgerOpening; ";

                dtOpening = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand); objErr = DataAccess.BLL.BLDataAccess.objErr;
                dblDebitOpening = BasicTools.BLL.BLCommon.UnboxDouble(dtOpening.Rows[0]["DebitOpening"].ToString());
                dblCreditOpening = BasicTools.BLL.BLCommon.UnboxDouble(dtOpening.Rows[0]["CreditOpening"].ToString());

                // Example: opening debit 500 and credit 0, plus ledger debit 200 and credit 300,
                // gives 700 − 300 = 400.
                dblOpening = dblDebitOpening - dblCreditOpening;
                return dblOpening;
            }
            catch (Exception) { return 0; }
        }
        /// <summary>
        /// Same steps as CustomerLedgerOpening, but reads TransMemberOpening and filters
        /// AccTransDetails on MemberNumber.
        /// </summary>
        public double MemberLedgerOpening(long lngMemberNumber, DateTime dtDateOpening)
        {
            string strCommand = "";
            double dblDebitOpening = 0, dblCreditOpening = 0, dblOpening = 0;
            string strDateParameter = "";
            DataTable dtOpening = new DataTable();
            TimeSpan timeSpan;

            try
            {
                strDateParameter = "ISNULL(ReconcileDate, TransactionDate)";
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                { strDateParameter = "TransactionDate"; }
                if (Accounts.BOL.BOSettingAccounts.BankReconcile)
                { strDateParameter = "ReconcileDate"; }

                strCommand = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                strCommand += "FROM( ";

                strCommand += "SELECT DebitAmount, CreditAmount ";
                strCommand += "FROM TransMemberOpening ";
                strCommand += "WHERE (MemberNumber = " + lngMemberNumber + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                { strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") "; }

                timeSpan = dtDateOpening - BasicTools.BOL.BOGlobal.DateYearStart;
                if (timeSpan.Days > 0)
                {
                    strCommand += "UNION ALL ";
                    strCommand += "SELECT SUM(LedgerDebitAmount) AS DebitAmount, SUM(LedgerCreditAmount) AS CreditAmount ";
                    strCommand += "FROM AccTransDetails ";
                    strCommand += "WHERE (MemberNumber = " + lngMemberNumber + ") AND (" + strDateParameter + " >= " + DataAccess.BLL.BLDataAccess.DateChar + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + ") ";
                    strCommand += "AND (" + strDateParameter + " < " + DataAccess.BLL.BLDataAccess.DateChar + dtDateOpening.ToString("dd/MMM/yyyy") + DataAccess.BLL.BLDataAccess.DateChar + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    { strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") "; }
                    strCommand += "GROUP BY MemberNumber ";
                }
                strCommand += ") AS LedgerOpening; ";

                dtOpening = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand); objErr = DataAccess.BLL.BLDataAccess.objErr;
                dblDebitOpening = BasicTools.BLL.BLCommon.UnboxDouble(dtOpening.Rows[0]["DebitOpening"].ToString());
                dblCreditOpening = BasicTools.BLL.BLCommon.UnboxDouble(dtOpening.Rows[0]["CreditOpening"].ToString());

                dblOpening = dblDebitOpening - dblCreditOpening;
                return dblOpening;
            }
            catch (Exception) { return 0; }
        }
        /// <summary>
        /// Replaces the opening row for ledger 61 for the current year and location with the value
        /// returned by dlgCalcStockValueOpening. When that delegate is null the value stays 0, so
        /// the old row is only deleted. The result is the status of the last statement run, and any
        /// exception returns false.
        /// </summary>
        public bool CalculateOpeningStockValue()
        {
            String strCommand = "";
            bool blnRecordSaved = false;
            double dblOpeningValue = 0;

            try
            {
                if (dlgCalcStockValueOpening != null)
                { dblOpeningValue = dlgCalcStockValueOpening(); }

                // Rounded to two places before it is stored, e.g. 1234.567 becomes 1234.57.
                dblOpeningValue = Math.Round(dblOpeningValue, 2);
                // Deleting first makes a rerun replace the row instead of adding a second one.
                // Location is always matched exactly, even when it is 0, unlike the opening
                // queries, which drop the location filter at 0.
                strCommand = "DELETE FROM TransLedgerOpening ";
                strCommand += "WHERE ((LedgerNumber = " + 61 + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + "))";
                blnRecordSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);

                // A zero value leaves no row, and the returned flag then comes from the delete.
                if (dblOpeningValue != 0)
                {
                    strCommand = "INSERT INTO TransLedgerOpening (LedgerNumber, YearNumber, LocationNumber, DebitAmount, CreditAmount)";
                    strCommand += "VALUES (" + 61 + ", " + BasicTools.BOL.BOGlobal.YearNumber + "," + BasicTools.BOL.BOGlobal.LocationNumber + ", " + dblOpeningValue + ", 0)";
                    blnRecordSaved = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                }

                return blnRecordSaved;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Passes ReportStopDate to dlgCalcStockValueClosing through a new BOReportBasic and stores
        /// the result as the ledger 62 row for the current year and location, with the same
        /// delete-then-insert steps. It returns the computed value, not a save status, and the
        /// value is stored without the rounding that the opening method applies. Any exception
        /// returns 0.
        /// </summary>
        public double CalculateClosingStockValue(DateTime ReportStopDate)
        {
            String strCommand = "";
            double dblClosingValue = 0;
            DataTable dtStockCost = new DataTable();
            BOReportBasic boReport = new BOReportBasic();

            try
            {
                boReport.ReportStopDate = ReportStopDate;
                if (dlgCalcStockValueClosing != null)
                { dblClosingValue = dlgCalcStockValueClosing(boReport); }

                strCommand = "DELETE FROM TransLedgerOpening ";
                strCommand += "WHERE ((LedgerNumber = " + 62 + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + "))";
                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);

                if (dblClosingValue != 0)
                {
                    strCommand = "INSERT INTO TransLedgerOpening (LedgerNumber, YearNumber, LocationNumber, DebitAmount, CreditAmount)";
                    strCommand += "VALUES (" + 62 + ", " + BasicTools.BOL.BOGlobal.YearNumber + ", " + BasicTools.BOL.BOGlobal.LocationNumber + ", " + dblClosingValue + ", 0)";
                    DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                }

                return dblClosingValue;
            }
            catch (Exception) { return 0; }
        }
        /// <summary>
        /// Lists every customer whose balance to ReportStopDate is not zero. It adds the year's
        /// opening rows for all locations to AccTransDetails rows whose TransactionDate lies
        /// between the year start and the stop date, both inclusive. The left join keeps ledger
        /// entries that have no MstrCustomer record, with null name, code and phone. HAVING drops
        /// balanced customers. The CASE columns put the net amount on one side only: debit 1000 and
        /// credit 400 give DebitAmount 600 and CreditAmount 0. On an exception it sets objErr and
        /// returns null.
        /// </summary>
        public DataTable ShowCustomerCreditSummary(BOReportBasic boRptBasic)
        {
            string strCommand = "";
            DataTable dtGrid = new DataTable();

            try
            {
                strCommand = "SELECT CustomerLedger.CustomerNumber AS MasterKeyNumber, MstrCustomer.CustomerName, MstrCustomer.CustomerCode, MstrCustomer.PhoneNumber, SUM(CustomerLedger.LedgerDebitAmount) AS SumOfDebitAmount, SUM(CustomerLedger.LedgerCreditAmount) AS SumOfCreditAmount, ";
                strCommand += "CASE WHEN SUM(LedgerDebitAmount) > SUM(LedgerCreditAmount) THEN SUM(LedgerDebitAmount) - SUM(LedgerCreditAmount) ELSE 0 END AS DebitAmount, ";
                strCommand += "CASE WHEN SUM(LedgerDebitAmount) < SUM(LedgerCreditAmount) THEN SUM(LedgerCreditAmount) - SUM(LedgerDebitAmount) ELSE 0 END AS CreditAmount ";
                strCommand += "FROM (";

                strCommand += "SELECT CustomerNumber, DebitAmount AS LedgerDebitAmount, CreditAmount AS LedgerCreditAmount ";
                strCommand += "FROM TransCustomerOpening ";
                strCommand += "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ")";

                strCommand += "UNION ALL ";
                strCommand += "SELECT CustomerNumber, LedgerDebitAmount, LedgerCreditAmount ";
                strCommand += "FROM AccTransDetails ";
                strCommand += "WHERE (TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

                strCommand += ") AS CustomerLedger LEFT OUTER JOIN MstrCustomer ON CustomerLedger.CustomerNumber = MstrCustomer.CustomerNumber ";
                strCommand += "GROUP BY CustomerLedger.CustomerNumber, MstrCustomer.CustomerName, MstrCustomer.CustomerCode, MstrCustomer.PhoneNumber ";
                strCommand += "HAVING (SUM(CustomerLedger.LedgerDebitAmount) <> SUM(CustomerLedger.LedgerCreditAmount)) ";
                strCommand += "ORDER BY MstrCustomer.CustomerName ";

                dtGrid = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand); objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtGrid;
            }
            catch (Exception Ex) { objErr.SetError((SByte)BasicTools.BOL.BOGlobal.ENumError.Exception, "ShowCustomerCreditSummary", Ex.Message); return null; }
        }
        /// <summary>
        /// Same query as ShowCustomerCreditSummary, built over TransMemberOpening and MstrMember
        /// and keyed by MemberNumber.
        /// </summary>
        public DataTable ShowMemberCreditSummary(BOReportBasic boRptBasic)
        {
            string strCommand = "";
            DataTable dtGrid = new DataTable();

            try
            {
                strCommand = "SELECT MemberLedger.MemberNumber AS MasterKeyNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.PhoneNumber, SUM(MemberLedger.LedgerDebitAmount) AS SumOfDebitAmount, SUM(MemberLedger.LedgerCreditAmount) AS SumOfCreditAmount, ";
                strCommand += "CASE WHEN SUM(LedgerDebitAmount) > SUM(LedgerCreditAmount) THEN SUM(LedgerDebitAmount) - SUM(LedgerCreditAmount) ELSE 0 END AS DebitAmount, ";
                strCommand += "CASE WHEN SUM(LedgerDebitAmount) < SUM(LedgerCreditAmount) THEN SUM(LedgerCreditAmount) - SUM(LedgerDebitAmount) ELSE 0 END AS CreditAmount ";
                strCommand += "FROM (";

                strCommand += "SELECT MemberNumber, DebitAmount AS LedgerDebitAmount, CreditAmount AS LedgerCreditAmount ";
                strCommand += "FROM TransMemberOpening ";
                strCommand += "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ")";

                strCommand += "UNION ALL ";
                strCommand += "SELECT MemberNumber, LedgerDebitAmount, LedgerCreditAmount ";
                strCommand += "FROM AccTransDetails ";
                strCommand += "WHERE (TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

                strCommand += ") AS MemberLedger LEFT OUTER JOIN MstrMember ON MemberLedger.MemberNumber = MstrMember.MemberNumber ";
                strCommand += "GROUP BY MemberLedger.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrMember.PhoneNumber ";
                strCommand += "HAVING (SUM(MemberLedger.LedgerDebitAmount) <> SUM(MemberLedger.LedgerCreditAmount)) ";
                strCommand += "ORDER BY MstrMember.MemberName ";

                dtGrid = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand); objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dtGrid;
            }
            catch (Exception Ex) { objErr.SetError((SByte)BasicTools.BOL.BOGlobal.ENumError.Exception, "ShowMemberCreditSummary", Ex.Message); return null; }
        }
        /// <summary>
        /// Builds one of three AccTransaction checks chosen by boRptBasic.ReportTypeNumber and
        /// limits each to the report's start and stop dates.
        /// </summary>
        public DataTable ShowJournalDifference(BOReportBasic boRptBasic)
        {
            string strCommand = "";
            DataTable dtDifferenceDetails = new DataTable();

            try
            {
                // JournalDifferenceGlobal lists transactions where the book ledger or the head
                // ledger is 0.
                if (boRptBasic.ReportTypeNumber == (int)BOGlobal.EReportType.JournalDifferenceGlobal)
                {
                    strCommand = "SELECT LedgerNumberBook, LedgerNumberHead, TransTypeNumber, TransHeadNumber, TransactionDate, TransactionAmount ";
                    strCommand += "FROM AccTransaction ";
                    strCommand += "WHERE ((LedgerNumberBook = 0) OR (LedgerNumberHead = 0)) ";
                    strCommand += "AND (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                }
                else if (boRptBasic.ReportTypeNumber == (int)BOGlobal.EReportType.JournalLedgerNotCreated)
                {
                    // JournalLedgerNotCreated lists transactions whose book or head ledger number
                    // has no MstrLedger row. The union keeps both sides, and DISTINCT then merges
                    // identical output rows. The date filter is applied once, outside the union.
                    strCommand = "SELECT DISTINCT LedgerNumber, TransTypeNumber, TransHeadNumber, TransactionDate, TransactionAmount ";
                    strCommand += "FROM (";

                    strCommand += "SELECT LedgerNumberBook AS LedgerNumber, TransTypeNumber, TransHeadNumber, TransactionDate, TransactionAmount ";
                    strCommand += "FROM AccTransaction ";
                    strCommand += "WHERE (LedgerNumberBook NOT IN (SELECT LedgerNumber FROM MstrLedger)) ";

                    strCommand += "UNION ALL ";
                    strCommand += "SELECT LedgerNumberHead AS LedgerNumber, TransTypeNumber, TransHeadNumber, TransactionDate, TransactionAmount ";
                    strCommand += "FROM AccTransaction ";
                    strCommand += "WHERE (LedgerNumberHead NOT IN (SELECT LedgerNumber FROM MstrLedger)) ";
                    strCommand += ") AS LedgersNotCreated ";

                    strCommand += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                }
                else
                {
                    // For every other report type, amounts are summed per type, head, location and
                    // date, into one column where ledger 2 is the book ledger and another where it
                    // is the head ledger. ValueDifference is book minus head.
                    strCommand = "SELECT TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, SUM(TransBookAmount) AS TransAmountBook, SUM(TransHeadAmount) AS TransAmountHead, (SUM(TransBookAmount) - SUM(TransHeadAmount)) AS ValueDifference ";
                    strCommand += "FROM (";

                    strCommand += "SELECT TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, TransactionAmount AS TransBookAmount, 0 AS TransHeadAmount ";
                    strCommand += "FROM AccTransaction ";
                    strCommand += "WHERE (LedgerNumberBook = 2) ";

                    strCommand += "UNION ALL ";
                    strCommand += "SELECT TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, 0 AS TransBookAmount, TransactionAmount AS TransHeadAmount ";
                    strCommand += "FROM AccTransaction ";
                    strCommand += "WHERE (LedgerNumberHead = 2) ";

                    strCommand += ") AS JournalDifference ";
                    strCommand += "GROUP BY TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate ";
                    // The date and location filters sit in HAVING; this works because both columns
                    // are in the GROUP BY.
                    strCommand += "HAVING (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    { strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") "; }
                    // Only differences larger than 0.1 are kept: book 500 and head 499.95 differ
                    // by 0.05 and are dropped, while a head of 499 gives a ValueDifference of 1
                    // and is kept.
                    strCommand += "AND (ABS(SUM(TransBookAmount) - SUM(TransHeadAmount)) > 0.1) ";
                    strCommand += "ORDER BY TransTypeNumber, TransHeadNumber ";
                }

                // Unlike the other query methods, this one neither copies nor sets objErr, so a
                // caller sees only a null result when it fails.
                dtDifferenceDetails = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);
                return dtDifferenceDetails;
            }
            catch (Exception) { return null; }
        }
    }
}
