using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Lists the saved data servers (EADataAccess.ReadDataServers) for a choice. ServerSelected is
    /// 1 only when a row was picked; MyServerName, MyDatabaseName and MyDescription then hold it.
    /// </summary>
    public partial class frmShowDataServers : frmToolDialog
    {
        #region Properties

        public DataTable MyServerList { get; set; }
        public int ServerSelected { get; set; }
        public string MyServerName { get; set; }
        public string MyDatabaseName { get; set; }
        public string MyDescription { get; set; }

        #endregion

        #region Constructor

        public frmShowDataServers()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmShowDataServers_Load(object sender, EventArgs e)
        {
            try
            {
                this.ServerSelected = 0;
                this.dgvServers.DataSource = this.MyServerList;
            }
            catch (Exception) { }
        }

        #endregion

        #region Selection

        private void SelectServer()
        {
            DataGridViewRow dgrServer;

            try
            {
                dgrServer = this.dgvServers.CurrentRow;
                if (dgrServer == null)
                {
                    return;
                }

                this.MyServerName = BLCommon.UnboxString(dgrServer.Cells["ServerName"].Value, 250);
                this.MyDatabaseName = BLCommon.UnboxString(dgrServer.Cells["DatabaseName"].Value, 250);
                this.MyDescription = BLCommon.UnboxString(dgrServer.Cells["Description"].Value, 250);
                this.ServerSelected = 1;
                this.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvServers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.SelectServer();
            }
        }

        private void dgvServers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.SelectServer();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.SelectServer();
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
