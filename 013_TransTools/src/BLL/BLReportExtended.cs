using System.Data;
using TransTools.BOL;

namespace TransTools.BLL
{
    /// <summary>
    /// Report logic of the extended report screens: besides the type and data lookups a report can
    /// be grouped (group type and group element) and filtered. The base gives empty lookups and no
    /// filter.
    /// </summary>
    public class BLReportExtended : BLReportGeneral
    {
        /// <summary>
        /// Values the screen preselects in its group and filter lookups; 0 preselects nothing.
        /// </summary>
        public int DefaultGroupType { get; set; }
        public int DefaultGroupData { get; set; }
        public int DefaultFilterValue { get; set; }

        public virtual DataTable GroupTypeLookup(int intReport)
        {
            return LookupTable();
        }

        public virtual DataTable GroupDataLookup(int intReport, int intTypeNumber)
        {
            return LookupTable();
        }

        public virtual DataTable FilterDataLookup(int intReport, int intTypeNumber)
        {
            return LookupTable();
        }

        /// <summary>
        /// Lets the user set the report's further criteria (boReport.boReportFilter) before it is
        /// shown; a module with a filter screen overrides it.
        /// </summary>
        public virtual void ReportFilter(BOReportGeneral boReport)
        {
        }
    }
}
