/*
 * Fills in the backup-specific hooks of frmMultipleDatabases. A shared BODataBackup loads and
 * saves the remembered folder. Each run builds a fresh one for the given server and database,
 * connects, backs up and returns a status text.
 */
using System;
using System.Windows.Forms;
using SQLDBAccess.BOL;
using SQLDBAccess.EAL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Backs up each ticked database of the saved server list into one folder, as
    /// [Database]_[yyMMdd_HHmm].bak (frmMultipleDatabases with the backup job).
    /// </summary>
    public class frmMultipleBackup : frmMultipleDatabases
    {
        /// <summary>
        /// Used only for the remembered folder; RunJob builds its own object.
        /// </summary>
        BODataBackup boBackup = new BODataBackup();

        protected override string JobName { get { return "Backup"; } }

        protected override string DefaultPath()
        {
            this.boBackup.ProductName = Application.ProductName;
            return this.boBackup.DefaultPathMultiple();
        }

        protected override void SavePath(string strPath)
        {
            this.boBackup.SavePathMultiple(strPath);
        }

        protected override string RunJob(string strServer, string strDatabase, string strPath)
        {
            BODataBackup boData = new BODataBackup();
            boData.ProductName = Application.ProductName;
            boData.ServerName = strServer;
            boData.DatabaseName = strDatabase;
            // strPath is joined directly, so it must already end with a separator; the stamp goes
            // down to the minute, so two runs in the same minute give the same name.
            boData.BackupName = strPath + boData.DatabaseName + "_" + DateTime.Now.ToString("yyMMdd_HHmm") + ".bak";

            // The connection is checked first; a failure here returns the connection error, and a
            // failed backup returns BODataBackup's error.
            if (EADataAccess.DataConnection(boData.ServerName, boData.DatabaseName))
            {
                return (boData.BackupDatabase()) ? "Completed" : BODataBackup.objErr.ErrorMessage;
            }
            return EADataAccess.objErr.ErrorMessage;
        }
    }
}
