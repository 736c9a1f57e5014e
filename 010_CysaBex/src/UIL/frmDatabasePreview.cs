using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using DataPrimary.BOL;
using CysaBex.BLL;

namespace CysaBex.UIL
{
    /// <summary>
    /// Lists the tables of the current data file by type and shows the rows of the chosen one.
    /// </summary>
    public partial class frmDatabasePreview : Form
    {
        #region Constructor

        public frmDatabasePreview()
        {
            InitializeComponent();
        }

        #endregion

        #region PageLoad

        private void frmDatabasePreview_Load(object sender, EventArgs e)
        {
            try
            {
                this.cboTableTypes.ValueMember = "NumberColumn";
                this.cboTableTypes.DisplayMember = "NameColumn";
                this.cboTableTypes.DataSource = BLGeneral.EnumToDataTable(typeof(eDataTableTypes));
            }
            catch (Exception) { }
        }

        #endregion

        #region Tables

        private void cboTableTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.lstTables.DisplayMember = "TABLE_NAME";
                this.lstTables.DataSource = BLDataAccess.ListTableTypes(BLCommon.UnboxInteger(this.cboTableTypes.SelectedValue));
            }
            catch (Exception) { }
        }

        private void lstTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strTable = "";
            DataTable dtbRecords;

            try
            {
                if (this.lstTables.SelectedItem == null)
                {
                    this.dgvPreview.DataSource = null;
                    this.lblRecords.Text = "";
                    return;
                }

                strTable = ((DataRowView)this.lstTables.SelectedItem)["TABLE_NAME"].ToString();

                Cursor.Current = Cursors.WaitCursor;
                dtbRecords = BLDataAccess.ExecuteDataQuery("SELECT * FROM [" + strTable.Replace("]", "]]") + "]");
                Cursor.Current = Cursors.Default;

                this.dgvPreview.DataSource = dtbRecords;
                if (dtbRecords == null)
                {
                    this.lblRecords.Text = CysaBex.DAL.DADataAccess.objErr.ErrorMessage;
                }
                else
                {
                    this.lblRecords.Text = strTable + " : " + dtbRecords.Rows.Count + " record(s)";
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Database Preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
