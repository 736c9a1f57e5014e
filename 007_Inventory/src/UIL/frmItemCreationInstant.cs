/*
 * Creates an item on the spot. Load fills the unit and GST rate lists, puts the caller's
 * NewItemName in the name box and proposes the next item code. Save builds a fresh BOMstrItems
 * from the boxes and saves it; only after a successful save does it enable batches for the new
 * item, replace boMain and close with OK. Close returns Cancel and leaves boMain as the empty
 * object it started as.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Creates an item on the spot from a transaction line (the purchase screen hands in the name
    /// typed there as NewItemName): name, code, unit, tax rate and prices, saved through
    /// BLMstrItems. After the dialog boMain holds the new item; ItemNumber stays 0 when nothing
    /// was created.
    /// </summary>
    public partial class frmItemCreationInstant : Form
    {
        public BOMstrItems boMain = new BOMstrItems();
        private BLMstrItems blMain = new BLMstrItems();

        public string NewItemName { get; set; }

        public frmItemCreationInstant()
        {
            InitializeComponent();
        }

        private void frmItemCreationInstant_Load(object sender, EventArgs e)
        {
            try
            {
                cboUnits.DataSource = new BLMstrUnits().SearchDetails();
                cboGSTRate.DataSource = new GeneralTools.BLL.BLMstrHSNCode().ListGSTRates();
                cboGSTRate.DisplayMember = "GSTRate";
                // No rate is preselected, so the combo's text stays empty until the user picks
                // one.
                cboGSTRate.SelectedIndex = -1;
                lblTaxRate.Text = BOGeneralOption.TaxCaption + " %";
                txtItemName.Text = NewItemName;
                // The proposed code comes from NextKeyNumber on the still-empty boMain; the user
                // may overwrite it.
                txtItemCode.Text = blMain.NextKeyNumber(boMain).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrItems boItem = new BOMstrItems();
            try
            {
                boItem.ItemName = BLCommon.UnboxString(txtItemName.Text.Trim(), 250);
                boItem.ItemCode = BLCommon.UnboxString(txtItemCode.Text.Trim(), 250);
                // Every item made here is saved with status 1.
                boItem.ItemStatus = 1;
                boItem.UnitNumberBasic = BLCommon.UnboxInteger(cboUnits.SelectedValue);
                // The rate is read from the combo's Text, which shows the GSTRate column because
                // DisplayMember is set to it.
                boItem.GSTRate = BLCommon.UnboxDouble(cboGSTRate.Text);
                boItem.ItemCostPrice = BLCommon.UnboxDouble(txtCostPrice.Text);
                boItem.RetailSalesPrice = BLCommon.UnboxDouble(txtRetailPrice.Text);
                boItem.MaxRetailPrice = BLCommon.UnboxDouble(txtMaxPrice.Text);
                boItem.PriceSource = "Item Creation Instant";
                boItem.PrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boItem.PrivilegeNumber);
                // A bar code is generated again on every Save attempt, including a retry after a
                // failed save.
                boItem.BARCode = blMain.GenerateBarCode();
                Cursor.Current = Cursors.WaitCursor;
                if (blMain.SaveDetails(boItem))
                {
                    // This runs only after a successful save, using the item number that boItem
                    // then holds.
                    blMain.EnableItemBatchByDefault(boItem.ItemNumber);
                    boMain = boItem;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // The failure is reported from the static BLMaster.objErr, with its ErrorName
                    // as the caption.
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This resets the cursor on every path, including the early exit through the
                // catch.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
