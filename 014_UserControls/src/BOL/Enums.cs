namespace UserControls.Enums
{
    /// <summary>Values of EntryGridControl.RowValueState (0 plain, 1 to 4 marked rows).</summary>
    public enum eRowState : byte
    {
        AllEntry = 0
    }

    /// <summary>Grid column numbers, e.g. for EntryGridControl.TotalCaption.</summary>
    public enum eColumnNum
    {
        First = 0
    }

    /// <summary>Column checked before a row counts (TotalValidation, LookupValidation); 0 checks none.</summary>
    public enum eValidationType
    {
        NotAllEntry = 0
    }
}
