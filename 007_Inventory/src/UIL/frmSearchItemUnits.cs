using System;
using System.Data;
using System.Windows.Forms;

using MyLibrary = BasicTools.BLL.BLCommon;

namespace Inventory.UIL
{
    /* Form Name		: frmSearchItemUnits
     * Description		: Asks for one of the units of an item (the basic unit and its other units with the
     *                    quantity of basic units in each); the choice goes into ItemBasic.
     */
    public class frmSearchItemUnits : frmSearchItemRows
    {
        public DataTable DataItemUnits { get { return dtRows; } set { dtRows = value; } }

        public frmSearchItemUnits()
        {
            Name = "frmSearchItemUnits";
            Text = lblTitle.Text = "Select Item Unit";
            ClientSize = new System.Drawing.Size(460, 314);
            dgvMain.Columns.AddRange(RowColumn("dgvcUnitName", "NameColumn", "Unit", 200), RowColumn("dgvcUnitCode", "CodeColumn", "Code", 100),
                RowColumn("dgvcBasicQuantity", "BasicQuantity", "Quantity", 100), RowColumn("dgvcUnitNumber", "NumberColumn", "UnitNumber", 0));
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ItemBasic != null)
            {
                lblTitle.Text = "Select Item Unit (Item: " + ItemBasic.ItemName + ")";
            }
            base.OnLoad(e);
        }

        protected override void PickRow(DataGridViewRow dgvRow)
        {
            ItemBasic.UnitNumber = MyLibrary.UnboxInteger(dgvRow.Cells["dgvcUnitNumber"].Value);
            ItemBasic.UnitName = MyLibrary.UnboxString(dgvRow.Cells["dgvcUnitName"].Value, 250);
            ItemBasic.UnitCode = MyLibrary.UnboxString(dgvRow.Cells["dgvcUnitCode"].Value, 250);
        }
    }
}
