/*
 * Lets the user pick one of eight voucher types and a range of head numbers, and after a
 * confirmation calls AccountsReposting on a BLTransLedgerMain made for that type. The type list is
 * built into a DataTable at Load, and the click handler unboxes the combo's SelectedValue as the
 * type number. The result is shown as a success note or as the error message left in
 * blMain.objErr, and any exception goes to an error box.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Reposts the vouchers of one type, head numbers From to To, to the account statements
    /// through BLTransLedgerMain.AccountsReposting.
    /// </summary>
    public class frmRepostTransaction : Form
    {
        /// <summary>
        /// DropDownList keeps the user to the types loaded at Load; nothing can be typed in.
        /// </summary>
        private UserControls.UIL.ComboControl cboTransType = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private UserControls.UIL.TextControl txtHeadStart = new UserControls.UIL.TextControl();
        private UserControls.UIL.TextControl txtHeadStop = new UserControls.UIL.TextControl();

        public frmRepostTransaction()
        {
            int intRow = 0;
            // Each pair is a caption and its control; rows step 34 pixels down and each control
            // sits 3 pixels above its label so the text lines up, e.g. row 2 puts the label at y
            // 88 and the field at y 85.
            foreach (var ctlItem in new[] { Tuple.Create("Voucher Type", (Control)cboTransType), Tuple.Create("From Number", (Control)txtHeadStart), Tuple.Create("To Number", (Control)txtHeadStop) })
            {
                Controls.Add(new Label { Text = ctlItem.Item1, AutoSize = true, Location = new System.Drawing.Point(16, 20 + intRow * 34) });
                ctlItem.Item2.Location = new System.Drawing.Point(140, 17 + intRow * 34);
                ctlItem.Item2.Size = new System.Drawing.Size(240, 25);
                Controls.Add(ctlItem.Item2);
                intRow++;
            }
            Button btnRepost = new Button { Text = "&Repost", Location = new System.Drawing.Point(190, 125), Size = new System.Drawing.Size(90, 30) };
            Button btnClose = new Button { Text = "&Close", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(290, 125), Size = new System.Drawing.Size(90, 30) };
            btnRepost.Click += btnRepost_Click;
            Controls.Add(btnRepost);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(400, 170);
            Font = new System.Drawing.Font("Calibri", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Repost Transactions";
            Load += (sender, e) =>
            {
                // The table pairs each type's int value with its enum name, e.g. the number of
                // eTransTypes.JournalEntry next to the text JournalEntry.
                System.Data.DataTable dtTypes = new System.Data.DataTable();
                dtTypes.Columns.Add("NumberColumn", typeof(int));
                dtTypes.Columns.Add("NameColumn", typeof(string));
                foreach (eTransTypes eType in new[] { eTransTypes.ReceiptEntry, eTransTypes.PaymentEntry, eTransTypes.ContraEntry, eTransTypes.JournalEntry, eTransTypes.ReceiptCostCentre, eTransTypes.PaymentCostCentre, eTransTypes.JournalReceipt, eTransTypes.JournalPayment })
                {
                    dtTypes.Rows.Add((int)eType, eType.ToString());
                }
                cboTransType.DataSource = dtTypes;
            };
        }

        private void btnRepost_Click(object sender, EventArgs e)
        {
            try
            {
                // A No answer leaves before any ledger object is made or anything is posted.
                if (MessageBox.Show("Reposting will replace the account posting, are you sure to continue?", "Repost", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The ledger logic is bound to the chosen type; the From and To texts are unboxed
                // to long head numbers and passed in that order.
                BLTransLedgerMain blMain = new BLTransLedgerMain(BLCommon.UnboxInteger(cboTransType.SelectedValue));
                Cursor.Current = Cursors.WaitCursor;
                bool blnDone = blMain.AccountsReposting(BLCommon.UnboxLongInt(txtHeadStart.Text), BLCommon.UnboxLongInt(txtHeadStop.Text));
                Cursor.Current = Cursors.Default;
                // On false the text comes from the error object of the same blMain, shown with the
                // information icon just like a success.
                MessageBox.Show(blnDone ? "Reposting completed successfully" : blMain.objErr.ErrorMessage, "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Repost", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
