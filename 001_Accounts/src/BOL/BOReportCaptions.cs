/*
 * Overrides the inherited ReportTitle so every instance returns the fixed text "ACCOUNTS LEDGER".
 */
namespace Accounts.BOL
{
    public class BOReportCaptions : TransTools.BOL.BOReportPrint
    {
        public override string ReportTitle
        {
            get { return "ACCOUNTS LEDGER"; }
        }
    }
}
