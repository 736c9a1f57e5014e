using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Keeps the data servers of the ConfigDataServer table (BLConfigDataServer) and writes the
    /// active ones to Servers.xml beside the program, the list EADataAccess.ReadDataServers reads.
    /// </summary>
    public partial class frmDatabaseServers : frmToolDialog
    {
        BOConfigDataServer boServer = new BOConfigDataServer();

        #region Constructor

        public frmDatabaseServers()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmDatabaseServers_Load(object sender, EventArgs e)
        {
            this.ListServers();
        }

        private void ListServers()
        {
            try
            {
                this.dgvServers.DataSource = new BLConfigDataServer().SearchDetails();
                if (this.dgvServers.Columns.Contains("NumberColumn"))
                {
                    this.dgvServers.Columns["NumberColumn"].Visible = false;
                    this.dgvServers.Columns["SlNumber"].HeaderText = "No";
                    this.dgvServers.Columns["NameColumn"].HeaderText = "Server";
                    this.dgvServers.Columns["CodeColumn"].HeaderText = "Description";
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Details

        private void ShowDetails(BOConfigDataServer boMain)
        {
            this.boServer = boMain;
            this.txtServerName.Text = boMain.ServerName;
            this.txtDatabaseName.Text = boMain.DatabaseName;
            this.txtUserName.Text = boMain.DataUserName;
            this.txtPassword.Text = boMain.UserPassword;
            this.txtRemarks.Text = boMain.ServerRemarks;
            this.txtLocation.Text = boMain.ServerLocation;
            this.chkActive.Checked = (boMain.EditMode == false) || (boMain.ServerStatus == 1);
        }

        private void dgvServers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BOConfigDataServer boMain;

            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                boMain = new BLConfigDataServer().FindDetails(BLCommon.UnboxLongInt(this.dgvServers.Rows[e.RowIndex].Cells["NumberColumn"].Value));
                if (boMain == null)
                {
                    MessageBox.Show(BLConfigDataServer.objErr.ErrorMessage, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.ShowDetails(boMain);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Buttons

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.ShowDetails(new BOConfigDataServer());
            this.txtServerName.Focus();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            BODataServer boTest = new BODataServer();

            try
            {
                boTest.ServerName = this.txtServerName.Text.Trim();
                boTest.DatabaseName = this.txtDatabaseName.Text.Trim();
                boTest.UserName = this.txtUserName.Text.Trim();
                boTest.Password = this.txtPassword.Text;

                Cursor.Current = Cursors.WaitCursor;
                if (new BLDataAccess().TestConnection(boTest))
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Connection succeeded", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.boServer.ServerName = this.txtServerName.Text.Trim();
                this.boServer.DatabaseName = this.txtDatabaseName.Text.Trim();
                this.boServer.DataUserName = this.txtUserName.Text.Trim();
                this.boServer.UserPassword = this.txtPassword.Text;
                this.boServer.ServerRemarks = this.txtRemarks.Text.Trim();
                this.boServer.ServerLocation = this.txtLocation.Text.Trim();
                this.boServer.ServerStatus = (byte)((this.chkActive.Checked) ? 1 : 0);

                if (new BLConfigDataServer().SaveDetails(this.boServer))
                {
                    MessageBox.Show("Data server saved successfully", "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ListServers();
                    this.ShowDetails(new BOConfigDataServer());
                }
                else
                {
                    MessageBox.Show(BLConfigDataServer.objErr.ErrorMessage, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreateList_Click(object sender, EventArgs e)
        {
            string strFileName = "";

            try
            {
                // The same file and folder EADataAccess.ReadDataServers reads.
                strFileName = Application.StartupPath + "\\Servers.xml";
                if (new BLConfigDataServer().CreateServerList(strFileName))
                {
                    MessageBox.Show("Server list created - " + strFileName, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(BLConfigDataServer.objErr.ErrorMessage, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
