using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates or edits a stock point (name, code, remarks, enabled); double-click a listed stock
    /// point to edit it.
    /// </summary>
    public partial class frmCreateStockPoint : Form
    {
        private BOMstrStockPoints boMain = new BOMstrStockPoints();

        public frmCreateStockPoint()
        {
            InitializeComponent();
        }

        private void frmCreateStockPoint_Load(object sender, EventArgs e)
        {
            try
            {
                ListStockPoints();
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListStockPoints()
        {
            dgvStockPoints.DataSource = new BLMstrStockPoints().SearchDetails();
            if (dgvStockPoints.Columns.Contains("SlNumber")) dgvStockPoints.Columns["SlNumber"].HeaderText = "No.";
            if (dgvStockPoints.Columns.Contains("NumberColumn")) dgvStockPoints.Columns["NumberColumn"].Visible = false;
            if (dgvStockPoints.Columns.Contains("NameColumn"))
            {
                dgvStockPoints.Columns["NameColumn"].HeaderText = "Stock Point";
                dgvStockPoints.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void ClearDetails()
        {
            boMain = new BOMstrStockPoints();
            txtStockPointName.Text = "";
            txtStockPointCode.Text = "";
            txtRemarks.Text = "";
            chkEnabled.Checked = true;
            txtStockPointName.Focus();
        }

        private void dgvStockPoints_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                boMain = new BLMstrStockPoints().FindDetails(BLCommon.UnboxLongInt(dgvStockPoints.Rows[e.RowIndex].Cells["NumberColumn"].Value));
                if (boMain == null)
                {
                    ClearDetails();
                    return;
                }
                txtStockPointName.Text = boMain.Name;
                txtStockPointCode.Text = boMain.Code;
                txtRemarks.Text = boMain.Remarks;
                chkEnabled.Checked = (boMain.Status == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BLMstrStockPoints blStockPoint = new BLMstrStockPoints();
            try
            {
                boMain.Name = txtStockPointName.Text.Trim();
                boMain.Code = txtStockPointCode.Text.Trim();
                boMain.Remarks = txtRemarks.Text.Trim();
                boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
                if (blStockPoint.SaveDetails(boMain))
                {
                    MessageBox.Show("Stock point '" + boMain.Name + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListStockPoints();
                    ClearDetails();
                }
                else
                {
                    MessageBox.Show(BLMstrStockPoints.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
