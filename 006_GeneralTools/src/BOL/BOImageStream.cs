/*
 * Carries one image: its raw bytes, a System.Drawing.Image, a key number, an edit-mode flag and a
 * type number that is fixed when the object is built.
 */
using System.Drawing;

namespace GeneralTools.BOL
{
    public class BOImageStream
    {
        int intTypeNumber;

        public BOImageStream(int TypeNumber)
        {
            this.intTypeNumber = TypeNumber;
        }

        public int StreamTypeNumber
        {
            get { return this.intTypeNumber; }
        }
        public bool EditMode { get; set; }
        public long StreamKeyNumber { get; set; }
        public byte[] ImageStreamValue { get; set; }
        public Image ImageObject { get; set; }
    }
}
