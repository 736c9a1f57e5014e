/*
 * Collects the source connection and a selection of master or transaction kind, reads those rows
 * from the source into the grid, then writes the grid's table back through the same import object.
 * SetImport must run before every read, write or renumber, because it copies the screen into the
 * static BOExtraAccess settings and the import object, and the import reads its choices from
 * there. BLDataImporting's ImportMethod and progress bar are static, so they are shared by every
 * instance. The Write button is enabled only after a read that returned rows. It is disabled again
 * after a successful write or a switch between masters and transactions, so a write always acts on
 * the table the grid currently shows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccConfigApps.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.BOL;
using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Data import from another package's SQL Server database (the extra connection): masters and
    /// transactions are read from the source into the grid, then written into this database
    /// through BLDataImporting.
    /// </summary>
    public partial class frmDataImporting : Form
    {
        /// <summary>
        /// One import object lives as long as the form, so the settings SetImport gives it persist
        /// across the Read, Write and Renumber clicks.
        /// </summary>
        private BLDataImporting blImport = new BLDataImporting();

        public frmDataImporting()
        {
            InitializeComponent();
        }

        private void frmDataImporting_Load(object sender, EventArgs e)
        {
            DataTable dtTrans = new DataTable();
            DataTable dtMethod = new DataTable();
            try
            {
                // Every combo binds to a two-column table: NameColumn is what the user sees, and
                // NumberColumn is the value later unboxed as the selection.
                cboSource.DisplayMember = "NameColumn"; cboSource.ValueMember = "NumberColumn";
                cboSource.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(GeneralTools.BOL.Params.AppsImport));

                dtMethod.Columns.Add("NameColumn", typeof(string));
                dtMethod.Columns.Add("NumberColumn", typeof(byte));
                // The method values 0, 1 and 2 are typed as byte because SetImport reads them with
                // UnboxByte.
                dtMethod.Rows.Add("Old Format", 0); dtMethod.Rows.Add("Simple Link", 1); dtMethod.Rows.Add("User Define", 2);
                cboMethod.DisplayMember = "NameColumn"; cboMethod.ValueMember = "NumberColumn";
                cboMethod.DataSource = dtMethod;

                cboMasters.DisplayMember = "NameColumn"; cboMasters.ValueMember = "NumberColumn";
                cboMasters.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(ConfigTransactions));

                dtTrans.Columns.Add("NameColumn", typeof(string));
                dtTrans.Columns.Add("NumberColumn", typeof(int));
                // Values from four different enums share one int column, and the raw int is what
                // ReadDataTransaction and WriteDataTransaction receive, so two entries with the
                // same number would reach the import as the same kind.
                dtTrans.Rows.Add("Account Vouchers", (int)TransactionOf.Accounts);
                dtTrans.Rows.Add("Purchase", (int)PurchaseTypes.Purchase);
                dtTrans.Rows.Add("Purchase Return", (int)PurchaseTypes.PurchaseReturn);
                dtTrans.Rows.Add("Sales", (int)SalesTypes.Sales);
                dtTrans.Rows.Add("Sales Return", (int)SalesTypes.SalesReturn);
                dtTrans.Rows.Add("Quotation", (int)SalesTypes.SalesQuotation);
                dtTrans.Rows.Add("Physical Stock", (int)TransactionTypes.TransactionItem);
                cboTransactions.DisplayMember = "NameColumn"; cboTransactions.ValueMember = "NumberColumn";
                cboTransactions.DataSource = dtTrans;

                // The fields are prefilled from the current extra connection settings, but the
                // password is not prefilled, so it must be typed before each session.
                txtServer.Text = BOExtraAccess.ServerName;
                txtDatabase.Text = BOExtraAccess.DatabaseName;
                txtUser.Text = BOExtraAccess.UserName;
                dtpStart.Value = BOGlobal.DateToday;
                dtpStop.Value = BOGlobal.DateToday;
                // Write starts disabled and is enabled only by a read that returns at least one
                // row.
                btnWrite.Enabled = false;
            }
            catch (Exception ex)
            {
                // An exception here stops the remaining setup, so any combos after the failing
                // step stay unbound.
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Points the extra connection at the source and hands the screen's choices to the import.
        /// </summary>
        private void SetImport()
        {
            // These are static settings of BOExtraAccess, so they are shared with everything else
            // that uses the extra connection.
            BOExtraAccess.ServerName = txtServer.Text.Trim();
            BOExtraAccess.DatabaseName = txtDatabase.Text.Trim();
            BOExtraAccess.UserName = txtUser.Text.Trim();
            // The password is taken untrimmed, while server, database and user are trimmed.
            BOExtraAccess.Password = txtPassword.Text;
            blImport.AppsImport = BLCommon.UnboxByte(cboSource.SelectedValue);
            BLDataImporting.ImportMethod = BLCommon.UnboxByte(cboMethod.SelectedValue);
            blImport.DateCondition = chkDateCondition.Checked;
            blImport.ImportDateStart = dtpStart.Value.Date;
            blImport.ImportDateStop = dtpStop.Value.Date;
            // The grid's progress bar is handed to a static field so the import can report
            // progress while it runs.
            BLDataImporting.tsPbrImport = pbrImport;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            DataTable dtRead;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SetImport();
                // The connection is tested first, so a bad server or login reports the connection
                // error instead of failing inside the read.
                if (!ExtraAccess.DAL.DAExtraAccess.CheckConnection())
                {
                    MessageBox.Show(ExtraAccess.DAL.DAExtraAccess.objErr.ErrorMessage, "Source Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (optMasters.Checked)
                {
                    dtRead = blImport.ReadDataMaster(BLCommon.UnboxInteger(cboMasters.SelectedValue));
                }
                else
                {
                    dtRead = blImport.ReadDataTransaction(BLCommon.UnboxInteger(cboTransactions.SelectedValue));
                }
                dgvImport.DataSource = dtRead;
                // The button is enabled only for a non-null table with rows; an empty table still
                // binds to the grid but cannot be written.
                btnWrite.Enabled = (dtRead != null && dtRead.Rows.Count > 0);
                // A null result shows "0 rows read", the same text as an empty table; only the
                // null case below adds a message with the import's error.
                lblStatus.Text = (dtRead == null ? 0 : dtRead.Rows.Count) + " rows read";
                if (dtRead == null)
                {
                    MessageBox.Show("Nothing read from the source for this selection\n" + blImport.objErr.ErrorMessage, "Read", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Read", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            bool blnWritten = false;
            // The write uses whatever table the grid is bound to, which is the one last read,
            // because switching modes clears the grid.
            DataTable dtWrite = dgvImport.DataSource as DataTable;
            try
            {
                // With nothing bound, the method returns before the confirmation is asked.
                if (dtWrite == null) return;
                if (MessageBox.Show("Importing data will replace existing records of this kind.\nSure to continue importing?", "Import Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                Cursor.Current = Cursors.WaitCursor;
                // SetImport runs again, so changes made to the connection, dates or method since
                // the read apply to this write, together with the current combo selection.
                SetImport();
                if (optMasters.Checked)
                {
                    blnWritten = blImport.WriteDataMaster(BLCommon.UnboxInteger(cboMasters.SelectedValue), dtWrite);
                }
                else
                {
                    blnWritten = blImport.WriteDataTransaction(BLCommon.UnboxInteger(cboTransactions.SelectedValue), dtWrite);
                }
                if (blnWritten)
                {
                    // Write is disabled after success so the same table is not imported twice
                    // without a fresh read.
                    btnWrite.Enabled = false;
                    MessageBox.Show("Data imported successfully", "Import Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blImport.objErr.ErrorMessage, "Import Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRenumber_Click(object sender, EventArgs e)
        {
            try
            {
                // Renumbering needs no prior read; it relies only on the connection and period
                // that SetImport supplies just below.
                if (MessageBox.Show("Renumber the imported sales of the period, series by series?", "Renumber", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                Cursor.Current = Cursors.WaitCursor;
                SetImport();
                if (blImport.ResetSalesTransactionNumber())
                {
                    MessageBox.Show("Renumbering completed", "Renumber", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blImport.objErr.ErrorMessage, "Renumber", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Renumber", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Switching modes clears the grid and disables Write, so a table read as masters cannot be
        /// written as transactions, or the other way round.
        /// </summary>
        private void optMasters_CheckedChanged(object sender, EventArgs e)
        {
            cboMasters.Enabled = optMasters.Checked;
            cboTransactions.Enabled = !optMasters.Checked;
            dgvImport.DataSource = null;
            btnWrite.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
