/*
 * Edits one item unit at a time on a fixed dialog. On Load the status and unit type lists are
 * filled, then Clear puts a fresh BOMstrUnits with default values into boMain, and ShowDetails
 * copies boMain to the controls. Save reads the controls back into boMain and hands it to
 * BLMstrUnits. Find opens a search popup and loads the chosen record, and Delete works only on a
 * record loaded that way. Each button handler only forwards to the matching public method of
 * IWinChildMaster.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BOL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Item unit master (MstrUnits): name, code, unit type, fraction rule, status and remarks;
    /// new, save, find and delete through BLMstrUnits. EAInventory.CreateItemUnit opens it as a
    /// dialog.
    /// </summary>
    public partial class frmUnitMaster : Form, BasicTools.BLL.IWinChildMaster
    {
        /// <summary>
        /// boMain is the record on screen. Clear and FindDetails replace it with another object
        /// instead of changing it, so a reference to the old object goes stale.
        /// </summary>
        private BOMstrUnits boMain = new BOMstrUnits();
        private BLMstrUnits blMain = new BLMstrUnits();
        private BOError objErr = new BOError();

        public frmUnitMaster()
        {
            InitializeComponent();
        }

        private void frmUnitMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // The lists are bound before Clear, because ShowDetails selects by value and a
                // combo with no data source has nothing to select.
                cboStatus.DataSource = blMain.ListMasterStatus();
                cboUnitType.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(eUnitType));
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            boMain = new BOMstrUnits();
            // Defaults for a new record are the enabled status and the eUnitType.Count type, which
            // ShowDetails then selects in the two lists.
            boMain.Status = (byte)eMasterStatus.Enabled;
            boMain.UnitTypeNumber = (int)eUnitType.Count;
            boMain.PrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            ShowDetails();
        }

        private void ShowDetails()
        {
            txtUnitName.Text = boMain.Name;
            txtUnitCode.Text = boMain.UnitCode;
            txtRemarks.Text = boMain.UnitRemarks;
            // Any nonzero AvoidFraction shows as checked, and SaveDetails writes it back through
            // CheckBoolToByte.
            chkAvoidFraction.Checked = boMain.AvoidFraction != 0;
            // SelectedValue picks only an item whose value equals the given one, type included.
            // This byte cast must therefore match the type of NumberColumn in the unit type table,
            // or no item is selected.
            cboUnitType.SelectedValue = (byte)boMain.UnitTypeNumber;
            cboStatus.SelectedValue = boMain.Status;
        }

        public void NewDetails()
        {
            Clear();
            txtUnitName.Focus();
        }

        public void SaveDetails()
        {
            try
            {
                // Name and code are trimmed and cut to 50 and 10 characters, the same limits as
                // the text boxes. Remarks keep their spaces.
                boMain.Name = BLCommon.UnboxString(txtUnitName.Text.Trim(), 50);
                boMain.UnitCode = BLCommon.UnboxString(txtUnitCode.Text.Trim(), 10);
                boMain.UnitRemarks = BLCommon.UnboxString(txtRemarks.Text, 250);
                boMain.AvoidFraction = BLCommon.CheckBoolToByte(chkAvoidFraction.Checked);
                boMain.UnitTypeNumber = BLCommon.UnboxInteger(cboUnitType.SelectedValue);
                boMain.Status = BLCommon.UnboxByte(cboStatus.SelectedValue);
                if (blMain.SaveDetails(boMain))
                {
                    lblMessage.Text = "Unit '" + boMain.Name + "' saved";
                    // Clear does not touch lblMessage, so the saved message stays while the form
                    // switches to a blank new record.
                    NewDetails();
                }
                else
                {
                    // The reason for a failed save is read from the shared BLMaster.objErr,
                    // because SaveDetails returns only false.
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                dlgSearch.dtDataSearch = blMain.SearchDetails();
                dlgSearch.ShowDialog();
                // A number of 0 means the popup closed without a pick, and the current record
                // stays on screen.
                if (dlgSearch.lngMstrNumber != 0)
                {
                    FindDetails(dlgSearch.lngMstrNumber);
                }
                dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void FindDetails(long lngUnitNumber)
        {
            BOMstrUnits boFound = blMain.FindDetails(lngUnitNumber);
            // A null result, or one with Number 0, counts as not found and leaves the screen and
            // message unchanged.
            if (boFound != null && boFound.Number != 0)
            {
                boMain = boFound;
                // EditMode marks a stored record, and DeleteDetails refuses to run without it.
                boMain.EditMode = true;
                boMain.PrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
                ShowDetails();
                lblMessage.Text = "";
            }
        }

        public void DeleteDetails()
        {
            try
            {
                if (!boMain.EditMode)
                {
                    MessageBox.Show("Please find a unit to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // No is the default button, so pressing Enter alone does not delete.
                if (MessageBox.Show("Delete unit '" + boMain.Name + "'?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blMain.DeleteDetails(boMain))
                {
                    NewDetails();
                    // This is set after NewDetails so it is the text left showing.
                    lblMessage.Text = "Unit deleted";
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew_Click(object sender, EventArgs e) { NewDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnDelete_Click(object sender, EventArgs e) { DeleteDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
