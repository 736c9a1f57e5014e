using System;
using System.Windows.Forms;

namespace Inventory.UIL
{
    /// <summary>
    /// For Mono: its check box cell paints and toggles only bool values, so a column bound to
    /// 0/1 numbers (TrueValue "1", FalseValue "0") always shows unticked and a ticked row cannot
    /// be unticked. This cell hands the grid true or false for such values; the edit is written
    /// back to the bound column as before.
    /// </summary>
    internal class GridCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Gives every check box column of the grids this cell; call before the grids are bound.
        /// </summary>
        public static void Attach(params DataGridView[] dgvGrids)
        {
            foreach (DataGridView dgvGrid in dgvGrids)
                foreach (DataGridViewColumn dgcColumn in dgvGrid.Columns)
                    if (dgcColumn is DataGridViewCheckBoxColumn && dgcColumn.DataPropertyName != "")
                        dgcColumn.CellTemplate = new GridCheckBoxCell { TrueValue = ((DataGridViewCheckBoxColumn)dgcColumn).TrueValue, FalseValue = ((DataGridViewCheckBoxColumn)dgcColumn).FalseValue };
        }

        protected override object GetValue(int rowIndex)
        {
            object objValue = base.GetValue(rowIndex);
            if (objValue == null || objValue is DBNull || objValue is bool || objValue is CheckState)
                return objValue;
            return Convert.ToString(objValue) == Convert.ToString(TrueValue);
        }
    }
}
