/*
 * Extends the basic report settings with header and footer text, column settings, DataTable
 * sources, page layout, image paths and a filter. All of these are held as settable state for the
 * code that builds and prints a report.
 */
using System.Data;

namespace TransTools.BOL
{
    public class BOReportGeneral : BOReportBasic
    {
        public string[] ReportHeader { get; set; }
        public string[] ReportFooter { get; set; }
        /// <summary>
        /// This is a field with an initializer, so each new instance gets its own BOColumnSettings
        /// object. The other reference members start null.
        /// </summary>
        public BOColumnSettings ReportColumns = new BOColumnSettings();

        public DataTable ReportType { get; set; }
        public DataTable ReportLookup { get; set; }
        public DataTable ReportDataCompany { get; set; }
        public DataTable ReportDataHeader { get; set; }
        public DataTable ReportData { get; set; }
        public DataTable SubReportData { get; set; }
        public DataTable ReportDataSummery { get; set; }

        public string ReportPath { get; set; }

        public bool DropDownCombo { get; set; }
        public bool LookupControl { get; set; }
        public byte DateRequired { get; set; }
        public bool SelectTypeNull { get; set; }
        public bool SelectDataNull { get; set; }
        public byte TypeDataChange { get; set; }

        public int LinesPerPage { get; set; }
        public double TopMargin { get; set; }
        public double LeftMargin { get; set; }
        public double BottomMargin { get; set; }
        public double RightMargin { get; set; }

        public string ImagePathLogo { get; set; }
        public string ImagePathPhoto { get; set; }
        public string ImagePathDocument { get; set; }

        /// <summary>
        /// The empty constructor leaves this filter null until it is assigned, so readers must
        /// check it first.
        /// </summary>
        public BOReportFilter boReportFilter { get; set; }

        public BOReportGeneral()
        {
        }
    }
}
