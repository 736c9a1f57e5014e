using UserControls.UIL;

namespace TransTools.BOL
{
    /// <summary>
    /// Grid layout of one report: the columns BLReportGeneral.CreateReportColumns builds, the
    /// column whose total cell reads "Total", the column that holds the transaction key for a
    /// drill-down and the RDLC layout used for printing. A null grdColsReport means the report
    /// has no layout at this level.
    /// </summary>
    public class BOColumnSettings
    {
        public DGVColumn[] grdColsReport { get; set; }
        public int TotalCaption { get; set; }
        public int TransHeadColumn { get; set; }
        public string RDLCFileName { get; set; }
    }
}
