/*
 * Shows the current server and database with a suggested .bak file name, runs the backup through
 * BODataBackup, and saves a backup reminder interval. Load must run first: it fills the text boxes
 * that the Backup button copies into boBackup, and it makes sure RecurResult exists before the
 * Reminder button writes to it. A successful backup also stores the file path and the last backup
 * date, then closes the form. Failure messages come from the static objErr of BODataBackup or
 * BLDataAccess; anything thrown is shown in an error box.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Backs up the current database to a .bak file (BODataBackup) and keeps the backup reminder.
    /// RecurResult is handed in by the caller and read back once the dialog closes.
    /// </summary>
    public partial class frmBackupDatabase : Form
    {
        /// <summary>
        /// One backup object is reused for the form's whole life, so the ProductName set in Load is
        /// still there when the Backup button runs.
        /// </summary>
        BODataBackup boBackup = new BODataBackup();

        #region Properties

        /// <summary>
        /// The Reminder button changes this same object in place, so the caller sees the saved
        /// interval on the instance it passed in.
        /// </summary>
        public RecurFrequency RecurResult { get; set; }

        #endregion

        #region Constructor

        public frmBackupDatabase()
        {
            InitializeComponent();
            BasicTools.BLL.BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        #endregion

        #region PageLoad

        private void frmBackupDatabase_Load(object sender, EventArgs e)
        {
            try
            {
                // When the caller passes nothing, a fresh RecurFrequency is created here, so the
                // Reminder button never works on null.
                if (this.RecurResult == null)
                {
                    this.RecurResult = new RecurFrequency();
                }

                this.boBackup.ProductName = Application.ProductName;
                this.txtServer.Text = BODataAccess.ServerName;
                this.txtDatabase.Text = BODataAccess.DatabaseName;
                this.txtBackupName.Text = this.boBackup.DefaultFileName();
                // NumericUpDown.Value throws when it is set outside Minimum..Maximum, so the
                // stored interval is clamped first; with bounds 0..30 and a stored 45, Math.Min
                // gives 30 and Math.Max keeps 30.
                this.numReminder.Value = Math.Max(this.numReminder.Minimum, Math.Min(this.numReminder.Maximum, this.RecurResult.RecurValue));
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlgBackup.Filter = "Backup Files (*.bak)|*.bak";
                // Only the file-name part is offered to the dialog; the full path the user picks
                // then replaces the text box.
                this.dlgBackup.FileName = System.IO.Path.GetFileName(this.txtBackupName.Text);
                if (this.dlgBackup.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtBackupName.Text = this.dlgBackup.FileName;
                }
            }
            catch (Exception) { }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                this.boBackup.ServerName = this.txtServer.Text;
                this.boBackup.DatabaseName = this.txtDatabase.Text;
                // Only the backup name is trimmed; server and database are copied as shown.
                this.boBackup.BackupName = this.txtBackupName.Text.Trim();

                Cursor.Current = Cursors.WaitCursor;
                // The cursor is reset in every branch before a message box, so the wait cursor
                // never stays up behind a dialog.
                if (this.boBackup.BackupDatabase())
                {
                    // The path and the last backup date are stored only after a successful backup,
                    // so a failed run leaves both unchanged.
                    this.boBackup.SaveFilePath();
                    BLDataAccess.SaveLastBackupDate();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Database backup completed successfully" + Environment.NewLine + this.boBackup.BackupName, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(BODataBackup.objErr.ErrorMessage, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReminder_Click(object sender, EventArgs e)
        {
            try
            {
                // The decimal control value is cast to int, dropping any fraction, and 0 turns the
                // reminder off through RecurEnable.
                this.RecurResult.RecurValue = (int)this.numReminder.Value;
                this.RecurResult.RecurEnable = (this.RecurResult.RecurValue > 0);

                if (BLDataAccess.SaveBackupReminder(this.RecurResult))
                {
                    MessageBox.Show("Backup reminder saved", "Backup Reminder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Backup Reminder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Backup Reminder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception) { }
        }

        #endregion
    }
}
