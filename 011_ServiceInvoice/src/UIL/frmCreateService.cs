/*
 * Edits service master records. A read-only grid lists the services, and double-clicking a row
 * loads the full record through DAMstrServices.FindDetails into the detail fields. Save copies the
 * fields back into that same object and passes it to BLMstrServices. The record on screen is held
 * in boMain, so a save after a double-click goes out with the loaded record's number and EditMode.
 * New, or a successful save, swaps in a fresh BOServiceMaster. Choosing an HSN code fills the
 * three tax rates from the HSN master, and they stay editable afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using MasterTools.BLL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

namespace ServiceInvoice.UIL
{
    /// <summary>
    /// Service master: the services on the left, the chosen one's code, name, amount, HSN code,
    /// rates and renewal days on the right, saved through BLMstrServices. The invoice lines take
    /// their rates from here (DAMstrServices).
    /// </summary>
    public class frmCreateService : Form
    {
        /// <summary>
        /// The record on screen. ShowDetails replaces it, and btnSave_Click writes the fields into
        /// it.
        /// </summary>
        private BOServiceMaster boMain = new BOServiceMaster();
        /// <summary>
        /// Used only to load one record by number; saves go through blMain.
        /// </summary>
        private DAMstrServices daMain = new DAMstrServices();
        private BLMstrServices blMain = new BLMstrServices();

        private DataGridView dgvList;
        private TableLayoutPanel tlpDetails;
        private TextBox txtCode;
        private TextBox txtName;
        private TextBox txtAmount;
        private ComboBox cboHSNCode;
        private TextBox txtGSTRate;
        private TextBox txtCessRate;
        private TextBox txtKFCRate;
        private TextBox txtDiscRate;
        private TextBox txtDaysRenewal;
        private TextBox txtRemarks;
        private ComboBox cboLedgerTaxable;
        private ComboBox cboLedgerInter;
        private ComboBox cboLedgerCentre;
        private ComboBox cboLedgerState;
        private Button btnNew;
        private Button btnSave;
        private Button btnClose;

        public frmCreateService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls in code. The AddField calls fill the two-column table row by row, so
        /// their order is the order of the fields on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvList = new DataGridView { Location = new Point(12, 12), Size = new Size(330, 420), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            this.tlpDetails = new TableLayoutPanel { Location = new Point(355, 12), Size = new Size(340, 380), ColumnCount = 2 };
            this.txtCode = new TextBox { MaxLength = 20 };
            this.txtName = new TextBox { MaxLength = 250 };
            this.txtAmount = new TextBox();
            this.cboHSNCode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtGSTRate = new TextBox();
            this.txtCessRate = new TextBox();
            this.txtKFCRate = new TextBox();
            this.txtDiscRate = new TextBox();
            this.txtDaysRenewal = new TextBox();
            this.txtRemarks = new TextBox { MaxLength = 250 };
            this.cboLedgerTaxable = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboLedgerInter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboLedgerCentre = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboLedgerState = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnNew = new Button { Text = "&New", Location = new Point(445, 404), Size = new Size(75, 28) };
            this.btnSave = new Button { Text = "&Save", Location = new Point(530, 404), Size = new Size(75, 28) };
            this.btnClose = new Button { Text = "&Close", Location = new Point(615, 404), Size = new Size(75, 28) };

            AddField("Code", this.txtCode);
            AddField("Name", this.txtName);
            AddField("Amount", this.txtAmount);
            AddField("HSN / SAC", this.cboHSNCode);
            AddField("GST %", this.txtGSTRate);
            AddField("Cess %", this.txtCessRate);
            AddField("Flood Cess %", this.txtKFCRate);
            AddField("Discount %", this.txtDiscRate);
            AddField("Renewal Days", this.txtDaysRenewal);
            AddField("Remarks", this.txtRemarks);
            AddField("Sales Ledger", this.cboLedgerTaxable);
            AddField("IGST Ledger", this.cboLedgerInter);
            AddField("CGST Ledger", this.cboLedgerCentre);
            AddField("SGST Ledger", this.cboLedgerState);

            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.cboHSNCode.SelectionChangeCommitted += new EventHandler(this.cboHSNCode_SelectionChangeCommitted);
            this.btnNew.Click += delegate { ShowDetails(new BOServiceMaster()); };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(708, 445);
            this.Controls.AddRange(new Control[] { this.dgvList, this.tlpDetails, this.btnNew, this.btnSave, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCreateService";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Services";
            this.Load += new EventHandler(this.frmCreateService_Load);
        }

        /// <summary>
        /// Each call adds a caption and then its control, which the two-column table places side by
        /// side on one row.
        /// </summary>
        private void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 200;
            this.tlpDetails.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpDetails.Controls.Add(ctlValue);
        }

        private void frmCreateService_Load(object sender, EventArgs e)
        {
            // The HSN combo shows CodeColumn and holds NumberColumn, which is the value
            // ShowDetails selects and btnSave_Click saves as HSNNumber.
            cboHSNCode.DataSource = new GeneralTools.BLL.BLMstrHSNCode().SearchDetails();
            cboHSNCode.DisplayMember = "CodeColumn";
            cboHSNCode.ValueMember = "NumberColumn";
            // Each ledger combo gets its own table from a separate call. Combos bound to one
            // shared table would follow one shared position, so picking a ledger in one would move
            // the others.
            foreach (ComboBox cboLedger in new[] { cboLedgerTaxable, cboLedgerInter, cboLedgerCentre, cboLedgerState })
            {
                cboLedger.DataSource = new Accounts.BLL.BLMstrLedger().ListAccountLedgers();
                cboLedger.DisplayMember = "NameColumn";
                cboLedger.ValueMember = "NumberColumn";
            }
            // The lists are bound before ShowDetails runs, so its SelectedValue assignments can
            // find their items.
            ShowList();
            ShowDetails(new BOServiceMaster());
        }

        private void ShowList()
        {
            dgvList.DataSource = new BLMasterDetail().SearchDetails(new BOServiceMaster());
        }

        /// <summary>
        /// Puts boShow on screen and makes it the record Save writes into. Passing a new
        /// BOServiceMaster clears the form.
        /// </summary>
        private void ShowDetails(BOServiceMaster boShow)
        {
            boMain = boShow;
            txtCode.Text = boMain.Code;
            txtName.Text = boMain.Name;
            txtAmount.Text = BLCommon.UnboxString(boMain.ServiceAmount);
            cboHSNCode.SelectedValue = (int)boMain.HSNNumber;    // for Mono, which matches a combo value by type
            txtGSTRate.Text = BLCommon.UnboxString(boMain.GSTRate);
            txtCessRate.Text = BLCommon.UnboxString(boMain.CessRate);
            txtKFCRate.Text = BLCommon.UnboxString(boMain.KFCRate);
            txtDiscRate.Text = BLCommon.UnboxString(boMain.DiscountRate);
            txtDaysRenewal.Text = BLCommon.UnboxString(boMain.DaysRenewal);
            txtRemarks.Text = boMain.Remarks;
            cboLedgerTaxable.SelectedIndex = cboLedgerInter.SelectedIndex = cboLedgerCentre.SelectedIndex = cboLedgerState.SelectedIndex = -1;     // none chosen for 0, as .NET leaves them: Mono keeps a bound combo on its first row,
            cboLedgerTaxable.SelectedIndex = cboLedgerInter.SelectedIndex = cboLedgerCentre.SelectedIndex = cboLedgerState.SelectedIndex = -1;     // and from another row the first -1 only moves it there
            cboLedgerTaxable.SelectedValue = boMain.LedgerNumberTaxable;
            cboLedgerInter.SelectedValue = boMain.LedgerNumberInter;
            cboLedgerCentre.SelectedValue = boMain.LedgerNumberCentre;
            cboLedgerState.SelectedValue = boMain.LedgerNumberState;
            txtCode.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and loads nothing.
            if (e.RowIndex < 0) return;
            // Only the hidden number is taken from the grid; the whole record, rates and ledgers
            // included, is read again. A service that is not found is still shown, with EditMode
            // false.
            ShowDetails(daMain.FindDetails(BLCommon.UnboxLongInt(dgvList.Rows[e.RowIndex].Cells["NumberColumn"].Value)));
        }

        /// <summary>
        /// A chosen HSN code brings its GST, cess and flood cess rates.
        /// </summary>
        private void cboHSNCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only when the user picks an entry. Setting
            // SelectedValue in ShowDetails therefore never overwrites the rates of a loaded
            // record.
            GeneralTools.BOL.BOMstrHSNCode boHSN = new GeneralTools.BLL.BLMstrHSNCode().FindDetails(BLCommon.UnboxLongInt(cboHSNCode.SelectedValue));
            // An HSN code that is not found leaves the rate boxes as they were.
            if (boHSN != null && boHSN.EditMode)
            {
                txtGSTRate.Text = BLCommon.UnboxString(boHSN.GSTRate);
                txtCessRate.Text = BLCommon.UnboxString(boHSN.CessRate);
                txtKFCRate.Text = BLCommon.UnboxString(boHSN.KFCRate);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            boMain.Code = txtCode.Text.Trim();
            boMain.Name = txtName.Text.Trim();
            boMain.Remarks = txtRemarks.Text.Trim();
            // Every service saved from this form gets status 1.
            boMain.Status = 1;
            boMain.ServiceAmount = BLCommon.UnboxDouble(txtAmount.Text);
            boMain.HSNNumber = BLCommon.UnboxLongInt(cboHSNCode.SelectedValue);
            boMain.GSTRate = BLCommon.UnboxDouble(txtGSTRate.Text);
            boMain.CessRate = BLCommon.UnboxDouble(txtCessRate.Text);
            boMain.KFCRate = BLCommon.UnboxDouble(txtKFCRate.Text);
            boMain.DiscountRate = BLCommon.UnboxDouble(txtDiscRate.Text);
            boMain.DaysRenewal = BLCommon.UnboxInteger(txtDaysRenewal.Text);
            boMain.LedgerNumberTaxable = BLCommon.UnboxInteger(cboLedgerTaxable.SelectedValue);
            boMain.LedgerNumberInter = BLCommon.UnboxInteger(cboLedgerInter.SelectedValue);
            boMain.LedgerNumberCentre = BLCommon.UnboxInteger(cboLedgerCentre.SelectedValue);
            boMain.LedgerNumberState = BLCommon.UnboxInteger(cboLedgerState.SelectedValue);

            // On failure boMain keeps the typed values, so the user can correct them and save
            // again.
            if (blMain.SaveDetails(boMain))
            {
                // The list is rebound before the fields are cleared, so a new or renamed service
                // shows in it at once.
                ShowList();
                ShowDetails(new BOServiceMaster());
            }
            else
            {
                // The message comes from the static BLMstrServices.objErr, not from blMain.
                MessageBox.Show(BLMstrServices.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
