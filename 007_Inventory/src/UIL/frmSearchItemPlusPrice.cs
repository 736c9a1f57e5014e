/*
 * Lists the item, batch and unit rows found for a code typed with a price. When one is picked, it
 * copies that row's item, batch and unit keys, codes and names into ItemBasic. The rows come in
 * through DataItemBatch, and the grid and picking behaviour come from frmSearchItemRows.
 */
using System.Data;
using System.Windows.Forms;

using MyLibrary = BasicTools.BLL.BLCommon;

namespace Inventory.UIL
{
    /* Form Name		: frmSearchItemPlusPrice
     * Description		: Asks which of the items, batches and units found for a code typed with a price
     *                    ("code+price") is meant; the choice goes into ItemBasic.
     */
    public class frmSearchItemPlusPrice : frmSearchItemRows
    {
        /// <summary>
        /// Reads and writes the base form's dtRows directly.
        /// </summary>
        public DataTable DataItemBatch { get { return dtRows; } set { dtRows = value; } }

        public frmSearchItemPlusPrice()
        {
            Name = "frmSearchItemPlusPrice";
            Text = lblTitle.Text = "Select Item and Price";
            ClientSize = new System.Drawing.Size(770, 314);
            dgvMain.Columns.AddRange(RowColumn("dgvcItemCode", "ItemCode", "Code", 100), RowColumn("dgvcItemName", "ItemName", "Item", 220),
                RowColumn("dgvcBatchCode", "BatchCode", "Batch", 90), RowColumn("dgvcUnitCode", "UnitCode", "Unit", 60),
                RowColumn("dgvcMaxPrice", "MaxRetailPrice", "MRP", 80), RowColumn("dgvcSalesPrice", "UnitSalesPrice", "Price", 80),
                RowColumn("dgvcCurrentStock", "CurrentStock", "Stock", 80), RowColumn("dgvcItemNumber", "ItemNumber", "ItemNumber", 0),
                RowColumn("dgvcBatchNumber", "BatchNumber", "BatchNumber", 0), RowColumn("dgvcUnitNumber", "UnitNumber", "UnitNumber", 0));
        }

        protected override void PickRow(DataGridViewRow dgvRow)
        {
            // MRP, price and stock are only shown and are not copied; only the item, batch and
            // unit fields of ItemBasic are set.
            ItemBasic.ItemNumber = MyLibrary.UnboxLongInt(dgvRow.Cells["dgvcItemNumber"].Value);
            ItemBasic.ItemCode = MyLibrary.UnboxString(dgvRow.Cells["dgvcItemCode"].Value, 250);
            ItemBasic.ItemName = MyLibrary.UnboxString(dgvRow.Cells["dgvcItemName"].Value, 250);
            ItemBasic.BatchNumber = MyLibrary.UnboxLongInt(dgvRow.Cells["dgvcBatchNumber"].Value);
            ItemBasic.BatchCode = MyLibrary.UnboxString(dgvRow.Cells["dgvcBatchCode"].Value, 250);
            ItemBasic.UnitNumber = MyLibrary.UnboxInteger(dgvRow.Cells["dgvcUnitNumber"].Value);
            ItemBasic.UnitCode = MyLibrary.UnboxString(dgvRow.Cells["dgvcUnitCode"].Value, 250);
        }
    }
}
