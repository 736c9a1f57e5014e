/*
 * Looks up the update files registered for the configured product on the central server, filtered
 * by file type numbers. The caller's comma-separated type list is rebuilt from integers alone,
 * then concatenated into a join of ProductFiles and FilesRegister ordered by update file number,
 * which runs through BLExtraServer with connection details from application settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess.BLL;
using DataAccess.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;

namespace Inventory.DAL{
    internal class DAUpdateApplication{
        #region methods

        public DataTable SearchUpdateFiles(string strTypeList) {
            var strSQL = "";
            var intProductNumber = 0;
            var dtblProductFile = new DataTable();
            var boServerInformation = new BOExtraServer();

            try {
                // A null or empty list defaults to types 1 and 2.
                if (string.IsNullOrEmpty(strTypeList)) strTypeList = "1,2";
                var strSafeTypeList = "";
                foreach (var strType in strTypeList.Split(',')) {
                    int intType;
                    // Entries that fail to parse are dropped, so " 1, x,3" becomes "1,3"; if none
                    // parse, the IN list is empty.
                    if (int.TryParse(strType.Trim(), out intType)) strSafeTypeList += (strSafeTypeList.Length > 0 ? "," : "") + intType;
                }
                intProductNumber = BOConfigProduct.ProductNumber;
                strSQL = "SELECT ProductFiles.ProductNumber, ProductFiles.UpdateFileNumber, FilesRegister.UpdateFileName, FilesRegister.FileTypeNumber, FilesRegister.DirectoryName ";
                strSQL += "FROM ProductFiles INNER JOIN FilesRegister ON ProductFiles.UpdateFileNumber = FilesRegister.UpdateFileNumber ";
                strSQL += "WHERE (ProductFiles.ProductNumber = " + intProductNumber + ") AND (FilesRegister.FileTypeNumber IN (" + strSafeTypeList + ")) ";
                strSQL += "ORDER BY ProductFiles.UpdateFileNumber";
                // Port 1439 is appended to the configured server name.
                boServerInformation.ServerName = SQLDBAccess.Properties.Settings.Default.CentralServer + ",1439";
                boServerInformation.DatabaseName = "MyAccounts";
                boServerInformation.UserName = SQLDBAccess.Properties.Settings.Default.UpdateServerUser;
                boServerInformation.Password = SQLDBAccess.Properties.Settings.Default.UpdateServerPassword;
                dtblProductFile = new BLExtraServer(boServerInformation).ExecuteDataQuery(strSQL);
                return dtblProductFile;
            } catch (Exception) {
                // Any exception yields null rather than an empty table, so callers must check for
                // null.
                return null;
            }
        }
        #endregion
    }
}
