namespace Inventory.BOL
{
    /// <summary>
    /// The sales entry's pop-up reports under the names its screens use; each takes the report
    /// number of eSalesPopupReport that BLTransReportPopup.ShowReportPopup runs.
    /// </summary>
    public enum eReportPopup : int
    {
        ReportSameItem = (int)eSalesPopupReport.Resembling,
        ReportSalesPrevious = (int)eSalesPopupReport.Previous,
        ReportSalesSummary = (int)eSalesPopupReport.Summary,
        ReportProfitDetails = (int)eSalesPopupReport.ItemProfit,
        ReportTaxWiseTotal = (int)eSalesPopupReport.TaxTotal
    }
}
