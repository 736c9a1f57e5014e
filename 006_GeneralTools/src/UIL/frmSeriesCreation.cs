using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates or edits a document series (name, code, type, remarks); double-click a listed
    /// series to edit it.
    /// </summary>
    public partial class frmSeriesCreation : Form
    {
        private BOMstrSeries boMain = new BOMstrSeries();

        public frmSeriesCreation()
        {
            InitializeComponent();
        }

        private void frmSeriesCreation_Load(object sender, EventArgs e)
        {
            try
            {
                cboSeriesType.DisplayMember = "NameColumn";
                cboSeriesType.ValueMember = "NumberColumn";
                cboSeriesType.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eSeriesType));
                ListSeries();
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListSeries()
        {
            dgvSeries.DataSource = new BLMstrSeries().SearchDetails();
            if (dgvSeries.Columns.Contains("SlNumber")) dgvSeries.Columns["SlNumber"].Visible = false;
            if (dgvSeries.Columns.Contains("NumberColumn")) dgvSeries.Columns["NumberColumn"].Visible = false;
            if (dgvSeries.Columns.Contains("NameColumn"))
            {
                dgvSeries.Columns["NameColumn"].HeaderText = "Series";
                dgvSeries.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void ClearDetails()
        {
            boMain = new BOMstrSeries();
            txtSeriesName.Text = "";
            txtSeriesCode.Text = "";
            txtRemarks.Text = "";
            chkEnabled.Checked = true;
            if (cboSeriesType.Items.Count > 0) cboSeriesType.SelectedIndex = 0;
            txtSeriesName.Focus();
        }

        private void dgvSeries_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                boMain = new BLMstrSeries().FindDetails(BLCommon.UnboxLongInt(dgvSeries.Rows[e.RowIndex].Cells["NumberColumn"].Value));
                if (boMain == null)
                {
                    ClearDetails();
                    return;
                }
                txtSeriesName.Text = boMain.Name;
                txtSeriesCode.Text = boMain.Code;
                txtRemarks.Text = boMain.Remarks;
                chkEnabled.Checked = (boMain.Status == 1);
                cboSeriesType.SelectedValue = (byte)boMain.Group.Number;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BLMstrSeries blSeries = new BLMstrSeries();
            try
            {
                boMain.Name = txtSeriesName.Text.Trim();
                boMain.Code = txtSeriesCode.Text.Trim();
                boMain.Remarks = txtRemarks.Text.Trim();
                boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
                boMain.Group.Number = BLCommon.UnboxLongInt(cboSeriesType.SelectedValue);
                if (blSeries.SaveDetails(boMain))
                {
                    MessageBox.Show("Series '" + boMain.Name + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListSeries();
                    ClearDetails();
                }
                else
                {
                    MessageBox.Show(BLMstrSeries.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
