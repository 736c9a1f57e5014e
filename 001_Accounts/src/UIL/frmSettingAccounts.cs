/*
 * Shows seven account options as checkboxes that mirror the static BOSettingAccounts properties.
 * Load copies the current static values into the boxes. Save copies the boxes back into those
 * properties and then calls SaveDetails on a new BLSettingAccounts. The form closes on success;
 * otherwise it stays open and shows the error message.
 */
using System;
using System.Windows.Forms;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Account options (BOSettingAccounts): reconcile dating, receipt and payment printing and
    /// deleting, opening and closing stock in the final accounts; saved through
    /// BLSettingAccounts.
    /// </summary>
    public class frmSettingAccounts : Form
    {
        private CheckBox chkBankReconcile = new CheckBox { Text = "Date bank entries by their reconcile date" };
        private CheckBox chkPrintReceipt = new CheckBox { Text = "Print receipts on save" };
        private CheckBox chkPrintPayment = new CheckBox { Text = "Print payments on save" };
        private CheckBox chkDeleteReceipt = new CheckBox { Text = "Allow deleting receipts" };
        private CheckBox chkDeletePayment = new CheckBox { Text = "Allow deleting payments" };
        private CheckBox chkOpeningStock = new CheckBox { Text = "Show opening stock in final accounts" };
        private CheckBox chkClosingStock = new CheckBox { Text = "Show closing stock in final accounts" };

        public frmSettingAccounts()
        {
            // The option panel stacks the checkboxes from top to bottom, and AutoSize lets each
            // one widen to fit its caption.
            FlowLayoutPanel pnlOptions = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
            foreach (CheckBox chkOption in new[] { chkBankReconcile, chkPrintReceipt, chkPrintPayment, chkDeleteReceipt, chkDeletePayment, chkOpeningStock, chkClosingStock })
            {
                chkOption.AutoSize = true;
                pnlOptions.Controls.Add(chkOption);
            }
            // RightToLeft flow puts the first button added, Close, at the right edge and Save to
            // its left.
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            Button btnClose = new Button { Text = "&Close", DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(90, 30) };
            Button btnSave = new Button { Text = "&Save", Size = new System.Drawing.Size(90, 30) };
            btnSave.Click += btnSave_Click;
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(btnSave);
            // The Fill panel is added before the bottom panel, so docking gives the bottom strip
            // its 40 pixels first and the options take the rest.
            Controls.Add(pnlOptions);
            Controls.Add(pnlButtons);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(420, 320);
            Font = new System.Drawing.Font("Calibri", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Account Options";
            // Settings are read at every Load, so each newly opened form shows the static values
            // as they stand at that moment.
            Load += (sender, e) =>
            {
                chkBankReconcile.Checked = BOSettingAccounts.BankReconcile;
                chkPrintReceipt.Checked = BOSettingAccounts.PrintReceipt;
                chkPrintPayment.Checked = BOSettingAccounts.PrintPayment;
                chkDeleteReceipt.Checked = BOSettingAccounts.DeleteReceipt;
                chkDeletePayment.Checked = BOSettingAccounts.DeletePayment;
                chkOpeningStock.Checked = BOSettingAccounts.OpeningStock;
                chkClosingStock.Checked = BOSettingAccounts.ClosingStock;
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // All seven values go into the static BOSettingAccounts properties before SaveDetails
            // runs, since that call is given no arguments.
            BOSettingAccounts.BankReconcile = chkBankReconcile.Checked;
            BOSettingAccounts.PrintReceipt = chkPrintReceipt.Checked;
            BOSettingAccounts.PrintPayment = chkPrintPayment.Checked;
            BOSettingAccounts.DeleteReceipt = chkDeleteReceipt.Checked;
            BOSettingAccounts.DeletePayment = chkDeletePayment.Checked;
            BOSettingAccounts.OpeningStock = chkOpeningStock.Checked;
            BOSettingAccounts.ClosingStock = chkClosingStock.Checked;
            // Success closes the form. On failure the form stays open with the user's choices so
            // they can be saved again, and the message is read from the static
            // BLSettingAccounts.objErr, not from the instance just created.
            if (new BLSettingAccounts().SaveDetails())
            {
                Close();
            }
            else
            {
                MessageBox.Show(BLSettingAccounts.objErr.ErrorMessage, "Account Options", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
