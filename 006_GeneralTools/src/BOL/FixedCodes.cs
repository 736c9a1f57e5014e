namespace GeneralTools.BOL
{
    /// <summary>
    /// Fixed error codes of the licence data layer.
    /// </summary>
    public static class FixedCodes
    {
        public enum ErrorSeverity : sbyte { Critical = -1 }
    }
}
