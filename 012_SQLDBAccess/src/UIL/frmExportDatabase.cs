using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using DataPrimary.BOL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Copies the rows of the ticked tables of the current database into the same tables of a
    /// destination database (BLDataAccess.ExportDatabaseTableData), replacing the rows there.
    /// </summary>
    public partial class frmExportDatabase : frmToolDialog
    {
        bool blnSelectAll = false;

        #region Constructor

        public frmExportDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmExportDatabase_Load(object sender, EventArgs e)
        {
            try
            {
                this.txtServer.Text = BODataAccess.ServerName;
                this.cboTableTypes.ValueMember = "NumberColumn";
                this.cboTableTypes.DisplayMember = "NameColumn";
                this.cboTableTypes.DataSource = BLGeneral.EnumToDataTable(typeof(eDataTableTypes));
            }
            catch (Exception) { }
        }

        private void cboTableTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.chkLstTables.DataSource = new BLDataAccess().ListTableTypes(BLCommon.UnboxInteger(this.cboTableTypes.SelectedValue));
                this.chkLstTables.DisplayMember = "TABLE_NAME";
            }
            catch (Exception) { }
        }

        #endregion

        #region Buttons

        private BODataServer Destination()
        {
            BODataServer boExport = new BODataServer();

            boExport.ServerName = this.txtServer.Text.Trim();
            boExport.DatabaseName = this.txtDatabase.Text.Trim();
            boExport.UserName = this.txtUserName.Text.Trim();
            boExport.Password = this.txtPassword.Text;
            return boExport;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (new BLDataAccess().TestConnection(this.Destination()))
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

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                this.blnSelectAll = !this.blnSelectAll;
                for (int intI = 0; intI < this.chkLstTables.Items.Count; intI++)
                {
                    this.chkLstTables.SetItemChecked(intI, this.blnSelectAll);
                }
                this.btnSelect.Text = (this.blnSelectAll) ? "De-Select" : "Select All";
            }
            catch (Exception) { }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string strTable = "";
            string strFailed = "";
            int intDone = 0;
            BODataServer boExport;

            try
            {
                boExport = this.Destination();
                if (string.IsNullOrEmpty(boExport.ServerName) || string.IsNullOrEmpty(boExport.DatabaseName))
                {
                    MessageBox.Show("Destination server and database not specified", "Export Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtServer.Focus();
                    return;
                }
                if (this.chkLstTables.CheckedItems.Count == 0)
                {
                    MessageBox.Show("No table selected", "Export Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("The data of the selected tables in the destination will be replaced. Continue?", "Export Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                this.pbrExport.Minimum = 0;
                this.pbrExport.Maximum = this.chkLstTables.CheckedItems.Count;
                this.pbrExport.Value = 0;
                this.pbrExport.Visible = true;
                foreach (DataRowView drwItem in this.chkLstTables.CheckedItems)
                {
                    strTable = drwItem["TABLE_NAME"].ToString();
                    if (BLDataAccess.ExportDatabaseTableData(boExport, strTable))
                    {
                        intDone++;
                    }
                    else
                    {
                        strFailed += Environment.NewLine + strTable + " : " + BLDataAccess.objErr.ErrorMessage;
                    }
                    this.pbrExport.Value++;
                }

                Cursor.Current = Cursors.Default;
                if (string.IsNullOrEmpty(strFailed))
                {
                    MessageBox.Show(intDone + " table(s) exported successfully", "Export Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(intDone + " table(s) exported, failed:" + strFailed, "Export Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Export Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.pbrExport.Visible = false;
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
