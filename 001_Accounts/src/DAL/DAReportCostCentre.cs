/*
 * Builds cost-centre reports as SQL over AccTransDetails joined to MstrCostCentres. ShowReport
 * picks a detailed list for type 1 or a per-cost-centre summary for type 2. Both queries filter on
 * the report date range and, when ReportKeyNumber is at least 1, on that one cost centre. Any
 * other type number yields an empty table, and an exception yields null.
 */
using System;
using System.Data;

using BasicTools.BOL;

using GeneralTools.BOL;

using TransTools.BOL;
using BOReportDate = TransTools.BOL.BOReportBasic;

using DataAccess.BLL;

namespace Accounts.DAL
{
    public class DAReportCostCentre
    {
        public BOError objErr = new BOError();
        public DataTable ShowReport(BOReportBasic boRptBasic)
        {
            DataTable dtbShow = new DataTable();
            try
            {
                // BOReportDate is an alias of BOReportBasic from the using directive, so these
                // casts do not change the type.
                if (((BOReportDate)boRptBasic).ReportTypeNumber == 1)
                    dtbShow = ShowReportCostCentre(boRptBasic);
                else if (((BOReportDate)boRptBasic).ReportTypeNumber == 2)
                    dtbShow = ShowReportSummary(boRptBasic);
                return dtbShow;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // Show Report: Transaction Report Detailed
        private DataTable ShowReportCostCentre(BOReportBasic boRptBasic)
        {
            DataTable dtbTrans = new DataTable();
            string strSQL = "";
            try
            {
                if (((BOReportDate)boRptBasic).ReportTypeNumber == 0) ((BOReportDate)boRptBasic).ReportTypeNumber = 1;

                // Debits come back as ReceiptAmount and credits as PaymentAmount. The inner join
                // drops detail lines whose cost centre has no MstrCostCentres row.
                strSQL = "SELECT AccTransDetails.TransHeadNumber, AccTransDetails.TransactionDate, "
                        + "AccTransDetails.CustomerName, AccTransDetails.CostCentreNumber, "
                         + "MstrCostCentres.CostCentreName, AccTransDetails.LedgerDebitAmount AS ReceiptAmount, AccTransDetails.LedgerCreditAmount AS PaymentAmount ";
                strSQL += "FROM AccTransDetails INNER JOIN MstrCostCentres "
                        + "ON AccTransDetails.CostCentreNumber = MstrCostCentres.CostCentreNumber ";
                // Dates are embedded as dd/MMM/yyyy literals, and BETWEEN includes both the start
                // date and the stop date.
                strSQL += "WHERE (AccTransDetails.TransactionDate BETWEEN '"
                          + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '"
                          + ((BOReportDate)boRptBasic).ReportStopDate.ToString("dd/MMM/yyyy") + "') ";

                // A key of 0 or less keeps every cost centre.
                if (((BOReportDate)boRptBasic).ReportKeyNumber >= 1)
                    strSQL += "AND (AccTransDetails.CostCentreNumber = " + ((BOReportDate)boRptBasic).ReportKeyNumber + ")";

                strSQL += "ORDER BY TransactionDate, AccTransDetails.TransHeadNumber";

                dtbTrans = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbTrans;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // Show Report: Transaction Report Summary
        private DataTable ShowReportSummary(BOReportBasic boRptBasic)
        {
            DataTable dtbTrans = new DataTable();
            string strSQL = "";
            try
            {
                if (((BOReportDate)boRptBasic).ReportTypeNumber == 0) ((BOReportDate)boRptBasic).ReportTypeNumber = 1;

                // For each cost centre, TransHeadNumber holds the count of detail lines, and
                // TransactionAmount holds total debits minus total credits; for example, debits of
                // 700 and credits of 200 give 500.
                strSQL = "SELECT MstrCostCentres.CostCentreName, COUNT(AccTransDetails.TransHeadNumber) "
                         + "AS TransHeadNumber, (SUM(AccTransDetails.LedgerDebitAmount) - SUM(AccTransDetails.LedgerCreditAmount)) AS TransactionAmount ";
                strSQL += "FROM AccTransDetails INNER JOIN MstrCostCentres "
                          + "ON AccTransDetails.CostCentreNumber = MstrCostCentres.CostCentreNumber ";
                strSQL += "WHERE (AccTransDetails.TransactionDate BETWEEN '"
                          + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '"
                          + ((BOReportDate)boRptBasic).ReportStopDate.ToString("dd/MMM/yyyy") + "') ";

                if (((BOReportDate)boRptBasic).ReportKeyNumber >= 1)
                    strSQL += "AND (AccTransDetails.CostCentreNumber = " + ((BOReportDate)boRptBasic).ReportKeyNumber + ")";

                // The result has one row per cost-centre name and no ORDER BY.
                strSQL += "GROUP BY MstrCostCentres.CostCentreName ";

                dtbTrans = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbTrans;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
