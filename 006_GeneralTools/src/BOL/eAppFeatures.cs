namespace GeneralTools.BOL
{
    /// <summary>
    /// Major features that a licence approval can grant; their numbers are stored in the
    /// licence's MajorFeatures text.
    /// </summary>
    public enum eAppFeatures { IntegratedWith3rdPartyAccounts = 11 }
}
