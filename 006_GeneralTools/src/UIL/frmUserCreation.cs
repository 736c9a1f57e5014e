/*
 * Edits users through one working object, boMain, which each path replaces. Load fills the level
 * and user lists and then clears the form, picking a user loads that user's record, and Save
 * copies the fields back into it. Whether Save inserts or updates depends on boMain.EditMode, so
 * Clear or a failed lookup makes the next save create a new user. After a new user is saved, that
 * user's level defaults are written by a second, separate call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates a user (name, password, level, authentication key) or edits one found in the user
    /// list. A new user starts with the default privileges of the chosen level.
    /// </summary>
    public partial class frmUserCreation : Form
    {
        private BOMstrUsers boMain = new BOMstrUsers();

        public frmUserCreation()
        {
            InitializeComponent();
        }

        private void frmUserCreation_Load(object sender, EventArgs e)
        {
            try
            {
                BLMstrUsers blUsers = new BLMstrUsers();
                cboUserLevel.DisplayMember = "NameColumn";
                cboUserLevel.ValueMember = "NumberColumn";
                // The levels are bound before ListUsers and ClearDetails run, because ClearDetails
                // selects the first level only when the list has items.
                cboUserLevel.DataSource = blUsers.ListUserLevels();
                ListUsers();
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListUsers()
        {
            cboUser.DisplayMember = "NameColumn";
            cboUser.ValueMember = "NumberColumn";
            cboUser.DataSource = new BLMstrUsers().ListDetailsTable();
            // Binding a DataSource selects the first row on its own, so resetting to -1 leaves no
            // user picked and the form opens ready for a new user.
            cboUser.SelectedIndex = -1;
        }

        private void ClearDetails()
        {
            boMain = new BOMstrUsers();
            cboUser.SelectedIndex = -1;
            txtUserName.Text = "";
            txtPassword.Text = "";
            txtRetype.Text = "";
            txtKey.Text = "";
            chkEnabled.Checked = true;
            // The count is checked first because setting SelectedIndex to 0 on an empty list
            // throws.
            if (cboUserLevel.Items.Count > 0) cboUserLevel.SelectedIndex = 0;
            txtUserName.Focus();
        }

        private void cboUser_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                boMain = new BLMstrUsers().FindDetails(BLCommon.UnboxLongInt(cboUser.SelectedValue));
                // A null result, or one not in edit mode, is treated as not found, so the form
                // resets to new-user mode rather than showing partial data.
                if (boMain == null || !boMain.EditMode)
                {
                    ClearDetails();
                    return;
                }
                txtUserName.Text = boMain.Name;
                txtPassword.Text = boMain.UserPassword;
                txtRetype.Text = boMain.ReTypePassward;
                txtKey.Text = boMain.KeyAuthentication;
                chkEnabled.Checked = (boMain.Status == 1);
                cboUserLevel.SelectedValue = (int)boMain.Group.Number;     // for Mono: the list's UserLevelNumber is int
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnNewUser = false;
            BLMstrUsers blUsers = new BLMstrUsers();
            try
            {
                boMain.Name = txtUserName.Text.Trim();
                boMain.UserPassword = txtPassword.Text;
                boMain.ReTypePassward = txtRetype.Text;
                boMain.KeyAuthentication = txtKey.Text;
                // Status is stored as 1 for enabled and 2 for disabled, and the lookup maps only 1
                // back to a checked box.
                boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
                boMain.Group.Number = BLCommon.UnboxLongInt(cboUserLevel.SelectedValue);
                // This is read before SaveDetails runs, so whether default privileges are written
                // depends on the state when Save was pressed, whatever SaveDetails does to the
                // object.
                blnNewUser = !boMain.EditMode;

                if (blUsers.SaveDetails(boMain))
                {
                    if (blnNewUser)
                        new BLMstrUserPrivileges().SaveDefaultPrivileges((int)boMain.Group.Number, boMain.Number);
                    MessageBox.Show("User '" + boMain.Name + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListUsers();
                    ClearDetails();
                }
                else
                {
                    // On a refused save the fields and boMain are kept, so the user can correct
                    // them and retry; the reason comes from the static error object that
                    // BLMstrUsers shares.
                    MessageBox.Show(BLMstrUsers.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
