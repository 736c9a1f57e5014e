using System;
using System.Windows.Forms;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Downloads every table of the current database as XML files into a dated folder under the
    /// chosen path (BLDataAccess.DownloadDatabase).
    /// </summary>
    public partial class frmDownloadDatabase : frmToolDialog
    {
        BODataDownload boDownload = new BODataDownload();

        #region Constructor

        public frmDownloadDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmDownloadDatabase_Load(object sender, EventArgs e)
        {
            try
            {
                this.boDownload.ProductName = Application.ProductName;
                this.txtServer.Text = BODataAccess.ServerName;
                this.txtDatabase.Text = BODataAccess.DatabaseName;
                this.txtPath.Text = this.boDownload.DefaultDownloadPath();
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

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string strPath = "";

            try
            {
                strPath = this.txtPath.Text.Trim();
                if (string.IsNullOrEmpty(strPath))
                {
                    MessageBox.Show("Download folder not specified", "Download Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPath.Focus();
                    return;
                }
                // DownloadDatabase joins names to the path without a separator.
                if (strPath.Substring(strPath.Length - 1) != "\\")
                {
                    strPath += "\\";
                }

                this.boDownload.ServerName = this.txtServer.Text;
                this.boDownload.DatabaseName = this.txtDatabase.Text;
                this.boDownload.DownloadPath = strPath;
                this.boDownload.pbrUpdate = this.pbrDownload;

                Cursor.Current = Cursors.WaitCursor;
                this.pbrDownload.Visible = true;
                if (BLDataAccess.DownloadDatabase(this.boDownload))
                {
                    this.boDownload.SaveDownloadPath();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Database downloaded successfully" + Environment.NewLine + this.boDownload.DownLoadFolder, "Download Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Download Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Download Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.pbrDownload.Visible = false;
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
