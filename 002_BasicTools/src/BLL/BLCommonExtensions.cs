/*
 * Extension wrappers let a value be converted with calls in the form value.UnboxLongInt(). Each
 * method only forwards its argument to the BLCommon method of the same name and returns that
 * result, so every conversion rule lives in BLCommon. Because most receivers are typed object,
 * value types are boxed on the call, and a null receiver reaches BLCommon without throwing here.
 */
namespace BasicTools.BLL
{
    /// <summary>
    /// The BLCommon unboxing helpers in the call form value.UnboxXxx() that the callers use; each
    /// one hands on to the BLCommon method of the same name.
    /// </summary>
    public static class BLCommonExtensions
    {
        /// <summary>
        /// The length of 250 applies when the caller gives none.
        /// </summary>
        public static string UnboxString(this object objNumber, int intLength = 250)
        {
            return BLCommon.UnboxString(objNumber, intLength);
        }

        public static string UnboxDateString(this object objNumber)
        {
            return BLCommon.UnboxDateString(objNumber);
        }

        public static double UnboxDouble(this object objNumber)
        {
            return BLCommon.UnboxDouble(objNumber);
        }

        public static long UnboxLongInt(this object objNumber)
        {
            return BLCommon.UnboxLongInt(objNumber);
        }

        public static int UnboxInteger(this object objNumber)
        {
            return BLCommon.UnboxInteger(objNumber);
        }

        public static short UnboxShortInt(this object objNumber)
        {
            return BLCommon.UnboxShortInt(objNumber);
        }

        public static byte UnboxByte(this object objNumber)
        {
            return BLCommon.UnboxByte(objNumber);
        }

        public static string DateDataBoxing(this object objNumber)
        {
            return BLCommon.DateDataBoxing(objNumber);
        }

        public static bool CheckIsDate(this object objString)
        {
            return BLCommon.CheckIsDate(objString);
        }

        public static string AmountFormat(this object objNumber)
        {
            return BLCommon.AmountFormat(objNumber);
        }

        /// <summary>
        /// These three extend double, bool and byte rather than object, so they appear only on
        /// values of those types.
        /// </summary>
        public static double AmountRound(this double dblAmount)
        {
            return BLCommon.AmountRound(dblAmount);
        }

        public static byte CheckStateToByte(this bool blnCheckState)
        {
            return BLCommon.CheckStateToByte(blnCheckState);
        }

        public static bool CheckStateToBool(this byte bytCheckState)
        {
            return BLCommon.CheckStateToBool(bytCheckState);
        }
    }
}
