using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Other (series and counter wise) print settings: the print options of ConfigOptionsPrinting
    /// for a transaction type, each naming the series, counter, printer and design that the
    /// invoice print picks up (BLConfigOptionsPrinting.SearchSeriesCounterWise).
    /// </summary>
    public partial class frmSettingsOthers : Form
    {
        BOConfigOptionsPrinting boMain = new BOConfigOptionsPrinting();
        BLConfigOptionsPrinting blMain = new BLConfigOptionsPrinting();
        bool blnListing = false;

        public frmSettingsOthers()
        {
            InitializeComponent();
        }

        private void frmSettingsOthers_Load(object sender, EventArgs e)
        {
            try
            {
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
                cboTransType.SelectedIndex = -1;
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void NewDetails()
        {
            boMain = new BOConfigOptionsPrinting();
            boMain.EditMode = false;
            boMain.Status = 1;
            boMain.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            pgdOption.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Status");
        }

        private void ShowDetails()
        {
            int intTransType = 0;
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                // Rebinding selects the first row; that is no choice of the user, so it loads nothing and
                // leaves no row current (a click on any row loads it).
                blnListing = true;
                dgvOptions.DataSource = intTransType == 0 ? null : blMain.SearchDetails(intTransType);
                dgvOptions.CurrentCell = null;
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
                if (BLCommon.UnboxInteger(cboTransType.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select the Transaction Type", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;
                }
                boMain.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                if (blMain.SaveDetails(boMain))
                {
                    boMain.EditMode = true;
                    ShowDetails();
                    MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                    MessageBox.Show("Please select a print option to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("Are you sure to delete the print option '" + boMain.Name + "'?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blMain.DeleteDetails(boMain))
                {
                    NewDetails();
                    ShowDetails();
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

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
            NewDetails();
        }

        private void dgvOptions_SelectionChanged(object sender, EventArgs e)
        {
            BOConfigOptionsPrinting boFind;
            try
            {
                if (blnListing || dgvOptions.CurrentRow == null)
                {
                    return;
                }
                boFind = blMain.FindDetails(BLCommon.UnboxLongInt(dgvOptions.CurrentRow.Cells["NumberColumn"].Value));
                if (boFind != null && boFind.Number != 0)
                {
                    boMain = boFind;
                    boMain.EditMode = true;
                    boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                    pgdOption.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Status");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
