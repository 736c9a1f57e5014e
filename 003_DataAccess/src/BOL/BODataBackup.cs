/*
 * Builds a default backup path, remembers the last backup folder in the registry under
 * ProductName, and runs a SQL Server BACKUP DATABASE on the main connection. GefaultFileName and
 * SaveFilePath share the "BackupFileName" registry value: SaveFilePath stores the folder of
 * BackupName, and GefaultFileName later starts from it. BackupDatabase needs BackupName and
 * DatabaseName set first.
 */
#region "Using"

using System;
#endregion

namespace DataAccess.BOL
{
    public class BODataBackup
    {
        public string ProductName { get; set; }

        public string BackupName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }

        #region *** Declaration ***
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #endregion

        #region *** Method ***
        /// <summary>
        /// Starts from the stored folder, or the application base directory when none is stored,
        /// and adds a trailing backslash if it is missing. It then appends the current date as
        /// yyyyMMdd plus ".bak"; e.g. a stored "D:\Backups" gives "D:\Backups\yyyyMMdd.bak" with
        /// today's digits. Returns "" on any exception.
        /// </summary>
        public string GefaultFileName()
        {
            string strFileName = "";
            BasicTools.BLL.BLRegistry objReg = new BasicTools.BLL.BLRegistry();

            try
            {
                strFileName = objReg.GetRegistry(ProductName, "BackupFileName");
                if (string.IsNullOrEmpty(strFileName))
                {
                    strFileName = AppDomain.CurrentDomain.BaseDirectory;
                }
                else if (strFileName.Substring(strFileName.Length - 1, 1) != @"\")
                {
                    strFileName = strFileName + @"\";
                }
                strFileName = strFileName + DateTime.Now.ToString("yyyyMMdd");
                strFileName = strFileName + ".bak";
                return strFileName;
            }
            catch (Exception)
            {
                return "";
            }
        }//EO GefaultFileName

        public void SaveFilePath()
        {
            string strFilePath = "";
            BasicTools.BLL.BLRegistry objReg = new BasicTools.BLL.BLRegistry();

            try
            {
                // Stores only the parent folder, with a trailing backslash, so the next default
                // name lands in the same folder. Failures are ignored.
                strFilePath = System.IO.Directory.GetParent(BackupName).ToString() + @"\";
                objReg.SaveRegistry(ProductName, "BackupFileName", strFilePath);
            }
            catch (Exception)
            {
            }
        }//EO SaveFilePath

        public bool BackupDatabase()
        {
            string strQuery = "";
            bool blnReturn = false;

            try
            {
                // The checks run in this order, and the first failure stops with eArithmeticError:
                // no file name, no database name, file already present (an existing backup is
                // never overwritten here), folder missing. A null BackupName or DatabaseName
                // throws and is reported through the catch.
                if (BackupName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "BackupDatabase", "Backup file name not specified");
                    return false;
                }
                if (DatabaseName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "BackupDatabase", "Database name not specified");
                    return false;
                }
                if (System.IO.File.Exists(BackupName) == true)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "BackupDatabase", "Backup name specified already exists");
                    return false;
                }
                string strDirectoryName = System.IO.Directory.GetParent(BackupName).ToString();
                if (System.IO.Directory.Exists(strDirectoryName) == false)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "BackupDatabase", "Backup folder specified does not exists");
                    return false;
                }

                // Brackets are doubled inside the identifier and quotes inside the path so both
                // stay literal; e.g. database A]B becomes [A]]B]. The DISK path is opened by the
                // SQL Server instance, while the file and folder checks above run on this machine.
                strQuery ="BACKUP DATABASE [";
                strQuery = strQuery + DatabaseName.Replace("]", "]]");
                strQuery = strQuery + "] TO  DISK = '";
                strQuery = strQuery + BackupName.Replace("'", "''");
                strQuery = strQuery + "'";
                if (BLL.BLDataAccess.ExecuteNonQuery(strQuery) == true)
                {
                    blnReturn = true;
                }
                else
                {
                    blnReturn = false;
                    // Copies the message that ExecuteNonQuery left in BLDataAccess.objErr into
                    // this class's own static error.
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "BackupDatabase", BLL.BLDataAccess.objErr.ErrorMessage);
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "BackupDatabase", ex.Message);
                return false;
            }
        }//EO BackupDatabase
        #endregion

    }//EO Class BODataBackup
}//EO Namespace BOL
