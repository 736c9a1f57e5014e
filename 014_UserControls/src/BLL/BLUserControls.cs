/*
 * Declares an empty class that has no fields, properties or methods.
 */
using System.Windows.Forms;

using UserControls.UIL;

namespace UserControls.BLL
{
    public class BLUserControls
    {
    }
}
