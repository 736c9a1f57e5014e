/*
 * Lets the user bring a database back by restoring it from a backup file or by attaching its data
 * and log files, starting from the server and database of the current connection. Load fills the
 * fields and runs the option handler once, so the controls match the selected mode. The browse
 * buttons change a path only when the dialog is confirmed. On Repair, the entries go into a
 * BODataRestore, the user confirms, and BLDataRestore does the work. The error text is read
 * straight away, then the connection that was current when the click began is opened again before
 * the result is shown.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.EAL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Brings a database back from a backup (BLDataRestore.RestoreDatabase) or by attaching its
    /// data and log files (BLDataRestore.AttachDatabase). Both leave the connection on the server
    /// alone, so the current database is connected again afterwards.
    /// </summary>
    public partial class frmRepairDatabase : Form
    {
        #region Constructor

        public frmRepairDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        /// <summary>
        /// Any exception while filling the fields is swallowed, so the form still opens with
        /// whatever fields were set before the failure.
        /// </summary>
        private void frmRepairDatabase_Load(object sender, EventArgs e)
        {
            BLRegistry objRegistry = new BLRegistry();

            try
            {
                this.txtServer.Text = BODataAccess.ServerName;
                this.txtDatabase.Text = BODataAccess.DatabaseName;
                // The file names RestoreDatabase remembers when asked to.
                this.txtDataFile.Text = objRegistry.GetRegistry(Application.ProductName, "DataFileName");
                this.txtLogFile.Text = objRegistry.GetRegistry(Application.ProductName, "LogFileName");
                // Run once by hand so the backup-only controls and the button caption match
                // optRestore before the user changes anything.
                this.optRestore_CheckedChanged(sender, e);
            }
            catch (Exception) { }
        }

        #endregion

        #region Options

        /// <summary>
        /// Backup file, replace and save-info apply only to a restore, so they are disabled in
        /// attach mode. The caption set here also supplies the verb in the confirmation and success
        /// messages.
        /// </summary>
        private void optRestore_CheckedChanged(object sender, EventArgs e)
        {
            this.txtBackupFile.Enabled = this.optRestore.Checked;
            this.btnBackupFile.Enabled = this.optRestore.Checked;
            this.chkReplace.Enabled = this.optRestore.Checked;
            this.chkSaveInfo.Enabled = this.optRestore.Checked;
            this.btnRepair.Text = (this.optRestore.Checked) ? "Restore" : "Attach";
        }

        /// <summary>
        /// CheckFileExists means only an existing file can be picked. Cancelling returns
        /// strFileName unchanged, so the text box keeps its value.
        /// </summary>
        private string BrowseFile(string strFilter, string strFileName)
        {
            this.dlgFile.Filter = strFilter;
            this.dlgFile.FileName = strFileName;
            this.dlgFile.CheckFileExists = true;
            if (this.dlgFile.ShowDialog(this) == DialogResult.OK)
            {
                return this.dlgFile.FileName;
            }
            return strFileName;
        }

        private void btnBackupFile_Click(object sender, EventArgs e)
        {
            this.txtBackupFile.Text = this.BrowseFile("Backup Files (*.bak)|*.bak", this.txtBackupFile.Text);
        }

        private void btnDataFile_Click(object sender, EventArgs e)
        {
            this.txtDataFile.Text = this.BrowseFile("Data Files (*.mdf)|*.mdf", this.txtDataFile.Text);
        }

        private void btnLogFile_Click(object sender, EventArgs e)
        {
            this.txtLogFile.Text = this.BrowseFile("Log Files (*.ldf)|*.ldf", this.txtLogFile.Text);
        }

        #endregion

        #region Buttons

        private void btnRepair_Click(object sender, EventArgs e)
        {
            bool blnDone = false;
            string strMessage = "";
            // Taken from the live connection before anything runs, because the typed server and
            // database may differ. These saved values are what gets reconnected afterwards.
            string strServer = BODataAccess.ServerName;
            string strDatabase = BODataAccess.DatabaseName;
            BODataRestore boRestore = new BODataRestore();
            BLDataRestore blRestore = new BLDataRestore();

            try
            {
                boRestore.ProductName = Application.ProductName;
                boRestore.ServerName = this.txtServer.Text.Trim();
                boRestore.DatabaseName = this.txtDatabase.Text.Trim();
                boRestore.BackupFile = this.txtBackupFile.Text.Trim();
                boRestore.DataFileName = this.txtDataFile.Text.Trim();
                boRestore.LogFileName = this.txtLogFile.Text.Trim();
                boRestore.ReplaceExist = this.chkReplace.Checked;
                boRestore.SaveFileInfo = this.chkSaveInfo.Checked;

                // The verb comes from the button caption, for example "Are you sure to restore
                // database Sales?". Answering No returns before any work or cursor change.
                if (MessageBox.Show("Are you sure to " + this.btnRepair.Text.ToLower() + " database " + boRestore.DatabaseName + "?", "Repair Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                if (this.optRestore.Checked)
                {
                    blnDone = blRestore.RestoreDatabase(boRestore);
                }
                else
                {
                    blnDone = blRestore.AttachDatabase(boRestore);
                }
                // Read before connecting again: after an attach objErr is the data layer's, which the connection check clears.
                strMessage = BLDataRestore.objErr.ErrorMessage;

                // Reconnects only if a server was connected when the click began. With an empty
                // name, no connection is attempted.
                if (string.IsNullOrEmpty(strServer) == false)
                {
                    EADataAccess.DataConnection(strServer, strDatabase);
                }
                Cursor.Current = Cursors.Default;

                // Success reads, for example, "Database Sales - attach completed successfully". On
                // failure the text saved above is shown, and it may be empty.
                if (blnDone)
                {
                    MessageBox.Show("Database " + boRestore.DatabaseName + " - " + this.btnRepair.Text.ToLower() + " completed successfully", "Repair Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(strMessage, "Repair Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Repair Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
