/*
 * Shows and edits the tax portal settings held on the static BOServerOnline object. Load copies
 * them into the check boxes and login fields, and the master check box enables or greys the three
 * service boxes through EnableServices. Save writes the boxes back to the static object, packs the
 * service flags into one number and then calls BLConfigServerOnline. SaveDetails takes no
 * arguments, so every field must already be set on BOServerOnline before it runs.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// GSP online settings: the tax portal switch with its e-invoice, e-way bill and GSTIN search
    /// services, and the portal login; saved as option rows 5 to 7 through BLConfigServerOnline.
    /// </summary>
    public partial class frmSettingsGSPOnline : Form
    {
        BLConfigServerOnline blConfig = new BLConfigServerOnline();

        public frmSettingsGSPOnline()
        {
            InitializeComponent();
        }

        private void frmSettingsGSPOnline_Load(object sender, EventArgs e)
        {
            try
            {
                // The settings read at start are on the static object already.
                chkEnableGSPOnline.Checked = BOServerOnline.EnableGSPOnline;
                chkEnableIRNOnline.Checked = BOServerOnline.EnableIRNOnline;
                chkEnableEWBOnline.Checked = BOServerOnline.EnableEWBOnline;
                chkEnableGSTSearch.Checked = BOServerOnline.EnableGSTSearch;
                txtUserName.Text = BOServerOnline.GSPUserName;
                txtPassword.Text = BOServerOnline.GSPPassword;
                // Runs after the check boxes are filled so the service boxes start enabled or
                // greyed to match the stored master switch.
                EnableServices();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the Enabled state changes; the ticks stay, so switching the master off and on again
        /// brings back the earlier choices.
        /// </summary>
        private void EnableServices()
        {
            chkEnableIRNOnline.Enabled = chkEnableGSPOnline.Checked;
            chkEnableEWBOnline.Enabled = chkEnableGSPOnline.Checked;
            chkEnableGSTSearch.Enabled = chkEnableGSPOnline.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                BOServerOnline.EnableGSPOnline = chkEnableGSPOnline.Checked;
                // A service counts as on only when the master switch is on too, so a ticked but
                // greyed box is saved as off.
                BOServerOnline.EnableIRNOnline = chkEnableGSPOnline.Checked && chkEnableIRNOnline.Checked;
                BOServerOnline.EnableEWBOnline = chkEnableGSPOnline.Checked && chkEnableEWBOnline.Checked;
                BOServerOnline.EnableGSTSearch = chkEnableGSPOnline.Checked && chkEnableGSTSearch.Checked;
                // Stored as the code that the loader decodes: 1 followed by the IRN, e-way bill
                // and GSTIN search digits (1110 = IRN and e-way bill on), 0 when switched off.
                BOServerOnline.EnableGSPServices = 0;
                if (BOServerOnline.EnableGSPOnline)
                {
                    // For example, master on with IRN and GSTIN search ticked gives 1000 + 100 + 0
                    // + 1 = 1101, and master on with no service gives 1000.
                    BOServerOnline.EnableGSPServices = 1000 + (BOServerOnline.EnableIRNOnline ? 100 : 0)
                        + (BOServerOnline.EnableEWBOnline ? 10 : 0) + (BOServerOnline.EnableGSTSearch ? 1 : 0);
                }
                BOServerOnline.GSPUserName = BLCommon.UnboxString(txtUserName.Text.Trim(), 250);
                // Unlike the user name, the password is not trimmed, so leading or trailing spaces
                // stay part of it.
                BOServerOnline.GSPPassword = BLCommon.UnboxString(txtPassword.Text, 250);

                if (blConfig.SaveDetails())
                {
                    MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The failure text comes from BLConfiguration.objErr, not from blConfig.
                    MessageBox.Show(BLConfiguration.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkEnableGSPOnline_CheckedChanged(object sender, EventArgs e)
        {
            EnableServices();
        }
    }
}
