using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Price group master: name, code, calculation method and the profit, discount, incentive and
    /// commission rates of each price level, saved through BLMstrPriceGroup. Items take their
    /// group's rates in the price definition screens.
    /// </summary>
    public partial class frmPriceGroups : Form
    {
        BOMstrPriceGroup boMain = new BOMstrPriceGroup();
        BLMstrPriceGroup blMain = new BLMstrPriceGroup();
        bool blnListing = false;

        public frmPriceGroups()
        {
            InitializeComponent();
        }

        private void frmPriceGroups_Load(object sender, EventArgs e)
        {
            try
            {
                ShowDetails();
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void NewDetails()
        {
            boMain = new BOMstrPriceGroup();
            boMain.EditMode = false;
            boMain.Status = (byte)MasterTools.BOL.eMasterStatus.Enabled;
            boMain.PriceCalculation = BOMstrPriceGroup.SALES_COST_CALC;
            boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            pgdGroup.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Code", "Remarks", "Status");
        }

        private void ShowDetails()
        {
            // Rebinding selects the first row; that is no choice of the user, so it loads nothing and
            // leaves no row current (a click on any row loads it).
            blnListing = true;
            dgvGroups.DataSource = blMain.SearchDetails();
            dgvGroups.CurrentCell = null;
            blnListing = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (blMain.SaveDetails(boMain))
                {
                    boMain.EditMode = true;
                    ShowDetails();
                    MessageBox.Show("Price group '" + boMain.Name + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please select a price group to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("Are you sure to delete the price group '" + boMain.Name + "'?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blMain.DeleteDetails(boMain))
                {
                    ShowDetails();
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void dgvGroups_SelectionChanged(object sender, EventArgs e)
        {
            BOMstrPriceGroup boFind;
            try
            {
                if (blnListing || dgvGroups.CurrentRow == null)
                {
                    return;
                }
                boFind = blMain.FindDetails(BLCommon.UnboxLongInt(dgvGroups.CurrentRow.Cells["NumberColumn"].Value));
                if (boFind != null && boFind.Number != 0)
                {
                    boMain = boFind;
                    boMain.EditMode = true;
                    boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                    pgdGroup.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Code", "Remarks", "Status");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
