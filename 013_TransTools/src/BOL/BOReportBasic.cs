namespace TransTools.BOL
{
    /// <summary>
    /// Plain settings holder for a report; every member is an auto-property with no validation, so
    /// callers must keep related values consistent themselves.
    /// </summary>
    public class BOReportBasic : BOReportSource
    {
        public string ReportName { get; set; }
        /// <summary>
        /// The report number a drill-down from this report opens.
        /// </summary>
        public int ReportSource { get; set; }
        /// <summary>
        /// True where a change of report type reloads the record lookup.
        /// </summary>
        public bool RefreshReportData { get; set; }
        /// <summary>
        /// True where printing keeps the dates (SaveReportOnPrint) and picking a record brings
        /// them back (ResetReportDate) through the screen's blSpecial.
        /// </summary>
        public bool SaveReportOnPrint { get; set; }
        public bool ResetReportDate { get; set; }
        public string ReportTitle { get; set; }
        public string ReportCaption { get; set; }
        public string SubReportTitle { get; set; }
        public string SubReportCaption { get; set; }
        public int YearNumber { get; set; }
        public long PrivilegeNumber { get; set; }
        public bool DateIgnore { get; set; }
        public string RDLCFileName { get; set; }
        public bool DynamicColumns { get; set; }
        public int ColumnCount { get; set; }
        /// <summary>
        /// Two-dimensional so each column can carry several strings; callers should keep its first
        /// dimension in step with ColumnCount, since nothing here enforces it.
        /// </summary>
        public string[,] ColumnValues { get; set; }
        public byte FilterType { get; set; }
        public bool HideDates { get; set; }
        public int FocusLastRow { get; set; }
        public int FocusLastColumn { get; set; }
        public string ReportWarning { get; set; }
        public string StatusText { get; set; }
        public string FooterValue1 { get; set; }
        public string FooterValue2 { get; set; }
        public string FooterValue3 { get; set; }
        public string FooterValue4 { get; set; }
        public string FooterValue5 { get; set; }

        public BOReportBasic()
        {
        }
    }
}
