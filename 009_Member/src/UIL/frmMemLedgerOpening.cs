/*
 * Loads the members' opening balances into an editable grid and saves only the rows the user
 * changed. The grid is bound straight to dtbOpening, so edits land in its rows and change their
 * RowState. Save walks those rows and splits each signed amount into a debit and a credit for the
 * current year and location. It stops at the first failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Opening balances of the members for the current year and location: every member with its
    /// opening amount (debit positive, credit negative), saved row by row through
    /// BLMstrMember.SaveMemberOpening.
    /// </summary>
    public class frmMemLedgerOpening : Form
    {
        private BLMstrMember blMain = new BLMstrMember();
        /// <summary>
        /// Bound to the grid; its RowState values decide which rows are saved.
        /// </summary>
        private DataTable dtbOpening;

        private DataGridView dgvOpening;
        private FlowLayoutPanel flpButtons;

        public frmMemLedgerOpening()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvOpening = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            Button btnClose = new Button { Text = "&Close", Size = new Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new Size(80, 28) };
            btnClose.Click += delegate { this.Close(); };
            btnSave.Click += new EventHandler(this.btnSave_Click);
            this.flpButtons.Controls.AddRange(new Control[] { btnClose, btnSave });

            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.dgvOpening);
            this.Controls.Add(this.flpButtons);
            this.Name = "frmMemLedgerOpening";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Member Opening Balances";
            this.Load += new EventHandler(this.frmMemLedgerOpening_Load);
        }

        private void frmMemLedgerOpening_Load(object sender, EventArgs e)
        {
            dtbOpening = blMain.SearchMemberOpening(new BOMstrMemberOpening());
            dgvOpening.DataSource = dtbOpening;
            foreach (DataGridViewColumn dgcColumn in dgvOpening.Columns)
            {
                // Only the opening amount is typed in.
                dgcColumn.ReadOnly = dgcColumn.Name != "OpeningAmount";
                // The key columns stay in the table for the save but are hidden from the user.
                dgcColumn.Visible = !dgcColumn.Name.EndsWith("Number") && dgcColumn.Name != "SlNumber";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrMemberOpening boOpening;
            double dblAmount = 0;

            // EndEdit commits the cell still being typed, so its row is marked Modified before the
            // loop reads the states.
            dgvOpening.EndEdit();
            if (dtbOpening == null) return;
            foreach (DataRow drwOpening in dtbOpening.Rows)
            {
                // Only edited rows are saved; a row changed and then set back to its old value
                // still counts as Modified.
                if (drwOpening.RowState != DataRowState.Modified) continue;

                dblAmount = BLCommon.UnboxDouble(drwOpening["OpeningAmount"]);
                boOpening = new BOMstrMemberOpening();
                boOpening.YearNumber = BOGlobal.YearNumber;
                boOpening.LocationNumber = BOGlobal.LocationNumber;
                boOpening.MemberNumber = BLCommon.UnboxLongInt(drwOpening["MemberNumber"]);
                boOpening.LedgerNumber = BLCommon.UnboxLongInt(drwOpening["LedgerNumber"]);
                // Example: 500 gives debit 500 and credit 0, -300 gives debit 0 and credit 300,
                // and 0 gives both 0.
                boOpening.DebitAmount = dblAmount > 0 ? dblAmount : 0;
                boOpening.CreditAmount = dblAmount < 0 ? -dblAmount : 0;
                if (!blMain.SaveMemberOpening(boOpening))
                {
                    MessageBox.Show(BLMstrMember.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning before AcceptChanges leaves every edited row Modified, so the next
                    // save sends them all again, including rows already saved.
                    return;
                }
            }
            // Resets all rows to Unchanged, so a second save skips them until they are edited
            // again.
            dtbOpening.AcceptChanges();
            MessageBox.Show("Opening balances saved", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
