using System;
using System.Windows.Forms;
using BasicTools.BLL;
using CysaBex.BLL;
using CysaBex.BOL;

namespace CysaBex.UIL
{
    /// <summary>
    /// Database settings: the data file and its older-version flag, kept under the program's
    /// registry key with the value names BLDataAccess.GetRegistry reads.
    /// </summary>
    public partial class frmDataConnection : SQLDBAccess.UIL.frmToolDialog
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
                this.txtDataFile.Text = BODataAccess.DataFileName;
                this.chkOlderVersion.Checked = (BODataAccess.OlderVersion == 1);
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlgDataFile.Filter = "Data Files (*.mdb;*.accdb)|*.mdb;*.accdb";
                this.dlgDataFile.FileName = this.txtDataFile.Text;
                if (this.dlgDataFile.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtDataFile.Text = this.dlgDataFile.FileName;
                }
            }
            catch (Exception) { }
        }

        private bool TryConnection()
        {
            BODataAccess.OlderVersion = (short)((this.chkOlderVersion.Checked) ? 1 : 0);
            BODataAccess.DataFileName = this.txtDataFile.Text.Trim();
            return new BLDataAccess().CheckConnection();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (this.TryConnection())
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

            try
            {
                if (string.IsNullOrEmpty(this.txtDataFile.Text.Trim()))
                {
                    MessageBox.Show("Data file not specified", "Database Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtDataFile.Focus();
                    return;
                }

                objRegistry.SaveRegistry(Application.ProductName, "DataFileName", this.txtDataFile.Text.Trim());
                objRegistry.SaveRegistry(Application.ProductName, "OlderVersion", (this.chkOlderVersion.Checked) ? "1" : "0");

                Cursor.Current = Cursors.WaitCursor;
                if (this.TryConnection())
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
