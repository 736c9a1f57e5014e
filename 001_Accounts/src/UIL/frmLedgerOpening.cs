/*
 * Shows every account head with its opening debit and credit for the current year in an editable
 * grid. NewDetails builds the table from the ledger list and looks up each ledger's stored
 * opening. ShowTotals sums both sides after load and after each cell edit. Save hands the whole
 * table, with the year number, to BLMstrLedgerOpening.SaveYearOpening.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Opening balances of all ledgers for the current year in one grid; Save replaces the year's
    /// openings through BLMstrLedgerOpening.SaveYearOpening.
    /// </summary>
    public class frmLedgerOpening : WinFormMaster
    {
        private DataGridView dgvOpening = new DataGridView();
        /// <summary>
        /// Shows the debit and credit totals and their difference, refreshed by ShowTotals.
        /// </summary>
        private Label lblTotals = new Label();

        public frmLedgerOpening()
        {
            Label lblTitle = new Label { Text = "LEDGER OPENING BALANCES", Dock = DockStyle.Top, Height = 50, BorderStyle = BorderStyle.Fixed3D, BackColor = System.Drawing.SystemColors.ButtonHighlight, ForeColor = System.Drawing.Color.DarkBlue, Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold), Padding = new Padding(10, 10, 0, 0) };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnSave = new Button { Text = "&Save", Size = new System.Drawing.Size(90, 30) };
            Button btnClose = new Button { Text = "&Close", Size = new System.Drawing.Size(90, 30) };
            btnSave.Click += (sender, e) => SaveDetails();
            btnClose.Click += (sender, e) => Close();
            lblTotals.AutoSize = true;
            lblTotals.Padding = new Padding(20, 8, 0, 0);
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnClose, lblTotals });
            dgvOpening.Dock = DockStyle.Fill;
            dgvOpening.AllowUserToAddRows = false;
            dgvOpening.CellEndEdit += (sender, e) => ShowTotals();
            Controls.Add(dgvOpening);
            Controls.Add(lblTitle);
            Controls.Add(pnlButtons);
            ClientSize = new System.Drawing.Size(640, 480);
            Font = new System.Drawing.Font("Calibri", 11F);
            Text = "Ledger Opening";
            // The grid is built on Load, so it lists the ledgers as they stand when the form
            // opens.
            Load += (sender, e) => NewDetails();
        }

        public override void NewDetails()
        {
            DataTable dtOpening = new DataTable();
            BOMstrLedgerOpening boOpening;
            BLMstrLedgerOpening blOpening = new BLMstrLedgerOpening();
            try
            {
                dtOpening.Columns.Add("LedgerNumber", typeof(long));
                dtOpening.Columns.Add("LedgerName", typeof(string));
                dtOpening.Columns.Add("DebitBalance", typeof(double));
                dtOpening.Columns.Add("CreditBalance", typeof(double));
                // Makes one FindDetails call per ledger; a ledger with no stored opening shows 0
                // on both sides.
                foreach (DataRow drLedger in new BLMstrLedger().ListAccountHeads().Rows)
                {
                    boOpening = blOpening.FindDetails(BLCommon.UnboxLongInt(drLedger["NumberColumn"]));
                    dtOpening.Rows.Add(drLedger["NumberColumn"], drLedger["NameColumn"], boOpening == null ? 0 : boOpening.DebitAmount, boOpening == null ? 0 : boOpening.CreditAmount);
                }
                dgvOpening.DataSource = dtOpening;
                // The ledger number stays in the table, hidden, so the save still gets it. Names
                // are read-only, so only the two amounts can be edited.
                dgvOpening.Columns["LedgerNumber"].Visible = false;
                dgvOpening.Columns["LedgerName"].ReadOnly = true;
                dgvOpening.Columns["LedgerName"].Width = 300;
                ShowTotals();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ledger Opening", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowTotals()
        {
            double dblDebit = 0, dblCredit = 0;
            // Reads the bound table, so NewDetails must have bound it first. Example: debits of
            // 1500 and 200 against a credit of 1200 give Debit 1700.00, Credit 1200.00, Difference
            // 500.00; the difference is negative when credits are larger.
            foreach (DataRow drOpening in ((DataTable)dgvOpening.DataSource).Rows)
            {
                dblDebit += BLCommon.UnboxDouble(drOpening["DebitBalance"]);
                dblCredit += BLCommon.UnboxDouble(drOpening["CreditBalance"]);
            }
            lblTotals.Text = "Debit " + dblDebit.ToString("0.00") + "   Credit " + dblCredit.ToString("0.00") + "   Difference " + (dblDebit - dblCredit).ToString("0.00");
        }

        public override void SaveDetails()
        {
            BLMstrLedgerOpening blOpening = new BLMstrLedgerOpening();
            // Commits a cell that is still being edited, so its amount is in the table before it
            // is saved.
            dgvOpening.EndEdit();
            // Every row is passed, zero amounts included, with the current year number as a byte.
            if (blOpening.SaveYearOpening((DataTable)dgvOpening.DataSource, (byte)BOGlobal.YearNumber))
            {
                MessageBox.Show("Opening balances saved", "Ledger Opening", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The failure text comes from BLMstrLedgerOpening.objErr.
                MessageBox.Show(BLMstrLedgerOpening.objErr.ErrorMessage, "Ledger Opening", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
