namespace DataPrimary.BOL
{
    /// <summary>
    /// Table groups that BLDataAccess.ListTableTypes filters by name (Mstr.., Trans.., Config..,
    /// the rest); the numbers are the ones ListTableTypes takes.
    /// </summary>
    public enum eDataTableTypes
    {
        Master_Tables = 1,
        Transaction_Tables = 2,
        Configuration_Tables = 4,
        Other_Tables = 5
    }
}
