/*
 * Holds the inputs for restoring a SQL Server database from a .bak file and validates them. The
 * inputs are server, database, backup file, data and log file names, and two flags. BODataRestore
 * and BLDataRestore each keep their own static objErr. BLDataRestore writes only to its own, so
 * callers read errors from BLDataRestore.objErr.
 */
#region "Using"

using System;
using System.Data;
using BasicTools.BOL;
using System.IO;
#endregion

namespace DataAccess.BOL
{
    public class BODataRestore
    {
        public string ProductName { get; set; }

        public string ServerName { get; set; }
        public string DatabaseName { get; set; }    

        public string BackupFile { get; set; }
        public string DataFileName { get; set; }
        public string LogFileName { get; set; }
        public bool ReplaceExist { get; set; }
        public bool SaveFileInfo { get; set; }

        #region *** Declaration ***
        public static BOError objErr = new BOError();
        #endregion
    }

    public class BLDataRestore
    {
        #region *** Declaration ***
        public static BOError objErr = new BOError();
        #endregion

        #region *** Method ***

        #region public bool RestoreDatabase(BODataRestore boData)
        public bool RestoreDatabase(BODataRestore boData)
        {
            bool blnReturn = false;
            DataTable dtbl = new DataTable();
            try
            {
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOConstants.eFoundationError, "Restore Database", ex.Message);
                return false;
            }
        }//EO RestoreDatabase
        #endregion

        #region private bool RestoreValidation(BODataRestore boData)
        /// <summary>
        /// Checks backup file, data file, log file, database and server for blank values in that
        /// order, then checks that the trimmed backup path exists. It stops at the first failure
        /// with eArithmeticError and a message naming that item; e.g. blank log and database names
        /// report only the log file. A null property throws and ends in the catch.
        /// </summary>
        private bool RestoreValidation(BODataRestore boData)
        {
            try
            {
                if (boData.BackupFile.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Backup file (*.bak) name not specified");
                    return false;
                }
                if (boData.DataFileName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Data file (*.mdf) name not specified");
                    return false;
                }
                if (boData.LogFileName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Log file (*.ldf) name not specified");
                    return false;
                }
                if (boData.DatabaseName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Database name not specified");
                    return false;
                }
                if (boData.ServerName.Trim() == "")
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Server name not specified");
                    return false;
                }
                if (File.Exists(boData.BackupFile.Trim()) == false)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eArithmeticError, "Restore Validation", "Backup file name specified does not exists");
                    return false;
                }                
                // Only the error number is set to success here; this line resets no other field of
                // objErr.
                objErr.ErrorNumber = (sbyte)BasicTools.BOL.BOConstants.eSuccess;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOConstants.eFoundationError, "Restore Validation", ex.Message);
                return false;
            }
        }//EO RestoreValidation
        #endregion

        #endregion
    }//EO Class BLDataRestore
}//EO Namespace BOL
