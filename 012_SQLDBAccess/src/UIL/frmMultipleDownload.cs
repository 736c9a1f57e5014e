using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.EAL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Downloads each ticked database of the saved server list (EADataAccess.ReadDataServers) as
    /// XML files under one folder (BLDataAccess.DownloadDatabase); the result of each shows in its
    /// Status cell. The connection is set back to the current database afterwards.
    /// </summary>
    public partial class frmMultipleDownload : Form
    {
        DataTable dtServers = new DataTable();
        BODataDownload boDownload = new BODataDownload();
        bool blnSelectAll = false;

        #region Constructor

        public frmMultipleDownload()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmMultipleDownload_Load(object sender, EventArgs e)
        {
            try
            {
                this.boDownload.ProductName = Application.ProductName;
                this.txtPath.Text = this.boDownload.DefaultDownloadPath();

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

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string strPath = "";
            string strServer = BODataAccess.ServerName;
            string strDatabase = BODataAccess.DatabaseName;
            BODataDownload boData;

            try
            {
                this.dgvServers.EndEdit();
                strPath = this.txtPath.Text.Trim();
                if (string.IsNullOrEmpty(strPath))
                {
                    MessageBox.Show("Download folder not specified", "Multiple Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPath.Focus();
                    return;
                }
                // DownloadDatabase joins names to the path without a separator.
                if (strPath.Substring(strPath.Length - 1) != "\\")
                {
                    strPath += "\\";
                }
                this.boDownload.DownloadPath = strPath;
                this.boDownload.SaveDownloadPath();

                Cursor.Current = Cursors.WaitCursor;
                this.pbrProgress.Visible = true;
                foreach (DataRow drwServer in this.dtServers.Rows)
                {
                    if (BLCommon.UnboxString(drwServer["Selected"], 10) != "True")
                    {
                        continue;
                    }

                    boData = new BODataDownload();
                    boData.ProductName = Application.ProductName;
                    boData.ServerName = BLCommon.UnboxString(drwServer["ServerName"], 250);
                    boData.DatabaseName = BLCommon.UnboxString(drwServer["DatabaseName"], 250);
                    boData.DownloadPath = strPath;
                    boData.pbrUpdate = this.pbrProgress;

                    drwServer["Status"] = (BLDataAccess.DownloadDatabase(boData)) ? "Completed - " + boData.DownLoadFolder : BLDataAccess.objErr.ErrorMessage;
                }

                EADataAccess.DataConnection(strServer, strDatabase);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Multiple download finished, see the status of each database", "Multiple Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Multiple Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
