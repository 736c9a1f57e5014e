/*
 * Carries the parameters one report passes to another: the date range, report type and key,
 * transaction type and head, and the master key taken from a grid row. frmMasterReports fills one
 * on a cell double-click and, when it is given one, reads it in LoadReport.
 */
using System;
using System.Drawing.Imaging;

using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using WinAppTools.UIL;
using BasicTools.BOL;
using BasicTools.DAL;
using BasicTools.BLL;
using GeneralTools.BLL;

namespace TransTools.BOL
{
    public class BOReportSource
    {
        public int ReportNumber { get; set; }
    	public string ReportGroup { get; set; }
        public DateTime ReportStartDate { get; set; }
    	public DateTime ReportStopDate { get; set; }
        public int ReportTypeNumber { get; set; }
        public string ReportTypeName { get; set; }
        public long ReportKeyNumber { get; set; }
        public string ReportKeyName { get; set; }

        public int TransTypeNumber { get; set; }
        public long TransHeadNumber { get; set; }

        public long MasterKeyNumber { get; set; }
        public string MasterKeyName { get; set; }

        public int GroupTypeNumber { get; set; }
        public long GroupKeyNumber { get; set; }
        public long FilterKeyNumber { get; set; }

        /// <summary>
        /// The string properties start empty rather than null; the numbers and dates keep their
        /// default values.
        /// </summary>
        public BOReportSource()
        {
            ReportGroup = "";
            ReportTypeName = "";
            ReportKeyName = "";

            MasterKeyName = "";
        }
    }
}
