/*
 * Edits the privilege values of one user at a time, chosen from the non-administrator users.
 * Committing a user fetches that user's privilege rows into dtPrivileges and binds them to the
 * grid. Save reads the same table back into number/value pairs and stores them under the combo's
 * current value, so grid edits reach the save only through that shared table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Shows the privilege items with the chosen user's values (seven 0/1 flags each) and saves
    /// the edited values for that user.
    /// </summary>
    public partial class frmUserPrivileges : Form
    {
        /// <summary>
        /// Table bound to the grid and read by Save; it is null until a user is committed, or when
        /// the fetch returns null.
        /// </summary>
        private DataTable dtPrivileges;

        public frmUserPrivileges()
        {
            InitializeComponent();
        }

        private void frmUserPrivileges_Load(object sender, EventArgs e)
        {
            try
            {
                cboUser.DisplayMember = "NameColumn";
                cboUser.ValueMember = "NumberColumn";
                cboUser.DataSource = new BLMstrUsers().ListNonAdministrators();
                // Leaves no user chosen, so the grid stays empty until the user picks one;
                // SelectionChangeCommitted is raised only by user action, not by this assignment.
                cboUser.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cboUser_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                dtPrivileges = new BLMstrUserPrivileges().ListUserPrivilegeValues(BLCommon.UnboxLongInt(cboUser.SelectedValue));
                // The table is bound before the null check, so a null result still clears the rows
                // of the previously chosen user.
                dgvPrivileges.DataSource = dtPrivileges;
                if (dtPrivileges == null) return;
                // Only PrivilegeValue stays editable. The number columns hidden below remain in
                // the table, and Save reads PrivilegeNumber from it.
                foreach (DataGridViewColumn dgcColumn in dgvPrivileges.Columns)
                    dgcColumn.ReadOnly = (dgcColumn.Name != "PrivilegeValue");
                dgvPrivileges.Columns["PrivilegeNumber"].Visible = false;
                dgvPrivileges.Columns["ParentNumber"].Visible = false;
                dgvPrivileges.Columns["PrivilegeName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "User", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dtRights = new DataTable();
            BLMstrUserPrivileges blPrivileges = new BLMstrUserPrivileges();
            try
            {
                dtRights.Columns.Add("RightsNumber", typeof(long));
                dtRights.Columns.Add("RightsValues", typeof(string));
                if (dtPrivileges != null)
                {
                    // Commits a cell that is still being edited, so its value is in dtPrivileges
                    // before the rows are read.
                    dgvPrivileges.EndEdit();
                    foreach (DataRow dtRow in dtPrivileges.Rows)
                        dtRights.Rows.Add(BLCommon.UnboxLongInt(dtRow["PrivilegeNumber"]), BLCommon.UnboxString(dtRow["PrivilegeValue"], 250));
                }
                // With no user loaded, the rights table has no rows, yet the save is still called
                // for the combo's value. On false, the reason is read from the static objErr.
                if (blPrivileges.SaveUserPrivileges(BLCommon.UnboxLongInt(cboUser.SelectedValue), dtRights))
                    MessageBox.Show("Privileges saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(BLMstrUserPrivileges.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
