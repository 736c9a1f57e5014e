namespace BasicTools.BOL
{
    /// <summary>
    /// Steps of the two-question delete confirmation kept in a master's DelConfirmation: none
    /// asked yet, first question answered, second question answered (delete may go ahead).
    /// </summary>
    public enum eDelConfirmFlag : byte
    {
        DelFlagNone = 0,
        DelFlagFirst = 1,
        DelFlagSecond = 2
    }
}
