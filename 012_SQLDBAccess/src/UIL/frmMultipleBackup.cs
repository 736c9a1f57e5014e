using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.EAL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Backs up each ticked database of the saved server list (EADataAccess.ReadDataServers) into
    /// one folder, as [Database]_[yyMMdd_HHmm].bak; the result of each shows in its Status cell.
    /// The connection is set back to the current database afterwards.
    /// </summary>
    public partial class frmMultipleBackup : Form
    {
        DataTable dtServers = new DataTable();
        BODataBackup boBackup = new BODataBackup();
        bool blnSelectAll = false;

        #region Constructor

        public frmMultipleBackup()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmMultipleBackup_Load(object sender, EventArgs e)
        {
            try
            {
                this.boBackup.ProductName = Application.ProductName;
                this.txtPath.Text = this.boBackup.DefaultPathMultiple();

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

        private void btnBackup_Click(object sender, EventArgs e)
        {
            string strPath = "";
            string strServer = BODataAccess.ServerName;
            string strDatabase = BODataAccess.DatabaseName;
            BODataBackup boData;

            try
            {
                this.dgvServers.EndEdit();
                strPath = this.txtPath.Text.Trim();
                if (string.IsNullOrEmpty(strPath))
                {
                    MessageBox.Show("Backup folder not specified", "Multiple Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPath.Focus();
                    return;
                }
                if (strPath.Substring(strPath.Length - 1) != "\\")
                {
                    strPath += "\\";
                }
                this.boBackup.SavePathMultiple(strPath);

                Cursor.Current = Cursors.WaitCursor;
                foreach (DataRow drwServer in this.dtServers.Rows)
                {
                    if (BLCommon.UnboxString(drwServer["Selected"], 10) != "True")
                    {
                        continue;
                    }

                    boData = new BODataBackup();
                    boData.ProductName = Application.ProductName;
                    boData.ServerName = BLCommon.UnboxString(drwServer["ServerName"], 250);
                    boData.DatabaseName = BLCommon.UnboxString(drwServer["DatabaseName"], 250);
                    boData.BackupName = strPath + boData.DatabaseName + "_" + DateTime.Now.ToString("yyMMdd_HHmm") + ".bak";

                    if (EADataAccess.DataConnection(boData.ServerName, boData.DatabaseName))
                    {
                        drwServer["Status"] = (boData.BackupDatabase()) ? "Completed" : BODataBackup.objErr.ErrorMessage;
                    }
                    else
                    {
                        drwServer["Status"] = EADataAccess.objErr.ErrorMessage;
                    }
                }

                EADataAccess.DataConnection(strServer, strDatabase);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Multiple backup finished, see the status of each database", "Multiple Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Multiple Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
