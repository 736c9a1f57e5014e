/*
 * Holds the configuration and option objects for database backup, restore and download, plus the
 * one routine that runs a SQL Server backup. Server and database names sit in static fields and
 * are copied into the inherited DataLocation and DataSource, so they apply to the whole process.
 * The backup classes resolve default folders from general options, per-product registry values and
 * the application folder, and write chosen folders back to the same registry keys. BackupDatabase
 * validates the target, builds a BACKUP DATABASE statement and runs it through BLDataAccess,
 * reporting failures through the static objErr shared by every BODataServer-derived instance.
 */
using SQLDBAccess.BLL;

namespace SQLDBAccess.BOL
{
    public class BODataAccess : BasicTools.BOL.BODBInfo
    {
        #region "Configuration"
        /// <summary>
        /// Static, so one server name and one database name are shared by every caller in the
        /// process.
        /// </summary>
        private static string strServer = "";
        private static string strDatabase = "";

        public static string ServerName
        {
            get
            {
                return strServer;
            }
            set
            {
                strServer = value;
                // Also writes the inherited DataLocation, so the two stay equal as long as the
                // server is changed through this property.
                DataLocation = value;
            }
        }

        public static string DatabaseName
        {
            get
            {
                return strDatabase;
            }
            set
            {
                strDatabase = value;
                // Also writes the inherited DataSource, keeping it equal to DatabaseName when set
                // through this property.
                DataSource = value;
            }
        }

        public static string ServerLocal
        {
            get
            {
                // ServerLocal and ServerOnline return fixed marker strings, not resolved
                // addresses; ServerOnlineUnmask is the one that reads a setting.
                return "(local)";
            }
        }

        public static string ServerOnline
        {
            get
            {
                return "(online)";
            }
        }

        public static string ServerOnlineUnmask
        {
            get
            {
                // Appends ",1433" to the CentralServer application setting, the server,port form
                // that SQL Server data sources accept.
                return SQLDBAccess.Properties.Settings.Default.CentralServer + ",1433";
            }
        }

        public static string DatabaseOnline
        {
            get
            {
                // A fixed name, independent of whatever DatabaseName currently holds.
                return "DPXMain";
            }
        }
        #endregion
    }

    /// <summary>
    /// Server Server Property Settings
    /// </summary>
    public class BOCentreServer
    {
        /// <summary>
        /// Every member is static, so all code in the process reads and writes one shared set of
        /// central server details.
        /// </summary>
        public static string ServerName { get; set; }
        public static string DatabaseName { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }
        public static string ConnectionString { get; set; }
    }

    //Each Data Server Properties
    //Used: Backup
    public class BODataServer
    {
        /// <summary>
        /// Static, so every instance of this class and of BODataBackup, BODataRestore and
        /// BODataDownload records into the same error object; read it right after the call that
        /// failed.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }
    }

    public class BODataBackup : BODataServer
    {
        /// <summary>
        /// ProductName picks the registry section used by every default-path and save-path method
        /// below.
        /// </summary>
        public string ProductName { get; set; }
        public string BackupName { get; set; }

        /// <summary>
        /// Default Backup File Name as [Backup Folder]\[DateTime]_[BackupPostfix].bak
        /// If [BackupPostfix] is empty, no postfix is added
        /// </summary>
        /// <returns></returns>
        public string DefaultFileName()
        {
            string strResult = "";

            try
            {
                // Folder lookup tries, in order, the general BackupFolder option, the registry
                // value "BackupFileName" that SaveFilePath writes, and finally the application's
                // base directory.
                strResult = BasicTools.BOL.BOGeneralOption.BackupFolder;

                if (string.IsNullOrEmpty(strResult))
                {
                    strResult = new BasicTools.BLL.BLRegistry().GetRegistry(ProductName, "BackupFileName");
                }

                if (string.IsNullOrEmpty(strResult))
                {
                    strResult = System.AppDomain.CurrentDomain.BaseDirectory;
                }

                // Adds a trailing backslash so the timestamp starts a new file name instead of
                // extending the folder name; "C:\Bak" becomes "C:\Bak\".
                if (strResult.Substring((strResult.Length - 1), 1) != "\\") strResult += "\\";

                // Example: folder "C:\Bak\" and postfix "Daily" give
                // "C:\Bak\<yyMMdd_HHmm>_Daily.bak" with the current local time filled in. The time
                // is to the minute, so two calls within one minute yield the same name, which
                // BackupDatabase then refuses as existing.
                strResult += System.DateTime.Now.ToString("yyMMdd_HHmm");
                if (string.IsNullOrEmpty(BasicTools.BOL.BOGeneralOption.BackupPostfix) == false)
                {
                    strResult += "_" + BasicTools.BOL.BOGeneralOption.BackupPostfix;
                }
                strResult += ".bak";

                return strResult;
            }
            catch (System.Exception ex)
            {
                // Any exception yields an empty string rather than a path, so callers must check
                // for it.
                return "";
            }
        }

        public string DefaultPathMultiple()
        {
            string strResult = "";

            try
            {
                // Reads "BackupFilePath", the key SavePathMultiple writes; unlike DefaultFileName,
                // a stored folder that no longer exists is replaced by the base directory.
                strResult = new BasicTools.BLL.BLRegistry().GetRegistry(ProductName, "BackupFilePath");

                if (string.IsNullOrEmpty(strResult) == false)
                {
                    if (System.IO.Directory.Exists(strResult) == false)
                    {
                        strResult = System.AppDomain.CurrentDomain.BaseDirectory; ;
                    }
                }
                else
                {
                    strResult = System.AppDomain.CurrentDomain.BaseDirectory;
                }

                if (strResult.Substring((strResult.Length - 1), 1) != "\\") strResult += "\\";

                return strResult;
            }
            catch (System.Exception ex)
            {
                return "";
            }
        }

        public void SaveFilePath()
        {
            string strPath = "";

            try
            {
                // Stores only the parent folder of BackupName, with a trailing backslash, under
                // "BackupFileName", so DefaultFileName later reuses that folder; any exception is
                // swallowed and nothing is saved.
                strPath = (System.IO.Directory.GetParent(BackupName)).ToString() + "\\";
                new BasicTools.BLL.BLRegistry().SaveRegistry(ProductName, "BackupFileName", strPath);
            }
            catch (System.Exception ex)
            {
            }
        }

        public void SavePathMultiple(string strPath)
        {
            try
            {
                // The path is stored as given; DefaultPathMultiple adds the trailing backslash
                // when reading it back.
                new BasicTools.BLL.BLRegistry().SaveRegistry(ProductName, "BackupFilePath", strPath);
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Backup Database
        /// </summary>
        /// <returns>Boolean</returns>
        public bool BackupDatabase()
        {
            string strSQL = "";
            bool result = false;

            try
            {
                // Checks run in order and stop at the first failure with code 1; a null BackupName
                // or DatabaseName throws on Trim and is reported by the catch with code -1.
                if (BackupName.Trim() == "")
                {
                    objErr.SetError(1, "BackupDatabase", "Backup file name not specified");
                    return false;
                }
                if (DatabaseName.Trim() == "")
                {
                    objErr.SetError(1, "BackupDatabase", "Database name not specified");
                    return false;
                }
                if (System.IO.File.Exists(BackupName))
                {
                    objErr.SetError(1, "BackupDatabase", "Backup name specified already exists");
                    return false;
                }
                // Both path checks look at the file system of this process, while the path in the
                // BACKUP statement is opened by the database server.
                if (System.IO.Directory.Exists((System.IO.Directory.GetParent(BackupName)).ToString()) == false)
                {
                    objErr.SetError(1, "BackupDatabase", "Backup folder specified does not exists");
                    return false;
                }

                // Doubles "]" inside the bracketed database name and "'" inside the quoted path,
                // so a database named a]b is written as [a]]b].
                strSQL = "BACKUP DATABASE [" + DatabaseName.Replace("]", "]]") + "] TO  DISK = '" + BackupName.Replace("'", "''") + "'";

                if (BLDataAccess.ExecuteNonQuery(strSQL))
                {
                    result = true;
                }
                else
                {
                    result = false;
                    // Copies the message BLDataAccess recorded, so callers only need to read this
                    // class's objErr.
                    objErr.SetError(-1, "BackupDatabase", BLDataAccess.objErr.ErrorMessage);
                }

                return result;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "BackupDatabase", ex.Message);
                return false;
            }
        }
    }

    public class BODataRestore : BODataBackup
    {
        /// <summary>
        /// BODataRestore only adds option properties; it inherits the backup paths and the backup
        /// routine unchanged.
        /// </summary>
        public string BackupFile
        {
            get;
            set;
        }

        public string DataFileName
        {
            get;
            set;
        }

        public string LogFileName
        {
            get;
            set;
        }

        public bool ReplaceExist
        {
            get;
            set;
        }

        public bool SaveFileInfo
        {
            get;
            set;
        }
    }

    public class BODataDownload : BODataBackup
    {
        public string DownloadPath
        {
            get;
            set;
        }

        public string DownLoadFolder
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a progress bar supplied by the caller; nothing in this class reads it.
        /// </summary>
        public System.Windows.Forms.ProgressBar pbrUpdate
        {
            get;
            set;
        }

        public string DefaultDownloadPath()
        {
            string strResult = "";

            try
            {
                // Reads "DataDownloadPath", the key SaveDownloadPath writes; only a stored value
                // gets a trailing backslash, while the base-directory fallback is returned as it
                // is.
                strResult = new BasicTools.BLL.BLRegistry().GetRegistry(ProductName, "DataDownloadPath");

                if (string.IsNullOrEmpty(strResult))
                {
                    strResult = System.AppDomain.CurrentDomain.BaseDirectory;
                }
                else
                {
                    if (strResult.Substring((strResult.Length - 1), 1) != "\\") strResult += "\\";
                }

                return strResult;
            }
            catch (System.Exception ex)
            {
                return "";
            }
        }

        public void SaveDownloadPath()
        {
            try
            {
                // Saves DownloadPath unchanged and swallows any exception, so a failed save gives
                // no signal.
                new BasicTools.BLL.BLRegistry().SaveRegistry(ProductName, "DataDownloadPath", DownloadPath);
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
