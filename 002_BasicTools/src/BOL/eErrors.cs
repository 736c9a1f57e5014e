namespace BasicTools.BOL
{
    /// <summary>
    /// Error numbers the member layers record in objErr: a caught exception (-1, as the other
    /// layers give it) and refused input data.
    /// </summary>
    public enum eErrors : sbyte
    {
        ERR_GENERAL = -1,
        ERR_INPUTDATA = 1,
    }
}
