using System;
using System.Windows.Forms;
using CysaBex.BOL;

namespace CysaBex.UIL
{
    /// <summary>
    /// Copies the current data file to a time-stamped backup file (BODataAccess.BackupDatabase).
    /// </summary>
    public partial class frmBackupDatabase : SQLDBAccess.UIL.frmToolDialog
    {
        #region Constructor

        public frmBackupDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmBackupDatabase_Load(object sender, EventArgs e)
        {
            try
            {
                BODataAccess.ProductName = Application.ProductName;
                this.txtDataFile.Text = BODataAccess.DataFileName;
                this.txtBackupFile.Text = BODataAccess.BackupFileName();
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlgBackup.Filter = "Backup Files (*.dbk)|*.dbk";
                this.dlgBackup.FileName = System.IO.Path.GetFileName(this.txtBackupFile.Text);
                if (this.dlgBackup.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtBackupFile.Text = this.dlgBackup.FileName;
                }
            }
            catch (Exception) { }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (BODataAccess.BackupDatabase(this.txtDataFile.Text, this.txtBackupFile.Text.Trim()))
                {
                    BODataAccess.SaveFilePath(this.txtBackupFile.Text.Trim());
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Database backup completed successfully", "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(BODataAccess.objErr.ErrorMessage, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
