namespace Accounts.UIL
{
    /// <summary>
    /// Additional account reports (asset register and the like) on the general report screen.
    /// </summary>
    public class frmReportAdditional : TransTools.UIL.frmGeneralReports
    {
    }
}
