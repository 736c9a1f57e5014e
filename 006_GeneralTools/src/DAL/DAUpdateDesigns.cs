/*
 * Runs file-register queries against a support database through BLExtraServer, using connection
 * settings fixed in the constructor. SearchDesignFiles lists a product's files by type code.
 * UpdateDesignFiles replaces a register row with a file that the database server reads from disk.
 * RetrieveDesignFiles writes a stored file back into a Test subfolder, using the same zip naming
 * that BLUpdateDesigns later unzips.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

using DataAccess.BLL;
using DataAccess.BOL;

namespace GeneralTools.DAL
{
    internal class DAUpdateDesigns
    {
        /// <summary>
        /// Shared by every query. Each method builds a new BLExtraServer from it, so all calls use
        /// the settings set in the constructor.
        /// </summary>
        private BOExtraServer boExtra = new BOExtraServer();

        public DAUpdateDesigns()
        {
            boExtra.ServerName = "(local)";
            boExtra.DatabaseName = "GarsaTroSupport";
            boExtra.UserName = "<db-user>";
            boExtra.Password = "<db-password>";
        }

        public DataTable SearchDesignFiles(string strTypeList)
        {
            string strSQL = "";
            int intProductNumber = 0;

            DataTable dtDetails = new DataTable();
            try
            {
                // An empty or null list defaults to "3,4,5", the rdlc, xml and mdb codes used by
                // BLUpdateDesigns.
                if (string.IsNullOrEmpty(strTypeList))
                {
                    strTypeList = "3,4,5";
                }
                // The list is pasted into IN (...), so only digits, commas and whitespace are
                // accepted. "3, 4" passes and "3,a" returns null. "3,,4" passes the check, but the
                // query then fails and the catch returns null.
                if (!Regex.IsMatch(strTypeList, @"^[0-9,\s]+$"))
                {
                    return null;
                }
                intProductNumber = BOL.BOConfigProduct.ProductNumber;
                strSQL = "SELECT ProductFiles.ProductNumber, ProductFiles.UpdateFileNumber, FilesRegister.UpdateFileName, FilesRegister.FileTypeNumber, FilesRegister.DirectoryName ";
                strSQL = strSQL + "FROM ProductFiles INNER JOIN FilesRegister ON ProductFiles.UpdateFileNumber = FilesRegister.UpdateFileNumber ";
                strSQL = strSQL + "WHERE (ProductFiles.ProductNumber = " + intProductNumber + ") AND (FilesRegister.FileTypeNumber IN (" + strTypeList + ")) ";
                strSQL = strSQL + "ORDER BY ProductFiles.UpdateFileNumber";

                dtDetails = new BLExtraServer(boExtra).ExecuteDataQuery(strSQL);
                return dtDetails;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool UpdateDesignFiles(string strFilePath, string strFileName, int intFileNumber, byte bytFileType)
        {
            string strSQL = "";
            bool blnReturn = false;

            try
            {
                // The delete and the insert run as separate calls. The returned value reflects
                // only the insert, and if the insert fails the earlier row stays deleted.
                strSQL = "DELETE FROM dbo.FilesRegister ";
                strSQL = strSQL + "WHERE (UpdateFileNumber = " + intFileNumber + ")";
                blnReturn = new BLExtraServer(boExtra).ExecuteNonQuery(strSQL);

                strSQL = "INSERT INTO dbo.FilesRegister ";
                strSQL = strSQL + "(";
                strSQL = strSQL + "UpdateFileNumber, UpdateFileName, FileTypeNumber, AppFileContent ";
                strSQL = strSQL + ")";
                // Single quotes are doubled for the SQL literals, so "a'b.rdlc" becomes
                // 'a''b.rdlc'. OPENROWSET with SINGLE_BLOB loads the whole file at that path as
                // one value.
                strSQL = strSQL + "SELECT " + intFileNumber + ", '" + (strFileName ?? "").Replace("'", "''") + "', " + bytFileType + ",BLOB.* ";
                strSQL = strSQL + "FROM OPENROWSET(BULK '" + (strFilePath ?? "").Replace("'", "''") + "', SINGLE_BLOB) AS BLOB;";

                blnReturn = new BLExtraServer(boExtra).ExecuteNonQuery(strSQL);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RetrieveDesignFiles(string strAppFolder, string strFileName)
        {
            string strSQL = "";
            bool blnReturn = false;
            string strFilePath = "";
            FileStream fs;

            DataTable dtFiles = new DataTable();

            try
            {
                strSQL = "SELECT UpdateFileName, AppFileContent ";
                strSQL = strSQL + "FROM FilesRegister ";
                strSQL = strSQL + "WHERE (UpdateFileName = '" + (strFileName ?? "").Replace("'", "''") + "')";

                dtFiles = new BLExtraServer(boExtra).ExecuteDataQuery(strSQL);
                // Uses the first matching row. If there is no row, or the content is DBNull, an
                // exception is thrown and caught, and the method returns false.
                byte[] byffile1 = (byte[])dtFiles.Rows[0]["AppFileContent"];

                // FileMode.Create overwrites an existing file but does not create the Test folder.
                // A missing folder throws, and the method returns false.
                strFilePath = strAppFolder + @"\Test\" + strFileName;
                strFilePath = strFilePath.Replace(".exe", ".zip");

                using (fs = new FileStream(strFilePath, FileMode.Create, System.IO.FileAccess.Write))
                {
                    fs.Write(byffile1, 0, byffile1.Length);
                }

                fs.Close();
                blnReturn = true;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
