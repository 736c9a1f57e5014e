/*
 * Lets a user choose an item group, edit its sales target figures and promotion slabs, and switch
 * one item detail flag for every item in that group. Load fills both combo boxes. Choosing a group
 * runs FindDetails, which copies the stored settings into the text boxes and into a new
 * four-column table for the grid. Save, Remove and Apply each send the current selection through
 * the shared blMain and read blMain.objErr when a call returns false. Save and Remove then call
 * FindDetails again, so the screen shows what is stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Settings of an item group through BLItemGroupCategory: the sales target with its incentive
    /// and commission, the slabs of sales promotion (MstrGroupSettings), removing them, and
    /// switching one item detail setting (zero stock, cost, MRP, MOP, batch, raw material,
    /// production, finished item) for every item of the group. EAInventory.ItemGroupSettings
    /// opens it as a dialog.
    /// </summary>
    public partial class frmItemGroupSettings : Form
    {
        /// <summary>
        /// Every handler uses this one business object. Its objErr is read right after a call that
        /// returned false, so the message shown belongs to that call.
        /// </summary>
        private BLItemGroupCategory blMain = new BLItemGroupCategory();

        public frmItemGroupSettings()
        {
            InitializeComponent();
        }

        private void frmItemGroupSettings_Load(object sender, EventArgs e)
        {
            DataTable dtSettings = new DataTable();
            try
            {
                // Setting codes as DAMstrGroupCategory.UpdateItemDetailsSettings reads them.
                dtSettings.Columns.Add("NumberColumn", typeof(int));
                dtSettings.Columns.Add("NameColumn", typeof(string));
                // The codes are not contiguous: there is no entry for 5, so a code can't be worked
                // out from a row's position in this list.
                dtSettings.Rows.Add(1, "Allow Zero Stock");
                dtSettings.Rows.Add(2, "Allow Price Below Cost");
                dtSettings.Rows.Add(3, "Allow Price Above MRP");
                dtSettings.Rows.Add(4, "Allow Price Below MOP");
                dtSettings.Rows.Add(6, "Batch Enabled");
                dtSettings.Rows.Add(7, "Raw Material");
                dtSettings.Rows.Add(8, "Production Item");
                dtSettings.Rows.Add(9, "Finished Item");
                cboSetting.DataSource = dtSettings;
                // An error in either list is shown once under the Load caption and the form still
                // opens. The settings list is bound first, so it stays filled even if the group
                // search throws.
                cboItemGroup.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails(new BOMstrItemGroups());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindDetails();
        }

        private void FindDetails()
        {
            BOMstrItemGroups boGroup;
            DataTable dtSlabs = new DataTable();
            try
            {
                // The grid always gets a new table with only these four columns. It shows the same
                // layout whether the group has slabs, has none, or has no stored settings.
                dtSlabs.Columns.Add("TotalSalesMinimum", typeof(double));
                dtSlabs.Columns.Add("TotalSalesMaximum", typeof(double));
                dtSlabs.Columns.Add("IncentiveAmount", typeof(double));
                dtSlabs.Columns.Add("CommissionAmount", typeof(double));
                // When FindGroupSettings returns null, an empty BOMstrItemGroups takes its place.
                // The text boxes and grid then get that object's values instead of keeping the
                // previous group's figures.
                boGroup = blMain.FindGroupSettings(BLCommon.UnboxInteger(cboItemGroup.SelectedValue)) ?? new BOMstrItemGroups();
                txtTotalSales.Text = BLCommon.AmountFormat(boGroup.TotalSalesAmount);
                txtIncentive.Text = BLCommon.AmountFormat(boGroup.IncentiveAmount);
                txtCommission.Text = BLCommon.AmountFormat(boGroup.CommissionAmount);
                if (boGroup.SalesPromotion != null)
                {
                    foreach (DataRow drSlab in boGroup.SalesPromotion.Rows)
                    {
                        // Only these four columns are copied, looked up by name. Other columns in
                        // SalesPromotion are dropped, and a missing one throws, which is reported
                        // under the Find caption.
                        dtSlabs.Rows.Add(drSlab["TotalSalesMinimum"], drSlab["TotalSalesMaximum"], drSlab["IncentiveAmount"], drSlab["CommissionAmount"]);
                    }
                }
                dgvSlabs.DataSource = dtSlabs;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrItemGroups boGroup = new BOMstrItemGroups();
            try
            {
                if (cboItemGroup.SelectedIndex < 0) return;
                dgvSlabs.EndEdit();
                // A slab typed into the grid's new row reaches the table only once its edit ends.
                this.BindingContext[dgvSlabs.DataSource].EndCurrentEdit();
                boGroup.Number = BLCommon.UnboxLongInt(cboItemGroup.SelectedValue);
                boGroup.TotalSalesAmount = BLCommon.UnboxDouble(txtTotalSales.Text);
                boGroup.IncentiveAmount = BLCommon.UnboxDouble(txtIncentive.Text);
                boGroup.CommissionAmount = BLCommon.UnboxDouble(txtCommission.Text);
                // The grid's own table, the one FindDetails built, is handed over as it is. Rows
                // the user added or edited in the grid are what gets sent to SaveGroupSettings.
                boGroup.SalesPromotion = (DataTable)dgvSlabs.DataSource;
                if (blMain.SaveGroupSettings(boGroup))
                {
                    MessageBox.Show("Group settings saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading swaps the grid table for a fresh copy of what is stored. On
                    // failure the user's edits stay in the grid so they can be corrected and saved
                    // again.
                    FindDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboItemGroup.SelectedIndex < 0) return;
                // The prompt's default button is No, so pressing Enter cancels the removal.
                if (MessageBox.Show("Remove the settings of '" + cboItemGroup.Text + "'?", "Remove", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // FindDetails runs after this whether or not removal succeeded, so the screen
                // always ends up showing the stored state.
                if (!blMain.RemoveGroupSettings(BLCommon.UnboxInteger(cboItemGroup.SelectedValue)))
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Remove", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                FindDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Remove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboItemGroup.SelectedIndex < 0 || cboSetting.SelectedIndex < 0) return;
                // The change is sent at once for every item of the group, with no confirmation
                // prompt unlike Remove. The checkbox decides whether the chosen setting is
                // switched on or off.
                if (blMain.UpdateItemDetailsSettings(BLCommon.UnboxLongInt(cboItemGroup.SelectedValue),
                    BLCommon.UnboxInteger(cboSetting.SelectedValue), chkEnable.Checked))
                {
                    MessageBox.Show("'" + cboSetting.Text + "' " + (chkEnable.Checked ? "enabled" : "disabled") + " for the items of '" + cboItemGroup.Text + "'",
                        "Apply", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Apply", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Apply", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
