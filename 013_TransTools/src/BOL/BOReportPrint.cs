/*
 * Exposes a report's titles and captions, and reads the company name from BOGlobal each time
 * rather than storing it.
 */
using BasicTools.BOL;

namespace TransTools.BOL
{
    public class BOReportPrint
    {
        public string CompanyName => BOGlobal.CompanyName;
        public virtual string ReportTitle { get; set; }
        public virtual string ReportCaption { get; set; }
        public virtual string SubReportCaption { get; set; }

        public BOReportPrint()
        {
        }
    }
}
