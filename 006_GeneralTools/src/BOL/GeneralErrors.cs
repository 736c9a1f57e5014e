namespace GeneralTools.BOL
{
    /// <summary>
    /// Error numbers of the general tools' data layer: a failed database statement, or a warning
    /// for the current record.
    /// </summary>
    public enum GeneralErrors : sbyte { CodeDatabase = -1, CurrentWarning = 1 }
}
