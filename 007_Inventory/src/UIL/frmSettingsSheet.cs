using System;
using System.Windows.Forms;

namespace Inventory.UIL
{
    /// <summary>
    /// A settings sheet: one or two choices on top (transaction, series or the like), the settings
    /// they pick on a property grid or a data grid, and Save, Delete (where used) and Close.
    /// frmSettingsPrinting, frmSettingsInventory, frmSettingsColumns and frmNutritionLabels fill it
    /// with their own settings; a change of either choice shows the settings again.
    /// </summary>
    public partial class frmSettingsSheet : Form
    {
        public frmSettingsSheet()
        {
            InitializeComponent();
        }

        protected virtual void LoadDetails() { }
        protected virtual void ShowDetails() { }
        protected virtual void SaveDetails() { }
        protected virtual void DeleteDetails() { }

        /// <summary>
        /// Drops the second choice; the settings take its room.
        /// </summary>
        protected void HideSeries()
        {
            lblSeries.Visible = cboSeries.Visible = false;
            pgdSettings.Top = dgvSettings.Top = 54;
            pgdSettings.Height = dgvSettings.Height = 460;
        }

        /// <summary>
        /// Shows the settings on the data grid with these columns instead of the property grid.
        /// </summary>
        protected void UseGrid(params DataGridViewColumn[] dgcColumns)
        {
            pgdSettings.Visible = false;
            dgvSettings.Visible = true;
            dgvSettings.Columns.AddRange(dgcColumns);
        }

        protected static DataGridViewTextBoxColumn GridColumn(string strName, string strHeader, int intWidth, bool blnReadOnly = false)
        {
            return new DataGridViewTextBoxColumn { Name = strName, DataPropertyName = strName, HeaderText = strHeader, Width = intWidth, ReadOnly = blnReadOnly };
        }

        private void frmSettingsSheet_Load(object sender, EventArgs e)
        {
            try
            {
                LoadDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboSeries_SelectedIndexChanged(sender, e);
        }

        private void cboSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShowDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
