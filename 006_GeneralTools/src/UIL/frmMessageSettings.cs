using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Message gateways (text message, WhatsApp, e-mail ...): name, kind, URL, text and password.
    /// Double-click a listed setting to edit it.
    /// </summary>
    public partial class frmMessageSettings : Form
    {
        private BOConfigMessageSettings boMain = new BOConfigMessageSettings();

        public frmMessageSettings()
        {
            InitializeComponent();
        }

        private void frmMessageSettings_Load(object sender, EventArgs e)
        {
            try
            {
                cboGroup.DisplayMember = "NameColumn";
                cboGroup.ValueMember = "NumberColumn";
                cboGroup.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eCommunicateType));
                ListSettings();
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListSettings()
        {
            dgvSettings.DataSource = new BLConfigMessageSettings().SearchDetails();
            if (dgvSettings.Columns.Contains("SlNumber")) dgvSettings.Columns["SlNumber"].Visible = false;
            if (dgvSettings.Columns.Contains("NumberColumn")) dgvSettings.Columns["NumberColumn"].Visible = false;
            if (dgvSettings.Columns.Contains("NameColumn"))
            {
                dgvSettings.Columns["NameColumn"].HeaderText = "Message Setting";
                dgvSettings.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void ClearDetails()
        {
            boMain = new BOConfigMessageSettings();
            txtName.Text = "";
            txtValue.Text = "";
            txtValue02.Text = "";
            txtPassword.Text = "";
            chkEnabled.Checked = true;
            txtName.Focus();
        }

        private void dgvSettings_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                boMain = new BLConfigMessageSettings().FindDetails(BLCommon.UnboxLongInt(dgvSettings.Rows[e.RowIndex].Cells["NumberColumn"].Value));
                if (boMain == null)
                {
                    ClearDetails();
                    return;
                }
                txtName.Text = boMain.Name;
                txtValue.Text = boMain.SettingsValue;
                txtValue02.Text = boMain.SettingsValue02;
                txtPassword.Text = boMain.SettingsPassword;
                chkEnabled.Checked = (boMain.Status == 1);
                cboGroup.SelectedValue = (byte)boMain.SettingsGroup;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BLConfigMessageSettings blSettings = new BLConfigMessageSettings();
            try
            {
                boMain.Name = txtName.Text.Trim();
                boMain.SettingsValue = txtValue.Text.Trim();
                boMain.SettingsValue02 = txtValue02.Text;
                boMain.SettingsPassword = txtPassword.Text;
                boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
                boMain.SettingsGroup = BLCommon.UnboxInteger(cboGroup.SelectedValue);
                if (blSettings.SaveDetails(boMain))
                {
                    MessageBox.Show("Message setting saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListSettings();
                    ClearDetails();
                }
                else
                {
                    MessageBox.Show(BLConfigMessageSettings.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
