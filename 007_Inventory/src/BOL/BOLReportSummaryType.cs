namespace GSPOnlineControl.BOL
{
    /// <summary>
    /// How a summary report groups: by a master table's name (1) or by a field of the transaction
    /// head itself (2).
    /// </summary>
    public enum BOLReportSummaryType : byte
    {
        MasterWise = 1,
        FieldWise = 2
    }
}
