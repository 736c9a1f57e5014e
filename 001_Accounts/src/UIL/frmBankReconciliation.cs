/*
 * Works on a grid of one bank book's receipts or payments. Loading fills the book, type and search
 * combos and presets the range from the year start to today. Show builds a BOFilterReconcile from
 * the controls and binds what BLTransLedgerMain returns, leaving only the ReconcileDate column
 * editable. Save sends the bound table back and, on success, repeats the search so the grid shows
 * the stored result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Bank reconciliation: lists one bank book's receipts or payments between two dates (all,
    /// not yet passed, or passed) and saves the pass dates entered in ReconcileDate through
    /// BLTransLedgerMain.SaveBankReconciliation.
    /// </summary>
    public class frmBankReconciliation : WinFormMaster
    {
        /// <summary>
        /// The combos and pickers are created as field initialisers, so they already exist when the
        /// constructor adds them to the top panel.
        /// </summary>
        private UserControls.UIL.ComboControl cboBooks = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private UserControls.UIL.ComboControl cboTransType = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private UserControls.UIL.ComboControl cboSearchDate = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private UserControls.UIL.ComboControl cboSearchReconcile = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private DateTimePicker dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private DateTimePicker dtpStop = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private DataGridView dgvVouchers = new DataGridView();

        public frmBankReconciliation()
        {
            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 44, Padding = new Padding(6) };
            Button btnShow = new Button { Text = "S&how", Size = new System.Drawing.Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new System.Drawing.Size(80, 28) };
            btnShow.Click += (sender, e) => SearchDetails();
            btnSave.Click += (sender, e) => SaveDetails();
            pnlTop.Controls.AddRange(new Control[] { cboBooks, cboTransType, dtpStart, dtpStop, cboSearchDate, cboSearchReconcile, btnShow, btnSave });
            dgvVouchers.Dock = DockStyle.Fill;
            dgvVouchers.AllowUserToAddRows = false;
            // The Fill grid is added before the Top panel so the panel takes its strip first and
            // the grid fills only the space below it rather than running under it.
            Controls.Add(dgvVouchers);
            Controls.Add(pnlTop);
            ClientSize = new System.Drawing.Size(1000, 500);
            Font = new System.Drawing.Font("Calibri", 11F);
            Text = "Bank Reconciliation";
            Load += (sender, e) =>
            {
                cboBooks.DataSource = new BLMstrLedger().ListBankBooks();
                cboTransType.DataSource = BLGeneral.EnumToDataTable(typeof(eAccTransMain));
                cboSearchDate.DataSource = BLGeneral.EnumToDataTable(typeof(eSearchDate));
                cboSearchReconcile.DataSource = BLGeneral.EnumToDataTable(typeof(eSearchReconcile));
                dtpStart.Value = BOGlobal.DateYearStart;
                dtpStop.Value = BOGlobal.DateToday;
            };
        }

        public override void SearchDetails()
        {
            BOFilterReconcile boFilter = new BOFilterReconcile();
            boFilter.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            boFilter.LedgerNumberBook = BLCommon.UnboxLongInt(cboBooks.SelectedValue);
            // Both dates are passed as text with an abbreviated month name, not as DateTime
            // values.
            boFilter.StartDate = dtpStart.Value.ToString("dd/MMM/yyyy");
            boFilter.StopDate = dtpStop.Value.ToString("dd/MMM/yyyy");
            boFilter.SearchDateNumber = BLCommon.UnboxByte(cboSearchDate.SelectedValue);
            boFilter.SearchReconcile = BLCommon.UnboxByte(cboSearchReconcile.SelectedValue);
            // The business object is built for the chosen receipt or payment type, the same type
            // that goes into the filter.
            dgvVouchers.DataSource = new BLTransLedgerMain(boFilter.TransTypeNumber).ShowBankReconciliation(boFilter);
            // Columns are generated anew with each binding, so the read-only settings are applied
            // again after every search.
            foreach (DataGridViewColumn dgcColumn in dgvVouchers.Columns)
            {
                dgcColumn.ReadOnly = dgcColumn.Name != "ReconcileDate";
            }
        }

        public override void SaveDetails()
        {
            // Returns quietly when nothing has been shown yet, because the grid has no DataTable
            // to save.
            DataTable dtVouchers = dgvVouchers.DataSource as DataTable;
            if (dtVouchers == null) return;
            // Commits a cell still being edited, so a date typed into ReconcileDate just before
            // pressing Save reaches the table.
            dgvVouchers.EndEdit();
            BLTransLedgerMain blMain = new BLTransLedgerMain(BLCommon.UnboxInteger(cboTransType.SelectedValue));
            if (blMain.SaveBankReconciliation(dtVouchers))
            {
                // Searching again reloads the grid, so rows that no longer match the filter drop
                // out of view.
                SearchDetails();
            }
            else
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, "Bank Reconciliation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
