using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Database settings: server, database, user and password, kept under the program's registry
    /// key with the value names BLDataAccess.GetRegistry reads.
    /// </summary>
    public partial class frmDataConnection : frmToolDialog
    {
        #region Constructor

        public frmDataConnection()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmDataConnection_Load(object sender, EventArgs e)
        {
            try
            {
                new BLDataAccess().GetRegistry(Application.ProductName);

                this.txtServer.Text = BODataAccess.ServerName;
                this.txtDatabase.Text = BODataAccess.DatabaseName;
                this.txtUserName.Text = BODBInfo.UserName;
                this.txtPassword.Text = BODBInfo.Password;
                this.chkSelectServer.Checked = (BODBInfo.AskServer == 1);
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private void btnTest_Click(object sender, EventArgs e)
        {
            BODataServer boTest = new BODataServer();

            try
            {
                boTest.ServerName = this.txtServer.Text.Trim();
                boTest.DatabaseName = this.txtDatabase.Text.Trim();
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
            BLRegistry objRegistry = new BLRegistry();
            BLDataAccess objBL;

            try
            {
                if (string.IsNullOrEmpty(this.txtServer.Text.Trim()))
                {
                    MessageBox.Show("Server name not specified", "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtServer.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.txtDatabase.Text.Trim()))
                {
                    MessageBox.Show("Database name not specified", "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtDatabase.Focus();
                    return;
                }

                objRegistry.SaveRegistry(Application.ProductName, "ServerName", this.txtServer.Text.Trim());
                objRegistry.SaveRegistry(Application.ProductName, "DatabaseName", this.txtDatabase.Text.Trim());
                objRegistry.SaveRegistry(Application.ProductName, "DatabaseUser", this.txtUserName.Text.Trim());
                objRegistry.SaveRegistry(Application.ProductName, "DataPassword", this.txtPassword.Text);
                objRegistry.SaveRegistry(Application.ProductName, "SelectServer", (this.chkSelectServer.Checked) ? "1" : "0");

                // The saved values become the current settings and the connection is tried with
                // them, so the message tells whether the program will connect on its next start.
                Cursor.Current = Cursors.WaitCursor;
                objBL = new BLDataAccess();
                objBL.GetRegistry(Application.ProductName);
                if (objBL.CheckConnection())
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Database settings saved, connection succeeded", "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Database settings saved" + Environment.NewLine + BLDataAccess.objErr.ErrorMessage, "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
