/*
 * Print request settings: the transaction type or head, a head range, and the report file path.
 */
using BasicTools.BLL;

namespace Accounts.BLL
{
    public class BOPrintDocument
    {
        public int TransTypeNumber { get; set; }
        public long TransHeadNumber { get; set; }
        public bool ShowPreview { get; set; }
        public string ReportPath { get; set; }
        public long TransHeadStart { get; set; }
        public long TransHeadStop { get; set; }
    }


}
