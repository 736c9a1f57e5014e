namespace BasicTools.BOL
{
    /// <summary>
    /// Error kinds for BOError.SetError: a warning shown to the user.
    /// </summary>
    public enum eErrType : sbyte { eWarning = 1 }
}
