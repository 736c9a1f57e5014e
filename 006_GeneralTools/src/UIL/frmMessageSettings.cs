/*
 * Maintains the list of message gateway settings on top of frmListEntry's list-and-edit behaviour.
 * The constructor points the inherited grid at dgvSettings. The overrides then supply the grid's
 * rows, fill the kind list, clear the edit fields, load a chosen record and save the fields.
 * boMain carries the record between loading and saving, so a save after a load writes onto the
 * loaded object, while a save after a clear writes onto a new one.
 */
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Message gateways (text message, WhatsApp, e-mail ...): name, kind, URL, text and password.
    /// Double-click a listed setting to edit it (frmListEntry).
    /// </summary>
    public partial class frmMessageSettings : frmListEntry
    {
        private BOConfigMessageSettings boMain = new BOConfigMessageSettings();

        public frmMessageSettings()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because dgvSettings is created there.
            dgvList = dgvSettings;
            strListCaption = "Message Setting";
        }

        protected override DataTable ListTable()
        {
            return new BLConfigMessageSettings().SearchDetails();
        }

        protected override void LoadFields()
        {
            cboGroup.DisplayMember = "NameColumn";
            cboGroup.ValueMember = "NumberColumn";
            // The kind list is built from eCommunicateType, so each member of that enum becomes
            // one choice here.
            cboGroup.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eCommunicateType));
        }

        protected override void ClearDetails()
        {
            boMain = new BOConfigMessageSettings();
            txtName.Text = "";
            txtValue.Text = "";
            txtValue02.Text = "";
            txtPassword.Text = "";
            chkEnabled.Checked = true;
            txtName.Focus();
        }

        protected override bool FindRecord(long lngNumber)
        {
            boMain = new BLConfigMessageSettings().FindDetails(lngNumber);
            // When no record is found, this returns false and the fields keep what they showed
            // before.
            if (boMain == null) return false;
            txtName.Text = boMain.Name;
            txtValue.Text = boMain.SettingsValue;
            txtValue02.Text = boMain.SettingsValue02;
            txtPassword.Text = boMain.SettingsPassword;
            chkEnabled.Checked = (boMain.Status == 1);
            cboGroup.SelectedValue = (byte)boMain.SettingsGroup;
            return true;
        }

        protected override bool SaveRecord(out string strMessage)
        {
            boMain.Name = txtName.Text.Trim();
            boMain.SettingsValue = txtValue.Text.Trim();
            // The message text and password are stored untrimmed, so their leading and trailing
            // spaces are kept, unlike the name and first value.
            boMain.SettingsValue02 = txtValue02.Text;
            boMain.SettingsPassword = txtPassword.Text;
            // Enabled is stored as 1 and disabled as 2.
            boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
            boMain.SettingsGroup = BLCommon.UnboxInteger(cboGroup.SelectedValue);
            bool blnSaved = new BLConfigMessageSettings().SaveDetails(boMain);
            strMessage = blnSaved ? "Message setting saved" : BLConfigMessageSettings.objErr.ErrorMessage;
            return blnSaved;
        }
    }
}
