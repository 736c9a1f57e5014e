namespace AccConfigApps.BOL
{
    /// <summary>
    /// Sales-side transactions of a data import, numbered as their transaction types (eTransTypes).
    /// </summary>
    public enum SalesTypes
    {
        Sales = 102, SalesReturn = 103, SalesQuotation = 113
    }
}
