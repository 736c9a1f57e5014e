namespace GeneralTools.BOL
{
    /// <summary>
    /// Error numbers of the master data layers: an exception caught in the master code.
    /// </summary>
    public enum MasterErrorType : sbyte { CustomException = -1 }
}
