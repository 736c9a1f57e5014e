/*
 * Lets the user pick an item, tick some of its batches and assign all the ticked ones to a single
 * group element of the chosen group type. The group type combo decides which master the element
 * picker searches. SearchDetails loads the batch grid for a picked item, and SaveDetails sends the
 * ticked batch numbers with the type and element to SaveBatchGrouping. NewDetails, SearchDetails
 * and SaveDetails are public and can be called from outside the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Batch grouping: sets the size, colour or brand group (MstrBatchDetails), the price group or
    /// the supplier (MstrItemBatch) of the ticked batches of an item, through
    /// BLMstrItemBatch.SaveBatchGrouping. Opened from the Batch Grouping menu as an MDI child.
    /// </summary>
    public partial class frmGroupTypeGrouping : Form, BasicTools.BLL.IWinChildMaster
    {
        /// <summary>
        /// The item whose batches are in the grid; SearchDetails sets it and NewDetails puts it
        /// back to 0.
        /// </summary>
        private long lngItemNumber = 0;

        public frmGroupTypeGrouping()
        {
            InitializeComponent();
        }

        private void frmGroupTypeGrouping_Load(object sender, EventArgs e)
        {
            DataTable dtTypes = new DataTable();
            try
            {
                GridCheckBoxCell.Attach(dgvBatches);     // for Mono: 0/1 check boxes
                // The group types (master type numbers) SaveBatchGrouping knows.
                dtTypes.Columns.Add("NumberColumn", typeof(int));
                dtTypes.Columns.Add("NameColumn", typeof(string));
                // Each row's number is the eMasterTypes value that the combo hands to the picker
                // switch and to BOBatchGrouping.GroupTypeNumber.
                dtTypes.Rows.Add((int)eMasterTypes.SizeGroup, "Size Group");
                dtTypes.Rows.Add((int)eMasterTypes.ColourGroup, "Colour Group");
                dtTypes.Rows.Add((int)eMasterTypes.BrandGroup, "Brand Group");
                dtTypes.Rows.Add((int)eMasterTypes.PriceGroup, "Price Group");
                dtTypes.Rows.Add((int)eMasterTypes.Supplier, "Supplier");
                cboGroupType.DataSource = dtTypes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing both master settings before setting one keeps a previous type's master from
            // lingering. The supplier is looked up through the ledger master as MasterBasic, and
            // the groups as MasterDetail. A type outside the switch leaves the picker with no
            // master.
            txtGroupElement.Clear();
            txtGroupElement.MasterBasic = null;
            txtGroupElement.MasterDetail = null;
            switch (BLCommon.UnboxInteger(cboGroupType.SelectedValue))
            {
                case (int)eMasterTypes.SizeGroup:
                    txtGroupElement.MasterDetail = new BOMstrSizeGroup();
                    break;
                case (int)eMasterTypes.ColourGroup:
                    txtGroupElement.MasterDetail = new BOMstrColourGroup();
                    break;
                case (int)eMasterTypes.BrandGroup:
                    txtGroupElement.MasterDetail = new BOMstrBrandGroup();
                    break;
                case (int)eMasterTypes.PriceGroup:
                    txtGroupElement.MasterDetail = new BOMstrPriceGroup();
                    break;
                case (int)eMasterTypes.Supplier:
                    txtGroupElement.MasterBasic = new Accounts.BOL.BOMstrLedger();
                    break;
            }
        }

        public void NewDetails()
        {
            // Clears the item, the grid and the picked element, but keeps the chosen group type
            // and its picker master.
            lngItemNumber = 0;
            txtItemName.Text = "";
            dgvBatches.DataSource = null;
            txtGroupElement.Clear();
        }

        /// <summary>
        /// Picks an item and lists its batches.
        /// </summary>
        public void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            DataTable dtBatches;
            try
            {
                dlgSearch.dtDataSearch = new BLMstrItems().SearchDetails();
                dlgSearch.ShowDialog();
                dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                // A lngMstrNumber of 0 means nothing was picked, and the earlier item and grid
                // stay as they were.
                if (dlgSearch.lngMstrNumber == 0) return;

                lngItemNumber = dlgSearch.lngMstrNumber;
                txtItemName.Text = dlgSearch.strMstrString;
                // The batches come with GroupItem 0; the ticked ones (1) are grouped.
                dtBatches = new BLMstrItemBatch().ListItemBatches((int)lngItemNumber);
                dgvBatches.DataSource = dtBatches;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            BOBatchGrouping boGrouping = new BOBatchGrouping();
            DataView dvBatches;
            try
            {
                // Both checks return before the cursor changes; finally still sets it back to the
                // default.
                if (dgvBatches.DataSource == null)
                {
                    MessageBox.Show("No batches listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (txtGroupElement.NumberColumn == 0)
                {
                    MessageBox.Show("No group element selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtGroupElement.Focus();
                    return;
                }
                // EndEdit commits a check box still being edited, so a tick just made reaches the
                // DataTable before the filter reads it.
                dgvBatches.EndEdit();
                dvBatches = new DataView((DataTable)dgvBatches.DataSource);
                dvBatches.RowFilter = "GroupItem = 1";
                // Only the BatchNumber column of ticked rows is sent, in a table named
                // BatchGrouping; with 5 batches and 2 ticked it holds 2 rows and the message says
                // 2 batches grouped. With none ticked, an empty table is still sent.
                boGrouping.BatchNumbers = dvBatches.ToTable("BatchGrouping", false, new string[] { "BatchNumber" });
                boGrouping.GroupTypeNumber = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                boGrouping.GroupElementNumber = txtGroupElement.NumberColumn;
                Cursor.Current = Cursors.WaitCursor;
                if (new BLMstrItemBatch().SaveBatchGrouping(boGrouping))
                {
                    MessageBox.Show(boGrouping.BatchNumbers.Rows.Count + " batches grouped", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The failure reason is read from BLMaster.objErr and not from
                    // BLMstrItemBatch.
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void DeleteDetails()
        {
        }

        /// <summary>
        /// The buttons only forward to the public methods, so they follow the same path as outside
        /// callers.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
