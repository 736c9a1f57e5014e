/*
 * Lists HSN / SAC codes and edits one at a time. Load binds the type list and the code grid. A
 * double-click loads a code through BLMstrHSNCode.FindDetails into boMain and the fields. Save and
 * Delete both act on boMain, then refresh the list and clear the fields. New only swaps in a fresh
 * BOMstrHSNCode, and Delete does nothing until a stored code is loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// HSN / SAC code master: the list of codes on the left, the chosen code's name, type and GST,
    /// cess and flood cess rates on the right (new, save, delete through BLMstrHSNCode). The
    /// callers name it GeneralTools.UIL.frmHSNMaster (Inventory) or plainly (EAServiceInvoice); it
    /// stands here, in the lowest part that opens it.
    /// </summary>
    public class frmHSNMaster : Form
    {
        /// <summary>
        /// The code on screen, which every button works on.
        /// </summary>
        private BOMstrHSNCode boMain = new BOMstrHSNCode();
        private BLMstrHSNCode blMain = new BLMstrHSNCode();

        private DataGridView dgvList;
        private TableLayoutPanel tlpDetails;
        private TextBox txtCode;
        private TextBox txtName;
        private ComboBox cboType;
        private TextBox txtGSTRate;
        private TextBox txtCessRate;
        private TextBox txtKFCRate;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        public frmHSNMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvList = new DataGridView { Location = new Point(12, 12), Size = new Size(330, 300), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            this.tlpDetails = new TableLayoutPanel { Location = new Point(355, 12), Size = new Size(330, 220), ColumnCount = 2 };
            this.txtCode = new TextBox { MaxLength = 20 };
            this.txtName = new TextBox { MaxLength = 250 };
            this.cboType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtGSTRate = new TextBox();
            this.txtCessRate = new TextBox();
            this.txtKFCRate = new TextBox();
            this.btnNew = new Button { Text = "&New", Location = new Point(355, 284), Size = new Size(75, 28) };
            this.btnSave = new Button { Text = "&Save", Location = new Point(440, 284), Size = new Size(75, 28) };
            this.btnDelete = new Button { Text = "&Delete", Location = new Point(525, 284), Size = new Size(75, 28) };
            this.btnClose = new Button { Text = "&Close", Location = new Point(610, 284), Size = new Size(75, 28) };

            AddField("Code", this.txtCode);
            AddField("Name", this.txtName);
            AddField("Type", this.cboType);
            AddField("GST %", this.txtGSTRate);
            AddField("Cess %", this.txtCessRate);
            AddField("Flood Cess %", this.txtKFCRate);

            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.btnNew.Click += delegate { ShowDetails(new BOMstrHSNCode()); };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(698, 325);
            this.Controls.AddRange(new Control[] { this.dgvList, this.tlpDetails, this.btnNew, this.btnSave, this.btnDelete, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmHSNMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HSN / SAC Codes";
            this.Load += new EventHandler(this.frmHSNMaster_Load);
        }

        /// <summary>
        /// Each call adds a caption and its control as one row of the two-column table.
        /// </summary>
        private void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 200;
            this.tlpDetails.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpDetails.Controls.Add(ctlValue);
        }

        private void frmHSNMaster_Load(object sender, EventArgs e)
        {
            // The type list is bound before ShowDetails runs, so the type can be selected.
            cboType.DataSource = blMain.ListHSNType();
            cboType.DisplayMember = "NameColumn";
            cboType.ValueMember = "NumberColumn";
            ShowList();
            ShowDetails(new BOMstrHSNCode());
        }

        private void ShowList()
        {
            dgvList.DataSource = blMain.SearchDetails();
            // The grid is formatted only when the result has the expected columns, so an empty or
            // failed search leaves the grid plain without throwing.
            if (dgvList.Columns.Contains("NumberColumn"))
            {
                dgvList.Columns["NumberColumn"].Visible = false;
                dgvList.Columns["NameColumn"].HeaderText = "Name";
                dgvList.Columns["CodeColumn"].HeaderText = "Code";
                dgvList.Columns["RemarksColumn"].HeaderText = "GST %";
            }
        }

        private void ShowDetails(BOMstrHSNCode boShow)
        {
            boMain = boShow;
            txtCode.Text = boMain.Code;
            txtName.Text = boMain.Name;
            // Math.Max turns a new code's type 0 into 1, so a new code starts on type 1.
            cboType.SelectedValue = (byte)Math.Max(boMain.HSNType, 1);
            txtGSTRate.Text = BLCommon.UnboxString(boMain.GSTRate);
            txtCessRate.Text = BLCommon.UnboxString(boMain.CessRate);
            txtKFCRate.Text = BLCommon.UnboxString(boMain.KFCRate);
            txtCode.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // The number comes from the hidden NumberColumn. A null result keeps the current code
            // on screen.
            BOMstrHSNCode boFind = blMain.FindDetails(BLCommon.UnboxLongInt(dgvList.Rows[e.RowIndex].Cells["NumberColumn"].Value));
            if (boFind != null)
            {
                ShowDetails(boFind);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            boMain.Code = txtCode.Text.Trim();
            boMain.Name = txtName.Text.Trim();
            // Remarks is cleared on every save because the form has no field for it, and Status is
            // always 1.
            boMain.Remarks = "";
            boMain.Status = 1;
            boMain.HSNType = BLCommon.UnboxInteger(cboType.SelectedValue);
            boMain.GSTRate = BLCommon.UnboxDouble(txtGSTRate.Text);
            boMain.CessRate = BLCommon.UnboxDouble(txtCessRate.Text);
            boMain.KFCRate = BLCommon.UnboxDouble(txtKFCRate.Text);

            // On failure boMain keeps the typed values so they can be corrected and saved again.
            if (blMain.SaveDetails(boMain))
            {
                ShowList();
                ShowDetails(new BOMstrHSNCode());
            }
            else
            {
                MessageBox.Show(BLMstrHSNCode.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A new, unsaved code has nothing stored to delete.
            if (!boMain.EditMode) return;
            // On failure the code stays on screen and the error from the static
            // BLMstrHSNCode.objErr is shown.
            if (blMain.DeleteDetails(boMain))
            {
                ShowList();
                ShowDetails(new BOMstrHSNCode());
            }
            else
            {
                MessageBox.Show(BLMstrHSNCode.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
