/*
 * Static entry points that sit between the Windows Forms screens and the SQLDBAccess business
 * layer. They open or reopen the database connection, show modal tool dialogs for backup,
 * download, export, repair and settings, and read the saved server list. The connection methods
 * fill the shared server and database settings from the registry, from the caller's arguments or
 * from the user's pick in the server list. They then ask BLDataAccess to check the connection and
 * copy its error object into objErr. The server list comes from Servers.xml beside the executable:
 * ReadDataServers turns it into a numbered DataTable and ListDataServers shows it, writing the
 * chosen row back into shared static settings. Exceptions raised inside each try block are shown
 * in a message box, ignored, or turned into false or null.
 */
using System;
using System.Data;
using System.Linq;

namespace SQLDBAccess.EAL
{
    /// <summary>
    /// Every member is static, so the class keeps no per-instance state; objErr is the only value
    /// it holds between calls.
    /// </summary>
    public class EADataAccess
    {
        #region Class Variables

        /// <summary>
        /// Holds the error reported by the business layer. Each DataConnection overload overwrites
        /// it with BLDataAccess.objErr after its check, so it always reflects the latest check
        /// only, and ReopenConnection leaves it unchanged.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        #endregion Class Variables

        #region Database Connection

        /// <summary>
        /// This methods open connection to database
        /// </summary>
        /// <returns>Returns boolean</returns>
        public static bool DataConnection(string strServer, string strDatabase)
        {
            bool blnReturn = false;

            // Created outside the try block, so an exception from this constructor is not caught
            // here and goes straight to the caller.
            SQLDBAccess.BLL.BLDataAccess objBL = new SQLDBAccess.BLL.BLDataAccess();

            try
            {
                // The wait cursor is set back to Default both on the normal path and in the catch
                // block, so the pointer is restored whether the check succeeds, fails or throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Server and database come straight from the arguments. Unlike the other
                // overloads, no registry settings are read and no server list is shown, and this
                // instance replaces the one created above.
                objBL = new SQLDBAccess.BLL.BLDataAccess(strServer, strDatabase);
                blnReturn = objBL.CheckConnection();
                // Copied after CheckConnection so that callers reading objErr see the outcome of
                // this very check, including when it returned false.
                objErr = SQLDBAccess.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return blnReturn;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // An exception is shown with its source, message and stack trace, and the method
                // then returns false, the same value a failed check gives.
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "DataConnection",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// This methods open connection to database
        /// </summary>
        /// <returns>Returns boolean</returns>
        public static bool DataConnection()
        {
            bool blnReturn = false;

            SQLDBAccess.BLL.BLDataAccess objBL = new SQLDBAccess.BLL.BLDataAccess();

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Loads the stored connection settings keyed by the application's product name
                // before any server choice is offered.
                objBL.GetRegistry(System.Windows.Forms.Application.ProductName);

                // The server list is offered only when the shared AskServer setting equals 1; any
                // other value connects with the settings as they stand. If the user picks a row,
                // ListDataServers stores its server, database and description before
                // CheckConnection runs.
                if (BasicTools.BOL.BODBInfo.AskServer == 1)
                {
                    SQLDBAccess.EAL.EADataAccess.ListDataServers();
                }

                blnReturn = objBL.CheckConnection();
                objErr = SQLDBAccess.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return blnReturn;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "DataConnection",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// This methods open connection to database
        /// </summary>
        /// <param name="strDatabase">Set the database name in this string</param>
        /// <returns>Returns boolean</returns>
        public static bool DataConnection(string strDatabase)
        {
            bool blnReturn = false;

            SQLDBAccess.BLL.BLDataAccess objBL = new SQLDBAccess.BLL.BLDataAccess();

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                objBL.GetRegistry(System.Windows.Forms.Application.ProductName);
                
                // The caller's database name is stored after the registry read, and then the
                // server list is always shown, so a picked row overwrites it. Example: called with
                // "Sales", the name stays "Sales" if the list is empty or nothing is picked, but
                // becomes "Stock" if the chosen row's DatabaseName is "Stock".
                SQLDBAccess.BOL.BODataAccess.DatabaseName = strDatabase;
                SQLDBAccess.EAL.EADataAccess.ListDataServers();

                blnReturn = objBL.CheckConnection();
                objErr = SQLDBAccess.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return blnReturn;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "DataConnection",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// This methods active database connection
        /// </summary>
        /// <param name="strDatabase">Set the database name</param>
        public static void ActiveDatabase(string strDatabase)
        {
            // Only displays the given name in an information box and changes no connection
            // setting. Any exception from showing the box is ignored.
            try
            {
                System.Windows.Forms.MessageBox.Show(strDatabase, "Active Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This methods opens backup database dialog
        /// </summary>
        public static void BackupDatabase()
        {
            SQLDBAccess.UIL.frmBackupDatabase objfrm = new SQLDBAccess.UIL.frmBackupDatabase();

            try
            {
                // The dialog is seeded with the current backup reminder frequency. Whatever
                // RecurValue it holds after closing is written back without checking the dialog's
                // result, so a cancel keeps the old value only if the dialog leaves RecurValue
                // untouched.
                objfrm.RecurResult = new BasicTools.BOL.RecurFrequency();
                objfrm.RecurResult.RecurValue = BasicTools.BOL.BOGeneralOption.BackupReminder;
                objfrm.ShowDialog();
                BasicTools.BOL.BOGeneralOption.BackupReminder = objfrm.RecurResult.RecurValue;
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods opens backup mutilple database dialog
        /// </summary>
        public static void BackupMultipleDatabase()
        {
            SQLDBAccess.UIL.frmMultipleBackup objfrm = new SQLDBAccess.UIL.frmMultipleBackup();

            try
            {
                // ShowDialog is modal, so control returns here only after the user closes the
                // form. No values are passed in or read back by this method.
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods opens database settings dialog
        /// </summary>
        public static void DatabaseSettings()
        {
            SQLDBAccess.UIL.frmDataConnection objfrm = new SQLDBAccess.UIL.frmDataConnection();

            try
            {
                // Changes made in the settings dialog are not read back here, and the connection
                // is not checked again after the dialog closes.
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message +
                    System.Environment.NewLine + ex.StackTrace, "Database Settings",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method opens update database dialog
        /// </summary>
        public static void UpdateDatabase()
        {
            SQLDBAccess.UIL.frmUpdateDatabase objfrm = new SQLDBAccess.UIL.frmUpdateDatabase();
            
            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message + 
                    System.Environment.NewLine + ex.StackTrace, "Update Database", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods opens download database dialog
        /// </summary>
        public static void DownloadDatabase()
        {
            SQLDBAccess.UIL.frmDownloadDatabase objfrm = new SQLDBAccess.UIL.frmDownloadDatabase();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace, "Download Database", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods opens download mutilple database dialog
        /// </summary>
        public static void DownloadMultipleDatabase()
        {
            SQLDBAccess.UIL.frmMultipleDownload objfrm = new SQLDBAccess.UIL.frmMultipleDownload();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods opens export database dialog
        /// </summary>
        public static void ExportDatabase()
        {
            SQLDBAccess.UIL.frmExportDatabase objfrm = new SQLDBAccess.UIL.frmExportDatabase();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace, "Export Database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods reopen database connection
        /// </summary>
        /// <returns>Returns boolean</returns>
        public static bool ReopenConnection()
        {
            bool blnReturn = false;

            SQLDBAccess.BLL.BLDataAccess objBL = new SQLDBAccess.BLL.BLDataAccess();

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Cursor.Show makes the pointer visible if it had been hidden, so the wait cursor
                // can be seen while the business layer reopens the connection.
                System.Windows.Forms.Cursor.Show();

                // Returns the business layer's result unchanged; no registry settings are reread
                // and no server list is offered first.
                blnReturn = objBL.ReopenConnection();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return blnReturn;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// This method open the database preview dialog
        /// </summary>
        public static void DatabasePreview()
        {
            SQLDBAccess.UIL.frmDatabasePreview objfrm = new SQLDBAccess.UIL.frmDatabasePreview();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods open database servers dialog
        /// </summary>
        public static void CreateDataServers()
        {
            SQLDBAccess.UIL.frmDatabaseServers objfrm = new SQLDBAccess.UIL.frmDatabaseServers();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                // Only the exception message is shown here, without the source and stack trace
                // that the other dialog methods include.
                System.Windows.Forms.MessageBox.Show(ex.Message, "CreateDataServers",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods open Data servers list dialog
        /// </summary>
        public static void ListDataServers()
        {
            System.Data.DataTable oTable = new System.Data.DataTable();
            SQLDBAccess.UIL.frmShowDataServers objfrm = new SQLDBAccess.UIL.frmShowDataServers();

            try
            {
                // ReadDataServers returns null when the file cannot be read or parsed. Reading
                // Rows on null then throws, and the empty catch ends the method silently, leaving
                // the shared settings as they were.
                oTable = SQLDBAccess.EAL.EADataAccess.ReadDataServers();

                // With no rows, whether from a missing file or an empty list, no dialog is shown
                // and nothing is changed.
                if (oTable.Rows.Count > 0)
                {
                    objfrm.MyServerList = oTable;
                    objfrm.ShowDialog();

                    // ServerSelected equal to 1 marks a confirmed pick. Any other value, such as
                    // closing the dialog without choosing, keeps the current server, database and
                    // description.
                    if (objfrm.ServerSelected == 1)
                    {
                        SQLDBAccess.BOL.BODataAccess.ServerName = objfrm.MyServerName;
                        SQLDBAccess.BOL.BODataAccess.DatabaseName = objfrm.MyDatabaseName;
                        // The description goes to BODBInfo, while the server and database names go
                        // to BODataAccess.
                        BasicTools.BOL.BODBInfo.Description = objfrm.MyDescription;
                    }
                    objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This methods reads the data servers list from the servers file
        /// </summary>
        public static System.Data.DataTable ReadDataServers()
        {
            // Holds the next number handed out when rows are renumbered; counting starts at 1.
            int intSlNo = 1;
            // Stays true only when the root element is Servers. A file in the DocumentElement
            // layout keeps the numbers it was read with.
            bool blnReturn = true;
            bool blAdmin = false;
            string strStartUpPath = "";
            System.Xml.XmlNode objXmlnode;
            System.Xml.XmlDocument objDoc = new System.Xml.XmlDocument();
            System.Data.DataTable oTable = new System.Data.DataTable();

            System.Data.DataRow rw;

            try
            {
                strStartUpPath = System.Windows.Forms.Application.StartupPath;

                // SlNumber is typed int while the other three columns are strings, so the
                // ServerNumber text in the file must be a number.
                oTable.Columns.Add("SlNumber", typeof(int));
                oTable.Columns.Add("Description");
                oTable.Columns.Add("ServerName");                
                oTable.Columns.Add("DatabaseName");

                // The file name is joined to the executable's folder with a literal backslash.
                strStartUpPath = strStartUpPath + "\\Servers.xml";

                // A missing file is not an error: the four-column table comes back empty, and
                // ListDataServers then shows no dialog.
                if (System.IO.File.Exists(strStartUpPath))
                {
                    objDoc.Load(strStartUpPath);

                    // This absolute XPath matches only when the root element is named Servers;
                    // otherwise the DataTable-style root DocumentElement is tried. If neither
                    // matches, objXmlnode is null, the loop below throws and the method returns
                    // null.
                    objXmlnode = objDoc.DocumentElement.SelectSingleNode("/Servers");

                    if (objXmlnode == null)
                    {
                        blnReturn = false;
                        objXmlnode = objDoc.DocumentElement.SelectSingleNode("/DocumentElement");
                    }

                    // Each child of the root is one server entry. Each of that entry's children is
                    // matched by element name; names not listed are skipped, leaving that column
                    // null.
                    foreach (System.Xml.XmlNode oDS in objXmlnode.ChildNodes)
                    {
                        rw = oTable.NewRow();

                        for (int iFld = 0; iFld < oDS.ChildNodes.Count; iFld++)
                        {
                            switch (oDS.ChildNodes[iFld].Name.ToString())
                            {
                                // The two element naming schemes fill the same columns:
                                // ServerRemarks and Description both go to Description, and
                                // Database and DatabaseName both go to DatabaseName. If an entry
                                // holds both names, the later element wins.
                                case "ServerNumber":
                                   rw.SetField<string>("SlNumber", oDS.ChildNodes[iFld].InnerText);
                                    break;
                                case "Description":
                                    rw.SetField<string>("Description", oDS.ChildNodes[iFld].InnerText);
                                    break;
                                case "ServerRemarks":
                                    rw.SetField<string>("Description", oDS.ChildNodes[iFld].InnerText);
                                    break;
                                case "ServerName":
                                    rw.SetField<string>("ServerName", oDS.ChildNodes[iFld].InnerText);
                                    break;
                                case "Database":
                                    rw.SetField<string>("DatabaseName", oDS.ChildNodes[iFld].InnerText);
                                    break;
                                case "DatabaseName":
                                    rw.SetField<string>("DatabaseName", oDS.ChildNodes[iFld].InnerText);
                                    break;
                            }
                        }
                        oTable.Rows.Add(rw);
                    }
                }

                // Renumbering replaces the file's numbers with a running count. Example: three
                // entries with ServerNumber 5, 9 and 2 become 1, 2 and 3 in the order Select
                // returns them. In a DocumentElement file they keep 5, 9 and 2.
                if (blnReturn)
                {
                    oTable.Select().ToList<System.Data.DataRow>().ForEach
                        (
                            delegate(System.Data.DataRow rw1)
                            {
                                rw1.SetField<int>("SlNumber", intSlNo++);
                            }
                        );
                }
                return oTable;
            }
            catch (Exception)
            {
                // Any failure, including malformed XML or an unknown root, gives null rather than
                // a partial table, and callers that read Rows directly will throw on it.
                return null;
            }
        }

        /// <summary>
        /// This methods open database toolsmenu dialog
        /// </summary>
        public static void DatabaseMenu()
        {
            SQLDBAccess.UIL.frmDatabaseTools objfrm = new SQLDBAccess.UIL.frmDatabaseTools();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This methods open repair databse dialog
        /// </summary>
        public static void RepairDatabase()
        {
            SQLDBAccess.UIL.frmRepairDatabase objfrm = new SQLDBAccess.UIL.frmRepairDatabase();

            try
            {
                objfrm.ShowDialog();
                objfrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Source + System.Environment.NewLine +
                    ex.Message + System.Environment.NewLine + ex.StackTrace, "Backup Database",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method Creates the table structure
        /// </summary>
        /// <param name="strFileName">Sets the file name</param>
        public static bool CreateTableStructure(string strFileName)
        {
            bool blnReturn = false;
            try
            {
                // Delegates to the business layer's static method. To callers, a false result and
                // an exception look the same.
                blnReturn = SQLDBAccess.BLL.BLDataAccess.CreateTableStructure(strFileName);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This method read table structure
        /// </summary>
        /// <param name="strFileName">Sets the file name</param>
        public static System.Data.DataTable ReadTableStructure(string strFileName)
        {
            System.Data.DataTable oTable = new System.Data.DataTable();
            try
            {
                // Reading is delegated to DataPrimary's business layer, not SQLDBAccess's. Null
                // means the read threw; a table returned by that layer is passed through as it is.
                oTable = DataPrimary.BLL.BLDataPrimary.ReadTableStructure(strFileName);
                return oTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This method static the server details for remote connection
        /// </summary>
        public static bool CentreServerDetails(BasicTools.BOL.BODataBasic boData)
        {
            try
            {
                // Copies the four connection values into static BOCentreServer fields, replacing
                // any earlier centre server for every later reader of those fields. A null boData
                // throws on the first read, so the method returns false with nothing copied.
                SQLDBAccess.BOL.BOCentreServer.ServerName = boData.Server;
                SQLDBAccess.BOL.BOCentreServer.DatabaseName = boData.Database;
                SQLDBAccess.BOL.BOCentreServer.UserName = boData.UserName;
                SQLDBAccess.BOL.BOCentreServer.Password = boData.Password;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion  Database Connection
    }
}
