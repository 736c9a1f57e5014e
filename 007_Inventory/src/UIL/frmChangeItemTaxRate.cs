/*
 * Lets the user pick a group type and one element of it, list the active items in that group,
 * change their tax rates in a grid, and save the ticked rows. Load attaches the 0/1 check box
 * cells and calls Clear, which reads the privilege value and fills the group-type combo. Choosing
 * a type sets the master that the element picker searches. ShowDetails binds the listed items to
 * the grid. Apply, Select All, Select Inverse and cell edits write rates and 0/1 ticks into the
 * bound table. SaveDetails sends the ItemNumber and GSTRate of rows with GroupItem = 1 to
 * ChangeItemSalesTax.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;

namespace Inventory.UIL
{
    public partial class frmChangeItemTaxRate : Form, BasicTools.BLL.IWinChildReportTransaction
    {
        /// <summary>
        /// Filled by Clear; ShowDetails and SaveDetails check it for View and Edit rights, so it is
        /// empty until the form has loaded.
        /// </summary>
        string strPrivilegeValue = "";
        /// <summary>
        /// Holds only the result of the latest privilege check; each of ShowDetails and SaveDetails
        /// overwrites it before use.
        /// </summary>
        bool blnPrivilege;
        /// <summary>
        /// The grid's data source after ShowDetails; ticks and rates edited in the grid land in its
        /// GroupItem and GSTRate columns.
        /// </summary>
        DataTable dtItemList = new DataTable();

        public frmChangeItemTaxRate()
        {
            InitializeComponent();
        }

        private void frmChangeItemTaxRate_Load(object sender, System.EventArgs e)
        {
            try
            {
                GridCheckBoxCell.Attach(dgvItems);     // for Mono: 0/1 check boxes
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                GeneralTools.BLL.BLGeneralOptions objREG = new GeneralTools.BLL.BLGeneralOptions();
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues((long)Inventory.BOL.eAppPrivileges.PRV_OTH_INV_ChangeItemValue);
                // The designer binds the display to NameColumn and the value to NumberColumn, so
                // the enum table needs both columns; setting the source can raise
                // SelectedIndexChanged and set the element picker's master.
                cboGroupType.DataSource = objREG.EnumToDataTable(typeof(Inventory.BOL.eGroupType));
                // Only the designer columns are shown, matched by DataPropertyName, including the
                // hidden ItemNumber that SaveDetails reads.
                dgvItems.AutoGenerateColumns = false;
                txtGroupElement.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void NewDetails()
        {
            try
            {
                // Resets the combo and element picker only; rows already in the grid stay listed.
                this.Clear();
                cboGroupType.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void SaveDetails()
        {
            DataView dv;
            bool blnSaved = false;
            int intGroupTypeNumber = 0;
            long lngGroupElementNumber = 0;
            DataTable dtTickedItems = new DataTable();
            Inventory.BLL.BLMstrItems objBLReg = new Inventory.BLL.BLMstrItems();
            Inventory.BOL.BOItemGrouping objBORate = new Inventory.BOL.BOItemGrouping();
            try
            {
                // Saving needs Edit rights, while listing in ShowDetails needs only View.
                blnPrivilege = objBLReg.PrivilegeValidation(strPrivilegeValue, ePrivileges.Edit);
                if (blnPrivilege == false)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    return;     // No Privilege to edit
                }
                // Commits a cell still being edited so that a typed rate or tick is in the bound
                // table before the filter below; this also raises CellEndEdit, which ticks that
                // row.
                dgvItems.EndEdit();
                cboGroupType.Focus();
                if (dgvItems.Rows.Count == 0)
                {
                    MessageBox.Show("No items listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cboGroupType.Focus();
                    return;
                }
                // A missing or empty selection unboxes to 0, which is treated as no group type.
                intGroupTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                lngGroupElementNumber = txtGroupElement.NumberColumn;
                if (intGroupTypeNumber == 0 )
                {
                    MessageBox.Show("No group type selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cboGroupType.Focus();
                    return;
                }
                if (lngGroupElementNumber == 0)
                {
                    MessageBox.Show("No group element selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtGroupElement.Focus();
                    return;
                }
                // Reads the table straight from the grid, so it sees every edit made through the
                // grid since ShowDetails.
                dv = new DataView((DataTable)dgvItems.DataSource);
                dv.RowFilter = "GroupItem = 1";
                // Keeps just two columns of the ticked rows; for three rows ticked 1, 0, 1 the
                // result has two rows. With nothing ticked it has none, and the prompt then reads
                // 0 items.
                dtTickedItems = dv.ToTable("ItemGrouping", false, new string[] { "ItemNumber", "GSTRate" });
                if (MessageBox.Show("Are you sure to change GST Rate of these " + dtTickedItems.Rows.Count.ToString() + " items?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    cboGroupType.Focus();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The group type and element go along with the item rows.
                objBORate.ItemNumbers = dtTickedItems;
                objBORate.GroupTypeNumber = intGroupTypeNumber;
                objBORate.GroupElementNumber = lngGroupElementNumber;
                // Returns false on failure, and the message then comes from the shared error
                // object in BLMaster.
                blnSaved = objBLReg.ChangeItemSalesTax(objBORate);
                if (blnSaved)
                {
                    MessageBox.Show("Item GST Rate changed successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Also runs on the early returns above, which is harmless because the cursor is
                // only changed once the checks pass.
                Cursor.Current = Cursors.Default;
            }
        }

        public void ShowDetails()
        {
            // Passes 1 so that only active items are listed.
            byte bytItemActive = 1;
            int intGroupTypeNumber = 0;
            long lngGroupElementNumber = 0;
            Inventory.BLL.BLMstrItems objBLReg = new Inventory.BLL.BLMstrItems();
            try
            {
                blnPrivilege = objBLReg.PrivilegeValidation(strPrivilegeValue, ePrivileges.View);
                if (blnPrivilege == false)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    return;     // No Privilege to view
                }
                Cursor.Current = Cursors.WaitCursor;
                intGroupTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                lngGroupElementNumber = txtGroupElement.NumberColumn;
                // Each case shows one message and leaves the grid as it was.
                if (intGroupTypeNumber == 0)
                {
                    MessageBox.Show("No group type selected", "ShowDetails", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (lngGroupElementNumber == 0)
                {
                    MessageBox.Show("No group element selected", "ShowDetails", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Replaces the whole list, so unsaved edits to the previous rows are lost.
                    dtItemList = objBLReg.ListGroupedItems(bytItemActive, intGroupTypeNumber, lngGroupElementNumber);
                    dgvItems.DataSource = dtItemList;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void DeleteDetails()
        {
        }

        public void PrintDetails(bool blnPView)
        {
        }

        /// <summary>
        /// Points the element picker at the master that matches the chosen group type, so its
        /// search and NumberColumn refer to that master. A value that matches no case, including 0,
        /// sets it to null.
        /// </summary>
        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intGroupTypeNumber = 0;
            try
            {
                intGroupTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                switch ((Inventory.BOL.eGroupType)intGroupTypeNumber)
                {
                    case Inventory.BOL.eGroupType.ItemGroup:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrItemGroups();
                        break;
                    case Inventory.BOL.eGroupType.Category:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrCategory();
                        break;
                    case Inventory.BOL.eGroupType.Supplier:
                        txtGroupElement.MasterBasic = new Accounts.BOL.BOMstrLedger();
                        break;
                    case Inventory.BOL.eGroupType.HSNCode:
                        txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrHSNCode();
                        break;
                    case Inventory.BOL.eGroupType.Manufacture:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrManufacture();
                        break;
                    case Inventory.BOL.eGroupType.PriceGroup:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrPriceGroup();
                        break;
                    case Inventory.BOL.eGroupType.Series:
                        txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrSeries();
                        break;
                    case Inventory.BOL.eGroupType.ItemStatus:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOItemStatus();
                        break;
                    default:
                        txtGroupElement.MasterBasic = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            double dblSalesRate = 0;
            try
            {
                // Parses the typed value; for example, "5" gives 5.0 for every row.
                dblSalesRate = BasicTools.BLL.BLCommon.UnboxDouble(txtSalesRate.Text);
                Cursor.Current = Cursors.WaitCursor;
                // Writes the same rate into every listed row and ticks each one, so Apply on its
                // own marks the whole list for saving.
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    dgvItems["GSTRate", i].Value = dblSalesRate;
                    // The tick is written as the integer 1, the value that SaveDetails filters on.
                    dgvItems["GroupItem", i].Value = 1;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            byte bytValue = 1;
            try
            {
                // The caption decides the action: "Deselect All" begins with D and clears every
                // tick, while any other caption sets every tick. The caption then flips, so
                // "Select All" ticks all rows and becomes "Deselect All".
                if (btnSelect.Text.Substring(0, 1).ToUpper() == "D")
                {
                    bytValue = 0;
                    btnSelect.Text = "Select All";
                }
                else
                {
                    bytValue = 1;
                    btnSelect.Text = "Deselect All";
                }
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // Every row gets the same value, whatever its current tick.
                    dgvItems["GroupItem", i].Value = bytValue;
                }
                Cursor.Current = Cursors.Default;
                dgvItems.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnInverse_Click(object sender, EventArgs e)
        {
            byte bytValue = 1;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // Reads the tick from the underlying data row rather than the cell, then flips
                    // it: a 1 becomes 0 and a 0 becomes 1; any nonzero value counts as ticked.
                    bytValue = BasicTools.BLL.BLCommon.UnboxByte(((DataRowView)dgvItems.Rows[i].DataBoundItem)["GroupItem"]);
                    if (bytValue == 0)
                    {
                        bytValue = 1;
                    }
                    else
                    {
                        bytValue = 0;
                    }
                    dgvItems["GroupItem", i].Value = bytValue;
                }
                Cursor.Current = Cursors.Default;
                dgvItems.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Inverse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Also runs when SaveDetails calls EndEdit, so a rate typed just before saving is ticked
        /// and saved.
        /// </summary>
        private void dgvItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Editing any cell other than the check box ticks its row, so a hand-typed rate is
                // included in the save without a separate tick.
                if (dgvItems.Columns[e.ColumnIndex].Name != "GroupItem")
                    dgvItems["GroupItem", e.RowIndex].Value = 1;

            }
            catch (Exception)
            {
            }
        }
    }
}
