using System.Drawing;

namespace GeneralTools.Properties
{
    /// <summary>
    /// Images of the general tools. The home window art is missing: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap HomeDorteren
        {
            get { return BlankImage(); }
        }

        internal static Bitmap HomeEquips
        {
            get { return BlankImage(); }
        }

        private static Bitmap BlankImage()
        {
            Bitmap bmpBlank = new Bitmap(800, 600);
            using (Graphics grpBlank = Graphics.FromImage(bmpBlank))
            {
                grpBlank.Clear(Color.White);
            }
            return bmpBlank;
        }
    }
}
