/*
 * Main window that sends each button to a static EADataAccess operation and shows the active
 * database name from DADataAccess in lblActive. Buttons whose operation can change the connection
 * or the chosen database (settings, repair, multiple backup, multiple download, reopen, server
 * list) refresh that label afterwards. The structure button asks for an XML file first and reports
 * the result itself. Failures are read from two error holders: BLDataAccess.objErr for table
 * structure, and DADataAccess.objErr for reopening the connection.
 */
using System.Windows.Forms;
using System.Timers;

using BasicTools;

using SQLDBAccess.BLL;

namespace SQLDBAccess.UIL
{
    public partial class frmDatabaseTools : Form
    {
        public frmDatabaseTools()
        {
            // This must run before any handler uses lblActive or dlgStructure.
            InitializeComponent();
        }

        #region Menu

        // One entry per EADataAccess job; each opens that job's screen or runs it.

        private void frmDatabaseTools_Load(object sender, System.EventArgs e)
        {
            // Filling the label at load shows the database that Main connected to before this
            // window opened.
            this.ShowActiveDatabase();
        }

        private void ShowActiveDatabase()
        {
            try
            {
                // If the lookup throws, the assignment never happens and the label keeps its
                // previous text; the exception is discarded.
                this.lblActive.Text = SQLDBAccess.DAL.DADataAccess.ActiveDatabase();
            }
            catch (System.Exception) { }
        }

        private void btnSettings_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.DatabaseSettings();
            // The settings screen can point to another database, so the label is read again.
            this.ShowActiveDatabase();
        }

        private void btnActive_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.ActiveDatabase(SQLDBAccess.DAL.DADataAccess.ActiveDatabase());
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.UpdateDatabase();
        }

        private void btnStructure_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog options are set again on each click: only .xml files are listed,
                // DBUpdate.xml is suggested, and the dialog starts in the application's base
                // folder.
                this.dlgStructure.Filter = "XML Files (*.xml)|*.xml";
                this.dlgStructure.FileName = "DBUpdate.xml";
                this.dlgStructure.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory;

                if (this.dlgStructure.ShowDialog(this) == DialogResult.OK)
                {
                    // The wait cursor covers only the structure creation; each path below resets
                    // it before showing a message box.
                    Cursor.Current = Cursors.WaitCursor;
                    // A false result means failure, and its reason is taken from
                    // BLDataAccess.objErr.
                    if (SQLDBAccess.EAL.EADataAccess.CreateTableStructure(this.dlgStructure.FileName))
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Table structure created successfully", "TableStructure", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "TableStructure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Resetting here as well prevents the wait cursor from staying set when creation
                // throws.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "TableStructure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.DatabasePreview();
        }

        private void btnRepair_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.RepairDatabase();
            this.ShowActiveDatabase();
        }

        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            // A single backup, download or export does not refresh the label, unlike the multiple
            // variants.
            SQLDBAccess.EAL.EADataAccess.BackupDatabase();
        }

        private void btnMultipleBackup_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.BackupMultipleDatabase();
            this.ShowActiveDatabase();
        }

        private void btnDownload_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.DownloadDatabase();
        }

        private void btnMultipleDownload_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.DownloadMultipleDatabase();
            this.ShowActiveDatabase();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.ExportDatabase();
        }

        private void btnReopen_Click(object sender, System.EventArgs e)
        {
            if (SQLDBAccess.EAL.EADataAccess.ReopenConnection() == false)
            {
                // Reopen failures are reported from DADataAccess.objErr rather than
                // BLDataAccess.objErr.
                MessageBox.Show(SQLDBAccess.DAL.DADataAccess.objErr.ErrorMessage, "Reopen Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.ShowActiveDatabase();
        }

        private void btnDataServers_Click(object sender, System.EventArgs e)
        {
            SQLDBAccess.EAL.EADataAccess.CreateDataServers();
        }

        private void btnShowServers_Click(object sender, System.EventArgs e)
        {
            // A server picked in the list replaces the current settings; the connection is then
            // opened on it.
            SQLDBAccess.EAL.EADataAccess.ListDataServers();
            // The connection is reopened even when no server was picked in the list.
            if (SQLDBAccess.EAL.EADataAccess.ReopenConnection() == false)
            {
                MessageBox.Show(SQLDBAccess.DAL.DADataAccess.objErr.ErrorMessage, "Data Servers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.ShowActiveDatabase();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // This is the form passed to Application.Run, so closing it ends the message loop and
            // Main returns.
            this.Close();
        }

        #endregion
    }
}
