namespace BasicTools.BOL
{
    /// <summary>
    /// Error numbers the data layers record in objErr for a failed statement or a caught
    /// exception (-1, as the other layers give it).
    /// </summary>
    public static class ErrorCodes
    {
        public enum Code : sbyte
        {
            General = -1,
        }

        public const sbyte DBException = -1;
    }
}
