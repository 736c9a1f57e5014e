/*
 * Zips a single file and restores it, and asks the user where to save a file of a given type. Each
 * method gives false or an empty path on failure and records the failure in the static objErr.
 * Every BLFileAccess method, the FoxPro readers included, writes to that same objErr, so it holds
 * the latest failure from any of them.
 */
using System;
using System.IO;
using System.IO.Compression;
using BasicTools.BOL;

namespace FileAccess.BLL
{
    /// <summary>
    /// File helpers: zipping one file and unzipping it again. objErr carries the last failure.
    /// </summary>
    public partial class BLFileAccess
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Writes strZipFile holding strSourceFile as its single entry.
        /// </summary>
        public static bool FileZip(string strSourceFile, string strZipFile)
        {
            try
            {
                // ZipArchiveMode.Create cannot open an existing file, so an old archive is deleted
                // first.
                if (File.Exists(strZipFile)) File.Delete(strZipFile);
                using (ZipArchive zipMain = ZipFile.Open(strZipFile, ZipArchiveMode.Create))
                {
                    // The entry takes only the file name, without its folder; FileUnZip extracts
                    // to a named target, so the entry name is not needed there.
                    zipMain.CreateEntryFromFile(strSourceFile, Path.GetFileName(strSourceFile));
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : FileZip", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Extracts the first entry of strZipFile over strTargetFile.
        /// </summary>
        public static bool FileUnZip(string strZipFile, string strTargetFile)
        {
            try
            {
                using (ZipArchive zipMain = ZipFile.OpenRead(strZipFile))
                {
                    // An empty archive is reported as code 1, while exceptions are reported as -1.
                    if (zipMain.Entries.Count == 0)
                    {
                        objErr.SetError(1, "BLFileAccess : FileUnZip", "Zip file is empty");
                        return false;
                    }
                    // Only the first entry is extracted, whatever its name, and true overwrites an
                    // existing target file.
                    zipMain.Entries[0].ExtractToFile(strTargetFile, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : FileUnZip", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks where to save a file of the given type; gives the chosen path, or "" when the
        /// user cancels.
        /// </summary>
        public static string FileSave(FileAccess.BOL.eFileTypes eFileType)
        {
            System.Windows.Forms.SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();
            try
            {
                switch (eFileType)
                {
                    case FileAccess.BOL.eFileTypes.XMLFile: dlgSave.Filter = "XML files (*.xml)|*.xml"; break;
                    case FileAccess.BOL.eFileTypes.Excel: dlgSave.Filter = "Excel files (*.xlsx)|*.xlsx"; break;
                    case FileAccess.BOL.eFileTypes.CSVFile: dlgSave.Filter = "CSV files (*.csv)|*.csv"; break;
                    case FileAccess.BOL.eFileTypes.Text: dlgSave.Filter = "Text files (*.txt)|*.txt"; break;
                }
                // The pipe separator is added only after a type filter, so an unlisted type gets
                // the All files filter alone.
                dlgSave.Filter += (dlgSave.Filter == "" ? "" : "|") + "All files (*.*)|*.*";
                return dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlgSave.FileName : "";
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLFileAccess : FileSave", ex.Message);
                return "";
            }
        }
    }
}
