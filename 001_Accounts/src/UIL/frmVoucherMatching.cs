/*
 * Shows the bills that BLAccTransMatching.SearchDetails returns for the voucher in MapVoucher, and
 * lets only the PaymentAmount column be edited. When the form closes with OK, the grid's table,
 * edits included, is stored in MapVoucher.PaymentAmount; Cancel leaves MapVoucher untouched.
 * AllowUserToAddRows is off, so the returned table gains no blank row.
 */
using System;
using System.Windows.Forms;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Matches a voucher against the ledger's open bills: lists them for MapVoucher, takes the
    /// amount paid on each in the PaymentAmount column and, on OK, hands the list back in
    /// MapVoucher.PaymentAmount.
    /// </summary>
    public class frmVoucherMatching : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, since Load passes it to the bill search
        /// and closing with OK writes back into it.
        /// </summary>
        public BOAccTransMatching MapVoucher;

        private DataGridView dgvBills = new DataGridView();

        public frmVoucherMatching()
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(90, 30) };
            Button btnAccept = new Button { Text = "&OK", DialogResult = DialogResult.OK, Size = new System.Drawing.Size(90, 30) };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnAccept);
            dgvBills.Dock = DockStyle.Fill;
            dgvBills.AllowUserToAddRows = false;
            Controls.Add(dgvBills);
            Controls.Add(pnlButtons);
            AcceptButton = btnAccept;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(760, 400);
            Font = new System.Drawing.Font("Calibri", 11F);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Voucher Matching";
            Load += frmVoucherMatching_Load;
            FormClosing += frmVoucherMatching_FormClosing;
        }

        private void frmVoucherMatching_Load(object sender, EventArgs e)
        {
            try
            {
                dgvBills.DataSource = new BLAccTransMatching().SearchDetails(MapVoucher);
                foreach (DataGridViewColumn dgcColumn in dgvBills.Columns)
                {
                    // Only the PaymentAmount column is editable; every other column the search
                    // returns is read-only.
                    dgcColumn.ReadOnly = dgcColumn.Name != "PaymentAmount";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Voucher Matching", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmVoucherMatching_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK writes back, and EndEdit first commits a cell still being typed. If Load
            // failed, the grid source is null, so PaymentAmount is set to null.
            if (DialogResult == DialogResult.OK)
            {
                dgvBills.EndEdit();
                MapVoucher.PaymentAmount = (System.Data.DataTable)dgvBills.DataSource;
            }
        }
    }
}
