/*
 * Print request settings: transaction type, one head number or a start-to-stop range, preview flag
 * and report path.
 */
namespace Accounts.BOL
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
