/*
 * Fills in the download hooks of frmMultipleDatabases, with progress turned on. A shared
 * BODataDownload loads and saves the remembered folder. Each run builds a fresh one for the given
 * server and database, hands it the base form's Progress, and returns a status text.
 */
using System.Windows.Forms;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;

namespace SQLDBAccess.UIL
{
    /// <summary>
    /// Downloads each ticked database of the saved server list as XML files under one folder
    /// (BLDataAccess.DownloadDatabase; frmMultipleDatabases with the download job).
    /// </summary>
    public class frmMultipleDownload : frmMultipleDatabases
    {
        BODataDownload boDownload = new BODataDownload();

        protected override string JobName { get { return "Download"; } }

        protected override bool ShowsProgress { get { return true; } }

        protected override string DefaultPath()
        {
            this.boDownload.ProductName = Application.ProductName;
            return this.boDownload.DefaultDownloadPath();
        }

        protected override void SavePath(string strPath)
        {
            // The path is set first so that SaveDownloadPath has the value to store.
            this.boDownload.DownloadPath = strPath;
            this.boDownload.SaveDownloadPath();
        }

        protected override string RunJob(string strServer, string strDatabase, string strPath)
        {
            BODataDownload boData = new BODataDownload();
            boData.ProductName = Application.ProductName;
            boData.ServerName = strServer;
            boData.DatabaseName = strDatabase;
            boData.DownloadPath = strPath;
            // Lets the download report its progress back to the base form.
            boData.pbrUpdate = Progress;

            // On success the text names the folder the download object reports; on failure it
            // carries BLDataAccess's error message.
            return (BLDataAccess.DownloadDatabase(boData)) ? "Completed - " + boData.DownLoadFolder : BLDataAccess.objErr.ErrorMessage;
        }
    }
}
