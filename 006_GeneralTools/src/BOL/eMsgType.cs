namespace GeneralTools.BOL
{
    /// <summary>
    /// Message severity of the licence register code: an error, or a fatal failure.
    /// </summary>
    public enum eMsgType : sbyte { Error = -1, Fatal = -2 }
}
