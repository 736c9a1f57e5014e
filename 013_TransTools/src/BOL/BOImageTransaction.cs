/*
 * Image stream record tied to a transaction, adding a serial number and a description to what the
 * base image class carries.
 */
using GeneralTools.BOL;

namespace TransTools.BOL
{
    public class BOImageTransaction : BOImageStream
    {
        public BOImageTransaction(int TypeNumber)
            : base(TypeNumber)
        {
        }

        #region Properties
        public int SerialNumber { get; set; }
        public string ImageDescription { get; set; }

        #endregion
    }
}
