/*
 * Static entry points for the program's database work, sitting between the forms and the business
 * layer. Dialog actions build a form, show it modally and dispose it once closed, and report any
 * exception in a stop-icon message box. The DataConnection overloads make a new BLDataAccess, load
 * its registry settings under the application's product name, and may store a data file name in
 * the shared BODataAccess.DataFileName before running the connection check. After a check that
 * does not throw, the business layer's error object is copied into objErr, so callers read the
 * outcome here. A wait cursor covers each check and is put back on both paths.
 */
#pragma warning disable 1591

namespace CysaBex.EAL
{
    public class EADataAccess
    {
        #region...‹‡€BasicTools€‡‹

        /// <summary>
        /// Shared error state for callers of this class. It starts as a fresh BOError and is
        /// replaced by BLDataAccess.objErr after each DataConnection check that completes. When a
        /// check throws, the catch path leaves it as it was, so it may still hold an earlier
        /// check's result.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        #endregion

        #region...Function Methods...

        /// <summary>
        /// Shows the connection dialog modally. The wait cursor set first is restored after the
        /// dialog closes and also in the catch path, so a failure while showing or disposing does
        /// not leave the busy cursor on screen.
        /// </summary>
        public static bool OpenConnection()
        {
            bool isConnected =false;
            CysaBex.UIL.frmDataConnection ufrm=new CysaBex.UIL.frmDataConnection();
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // ShowDialog blocks until the user closes the form, so the dispose and cursor
                // reset below run only afterwards.
                ufrm.ShowDialog();
                ufrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isConnected;
            }
            catch (System.Exception)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Checks the connection without assigning BODataAccess.DataFileName itself, so the check
        /// uses whatever value the registry load or an earlier call left there. Exceptions are
        /// caught here and shown with source, message and stack trace, and the method then returns
        /// false.
        /// </summary>
        public static bool DataConnection()
        {
            bool isconnect = false;
            CysaBex.BLL.BLDataAccess uBL = new CysaBex.BLL.BLDataAccess();
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Cursor.Show makes the cursor visible in case it was hidden, so the wait cursor
                // can be seen while the check runs.
                System.Windows.Forms.Cursor.Show();

                // The registry load runs before the check, with Application.ProductName passed to
                // GetRegistry.
                uBL.GetRegistry(System.Windows.Forms.Application.ProductName);

                isconnect = uBL.CheckConnection();

                // This is read only after CheckConnection returns, so objErr reflects this check,
                // and a false return can be explained from it.
                objErr = CysaBex.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isconnect;
            }
            catch (System.Exception Err)
            {
                // The cursor is reset before the message box opens, so the box is not shown under
                // a busy cursor.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(
                    Err.Source + System.Environment.NewLine +
                    Err.Message + System.Environment.NewLine +
                    Err.StackTrace,
                    "EADataAccess:DataConnection", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Follows the same sequence as the parameterless overload, but stores strDatabase as the
        /// shared data file name before the check. The check and later readers of
        /// BODataAccess.DataFileName, such as ActiveDatabase, then see this name.
        /// </summary>
        public static bool DataConnection(string strDatabase)
        {
            bool isconnect = false;
            CysaBex.BLL.BLDataAccess uBL = new CysaBex.BLL.BLDataAccess();
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Cursor.Show();
                uBL.GetRegistry(System.Windows.Forms.Application.ProductName);
                // This is assigned after GetRegistry, so the caller's name is the one in place
                // when CheckConnection runs, whatever the registry load set before. The field is
                // static and keeps this value after the call returns, even when the check fails or
                // throws.
                CysaBex.BOL.BODataAccess.DataFileName = strDatabase;
                isconnect = uBL.CheckConnection();

                objErr = CysaBex.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isconnect;
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(
                    Err.Source + System.Environment.NewLine +
                    Err.Message + System.Environment.NewLine +
                    Err.StackTrace,
                    "EADataAccess:DataConnection", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Builds the data file name from a folder and a file name, then runs the same registry
        /// load, check and error copy as the other overloads.
        /// </summary>
        public static bool DataConnection(string strFilePath, string strFileName)
        {
            bool isconnect = false;
            string strDatabase = "";
            CysaBex.BLL.BLDataAccess uBL = new CysaBex.BLL.BLDataAccess();
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Cursor.Show();

                uBL.GetRegistry(System.Windows.Forms.Application.ProductName);

                // The parts are joined as plain strings with no separator added, so strFilePath
                // must end with one. For example, "/data/" + "main.db" gives "/data/main.db",
                // while "/data" + "main.db" gives "/datamain.db".
                strDatabase = strFilePath + strFileName;
                // The joined name becomes the shared data file name before the check, as in the
                // single-argument overload.
                CysaBex.BOL.BODataAccess.DataFileName = strDatabase;

                isconnect = uBL.CheckConnection();

                objErr = CysaBex.BLL.BLDataAccess.objErr;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isconnect;
            }
            catch (System.Exception Err)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(Err.Source + System.Environment.NewLine +
                                                     Err.Message + System.Environment.NewLine +
                                                     Err.StackTrace,
                                                     "EADataAccess:DataConnection", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        #endregion

        #region...Method Functions...

        /// <summary>
        /// Shows the backup form modally and disposes it afterwards. The form is constructed before
        /// the try, so an exception from its constructor reaches the caller instead of the message
        /// box. The same holds for the other dialog actions below.
        /// </summary>
        public static void BackupDatabase()
        {
            CysaBex.UIL.frmBackupDatabase ufrm = new CysaBex.UIL.frmBackupDatabase();
            try
            {
                ufrm.ShowDialog();
                ufrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Backup Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reports the shared BODataAccess.DataFileName in an information box. That is the name
        /// most recently stored by a DataConnection overload that takes a file argument, or
        /// whatever else set the field.
        /// </summary>
        public static void ActiveDatabase(string strFileName = "")
        {
            string strmsg = "";

            try
            {
                // If DataFileName is null, concatenation treats it as empty, and the box shows
                // only the label.
                strmsg = "Database File Name : " + CysaBex.BOL.BODataAccess.DataFileName;

                System.Windows.Forms.MessageBox.Show(strmsg, "Active Database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Active Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
            }
            return;
        }

        /// <summary>
        /// Opens the same connection dialog as OpenConnection, but without the wait cursor and
        /// without a result.
        /// </summary>
        public static void DatabaseSettings()
        {
            CysaBex.UIL.frmDataConnection ufrm = new CysaBex.UIL.frmDataConnection();
            try
            {
                ufrm.ShowDialog();
                ufrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Connect Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shows the update form modally and disposes it, reporting exceptions the same way as the
        /// other dialog actions.
        /// </summary>
        public static void UpdateDatabase()
        {
            CysaBex.UIL.frmUpdateDatabase ufrm = new CysaBex.UIL.frmUpdateDatabase();
            try
            {
                ufrm.ShowDialog();
                ufrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Connect Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        public static bool SecondConnection()
        {
            bool isconnect = false;
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Cursor.Show();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isconnect;
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Backup Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Delegates to BLDataAccess.ReopenConnection on a new instance. It neither reloads
        /// registry settings nor refreshes objErr, so objErr still reflects the last DataConnection
        /// check.
        /// </summary>
        public static bool ReopenConnection()
        {
            bool isconnect = false;
            CysaBex.BLL.BLDataAccess uBL = new CysaBex.BLL.BLDataAccess();

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Cursor.Show();

                isconnect = uBL.ReopenConnection();

                // The cursor is restored before returning, so it is back to default whether or not
                // the reopen succeeded.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                return isconnect;
            }
            catch (System.Exception Ex)
            {
                // Any exception from the reopen is shown and turned into a false result rather
                // than passed to the caller.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Backup Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Shows the database preview form modally and disposes it, with the same error reporting
        /// as the other dialog actions.
        /// </summary>
        public static void DatabasePreview()
        {
            CysaBex.UIL.frmDatabasePreview ufrm = new CysaBex.UIL.frmDatabasePreview();
            try
            {
                ufrm.ShowDialog();
                ufrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Source + System.Environment.NewLine +
                                                     Ex.Message + System.Environment.NewLine +
                                                     Ex.StackTrace,
                                                     "Backup Database", System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        public static void ListDataServers()
        {
        }

        public static void ShowDataServers()
        {
        }

        public static void RepairDatabase()
        {
        }

        public static void DatabaseMenu()
        {
        }

        public static void DownloadDatabase()
        {
        }

        public static void ExportDatabase()
        {
        }

        public static void BackupMultipleDatabase()
        {
        }

        public static void CreateDataServers()
        {
        }

        public static bool CreateTableStructure(string strFileName)
        {
            try
            {
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static bool DownloadMultipleDatabase()
        {
            try
            {
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public static bool CentreServerDetails(BasicTools.BOL.BODataBasic boData)
        {
            try
            {
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        #endregion

    }
}

#pragma warning restore 1591
