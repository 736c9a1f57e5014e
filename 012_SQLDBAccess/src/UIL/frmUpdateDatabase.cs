/*
 * Runs maintenance jobs against the connected database. Only super users get all four tabs: the
 * Delete tab empties the ticked tables of a chosen type, the Upload tab loads ticked tables from a
 * folder, and the Others tab runs fixed SQL statements; all other users keep only the Update tab.
 * The Update tab applies a structure file and a configuration file, reporting progress on a shared
 * progress bar. The Load handler must run first: it fills both table-type combo boxes, puts
 * default file paths in the text boxes and sets strMainTables, which the Delete tab uses. All
 * database work goes through BLDataAccess; the action handlers report exceptions in message boxes,
 * while the setup and list handlers swallow them silently.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DataPrimary.BOL;
using DataPrimary.DAL;
using DataPrimary.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using SQLDBAccess.BLL;


namespace SQLDBAccess.UIL
{
    public partial class frmUpdateDatabase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Upper-case, space-separated list of tables that the Delete tab treats as initialization
        /// tables. It stays empty until the Load handler fills it. Both btnSelect_Click and
        /// btnDelete_Click test names against it with string.Contains, which is a substring test:
        /// MSTRLEDGER matches, and so would any name that appears inside a listed name or spans the
        /// space between two of them.
        /// </summary>
        string strMainTables = "";
        /// <summary>
        /// Select All state shared by btnSelect_Click and btnUpSelect_Click. Because it is static,
        /// one flag serves both lists and every open instance of the form. Pressing one list's
        /// button flips the value the other button reads next, so its caption and action follow the
        /// shared flag rather than its own last press.
        /// </summary>
        static bool blnState = false;


        #region Methods

        #region Constructor

        /// <summary>
        /// InitializeComponent builds the controls and wires the Click, SelectedIndexChanged and
        /// Load handlers. No handler here can run before it.
        /// </summary>
        public frmUpdateDatabase()
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region PageLoad
        private void frmUpdateDatabase_Load(object sender, System.EventArgs e)
        {
            string strStructure = "";

            try
            {
                // Runs first so the combo boxes are bound, and non-super users have lost their
                // extra tabs, before any path or caption is set. Any exception here is swallowed
                // by the catch below, so a failure leaves the form partly filled but still open.
                this.ListTableTypes();
                txtDatabase.Text = BODataAccess.DatabaseName;
                txtServer.Text = BODataAccess.ServerName;
                
                // Default structure file is DBUpdate.xml in the application base directory. It is
                // shown only if it exists, so the text box stays empty otherwise and
                // btnUpdate_Click then stops with "not specified".
                strStructure = AppDomain.CurrentDomain.BaseDirectory + "DBUpdate.xml";
                if (System.IO.File.Exists(strStructure))
                {
                    this.txtStructure.Text = strStructure;
                }

                // A configuration file is chosen in order: DBConfig.mdb first, then DBConfig.xml.
                // If neither exists, txtConfiguration stays empty.
                strStructure = AppDomain.CurrentDomain.BaseDirectory + "DBConfig.mdb";
                if (System.IO.File.Exists(strStructure))
                {
                    this.txtConfiguration.Text = strStructure;
                }
                // Without OleDb (Mono) the configuration rows come as XML, read by UpdateConfiguration.
                else if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "DBConfig.xml"))
                {
                    this.txtConfiguration.Text = AppDomain.CurrentDomain.BaseDirectory + "DBConfig.xml";
                }

                // Create is visible in test mode. The super-user check below can only switch it
                // on, never off, so it shows when either condition holds.
                this.btnCreate.Visible = BOGlobal.TestMode;

                // Names are upper case because both callers upper-case the table name before the
                // Contains test.
                strMainTables = "MSTRFISCALYEAR MSTRLEDGER MSTRLEDGERGROUP MSTRSERIES MSTRSTATECODE MSTRUSERLEVELS MSTRUSERS CONFIGCOMPANY MSTRUNITS";
                this.txtPathUpload.Text = AppDomain.CurrentDomain.BaseDirectory;

                if (BOGlobal.IsSuperUser)
                {
                    btnCreate.Visible = true;
                }

                // On a VPS connection the Delete button is relabelled and recoloured.
                // btnDelete_Click adds a matching extra confirmation for the same condition.
                if (DADataAccess.IsVPSConnection)
                {
                    btnDelete.Text = "VPS DELETE";
                    btnDelete.ForeColor = Color.OrangeRed;
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Binds both table-type combo boxes to rows built from the eDataTableTypes enum, with
        /// NumberColumn as value and NameColumn as text. Setting DataSource selects the first row,
        /// which raises SelectedIndexChanged and fills the matching checked list.
        /// </summary>
        private void ListTableTypes()
        {
            try
            {
                if (BOGlobal.IsSuperUser)
                {
                    // ValueMember and DisplayMember are set before DataSource, so the first
                    // SelectedIndexChanged already sees SelectedValue as the NumberColumn value
                    // rather than a whole row.
                    this.cboTableTypes.ValueMember = "NumberColumn";
                    this.cboTableTypes.DisplayMember = "NameColumn";
                    this.cboTableTypes.DataSource = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eDataTableTypes));

                    this.cboTableUpload.ValueMember = "NumberColumn";
                    this.cboTableUpload.DisplayMember = "NameColumn";
                    this.cboTableUpload.DataSource = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eDataTableTypes));
                }
                else
                {
                    // Non-super users keep only the Update tab. The removed pages still exist with
                    // their handlers, but they cannot be reached through the tab control.
                    this.tabDatabase.TabPages.Remove(this.tabPageDelete);
                    this.tabDatabase.TabPages.Remove(this.tabPageUpload);
                    this.tabDatabase.TabPages.Remove(this.tabPageOthers);
                    
                }
            }
            catch (System.Exception) { }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Reloads chkLstTables with the tables of the selected type. Replacing the DataSource
        /// drops every existing tick, so selections do not carry over between types.
        /// </summary>
        private void cboTableTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int intType = 0;
            System.Data.DataTable dtbTables = new System.Data.DataTable();

            try
            {
                // UnboxInteger turns the combo's SelectedValue object into the type number that
                // ListTableTypes filters on.
                intType = BLCommon.UnboxInteger(cboTableTypes.SelectedValue);

                dtbTables = new BLDataAccess().ListTableTypes(intType);
                this.chkLstTables.DataSource = dtbTables;
                // Each list item is a DataRowView, and TABLE_NAME is the column shown.
                // btnDelete_Click reads the same column from the checked items.
                this.chkLstTables.DisplayMember = "TABLE_NAME";

                // The button is hidden first so that only type 2 shows it; any other type, or a
                // failed lookup before this line, leaves it as it was or hidden.
                this.btnResetNumber.Visible = false;
                if (intType == 2)
                {
                    this.btnResetNumber.Visible = true;
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Toggles between ticking every non-initialization table and unticking everything. For
        /// example, if the list holds MSTRLEDGER and SALESBILL, the first press ticks only
        /// SALESBILL and the second press unticks both.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            bool blnOption = false;
            string strTable = "";

            try
            {
                // The flag is flipped before the loop, so the caption shows the action the next
                // press will perform.
                blnState = !blnState;

                if (blnState)
                {
                    this.btnSelect.Text = "De-Select";
                }
                else
                {
                    this.btnSelect.Text = "Select All";
                }

                for (int intI = 0; intI < this.chkLstTables.Items.Count; intI++)
                {
                    blnOption = blnState;
                    if (blnState)
                    {
                        // The name is read from the bound DataTable row at the same index as the
                        // list item, not from the list item itself.
                        strTable = ((DataTable)this.chkLstTables.DataSource).Rows[intI]["TABLE_NAME"].ToString().ToUpper();
                        // A table found in strMainTables is left unticked. The caller must tick it
                        // by hand, and btnDelete_Click then asks again before clearing it.
                        blnOption = strMainTables.Contains(strTable);
                        blnOption = !blnOption;
                    }

                    this.chkLstTables.SetItemChecked(intI, blnOption);
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Flips every item's tick individually. It does not touch blnState, so the Select All
        /// caption may no longer match the list afterwards.
        /// </summary>
        private void btnInverse_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int intI = 0; intI < this.chkLstTables.Items.Count; intI++)
                {
                    this.chkLstTables.SetItemChecked(intI, !this.chkLstTables.GetItemChecked(intI));
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Clears every row from each ticked table after a chain of checks. The user must be a
        /// super user, must confirm again on a VPS connection, and must then answer two general
        /// confirmations; answering No at any step stops before any SQL runs.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            string strQuery = "";
            bool blnYes = false;
            string strTable = "";

            try
            {
                if (!BasicTools.BOL.BOGlobal.IsSuperUser)
                {
                    MessageBox.Show("Only service administrator allowed", "Delete Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cboTableTypes.Focus();
                    return;
                }

                if (DADataAccess.IsVPSConnection)
                {
                    if (MessageBox.Show("You are connected to online server, are you sure to delete centralized data?", "Delete Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.cboTableTypes.Focus();
                        return;
                    }
                }

                if (MessageBox.Show("Are you sure to delete the data from selected tables?", "Delete Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                if (MessageBox.Show("You can not undo this action, sure to delete?", "Delete Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // Tables are cleared one at a time, each with its own statement. If one delete
                // throws, the loop stops, the tables cleared before it stay cleared, and the catch
                // shows the error.
                foreach (DataRowView drwItem in chkLstTables.CheckedItems)
                {
                    strTable = drwItem["TABLE_NAME"].ToString().ToUpper();
                    // Initialization tables need one more Yes per table. Answering No skips only
                    // that table, and the loop goes on with the rest.
                    blnYes = strMainTables.Contains(strTable);

                    if (blnYes)
                    {
                        if (MessageBox.Show("Selected table '" + drwItem["TABLE_NAME"].ToString() + "' is Initialization Table.\nAre you sure to delete the data from this tables?", "Delete Date", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Clearing blnYes here is what lets an initialization table fall
                            // through to the delete below.
                            blnYes = false;
                        }
                    }

                    if (blnYes == false)
                    {
                        // The name is put in square brackets and every ] inside it is doubled, so
                        // it reads as one identifier. For example, a table named A]B becomes
                        // [A]]B].
                        strQuery = "DELETE FROM [" + strTable.Replace("]", "]]") + "]";
                        BLDataAccess.ExecuteNonQuery(strQuery);
                    }
                }

                Cursor.Current = Cursors.Default;
                // The success message shows even when every ticked table was skipped or none was
                // ticked.
                MessageBox.Show("Table data deleted successfully", "Delete Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, "Delete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception) { }
        }
        #endregion

        #region Update

        /// <summary>
        /// Runs up to two independent stages, structure first and then configuration, each chosen
        /// by its check box. Each stage checks its path, asks for confirmation and passes pbrUpdate
        /// to BLDataAccess so the stage can report progress.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            string strFileName = "";
            string strMsg = "";
            DataTable dtbTables = new DataTable();

            try
            {
                strMsg = "Are you sure to update database?";
                strMsg += "\n(You are adviced to take a backup before updation)";
                strMsg += "\nClick [Yes] to continue with updation";

                if (this.chkStructure.Checked)
                {
                    strFileName = this.txtStructure.Text;
                    // A validation failure returns from the whole handler. Because the structure
                    // stage runs first, a bad structure path also stops the configuration stage.
                    if (string.IsNullOrEmpty(strFileName))
                    {
                        MessageBox.Show("Updation file not specified", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtStructure.Focus();
                        return;
                    }

                    if (System.IO.File.Exists(strFileName) == false)
                    {
                        MessageBox.Show("Updation file " + strFileName + " not found", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtStructure.Focus();
                        return;
                    }

                    // Answering No skips only the structure stage; the configuration stage below
                    // still runs if its box is ticked.
                    if (MessageBox.Show(strMsg, "Database Structure", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.pbrUpdate.Visible = true;

                        Cursor.Current = Cursors.WaitCursor;
                        // Runs synchronously on the UI thread, so the wait cursor and progress bar
                        // stay in place until it returns.
                        BLDataAccess.UpdateDatabase(strFileName, this.pbrUpdate);
                        Cursor.Current = Cursors.Default;

                        MessageBox.Show("Updation completed successfully", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Reached after a finished or declined structure stage. A failure in the
                // configuration stage cannot undo a structure update that has already been
                // applied.
                if (this.chkConfiguration.Checked)
                {
                    strFileName = this.txtConfiguration.Text;
                    if (string.IsNullOrEmpty(strFileName))
                    {
                        MessageBox.Show("Configuration file not specified", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtStructure.Focus();
                        return;
                    }

                    if (System.IO.File.Exists(strFileName) == false)
                    {
                        MessageBox.Show("Configuration file " + strFileName + " not found", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtStructure.Focus();
                        return;
                    }

                    strMsg = "Are you sure to update Configuration tables?";

                    if (MessageBox.Show(strMsg, "Update Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.pbrUpdate.Visible = true;

                        Cursor.Current = Cursors.WaitCursor;
                        // The path may be either the .mdb or the .xml file picked in the Load
                        // handler; the same call handles both.
                        BLDataAccess.UpdateConfiguration(strFileName, this.pbrUpdate);
                        Cursor.Current = Cursors.Default;

                        MessageBox.Show("Configuration updated successfully", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block hides the progress bar whether the stages finished, were
                // declined or threw.
                this.pbrUpdate.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the structure file using the save dialog with OverwritePrompt off, so choosing an
        /// existing file raises no warning. The filter pattern lists only DBUpdate.xml.
        /// </summary>
        private void btnStructure_Click(object sender, System.EventArgs e)
        {
            string strFileName = "";
            DataTable dtbTables = new DataTable();

            try
            {
                // dlgUpdate is shared with btnCreate_Click and btnConfiguration_Click. Each
                // handler sets the dialog properties it relies on; any property it does not set
                // keeps the last value another handler gave it.
                this.dlgUpdate.Filter = "XML Files (*.xml)|DBUpdate.xml";
                this.dlgUpdate.OverwritePrompt = false;
                this.dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

                if (this.dlgUpdate.ShowDialog(this) == DialogResult.OK)
                {
                    strFileName = this.dlgUpdate.FileName;
                    this.txtStructure.Text = strFileName;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Structure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the current database structure and configuration data out to files, the reverse
        /// of btnUpdate_Click. Each part runs only if its check box is ticked.
        /// </summary>
        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            string strFileName = "";

            try
            {
                if (this.chkStructure.Checked)
                {
                    strFileName = this.txtStructure.Text;

                    // When the text box path does not exist, a save dialog asks for the target. If
                    // the dialog is cancelled, the text box value is still what gets passed to
                    // CreateTableStructure.
                    if (System.IO.File.Exists(strFileName) == false)
                    {
                        this.dlgUpdate.OverwritePrompt = true;
                        this.dlgUpdate.Filter = "XML Files (*.xml)|DBUpdate.xml";
                        this.dlgUpdate.FileName = "DBUpdate.xml";
                        this.dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

                        if (this.dlgUpdate.ShowDialog(this) == DialogResult.OK)
                        {
                            strFileName = this.dlgUpdate.FileName;
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // The resulting path is not written back to txtStructure, so the text box
                    // keeps its earlier value.
                    BLDataAccess.CreateTableStructure(strFileName);
                    Cursor.Current = Cursors.Default;

                    MessageBox.Show("Table structure created successfully", "TableStructure", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (this.chkConfiguration.Checked)
                {
                    strFileName = this.txtConfiguration.Text;

                    if (System.IO.File.Exists(strFileName) == false)
                    {
                        // OverwritePrompt is not set here. It stays true if the structure branch
                        // just showed the dialog, and otherwise keeps the last value any handler
                        // gave it.
                        this.dlgUpdate.Filter = "Access Files (*.mdb)|DBConfig.mdb";
                        this.dlgUpdate.FileName = "DBConfig.mdb";
                        this.dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

                        if (this.dlgUpdate.ShowDialog(this) == DialogResult.OK)
                        {
                            strFileName = this.dlgUpdate.FileName;
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // Any exception from either create call goes to the catch below. The catch
                    // restores the cursor itself because this handler has no finally block.
                    BLDataAccess.CreateDataConfiguration(strFileName);
                    Cursor.Current = Cursors.Default;

                    MessageBox.Show("Configuration data created successfully", "DataConfiguration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Create", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks the configuration file with a filter that lists only DBConfig.mdb. An XML file
        /// found at load time can only be replaced through this dialog, not chosen with it.
        /// </summary>
        private void btnConfiguration_Click(object sender, System.EventArgs e)
        {
            string strFileName = "";
            DataTable dtbTables = new DataTable();

            try
            {
                this.dlgUpdate.Filter = "Access Files (*.mdb)|DBConfig.mdb";
                this.dlgUpdate.OverwritePrompt = false;
                this.dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

                if (this.dlgUpdate.ShowDialog(this) == DialogResult.OK)
                {
                    strFileName = this.dlgUpdate.FileName;
                    this.txtConfiguration.Text = strFileName;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Upload

        /// <summary>
        /// Same as cboTableTypes_SelectedIndexChanged, but for the upload list. It has no Reset
        /// Number handling.
        /// </summary>
        private void cboTableUpload_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int intType = 0;
            System.Data.DataTable dtbTables = new System.Data.DataTable();

            try
            {
                intType = BLCommon.UnboxInteger(cboTableUpload.SelectedValue);

                dtbTables = new BLDataAccess().ListTableTypes(intType);
                this.chkLstUpload.DataSource = dtbTables;
                this.chkLstUpload.DisplayMember = "TABLE_NAME";
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Unlike btnSelect_Click, this ticks or unticks every item, including initialization
        /// tables. It flips the same static blnState, so its result depends on earlier presses of
        /// either Select All button.
        /// </summary>
        private void btnUpSelect_Click(object sender, System.EventArgs e)
        {
            bool blnOption = false;

            try
            {
                blnState = !blnState;

                if (blnState)
                {
                    this.btnUpSelect.Text = "De-Select";
                }
                else
                {
                    this.btnUpSelect.Text = "Select All";
                }

                for (int intI = 0; intI < this.chkLstUpload.Items.Count; intI++)
                {
                    blnOption = blnState;
                    this.chkLstUpload.SetItemChecked(intI, blnOption);
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Flips each tick in the upload list one at a time and leaves blnState unchanged.
        /// </summary>
        private void btnUpInverse_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int intI = 0; intI < this.chkLstUpload.Items.Count; intI++)
                {
                    this.chkLstUpload.SetItemChecked(intI, !this.chkLstUpload.GetItemChecked(intI));
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Stores the chosen folder with a trailing backslash, so btnUpload_Click receives a ready
        /// path. If SelectedPath came back empty, Substring(-1) would throw and the empty catch
        /// would leave the text box unchanged.
        /// </summary>
        private void btnPathUpload_Click(object sender, System.EventArgs e)
        {
            string strPath = "";

            FolderBrowserDialog dlgPath = new FolderBrowserDialog();

            try
            {
                dlgPath.ShowNewFolderButton = true;

                if (dlgPath.ShowDialog() == DialogResult.OK)
                {
                    strPath = dlgPath.SelectedPath;
                    if (strPath.Substring(strPath.Length - 1) != @"\")
                    {
                        strPath += @"\";
                    }

                    this.txtPathUpload.Text = strPath;
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Sends the folder path and a one-column TABLE_NAME table of the ticked names to
        /// UploadDatabase. The confirmation text says existing data is replaced; the upload itself
        /// happens inside that call.
        /// </summary>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            bool blnOption = false;
            string strPath = "";
            string strMsg = "";
            DataTable dtbTables = new DataTable();

            try
            {
                strMsg = "Are you sure to upload database?";
                strMsg += "\n(When uploading, exisiting data will be replaced)";
                strMsg += "\nClick [Yes] to continue with upload";
                
                strPath = this.txtPathUpload.Text;
                // This empty check must run before the Substring call below, because
                // Substring(Length - 1) throws on an empty string.
                if (string.IsNullOrEmpty(strPath))
                {
                    MessageBox.Show("Updation file not specified", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtStructure.Focus();
                    return;
                }
                // A trailing backslash is added the same way as in btnPathUpload_Click, so a path
                // typed by hand ends up in the same form.
                if (strPath.Substring(strPath.Length - 1) != @"\")
                {
                    strPath += @"\";
                }

                if (System.IO.Directory.Exists(strPath) == false)
                {
                    MessageBox.Show("Updation file path - " + strPath + " - not found", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtStructure.Focus();
                    return;
                }

                if (MessageBox.Show(strMsg, "Database Structure", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A new table with only TABLE_NAME is built rather than passing the bound
                    // list's table. This way only the ticked names reach UploadDatabase.
                    dtbTables.Columns.Add("TABLE_NAME", typeof(string));

                    Cursor.Current = Cursors.WaitCursor;

                    DataRow drwTable;
                    foreach (DataRowView drwItem in chkLstUpload.CheckedItems)
                    {
                        drwTable = dtbTables.NewRow();
                        drwTable["TABLE_NAME"] = drwItem["TABLE_NAME"].ToString();
                        dtbTables.Rows.Add(drwTable);
                    }

                    // With no ticked tables, UploadDatabase is not called and blnOption stays
                    // false. The else branch then shows BLDataAccess.objErr.ErrorMessage instead
                    // of the success text.
                    if (dtbTables.Rows.Count != 0)
                    {
                        blnOption = BLDataAccess.UploadDatabase(strPath, dtbTables);
                    }
                    if (blnOption)
                    {
                        MessageBox.Show("Upload completed successfully", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(BLDataAccess.objErr.ErrorMessage, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets TransactionNumber to 1 in every ConfigTransNumber row with a single UPDATE after
        /// two confirmations. The ticks in the list have no effect on it.
        /// </summary>
        private void btnResetNumber_Click(object sender, System.EventArgs e)
        {
            string strQuery = "";

            try
            {
                if (MessageBox.Show("Are you sure to reset all transaction numbers?", "Reset Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (MessageBox.Show("It will reset numbers to 1 for all transactions including selected and NON selected transactions in the list. Sure to continue reset?", "Reset Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                strQuery = "UPDATE ConfigTransNumber SET TransactionNumber = 1";
                BLDataAccess.ExecuteNonQuery(strQuery);

                Cursor.Current = Cursors.Default;
                MessageBox.Show("Reset transaction numbers completed", "Reset Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, "ResetNumber", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the license fields of company 1 and then deletes license option rows. The two
        /// statements are separate calls, so if the DELETE throws, the company UPDATE has already
        /// been applied.
        /// </summary>
        private void btnResetCompany_Click(object sender, EventArgs e)
        {
            string strQuery = "";

            try
            {
                if (MessageBox.Show("Reset Company and Application License?", "Reset Company License", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    strQuery = "UPDATE ConfigCompany ";
                    strQuery += "SET CompanyCode = 'DC', RequestNumber = 0, CustomerNumber = 0, ApplicationNumber = 0, LicenseNumber = 0, CustomizeNumber = 0 ";
                    strQuery += "WHERE (CompanyNumber = 1)";
                    BLDataAccess.ExecuteNonQuery(strQuery);

                    strQuery = "DELETE FROM ConfigSoftwareLicense ";
                    // BETWEEN includes both ends, so rows with OptionNumber 121 through 125 are
                    // kept and every other row is deleted.
                    strQuery += "WHERE (OptionNumber NOT BETWEEN 121 AND 125)";
                    BLDataAccess.ExecuteNonQuery(strQuery);

                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Company Customer Reset successfully", "Reset Company Customer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "ResetCompany", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes ledgers numbered 10000 or higher from MstrLedger and then from
        /// MstrLedgerDetails. Ledgers below 10000 are kept; for example, 9999 stays and 10000 is
        /// removed.
        /// </summary>
        private void btnDeleteLedgers_Click(object sender, EventArgs e)
        {
            string strQuery = "";

            try
            {
                if (MessageBox.Show("Are you sure to delete all Account Ledger Heads?", "Delete Ledgers", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    strQuery = "DELETE FROM MstrLedger WHERE (LedgerNumber >= 10000);";
                    BLDataAccess.ExecuteNonQuery(strQuery);
                    // This runs as a separate call, so if it throws, the MstrLedger rows are
                    // already gone while their detail rows remain.
                    strQuery = "DELETE FROM MstrLedgerDetails WHERE (LedgerNumber >= 10000);";
                    BLDataAccess.ExecuteNonQuery(strQuery);

                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Account Ledgers deleted successfully", "Delete Ledger", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "DeleteLedgers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCompanyUnicode_Click(object sender, EventArgs e)
        {
            string strQuery = "";

            try
            {
                if (MessageBox.Show("Are you sure to change Company columns to unicode?", "CompanyUnicode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // All the ALTER statements go to ExecuteNonQuery as one batch. CompanyName is
                    // changed twice: first to nvarchar(100), then again with NULL allowed, so the
                    // second statement sets its final nullability.
                    strQuery = "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyName] [nvarchar](100); ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyName] [nvarchar](100) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyRemarks] [nvarchar](250) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyAddress] [nvarchar](50) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyPlace] [nvarchar](50) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyPost] [nvarchar](50) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyDistrict] [nvarchar](50) NULL; ";
                    strQuery += "ALTER TABLE ConfigCompany ALTER COLUMN [CompanyTitle] [nvarchar](150) NULL;";
                    BLDataAccess.ExecuteNonQuery(strQuery);

                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Company columns changed to unicode successfully", "CompanyUnicode", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CompanyUnicode", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}
