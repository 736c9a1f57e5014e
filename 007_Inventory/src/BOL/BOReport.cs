namespace Inventory.BOL
{
    /// <summary>
    /// Report type numbers that the stock value summary and the batch stock ledger read from
    /// ReportTypeNumber: the codes their type lists (BLReportTypeLookup.LookupStockSummary and
    /// LookupBatchStock) hand on.
    /// </summary>
    public enum BOReport : int
    {
        StockValueTypeValuation = (int)eStockValueType.LATEST,
        StockValueTypeValueAnalysis = (int)eStockValueType.REALTIME,
        BatchStockByItem = (int)eGroupBatch.ItemMaster,
        BatchStockBySize = (int)eGroupBatch.SizeGroup,
        BatchStockByColour = (int)eGroupBatch.ColourGroup,
        BatchStockByBrand = (int)eGroupBatch.BrandGroup,
        BatchStockByParty = (int)eGroupBatch.Supplier
    }
}
