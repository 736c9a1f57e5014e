namespace BasicTools.BLL
{
    /// <summary>
    /// Error numbers that data classes record through objErr.SetError; a system error is a caught
    /// exception or a failed read (BOError.ERROR_SYSTEM).
    /// </summary>
    public enum BLError : short
    {
        SystemError = BasicTools.BOL.BOError.ERROR_SYSTEM
    }
}
