using System;
using System.Windows.Forms;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Batch rectification: lists the stock still on batch 0 of items that keep batches, creates
    /// a default batch (ItemCode-MRP) for each and moves the stock and transaction lines onto it,
    /// through BLMstrItemBatch. Works only with the multiple batch option on.
    /// </summary>
    public partial class frmBatchRectification : Form
    {
        private BLMstrItemBatch blMain = new BLMstrItemBatch();

        public frmBatchRectification()
        {
            InitializeComponent();
        }

        private void frmBatchRectification_Load(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void ShowDetails()
        {
            try
            {
                if (BOGeneralOption.MultipleBatch == false)
                {
                    lblMessage.Text = "Multiple batches are not enabled in the inventory options";
                    btnRectify.Enabled = false;
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                dgvItems.DataSource = blMain.ShowBatchFromDefaultItem();
                lblMessage.Text = dgvItems.Rows.Count + " items with stock on no batch";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void RectifyDetails()
        {
            try
            {
                if (dgvItems.Rows.Count == 0)
                {
                    MessageBox.Show("Nothing to rectify", "Rectify", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("Create batches for these " + dgvItems.Rows.Count + " items and move their stock onto them?", "Rectify",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The update moves lines onto the batches the create made, so it runs second.
                if (blMain.CreateBatchFromDefaultItem() && blMain.UpdateBatchFromDefaultItem())
                {
                    MessageBox.Show("Batches rectified", "Rectify", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Rectify", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                ShowDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Rectify", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnShow_Click(object sender, EventArgs e) { ShowDetails(); }
        private void btnRectify_Click(object sender, EventArgs e) { RectifyDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
