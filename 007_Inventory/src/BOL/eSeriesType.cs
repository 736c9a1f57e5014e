namespace TransTools.BOL
{
    /// <summary>
    /// Series type of a transaction as the line calculations read it: a nil series is the
    /// estimate series (GeneralTools' eSeriesType 2), which carries no tax, cess or KFC.
    /// </summary>
    public enum eSeriesType : byte
    {
        Nill = GeneralTools.BOL.eSeriesType.Estimate
    }
}
