/*
 * Builds a list of items with label counts and sends each item to bar code printing. On load it
 * reads the default bar code design to learn which price the labels carry. When boUpdate names a
 * transaction, that transaction's items are imported, one label per unit. Items can also be added
 * by code, and rows can be removed, previewed singly or printed all together. The grid is bound to
 * lstItems, so a row index in the grid is an index in the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;

namespace Inventory.UIL
{
    /// <summary>
    /// Bar code printing: a list of items with their label counts, taken from a purchase when
    /// boUpdate names one, or added by item code; each item is printed (or previewed) through the
    /// default bar code design by EAInventory.BarCodePrintingItemWise.
    /// </summary>
    public partial class frmBarCodePrinting : Form
    {
        /// <summary>
        /// The transaction whose items are listed; null opens an empty list.
        /// </summary>
        public BOItemPriceUpdate boUpdate;

        /// <summary>
        /// Shared by every handler. After a failed import, its objErr holds the message that is
        /// shown.
        /// </summary>
        BLConfigBarCode blBarCode = new BLConfigBarCode();
        /// <summary>
        /// LabelPrice reads this as an ePriceType. It keeps its starting value when no default
        /// design is found.
        /// </summary>
        byte bytPriceType = 0;
        /// <summary>
        /// A BindingList, so adds and removals show in the grid straight away, and edits to
        /// LabelCount in the grid reach the items.
        /// </summary>
        BindingList<BOBarCodeItems> lstItems = new BindingList<BOBarCodeItems>();

        public frmBarCodePrinting()
        {
            InitializeComponent();
        }

        private void frmBarCodePrinting_Load(object sender, EventArgs e)
        {
            DataTable dtItems;
            BOBarCodeItems boItem;
            BOConfigBarCode boDesign;
            try
            {
                dgvItems.AutoGenerateColumns = false;
                dgvItems.DataSource = lstItems;
                // The default design names the price its labels show.
                boDesign = blBarCode.FindDetails(blBarCode.SearchDefaultDesign());
                if (boDesign != null)
                {
                    bytPriceType = boDesign.PriceTypeNumber;
                }
                // A zero head number counts as no transaction, and the list starts empty.
                if (boUpdate != null && boUpdate.TransHeadNumber != 0)
                {
                    this.Text = "Bar Code Printing : " + boUpdate.SupplierName;
                    dtItems = blBarCode.ImportTransaction(boUpdate.TransTypeNumber, boUpdate.TransHeadNumber);
                    // A null table means the import failed. Items listed so far stay, and the user
                    // can still add codes by hand.
                    if (dtItems == null)
                    {
                        MessageBox.Show(blBarCode.objErr.ErrorMessage, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    for (int i = 0; i < dtItems.Rows.Count; i++)
                    {
                        // An item that gives back null is skipped without a message.
                        boItem = blBarCode.CellEditCompleted(BLCommon.UnboxLongInt(dtItems.Rows[i]["ItemNumber"]));
                        if (boItem != null)
                        {
                            // One label for each unit bought, free quantity included.
                            boItem.LabelCount = (int)BLCommon.UnboxDouble(dtItems.Rows[i]["ItemTotalQuantity"]);
                            // The price is set before the item is added, so the grid shows it from
                            // the start.
                            LabelPrice(boItem);
                            lstItems.Add(boItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            long lngItemNumber = 0;
            BOBarCodeItems boItem;
            try
            {
                lngItemNumber = blBarCode.ItemNumberFromCode(txtItemCode.Text.Trim());
                // Zero means no item has that code. The typed code is kept so the user can correct
                // it.
                if (lngItemNumber == 0)
                {
                    MessageBox.Show("Item code '" + txtItemCode.Text.Trim() + "' not found", "Add", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtItemCode.Focus();
                    return;
                }
                boItem = blBarCode.CellEditCompleted(lngItemNumber);
                if (boItem != null)
                {
                    // Each add gives one label. Nothing checks for duplicates, so adding the same
                    // code twice lists it twice.
                    boItem.LabelCount = 1;
                    LabelPrice(boItem);
                    lstItems.Add(boItem);
                }
                // Cleared and refocused for the next code.
                txtItemCode.Text = "";
                txtItemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The label's sales price (&lt;&lt;salesprice&gt;&gt;) is the design's price type, retail price when
        /// the design names none.
        /// </summary>
        private void LabelPrice(BOBarCodeItems boItem)
        {
            // For example, if the design names MRP, UnitPrice takes MaxPrice. A value that matches
            // no case gives the retail price.
            switch ((ePriceType)bytPriceType)
            {
                case ePriceType.MRP: boItem.UnitPrice = boItem.MaxPrice; break;
                case ePriceType.Member: boItem.UnitPrice = boItem.MemberPrice; break;
                case ePriceType.Dealer: boItem.UnitPrice = boItem.DealerPrice; break;
                case ePriceType.Branch: boItem.UnitPrice = boItem.BranchPrice; break;
                case ePriceType.MOP: boItem.UnitPrice = boItem.MinPrice; break;
                default: boItem.UnitPrice = boItem.RetailPrice; break;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The index is checked against the list because grid rows are removed through the
            // bound list.
            if (dgvItems.CurrentRow != null && dgvItems.CurrentRow.Index < lstItems.Count)
            {
                lstItems.RemoveAt(dgvItems.CurrentRow.Index);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a label count still being typed, so the item carries the new value.
                dgvItems.EndEdit();
                if (dgvItems.CurrentRow == null || dgvItems.CurrentRow.Index >= lstItems.Count)
                {
                    MessageBox.Show("Please select an item to preview", "Preview", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only the current row is sent, with true for preview. Print sends each item with
                // false.
                EAInventory.BarCodePrintingItemWise(lstItems[dgvItems.CurrentRow.Index], true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                dgvItems.EndEdit();
                if (lstItems.Count == 0)
                {
                    MessageBox.Show("No items listed", "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtItemCode.Focus();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                foreach (BOBarCodeItems boItem in lstItems)
                {
                    // Rows whose count is zero or negative are skipped, so setting a count to 0
                    // leaves an item out of the print run.
                    if (boItem.LabelCount > 0)
                    {
                        // One call per item. An exception stops the remaining items, and finally
                        // still restores the cursor.
                        EAInventory.BarCodePrintingItemWise(boItem, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
