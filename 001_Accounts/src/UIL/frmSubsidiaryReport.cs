namespace TransTools.UIL
{
    /// <summary>
    /// Subsidiary (sub-ledger) report under the name its callers use: the report screen that shows
    /// a report with the split details of the chosen line (frmGeneralSplitReports).
    /// </summary>
    public class frmSubsidiaryReport : frmGeneralSplitReports
    {
    }
}
