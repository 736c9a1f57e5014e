using System;
using System.Windows.Forms;
using CysaBex.BLL;

namespace CysaBex.UIL
{
    /// <summary>
    /// Applies a table-structure file (BLDataAccess.UpdateDatabase) and copies configuration
    /// records from a configuration data file (BLDataAccess.UpdateConfiguration).
    /// </summary>
    public partial class frmUpdateDatabase : SQLDBAccess.UIL.frmToolDialog
    {
        #region Constructor

        public frmUpdateDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmUpdateDatabase_Load(object sender, EventArgs e)
        {
            string strFileName = "";

            try
            {
                // The default files are filled in only when they sit beside the program.
                strFileName = AppDomain.CurrentDomain.BaseDirectory + "DBUpdate.xml";
                if (System.IO.File.Exists(strFileName))
                {
                    this.txtStructure.Text = strFileName;
                }
                strFileName = AppDomain.CurrentDomain.BaseDirectory + "DBConfig.mdb";
                if (System.IO.File.Exists(strFileName))
                {
                    this.txtConfiguration.Text = strFileName;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private string BrowseFile(string strFilter, string strFileName)
        {
            this.dlgUpdate.Filter = strFilter;
            this.dlgUpdate.FileName = strFileName;
            this.dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (this.dlgUpdate.ShowDialog(this) == DialogResult.OK)
            {
                return this.dlgUpdate.FileName;
            }
            return strFileName;
        }

        private void btnStructure_Click(object sender, EventArgs e)
        {
            this.txtStructure.Text = this.BrowseFile("XML Files (*.xml)|*.xml", this.txtStructure.Text);
        }

        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            this.txtConfiguration.Text = this.BrowseFile("Access Files (*.mdb)|*.mdb", this.txtConfiguration.Text);
        }

        private bool CheckFile(string strFileName, string strWhat, TextBox txtFile)
        {
            if (string.IsNullOrEmpty(strFileName))
            {
                MessageBox.Show(strWhat + " file not specified", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFile.Focus();
                return false;
            }
            if (System.IO.File.Exists(strFileName) == false)
            {
                MessageBox.Show(strWhat + " file " + strFileName + " not found", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFile.Focus();
                return false;
            }
            return true;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.chkStructure.Checked && this.CheckFile(this.txtStructure.Text.Trim(), "Updation", this.txtStructure))
                {
                    if (MessageBox.Show("Are you sure to update database?\n(You are adviced to take a backup before updation)", "Database Structure", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.pbrUpdate.Visible = true;
                        Cursor.Current = Cursors.WaitCursor;
                        if (BLDataAccess.UpdateDatabase(this.txtStructure.Text.Trim(), this.pbrUpdate))
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Updation completed successfully", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                if (this.chkConfiguration.Checked && this.CheckFile(this.txtConfiguration.Text.Trim(), "Configuration", this.txtConfiguration))
                {
                    if (MessageBox.Show("Are you sure to update Configuration tables?", "Update Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.pbrUpdate.Visible = true;
                        Cursor.Current = Cursors.WaitCursor;
                        if (BLDataAccess.UpdateConfiguration(this.txtConfiguration.Text.Trim(), this.pbrUpdate))
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Configuration updated successfully", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.pbrUpdate.Visible = false;
                Cursor.Current = Cursors.Default;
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
