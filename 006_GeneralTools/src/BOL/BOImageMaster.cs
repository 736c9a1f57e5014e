/*
 * An image stream that passes its type number to BOImageStream.
 */
namespace GeneralTools.BOL
{
    public class BOImageMaster : BOImageStream
    {
        public BOImageMaster(int TypeNumber)
            : base(TypeNumber)
        {
        }
    }
}
