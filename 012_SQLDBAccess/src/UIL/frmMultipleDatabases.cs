using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.EAL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Runs one job (JobName: backup, download) on each ticked database of the saved server list
    /// (EADataAccess.ReadDataServers) into one folder; the result of each shows in its Status
    /// cell. The connection is set back to the current database afterwards. frmMultipleBackup and
    /// frmMultipleDownload give the job, its folder and its progress bar.
    /// </summary>
    public abstract partial class frmMultipleDatabases : frmToolDialog
    {
        DataTable dtServers = new DataTable();
        bool blnSelectAll = false;

        #region Constructor

        protected frmMultipleDatabases()
        {
            InitializeComponent();
            this.Name = GetType().Name;
            this.Text = "Multiple " + JobName;
            this.lblTitle.Text = this.Text;
            this.lblPath.Text = JobName + " Folder";
            this.btnRun.Text = JobName;
        }

        #endregion

        #region Job

        /// <summary>
        /// The job's name as the screen shows it ("Backup", "Download").
        /// </summary>
        protected abstract string JobName { get; }

        /// <summary>
        /// Whether the job moves the progress bar.
        /// </summary>
        protected virtual bool ShowsProgress { get { return false; } }

        protected ProgressBar Progress { get { return this.pbrProgress; } }

        /// <summary>
        /// The folder saved from the last run.
        /// </summary>
        protected abstract string DefaultPath();

        /// <summary>
        /// Keeps the folder (ending in a separator) for the next run.
        /// </summary>
        protected abstract void SavePath(string strPath);

        /// <summary>
        /// Runs the job on one database into the folder and returns its status text.
        /// </summary>
        protected abstract string RunJob(string strServer, string strDatabase, string strPath);

        #endregion

        #region PageLoad

        private void frmMultipleDatabases_Load(object sender, EventArgs e)
        {
            try
            {
                this.txtPath.Text = DefaultPath();

                this.dtServers = EADataAccess.ReadDataServers() ?? new DataTable();
                this.dtServers.Columns.Add("Selected", typeof(bool)).SetOrdinal(0);
                this.dtServers.Columns.Add("Status", typeof(string));
                foreach (DataRow drwServer in this.dtServers.Rows)
                {
                    drwServer["Selected"] = false;
                }
                this.dgvServers.DataSource = this.dtServers;
                foreach (DataGridViewColumn dgcColumn in this.dgvServers.Columns)
                {
                    dgcColumn.ReadOnly = (dgcColumn.Name != "Selected");
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlgPath.ShowNewFolderButton = true;
                if (this.dlgPath.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtPath.Text = this.dlgPath.SelectedPath;
                }
            }
            catch (Exception) { }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                this.dgvServers.EndEdit();
                this.blnSelectAll = !this.blnSelectAll;
                foreach (DataRow drwServer in this.dtServers.Rows)
                {
                    drwServer["Selected"] = this.blnSelectAll;
                }
                this.btnSelect.Text = (this.blnSelectAll) ? "De-Select" : "Select All";
            }
            catch (Exception) { }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            string strPath = "";
            string strServer = BODataAccess.ServerName;
            string strDatabase = BODataAccess.DatabaseName;

            try
            {
                this.dgvServers.EndEdit();
                strPath = this.txtPath.Text.Trim();
                if (string.IsNullOrEmpty(strPath))
                {
                    MessageBox.Show(JobName + " folder not specified", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPath.Focus();
                    return;
                }
                // The jobs join names to the path without a separator.
                if (strPath.Substring(strPath.Length - 1) != "\\")
                {
                    strPath += "\\";
                }
                SavePath(strPath);

                Cursor.Current = Cursors.WaitCursor;
                this.pbrProgress.Visible = ShowsProgress;
                foreach (DataRow drwServer in this.dtServers.Rows)
                {
                    if (BLCommon.UnboxString(drwServer["Selected"], 10) != "True")
                    {
                        continue;
                    }

                    drwServer["Status"] = RunJob(BLCommon.UnboxString(drwServer["ServerName"], 250),
                                                 BLCommon.UnboxString(drwServer["DatabaseName"], 250), strPath);
                }

                EADataAccess.DataConnection(strServer, strDatabase);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Multiple " + JobName.ToLower() + " finished, see the status of each database", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.pbrProgress.Visible = false;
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
