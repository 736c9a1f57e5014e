namespace BasicTools.BOL
{
    /// <summary>
    /// Error numbers that the callers hand to BOError.SetError: 0 success, 1 a check of the input
    /// failed, -1 an exception was caught.
    /// </summary>
    public class BOConstants
    {
        public const sbyte eSuccess = 0;
        public const sbyte eArithmeticError = 1;
        public const sbyte eFoundationError = -1;
    }
}
