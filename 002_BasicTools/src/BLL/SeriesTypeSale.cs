namespace BasicTools.BLL
{
    /// <summary>
    /// Kind of sales series a document is entered under: a tax series, or a cash (estimate) series
    /// that carries no tax; numbered as GeneralTools' eSeriesType (1 tax, 2 estimate).
    /// </summary>
    public enum SeriesTypeSale : byte { Tax = 1, Cash = 2 }
}
