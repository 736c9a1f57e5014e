/*
 * Edits how one text-message event is tied to a message setting. On load, both lists are filled
 * only with entries of the text-message kind and left unselected. Choosing an event fetches its
 * stored link and fills in the setting, transaction type, text and enabled box. Save builds a new
 * object from whatever the controls hold and passes it to the business layer, which reports a
 * refusal through its error object.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Links a text message event (saving an invoice, a collection ...) to a message setting,
    /// with its message text and transaction type.
    /// </summary>
    public partial class frmMessageEvents : Form
    {
        /// <summary>
        /// Byte value of the text-message kind, used both to filter the two lists and as the group
        /// of every saved event.
        /// </summary>
        private const byte TEXT_MESSAGE = (byte)eCommunicateType.sMessage;

        public frmMessageEvents()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmMessageEvents_Load(object sender, EventArgs e)
        {
            BLConfigMessageSettings blSettings = new BLConfigMessageSettings();
            try
            {
                cboEvent.DisplayMember = "NameColumn";
                cboEvent.ValueMember = "NumberColumn";
                cboEvent.DataSource = blSettings.ListMessageEvents(TEXT_MESSAGE);
                // Clearing the selection after binding keeps the first listed event from looking
                // chosen before the user picks one.
                cboEvent.SelectedIndex = -1;
                cboTemplate.DisplayMember = "NameColumn";
                cboTemplate.ValueMember = "NumberColumn";
                cboTemplate.DataSource = blSettings.ListDetails(TEXT_MESSAGE);
                cboTemplate.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, not on the SelectedIndex changes
        /// made at load, so no lookup runs while the lists are being bound.
        /// </summary>
        private void cboEvent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BOConfigMessageEvents boEvent;
            try
            {
                boEvent = new BLConfigMessageEvents().FindDetails(BLCommon.UnboxLongInt(cboEvent.SelectedValue));
                // If there is no stored link for this event, the other controls keep their
                // previous values.
                if (boEvent == null) return;
                cboTemplate.SelectedValue = boEvent.SettingsTemplate;
                // The box throws for values outside 0..9999, so the stored number is clamped
                // first: 12000 shows as 9999 and -5 as 0.
                nudTransType.Value = Math.Max(0, Math.Min(nudTransType.Maximum, boEvent.TransTypeNumber));
                txtValue.Text = boEvent.SettingsValue;
                // Only a status of 1 counts as enabled, and save writes back 1 or 0.
                chkEnabled.Checked = (boEvent.SettingsStatus == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Event", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOConfigMessageEvents boEvent = new BOConfigMessageEvents();
            BLConfigMessageEvents blEvents = new BLConfigMessageEvents();
            try
            {
                boEvent.SettingsNumber = BLCommon.UnboxInteger(cboEvent.SelectedValue);
                boEvent.SettingsTemplate = BLCommon.UnboxInteger(cboTemplate.SelectedValue);
                boEvent.TransTypeNumber = (int)nudTransType.Value;
                boEvent.SettingsValue = txtValue.Text;
                boEvent.SettingsStatus = chkEnabled.Checked ? 1 : 0;
                boEvent.SettingsGroup = TEXT_MESSAGE;
                // A false result is a refusal by the business layer and is shown with its message;
                // exceptions go to the catch instead.
                if (blEvents.SaveDetails(boEvent))
                    MessageBox.Show("Message event saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(blEvents.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
