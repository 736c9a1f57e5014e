using System;
using System.Windows.Forms;

namespace UserControls.UIL
{
    /// <summary>
    /// One column of the search drop-down (frmSearchDropdown.DropDownColumns): Width is a
    /// percentage of the drop-down, 0 hides the column, Format shows two decimals.
    /// </summary>
    public class DGVWidth
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public DataGridViewContentAlignment Align { get; set; }
        public bool Format { get; set; }
    }
}
