using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// A settings list (a settings sheet with the saved entries on the left): the chosen entry (or
    /// a new one) on the property grid, with New, Save, Delete and Close. frmSettingsBarCode,
    /// frmPriceGroups and frmSettingsOthers give it their settings object through the methods
    /// below; the transaction row shows only where the entries are kept per transaction type.
    /// </summary>
    public class frmSettingsList : frmSettingsSheet
    {
        bool blnListing = false;
        bool blnTransTypes = true;
        // What one entry is called in the messages ("design", "price group", ...).
        protected string strItemName = "setting";
        protected DataGridViewTextBoxColumn NameColumn = GridColumn("NameColumn", "", 220, true);
        private Button btnNew = new Button { Name = "btnNew", Text = "&New", Size = new Size(84, 30), UseVisualStyleBackColor = true };

        public frmSettingsList()
        {
            // The entries on the left, the chosen one on the property grid at the right.
            ClientSize = new Size(740, 570);
            lblSeries.Visible = cboSeries.Visible = false;
            dgvSettings.Columns.AddRange(GridColumn("NumberColumn", "No", 50, true), NameColumn);
            dgvSettings.Visible = true;
            dgvSettings.ReadOnly = true;
            dgvSettings.AllowUserToAddRows = dgvSettings.AllowUserToDeleteRows = dgvSettings.RowHeadersVisible = false;
            dgvSettings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvSettings.SetBounds(15, 52, 300, 460);
            dgvSettings.SelectionChanged += new EventHandler(dgvSettings_SelectionChanged);
            pgdSettings.SetBounds(325, 52, 400, 460);
            btnDelete.Visible = true;
            btnNew.Location = new Point(btnDelete.Left - 90, btnDelete.Top);
            btnNew.Anchor = btnDelete.Anchor;
            btnNew.Click += new EventHandler(btnNew_Click);
            Controls.Add(btnNew);
        }

        //----------------------------------------
        // The settings object's own steps
        //----------------------------------------

        protected virtual void NewObject() { }
        protected virtual bool FindObject(long lngNumber) { return false; }    // false when none is found
        protected virtual void ShowObject() { }
        protected virtual DataTable SearchObjects(int intTransType) { return null; }
        protected virtual bool SaveObject() { return false; }
        protected virtual bool DeleteObject() { return false; }
        protected virtual bool EditMode { get; set; }
        protected virtual string ObjectName { get { return ""; } }
        protected virtual string ErrorMessage { get { return BLMaster.objErr.ErrorMessage; } }

        protected int TransTypeNumber
        {
            get { return BLCommon.UnboxInteger(cboTransType.SelectedValue); }
        }

        /// <summary>
        /// Drops the transaction row for lists that are not kept per transaction type.
        /// </summary>
        protected void HideTransactions()
        {
            blnTransTypes = false;
            lblTransType.Visible = cboTransType.Visible = false;
            dgvSettings.Top = pgdSettings.Top = 15;
            dgvSettings.Height = pgdSettings.Height = 497;
        }

        protected override void LoadDetails()
        {
            if (blnTransTypes)
            {
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
                cboTransType.SelectedIndex = -1;
            }
            else
            {
                ShowList();
            }
            NewDetails();
        }

        private void NewDetails()
        {
            NewObject();
            EditMode = false;
            ShowObject();
        }

        private void ShowList()
        {
            // Rebinding selects the first row; that is no choice of the user, so it loads nothing and
            // leaves no row current (a click on any row loads it).
            blnListing = true;
            dgvSettings.DataSource = blnTransTypes && TransTypeNumber == 0 ? null : SearchObjects(TransTypeNumber);
            dgvSettings.CurrentCell = null;
            blnListing = false;
        }

        /// <summary>
        /// Another transaction type lists its own entries and starts a new one.
        /// </summary>
        protected override void ShowDetails()
        {
            ShowList();
            NewDetails();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        protected override void SaveDetails()
        {
            if (blnTransTypes && TransTypeNumber == 0)
            {
                MessageBox.Show("Please select the Transaction Type", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboTransType.Focus();
                return;
            }
            if (SaveObject())
            {
                EditMode = true;
                ShowList();
                MessageBox.Show(char.ToUpper(strItemName[0]) + strItemName.Substring(1) + " '" + ObjectName + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void DeleteDetails()
        {
            if (EditMode == false)
            {
                MessageBox.Show("Please select a " + strItemName + " to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Are you sure to delete the " + strItemName + " '" + ObjectName + "'?", "Delete", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            if (DeleteObject())
            {
                ShowList();
                NewDetails();
            }
            else
            {
                MessageBox.Show(ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dgvSettings_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (blnListing || dgvSettings.CurrentRow == null)
                {
                    return;
                }
                if (FindObject(BLCommon.UnboxLongInt(dgvSettings.CurrentRow.Cells["NumberColumn"].Value)))
                {
                    EditMode = true;
                    ShowObject();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
