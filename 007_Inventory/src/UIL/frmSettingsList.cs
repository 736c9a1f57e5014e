using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// A settings list: the saved entries on the left, the chosen one (or a new one) on a property
    /// grid, with New, Save, Delete and Close. frmSettingsBarCode, frmPriceGroups and
    /// frmSettingsOthers give it their settings object through the methods below; the transaction
    /// row shows only where the entries are kept per transaction type.
    /// </summary>
    public partial class frmSettingsList : Form
    {
        bool blnListing = false;
        bool blnTransTypes = true;
        // What one entry is called in the messages ("design", "price group", ...).
        protected string strItemName = "setting";

        public frmSettingsList()
        {
            InitializeComponent();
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
            dgvList.Top = pgdSettings.Top = 15;
            dgvList.Height = pgdSettings.Height = 497;
        }

        //----------------------------------------
        // Form Methods
        //----------------------------------------

        private void frmSettingsList_Load(object sender, EventArgs e)
        {
            try
            {
                if (blnTransTypes)
                {
                    cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
                    cboTransType.SelectedIndex = -1;
                }
                else
                {
                    ShowDetails();
                }
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void NewDetails()
        {
            NewObject();
            EditMode = false;
            ShowObject();
        }

        private void ShowDetails()
        {
            try
            {
                // Rebinding selects the first row; that is no choice of the user, so it loads nothing and
                // leaves no row current (a click on any row loads it).
                blnListing = true;
                dgvList.DataSource = blnTransTypes && TransTypeNumber == 0 ? null : SearchObjects(TransTypeNumber);
                dgvList.CurrentCell = null;
                blnListing = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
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
                    ShowDetails();
                    MessageBox.Show(char.ToUpper(strItemName[0]) + strItemName.Substring(1) + " '" + ObjectName + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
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
                    ShowDetails();
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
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
            ShowDetails();
            NewDetails();
        }

        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (blnListing || dgvList.CurrentRow == null)
                {
                    return;
                }
                if (FindObject(BLCommon.UnboxLongInt(dgvList.CurrentRow.Cells["NumberColumn"].Value)))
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
