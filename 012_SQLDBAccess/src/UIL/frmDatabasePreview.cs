using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using DataPrimary.BOL;
using SQLDBAccess.BLL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Lists the tables of the current database by type and shows the rows of the chosen one.
    /// CysaBex' frmDatabasePreview is this screen on its data file (ListTables, ReadTable).
    /// </summary>
    public partial class frmDatabasePreview : frmToolDialog
    {
        #region Constructor

        public frmDatabasePreview()
        {
            InitializeComponent();
        }

        #endregion

        #region Data

        /// <summary>
        /// The tables of one type (eDataTableTypes), with a TABLE_NAME column.
        /// </summary>
        protected virtual DataTable ListTables(int intTableType)
        {
            return new BLDataAccess().ListTableTypes(intTableType);
        }

        /// <summary>
        /// The rows the query reads, null when it fails (ReadError tells why).
        /// </summary>
        protected virtual DataTable ReadTable(string strQuery)
        {
            return BLDataAccess.ExecuteDataQuery(strQuery);
        }

        protected virtual string ReadError()
        {
            return BLDataAccess.objErr.ErrorMessage;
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
                this.lstTables.DataSource = ListTables(BLCommon.UnboxInteger(this.cboTableTypes.SelectedValue));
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
                // The name is bracketed with closing brackets doubled, as frmUpdateDatabase does.
                dtbRecords = ReadTable("SELECT * FROM [" + strTable.Replace("]", "]]") + "]");
                Cursor.Current = Cursors.Default;

                this.dgvPreview.DataSource = dtbRecords;
                if (dtbRecords == null)
                {
                    this.lblRecords.Text = ReadError();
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
