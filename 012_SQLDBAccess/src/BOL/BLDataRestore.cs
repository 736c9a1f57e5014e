/*
 * Restores a SQL Server database from a .bak file, or attaches existing data and log files as a
 * new database, by building T-SQL text and running it through BLDataAccess. Each public method
 * validates its BODataRestore input first. It then points the static BODataAccess settings at the
 * chosen server with an empty database name and checks the connection before sending any
 * statement. Failures are recorded in the shared static objErr instead of being thrown.
 */
using BasicTools.BOL;
using System;
using System.Data;

namespace SQLDBAccess.BOL
{
    public class BLDataRestore
    {
        #region Variables

        /// <summary>
        /// Static, so every instance and caller shares one error record; the latest validation or
        /// failure overwrites it, and AttachDatabase can replace it with BLDataAccess.objErr.
        /// </summary>
        public static BOError objErr = new BOError();

        #endregion

        #region Database Restore Function

        /// <summary>
        /// Validates, reads the logical file names from the backup, then sends one RESTORE DATABASE
        /// that moves those files to the requested paths. Returns true only when that statement
        /// succeeds; an exception while saving to the registry afterwards is caught and returns
        /// false.
        /// </summary>
        public bool RestoreDatabase(BODataRestore boData)
        {
            string strSQL = "";
            bool blnRet = false;
            string strDataLogicalName = "";
            string strLogLogicalName = "";
            DataTable dtRestoreFile = new DataTable();

            try
            {
                if (RestoreValidation(boData))
                {
                    BODataAccess.ServerName = boData.ServerName;
                    BODataAccess.DatabaseName = "";
                    SQLDBAccess.DAL.DADataAccess.CheckConnection();
                    
                    //Get Logical File Names
                    strSQL = "RESTORE FILELISTONLY FROM DISK = N'" + EscapeLiteral(boData.BackupFile) + "'";
                    // FILELISTONLY returns one row per file in the backup; the code takes row 0 as
                    // the data file and row 1 as the log file.
                    dtRestoreFile = SQLDBAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                    // With no rows both logical names stay empty and the MOVE clauses are built
                    // with empty names; a single-row result makes Rows[1] throw, which the catch
                    // reports.
                    if (dtRestoreFile != null && dtRestoreFile.Rows.Count != 0)
                    {
                        strDataLogicalName = dtRestoreFile.Rows[0]["LogicalName"].ToString();
                        strLogLogicalName = dtRestoreFile.Rows[1]["LogicalName"].ToString();
                    }

                    //Do the restore
                    strSQL = "RESTORE DATABASE [" + EscapeIdentifier(boData.DatabaseName, "]") + "] FROM DISK = N'" + EscapeLiteral(boData.BackupFile) + "' WITH FILE = 1, NOUNLOAD, STATS = 10, RECOVERY, ";
                    //Overwrite Database
                    if (boData.ReplaceExist)
                    {
                        // REPLACE lets the restore overwrite an existing database of the same
                        // name.
                        strSQL = strSQL + "REPLACE, ";
                    }
                    // The trailing comma here and none on the next line keep the WITH list valid,
                    // e.g. "..., RECOVERY, REPLACE, MOVE 'x' To N'a.mdf',MOVE 'y' To N'b.ldf'".
                    strSQL = strSQL + "MOVE '" + EscapeLiteral(strDataLogicalName) + "' To N'" + EscapeLiteral(boData.DataFileName) + "',";
                    strSQL = strSQL + "MOVE '" + EscapeLiteral(strLogLogicalName) + "' To N'" + EscapeLiteral(boData.LogFileName) + "'";
                    if (SQLDBAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL))
                    {
                        if (boData.SaveFileInfo)
                        {
                            // Paths are stored only after a successful restore, under ProductName
                            // as DataFileName and LogFileName.
                            new BasicTools.BLL.BLRegistry().SaveRegistry(boData.ProductName, "DataFileName", boData.DataFileName);
                            new BasicTools.BLL.BLRegistry().SaveRegistry(boData.ProductName, "LogFileName", boData.LogFileName);
                        }

                        blnRet = true;
                    }
                    else
                    {
                        blnRet = false;
                        // Copies the message from BLDataAccess's error record into this class's
                        // objErr with number -1.
                        objErr.SetError(-1, "Restore Validation", SQLDBAccess.BLL.BLDataAccess.objErr.ErrorMessage);
                    }
                }
                else
                {
                    blnRet = false;
                }

                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "Restore Database", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks fields in a fixed order and returns on the first failure with error number 1;
        /// success resets ErrorNumber to 0. A null field makes Trim throw, which is reported with
        /// number -1. File.Exists checks the file system of the machine running this code.
        /// </summary>
        private bool RestoreValidation(BODataRestore boData)
        {
            try
            {
                if (boData.BackupFile.Trim() ==  "")
                {
                    objErr.SetError(1, "Restore Validation", "Backup file (*.bak) name not specified");
                    return false;
                }
                if (boData.DataFileName.Trim() == "")
                {
                    objErr.SetError(1, "Restore Validation", "Data file (*.mdf) name not specified");
                    return false;
                }
                if (boData.LogFileName.Trim() == "")
                {
                    objErr.SetError(1, "Restore Validation", "Log file (*.ldf) name not specified");
                    return false;
                }
                if (boData.DatabaseName.Trim() == "")
                {
                    objErr.SetError(1, "Restore Validation", "Database name not specified");
                    return false;
                }
                if (boData.ServerName.Trim() == "")
                {
                    objErr.SetError(1, "Restore Validation", "Server name not specified");
                    return false;
                }
                if (System.IO.File.Exists(boData.BackupFile.Trim()) == false)
                {
                    objErr.SetError(1, "Restore Validation", "Backup file name specified does not exists");
                    return false;
                }
                
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "Restore Validation", ex.Message);
                return false;
            }
        }

        #endregion



        #region Attach Database

        /// <summary>
        /// Queries sys.databases first and refuses a name that already exists; otherwise builds
        /// CREATE DATABASE ... FOR ATTACH from the given files.
        /// </summary>
        public bool AttachDatabase(BODataRestore boData)
        {
            string strSQL = "";
            bool blnRet = false;
            DataTable dtRestoreFile = new DataTable();

            try
            {
                if (AttachValidation(boData))
                {
                    BODataAccess.ServerName = boData.ServerName;
                    BODataAccess.DatabaseName = "";
                    SQLDBAccess.DAL.DADataAccess.CheckConnection();

                    //Check database existence
                    strSQL = "SELECT [name] FROM sys.databases WHERE [name]= '" + EscapeLiteral(boData.DatabaseName) + "';";
                    dtRestoreFile = SQLDBAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                    if (dtRestoreFile.Rows.Count != 0)
                    {
                        blnRet = false;
                        objErr.SetError(-1, "Attach Validation", "Specified database name - " + boData.DatabaseName + " - already exists");
                    }
                    else
                    {
                        // Double-quoted identifier, so embedded double quotes are doubled: My"Db
                        // becomes "My""Db".
                        strSQL = "CREATE DATABASE \"" + EscapeIdentifier(boData.DatabaseName, "\"") + "\" ON ";
                        // The data and log entries both use DatabaseName as their logical NAME.
                        strSQL = strSQL + "PRIMARY (NAME = '" + EscapeLiteral(boData.DatabaseName) + "', FILENAME = '" + EscapeLiteral(boData.DataFileName) + "') ";
                        // An empty or null log path leaves out the LOG ON clause.
                        if (String.IsNullOrEmpty(boData.LogFileName) == false)
                        {
                            strSQL = strSQL + "LOG ON (NAME = '" + EscapeLiteral(boData.DatabaseName) + "', FILENAME = '" + EscapeLiteral(boData.LogFileName) + "') ";
                        }
                        strSQL = strSQL + "FOR ATTACH";
                        blnRet = SQLDBAccess.BLL.BLDataAccess.ExecuteNonQuery(strSQL);
                        // From here objErr refers to BLDataAccess's error object, so callers see
                        // the outcome of the CREATE statement.
                        objErr = SQLDBAccess.BLL.BLDataAccess.objErr;
                    }
                }
                else
                {
                    blnRet = false;
                }

                return blnRet;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "Attach Database", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same first-failure pattern as RestoreValidation, but checks that the data file exists
        /// and, only when a log path is given, that the log file exists.
        /// </summary>
        private bool AttachValidation(BODataRestore boData)
        {
            try
            {
                if (boData.DataFileName.Trim() == "")
                {
                    objErr.SetError(1, "Attach Validation", "Data file (*.mdf) name not specified");
                    return false;
                }
                if (boData.DatabaseName.Trim() == "")
                {
                    objErr.SetError(1, "Attach Validation", "Database name not specified");
                    return false;
                }
                if (boData.ServerName.Trim() == "")
                {
                    objErr.SetError(1, "Attach Validation", "Server name not specified");
                    return false;
                }
                if (System.IO.File.Exists(boData.DataFileName.Trim()) == false)
                {
                    objErr.SetError(1, "Attach Validation", "Data file (" + boData.DataFileName + ") specified does not exists");
                    return false;
                }
                if ((boData.LogFileName.Trim() != "") && (System.IO.File.Exists(boData.LogFileName.Trim()) == false))
                {
                    objErr.SetError(1, "Attach Validation", "Log file (" + boData.LogFileName + ") specified does not exists");
                    return false;
                }

                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "Attach Validation", ex.Message);
                return false;
            }
        }

        #endregion

        #region SQL Text Helpers

        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes so a value stays inside a T-SQL string literal: O'Neil becomes
            // O''Neil. Null passes through.
            return value == null ? value : value.Replace("'", "''");
        }

        private static string EscapeIdentifier(string value, string delimiter)
        {
            // Doubles the closing delimiter: with "]" the name a]b becomes a]]b, so [a]]b] names
            // a]b. Null passes through.
            return value == null ? value : value.Replace(delimiter, delimiter + delimiter);
        }

        #endregion
    }
}
