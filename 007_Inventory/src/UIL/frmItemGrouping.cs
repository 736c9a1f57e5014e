/*
 * Lets a user list items, tick the ones that belong to one group element and save that assignment
 * in bulk. Clear reads the privilege string and fills the group-type list, and Load adds the three
 * listing modes. Choosing a group type decides which master the element picker looks up and
 * whether the rate-update box can be used. SearchDetails fetches items into dtItemList and binds
 * it to the grid; the search box binds filtered, renumbered copies of it instead. SaveDetails
 * sends the ItemNumber of every ticked row in whichever table is bound at that moment, together
 * with the type, element and rate flag. Clear must run before Save or Search, because both check
 * privileges against the string it loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;

namespace Inventory.UIL
{
    public partial class frmItemGrouping : Form, BasicTools.BLL.IWinChildMaster
    {
        /// <summary>
        /// Privilege values loaded by Clear; Save checks it for Edit rights and Search checks it
        /// for View rights.
        /// </summary>
        string strPrivilegeValue = "";
        /// <summary>
        /// Holds the result of the latest privilege check. Save and Search both overwrite it before
        /// they read it.
        /// </summary>
        bool blnPrivilege;
        /// <summary>
        /// Last list returned by SearchDetails. The search filter always starts from this table, so
        /// clearing the search text brings back this full list.
        /// </summary>
        DataTable dtItemList = new DataTable();

        public frmItemGrouping()
        {
            InitializeComponent();
        }

        private void frmItemGrouping_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first so the group-type list and privilege string are loaded before the
                // listing modes are added.
                Clear();

                DataTable _dtypes = new DataTable();
                // The column names match the combo's DisplayMember and ValueMember set in the
                // designer.
                _dtypes.Columns.Add("NumberColumn", typeof(int));
                _dtypes.Columns.Add("NameColumn", typeof(string));

                DataRow dwRow = _dtypes.NewRow();
                // The mode values 0, 1 and 2 are read back with UnboxByte and passed to
                // ListGroupedItems.
                dwRow["NumberColumn"] = (byte)0;
                dwRow["NameColumn"] = "List All Items";
                _dtypes.Rows.Add(dwRow);

                dwRow = _dtypes.NewRow();
                dwRow["NumberColumn"] = (byte)1;
                dwRow["NameColumn"] = "List Grouped Items";
                _dtypes.Rows.Add(dwRow);

                dwRow = _dtypes.NewRow();
                dwRow["NumberColumn"] = (byte)2;
                dwRow["NameColumn"] = "List Non Grouped Items";
                _dtypes.Rows.Add(dwRow);

                cboItemListing.DataSource = _dtypes;

                // Sizes the ItemName column once at load, since no resize may have happened yet.
                dgvItems_Resize(sender, e);
                chkRateUpdate.Checked = false;
                // Stays disabled until a group type that supports rate updates is chosen.
                chkRateUpdate.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intType = 0;
            try
            {
                intType = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                // Reset on every type change, so a tick set under one type cannot carry over to
                // another.
                chkRateUpdate.Checked = false;
                chkRateUpdate.Enabled = false;
                switch (intType)
                {
                    case (int)Inventory.BOL.eGroupType.ItemGroup:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrItemGroups();
                        break;
                    case (int)Inventory.BOL.eGroupType.Category:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrCategory();
                        break;
                    case (int)Inventory.BOL.eGroupType.Supplier:
                        txtGroupElement.MasterBasic = new Accounts.BOL.BOMstrLedger();
                        break;
                    // HSNCode and PriceGroup are the only types that enable the rate-update
                    // option.
                    case (int)Inventory.BOL.eGroupType.HSNCode:
                        txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrHSNCode();
                        chkRateUpdate.Enabled = true;
                        break;
                    case (int)Inventory.BOL.eGroupType.Manufacture:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrManufacture();
                        break;
                    case (int)Inventory.BOL.eGroupType.PriceGroup:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOMstrPriceGroup();
                        chkRateUpdate.Enabled = true;
                        break;
                    case (int)Inventory.BOL.eGroupType.Series:
                        txtGroupElement.MasterBasic = new GeneralTools.BOL.BOMstrSeries();
                        break;
                    case (int)Inventory.BOL.eGroupType.ItemStatus:
                        txtGroupElement.MasterBasic = new Inventory.BOL.BOItemStatus();
                        break;
                    // Any unlisted value leaves the picker with no master to look up.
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

        private void Clear()
        {
            try
            {
                // Re-read on every Clear, so privilege changes take effect without reopening the
                // form.
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(11301L);

                // Rebinding from the enum resets the group-type selection.
                cboGroupType.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(Inventory.BOL.eGroupType));
                // Keeps the grid to the four designer columns; extra columns in the bound table
                // stay hidden.
                dgvItems.AutoGenerateColumns = false;
                // Neither the grid nor dtItemList is cleared here, so the last listing stays
                // visible.
                txtGroupElement.Clear();
                txtSearchItem.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IWinChildMaster Members

        public void NewDetails()
        {
            try
            {
                Clear();
                txtSearchItem.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            bool blnAdd = false;
            int intType = 0;
            long lngNumber = 0;
            DataView dvItem;
            DataTable dtGroup = new DataTable();

            Inventory.BLL.BLMstrItems objIStyle = new Inventory.BLL.BLMstrItems();
            Inventory.BOL.BOItemGrouping objBOItmGrp = new Inventory.BOL.BOItemGrouping();
            try
            {
                #region Validations

                // Saving needs Edit rights. The message text comes from the shared error object
                // that the check fills in.
                blnPrivilege = objIStyle.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.Edit);
                if (!blnPrivilege)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Commits a pending checkbox edit into the bound table, so the row filter below
                // sees the latest tick.
                dgvItems.EndEdit();
                txtSearchItem.Focus();

                if (dgvItems.Rows.Count == 0)
                {
                    MessageBox.Show("No items listed", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSearchItem.Focus();
                    return;
                }

                intType = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                lngNumber = txtGroupElement.NumberColumn;

                // A value of 0 is treated as no group type chosen, and a NumberColumn of 0 below
                // as no element chosen.
                if (intType == 0)
                {
                    MessageBox.Show("No group type selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboGroupType.Focus();
                    return;
                }

                if (lngNumber == 0)
                {
                    MessageBox.Show("No group element selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtGroupElement.Focus();
                    return;
                }

                // Uses the table bound right now. While a search is active this is the filtered
                // copy, so only its rows can be saved.
                dvItem = new DataView((DataTable)dgvItems.DataSource);
                // Matches the check column's TrueValue "1". Rows ticked by the Select or Inverse
                // buttons hold the byte 1.
                dvItem.RowFilter = "GroupItem = 1";
                // Keeps only ItemNumber from the ticked rows. For example, 3 ticked rows out of 10
                // give a 3-row table, and the prompt asks about "these 3 items".
                dtGroup = dvItem.ToTable("ItemGrouping", false, new string[] { "ItemNumber" });

                // The prompt also appears when nothing is ticked, showing a count of 0.
                if (MessageBox.Show("Are you sure to include these " + dtGroup.Rows.Count.ToString() + " items to selected group?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    txtSearchItem.Focus();
                    return;
                }
                #endregion
                Cursor.Current = Cursors.WaitCursor;
                objBOItmGrp.ItemNumbers = dtGroup;
                objBOItmGrp.GroupTypeNumber = intType;
                objBOItmGrp.RateUpdate = chkRateUpdate.Checked;
                objBOItmGrp.GroupElementNumber = lngNumber;

                // A false result reports the message left in the shared error object.
                blnAdd = objIStyle.SaveItemGrouping(objBOItmGrp);

                if (blnAdd)
                {
                    MessageBox.Show("Item grouping completed successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit path from the try, so the wait cursor set before saving is
                // always reset.
                Cursor.Current = Cursors.Default;
            }
        }

        public void SearchDetails()
        {
            byte bytItem = 0;
            int intType = 0;
            long lngElement = 0;

            Inventory.BLL.BLMstrItems objIStyle = new Inventory.BLL.BLMstrItems();
            try
            {
                // Listing needs only View rights.
                blnPrivilege = objIStyle.PrivilegeValidation(strPrivilegeValue, BasicTools.BOL.ePrivileges.View);
                if (!blnPrivilege)
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // Mode, type and element are passed as read. Type and element can be 0 when
                // nothing has been chosen.
                bytItem = BasicTools.BLL.BLCommon.UnboxByte(cboItemListing.SelectedValue);
                intType = BasicTools.BLL.BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                lngElement = txtGroupElement.NumberColumn;

                dtItemList = objIStyle.ListGroupedItems(bytItem, intType, lngElement);

                // Rebinding drops any active search filter, though the search box keeps its text
                // until it changes again.
                dgvItems.DataSource = dtItemList;                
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

        #endregion

        private void tsbShow_Click(object sender, EventArgs e)
        {
            SearchDetails();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveDetails();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        private void txtSearchItem_TextChanged(object sender, EventArgs e)
        {
            int intSlNo = 1;
            DataTable dtSearch = new DataTable();
            try
            {
                // Blank or whitespace-only text shows the full stored list again.
                if (String.IsNullOrEmpty(txtSearchItem.Text.Trim()))
                {
                    dgvItems.DataSource = dtItemList;
                }
                else
                {
                    DataView dvSearch = new DataView(dtItemList);
                    // Single quotes are doubled so the text stays inside the filter's string
                    // literal; for example, O'Neil becomes O''Neil.
                    dvSearch.RowFilter = "ItemName LIKE '%" + txtSearchItem.Text.Trim().Replace("'", "''") + "%'";

                    // The copy is detached from dtItemList. Ticks made while filtered stay on the
                    // copy and are lost once the full list is rebound.
                    dtSearch = dvSearch.ToTable();

                    // Renumbers the matches from 1 in view order. For example, matches that were
                    // SlNo 4 and 9 are shown as 1 and 2.
                    dtSearch.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                    dgvItems.DataSource = dtSearch;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            byte lngValue = 1;
            try
            {
                // The button keeps its mode in its caption. "Deselect All" clears every tick; any
                // other caption ticks all rows. The caption then flips to the other mode.
                if (btnSelect.Text.Substring(0, 1).ToUpper() == "D")
                {
                    lngValue = 0;
                    btnSelect.Text = "Select All";
                }
                else
                {
                    lngValue = 1;
                    btnSelect.Text = "Deselect All";
                }

                Cursor.Current = Cursors.WaitCursor;
                // Only the rows currently in the grid are affected, which means only the filtered
                // rows while a search is active.
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    dgvItems["GroupItem", i].Value = lngValue;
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
            byte lngValue = 1;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < dgvItems.Rows.Count; i++)
                {
                    // A value of 0 becomes 1 and any other value becomes 0.
                    lngValue = BasicTools.BLL.BLCommon.UnboxByte(dgvItems["GroupItem", i].Value);
                    if (lngValue == 0)
                    {
                        lngValue = 1;
                    }
                    else
                    {
                        lngValue = 0;
                    }
                    dgvItems["GroupItem", i].Value = lngValue;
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

        private void dgvItems_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvItems_Resize(object sender, EventArgs e)
        {
            int intWid = 0;
            try
            {
                // Leaves 20 pixels of margin, then gives ItemName the width the other visible
                // columns do not use. At the designer width of 398, with SlNumber at 46 and
                // GroupItem at the default 100, ItemName gets 398 − 20 − 46 − 100 = 232.
                intWid = dgvItems.Width - 20;
                intWid -= dgvItems.Columns["SlNumber"].Width;
                intWid -= dgvItems.Columns["GroupItem"].Width;

                // A width of zero or less leaves ItemName unchanged, because column widths cannot
                // be negative.
                if (intWid > 0)
                {
                    dgvItems.Columns["ItemName"].Width = intWid;
                }
            }
            catch (Exception ex)
            {
                BasicTools.BOL.BOError.ShowError(ex, "DGV Resize");
            }
        }

    }
}
