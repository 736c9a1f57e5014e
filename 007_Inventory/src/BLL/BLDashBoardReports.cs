/*
 * Passes dashboard and report queries through to the data layer and returns their results as
 * DataTables. ReportInvoiceSummary hands the transaction type straight to DADashBoardReports and
 * turns an exception into a null result plus an error in objErr. SalesCounterSubmission puts a
 * serial-number column in front of the query result and names the report layout on the passed
 * report object.
 */
using System;
using System.Linq;

using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using TransTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System.Data;

namespace Inventory.BLL
{
    public class BLDashBoardReports
    {
        /// <summary>
        /// Set only by ReportInvoiceSummary on failure; SalesCounterSubmission returns null without
        /// touching it.
        /// </summary>
        public BOError objErr = new BOError();

        public DataTable ReportInvoiceSummary(int intTransType)
        {
            DataTable dtbSummary = new DataTable();
            DADashBoardReports daDash = new DADashBoardReports();

            try
            {
                dtbSummary = daDash.ReportInvoiceSummary(intTransType);

                return dtbSummary;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)EnumBasic.Error, "ReportInvoiceSummary", e.Message);
                return null;
            }
        }

        public DataTable SalesCounterSubmission(BOReportBasic boRptBasic)
        {
            DataTable dtbSummary = new DataTable();
            DAReportDataQuery daRpt = new DAReportDataQuery();

           int intSlNo=1;
            try
            {
                dtbSummary = daRpt.SalesCounterSubmission(boRptBasic);

                // The column goes to ordinal 0 and is numbered 1, 2, 3 in the order Select()
                // returns the rows, so a three-row result is numbered 1 to 3 and an empty result
                // just gets the empty column.
                dtbSummary.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                dtbSummary.Select().ToList().ForEach(rw => { rw["SlNumber"]= intSlNo++ ; });


                boRptBasic.RDLCFileName = "CoshSubmission.rdlc";


                return dtbSummary;
            }
            catch (Exception)
            {
                return null;
            }
        }


    }
}
