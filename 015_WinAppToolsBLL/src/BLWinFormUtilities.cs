/*
 * Draws a caption in black 12-point Arial at fixed point (10, 14) on a paint event's Graphics, for
 * use from a Paint handler.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WinAppTools.BLL
{
    public class BLWinFormUtilities

    {

        public static void PrintHeaderTitle(string Caption, PaintEventArgs e)
        {
            // Any drawing exception is caught and ignored, so the paint simply goes without its
            // title.
            try
            {
                Font f = new Font("Arial", 12f);
                SolidBrush drawBrush = new SolidBrush(Color.Black);


                e.Graphics.DrawString(Caption, f, drawBrush, 10, 14);
            }
            catch
            {
            }
        }

       

        

    }
}
