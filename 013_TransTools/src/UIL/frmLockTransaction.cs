/*
 * Form where a user sets or clears the lock of one transaction type and unlocks a single
 * transaction of a series. Loading binds the type list and shows that type's saved lock settings;
 * changing the type shows them again. Both save buttons build a fresh BOTransHead from the
 * controls, pass it to the shared BLTransHead and report the outcome through ShowResult, which
 * sets SaveData on success.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;

namespace TransTools.UIL
{
    /// <summary>
    /// Locks a transaction type against changes, after a number of days or up to a date, and
    /// unlocks one transaction of a series; the rules are BLTransHead's. SaveData tells the caller
    /// that a lock or unlock was saved.
    /// </summary>
    public partial class frmLockTransaction : Form
    {
        /// <summary>
        /// Chooses which group of transaction types the list offers; the caller must set it before
        /// the form loads.
        /// </summary>
        public eTransTypeGroup TransTypeGroup { get; set; }
        public bool SaveData { get; set; }
        /// <summary>
        /// One BLTransHead serves every call, so ShowResult reads the objErr left by the most
        /// recent save.
        /// </summary>
        BLTransHead blTrans = new BLTransHead();

        public frmLockTransaction()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmLockTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                // The display and value columns are set before DataSource, so the list binds
                // straight to NameColumn and NumberColumn.
                cboTransType.DisplayMember = "NameColumn";
                cboTransType.ValueMember = "NumberColumn";
                cboTransType.DataSource = blTrans.ListConfigTransactions((byte)TransTypeGroup);
                ShowLockDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lock Transaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowLockDetails()
        {
            BOTransHead boHead = new BOTransHead(BLCommon.UnboxInteger(cboTransType.SelectedValue));
            // Starts from no lock and zero days, so a type without saved lock details shows as
            // unlocked.
            rdoNoLock.Checked = true;
            nudLockDays.Value = 0;
            if (boHead.TransTypeNumber != 0 && blTrans.SearchTransLockDetails(boHead))
            {
                // With TransTypeLocked 0 both assignments are false and the no-lock choice made
                // above stands.
                rdoLockDays.Checked = (boHead.TransTypeLocked == 1);
                rdoLockDate.Checked = (boHead.TransTypeLocked == 2);
                // NumericUpDown throws when given a value outside its range, so a negative count
                // shows as 0 and one above Maximum shows as Maximum.
                nudLockDays.Value = Math.Max(0, Math.Min(nudLockDays.Maximum, boHead.TransTypeLockDays));
                // The text "null" stored for "no date" fails this check, so the picker keeps its
                // current date.
                if (BLCommon.CheckIsDate(boHead.TransTypeLockDate))
                {
                    dtpLockDate.Value = Convert.ToDateTime(boHead.TransTypeLockDate);
                }
                // The series comes from the series box as it stands, so the unlocked number shown
                // belongs to that series.
                boHead.SeriesNumber = (int)nudSeries.Value;
                if (blTrans.SearchUnlockTransaction(boHead))
                {
                    txtUnlockNumber.Text = boHead.TransactionNumber.ToString();
                }
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks a type, not when the list is
        /// bound in code, so loading does not refresh the details twice.
        /// </summary>
        private void cboTransType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowLockDetails();
        }

        private void btnSaveLock_Click(object sender, EventArgs e)
        {
            try
            {
                BOTransHead boHead = new BOTransHead(BLCommon.UnboxInteger(cboTransType.SelectedValue));
                // Encodes the chosen option as 1 for days, 2 for date and 0 for no lock, the codes
                // ShowLockDetails reads back.
                boHead.TransTypeLocked = (byte)(rdoLockDays.Checked ? 1 : rdoLockDate.Checked ? 2 : 0);
                boHead.TransTypeLockDays = (int)nudLockDays.Value;
                // The day count is saved whatever the choice, but a date is saved only with the
                // date option; otherwise the text "null" is stored.
                boHead.TransTypeLockDate = rdoLockDate.Checked ? BLCommon.UnboxDateString(dtpLockDate.Value) : "null";
                ShowResult(blTrans.SaveTransLockDetails(boHead));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lock Transaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                BOTransHead boHead = new BOTransHead(BLCommon.UnboxInteger(cboTransType.SelectedValue));
                boHead.SeriesNumber = (int)nudSeries.Value;
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtUnlockNumber.Text);
                ShowResult(blTrans.SaveUnlockTransaction(boHead));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unlock Transaction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowResult(bool blnSaved)
        {
            if (blnSaved)
            {
                // SaveData stays true once any save succeeds, even if a later save fails.
                SaveData = true;
                MessageBox.Show("Saved", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Falls back to "Not saved" when the failed call left no message.
                MessageBox.Show(string.IsNullOrEmpty(blTrans.objErr.ErrorMessage) ? "Not saved" : blTrans.objErr.ErrorMessage,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
