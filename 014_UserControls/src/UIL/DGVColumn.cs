using System;
using System.Data;
using System.Windows.Forms;

namespace UserControls.UIL
{
    /// <summary>
    /// One column of a DataGridControl or EntryGridControl: SetColumnDisplay builds the grid
    /// column from it, and the lookup members carry the column's list and its last pick.
    /// </summary>
    public class DGVColumn
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int Number { get; set; }
        public int Order { get; set; }
        public int Width { get; set; } = 100;
        public bool Visible { get; set; }
        public bool Locked { get; set; }
        /// <summary>Enter stops in this column.</summary>
        public bool Focus { get; set; }
        public DataGridViewContentAlignment Align { get; set; }
        /// <summary>0 default, 1 or 2 two decimals, 3 three, more four.</summary>
        public byte Format { get; set; }
        /// <summary>DataPropertyName of the grid column.</summary>
        public string Binding { get; set; }
        /// <summary>The column's sum is shown in the EntryGridControl footer.</summary>
        public bool Total { get; set; }
        /// <summary>Typing in the cell opens the search drop-down over LookupData.</summary>
        public bool HasLookup { get; set; }
        /// <summary>Non-zero: index of the column that F8's search popup fills.</summary>
        public int ShowLookup { get; set; }
        /// <summary>The column is a combo box over LookupData.</summary>
        public bool ComboLookup { get; set; }
        public long ComboLookupValue { get; set; }
        /// <summary>NameColumn/NumberColumn rows of the lookup.</summary>
        public DataTable LookupData { get; set; }
        public long LookupValue { get; set; }
        public string LookupString { get; set; }
    }
}
