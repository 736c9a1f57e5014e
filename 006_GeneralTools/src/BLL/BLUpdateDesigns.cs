/*
 * Moves application files between three places: the local application folder, a share on the
 * central server, and a support database reached through DAUpdateDesigns. The copy methods return
 * a byte, 1 for success and 0 for failure, and report text through ReturnMessage. The caller reads
 * ReturnMessage after each call. ReplaceDesignFiles and UploadDesignFiles copy to and from the
 * share under impersonation. UpdateDesignFiles zips a local file and stores it in the database.
 * RetrieveUpdateFiles writes a stored file into a Test subfolder and unzips it there.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;

using FileAccess.BLL;
using GeneralTools.DAL;
using GeneralTools.BOL;

namespace GeneralTools.BLL
{
    public class BLUpdateDesigns
    {
        /// <summary>
        /// Holds "Success", "File not found" or an exception message. It is never cleared, so a
        /// call that ends without setting it leaves the previous call's text in place.
        /// </summary>
        public string ReturnMessage
        {
            get; set;
        }

        /// <summary>
        /// Returns true only when the ping reply status is Success within 5000 ms. A timeout gives
        /// false, and any exception, such as a failed name lookup, is also turned into false.
        /// </summary>
        public bool IsInternetConnected()
        {
            bool blnReturn = false;
            int intTimeout = 5000;
            Ping ping = new Ping();
            string strAddress = "www.google.com";
            PingOptions pingOptions = new PingOptions();
            try
            {
                PingReply reply = ping.Send(strAddress, intTimeout);
                if (reply.Status == IPStatus.Success)
                {
                    blnReturn = true;
                }
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes the type list straight to the data layer. Null means either a rejected list or a
        /// failed query.
        /// </summary>
        public DataTable SearchDesignFiles(string strTypeList)
        {
            DataTable dtFIles = new DataTable();
            DAUpdateDesigns dalDesigns = new DAUpdateDesigns();
            try
            {
                dtFIles = dalDesigns.SearchDesignFiles(strTypeList);
                return dtFIles;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Copies a file from the server share into the application folder, overwriting any
        /// existing copy. For example, server "S1" and "a.rdlc" give the source "\\S1\...\a.rdlc"
        /// and the destination "&lt;appFolder&gt;\a.rdlc". The method returns 1 only when the
        /// source exists and the copy completes.
        /// </summary>
        public byte ReplaceDesignFiles(string strAppFolder, string strFileName)
        {
            byte bytReturn = 0;
            bool blnExists = false;
            string strServer = "";
            string strDomain = "";
            string strPassword = "";
            string strSource = "";
            string strDestination = "";

            try
            {
                strServer = SQLDBAccess.Properties.Settings.Default.CentralServer;
                strDomain = "<domain>";
                strPassword = "<password>";
                strSource = "\\\\" + strServer + "\\Cyvilin\\" + strFileName;
                strDestination = strAppFolder + "\\" + strFileName;

                // File.Exists is called under the impersonated identity. File.Exists returns false
                // instead of throwing when access is denied, so without impersonation a file that
                // exists could be reported as "File not found".
                WrappedImpersonationContext ctx = new WrappedImpersonationContext(strServer, strDomain, strPassword);
                ctx.Enter();
                try
                {
                    blnExists = File.Exists(strSource);
                    if (blnExists)
                    {
                        File.Copy(strSource, strDestination, true);
                        ReturnMessage = "Success";
                        bytReturn = 1;
                    }
                    else
                    {
                        ReturnMessage = "File not found";
                    }
                }
                finally
                {
                    // Left also when Copy throws, so the impersonation ends on that path too.
                    ctx.Leave();
                }

                return bytReturn;
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// The result starts at 1 and only the catch lowers it. The method therefore returns 1 even
        /// when no zip was produced, and in that case ReturnMessage is left unchanged. The return
        /// value of RetrieveDesignFiles is not read.
        /// </summary>
        public byte RetrieveUpdateFiles(string strAppFolder, string strFileName)
        {
            byte bytReturn = 1;
            bool blnFile = false;
            bool blnUzip = false;
            string strFileUpdate = "";
            string strFileUnZip = "";

            DAUpdateDesigns dalDesigns = new DAUpdateDesigns();
            try
            {
                dalDesigns.RetrieveDesignFiles(strAppFolder, strFileName);

                // Rebuilds the path that RetrieveDesignFiles wrote to. For "C:\App" and "tool.exe"
                // the zip is "C:\App\Test\tool.zip" and the unzip target is
                // "C:\App\Test\tool.exe". For a name without ".exe", both paths are the same.
                strFileUnZip = strAppFolder + @"\Test\" + strFileName;
                strFileUpdate = strFileUnZip.Replace(".exe", ".zip");

                blnFile = File.Exists(strFileUpdate);
                if (blnFile)
                {
                    blnUzip = BLFileAccess.FileUnZip(strFileUpdate, strFileUnZip);
                    if (blnUzip)
                    {
                        // The archive is deleted only when FileUnZip reports success; otherwise
                        // the zip stays in the Test folder.
                        File.Delete(strFileUpdate);
                    }
                    ReturnMessage = "Success";
                }

                return bytReturn;
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Launches a fixed address through Process.Start. The method returns 0 whether or not the
        /// launch works, and ReturnMessage is set only when Process.Start throws.
        /// </summary>
        public byte DownloadUpdateApplication(string strAppFolder)
        {
            string strUrl = string.Empty;
            byte bytReturn = 0;

            try
            {
                strUrl = "https://downloads.example/downloads/rdlcs/accounts.zip";
                Process.Start(strUrl);
                return bytReturn;
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Zips a local file next to itself and copies the zip to the server share, overwriting any
        /// file already there. For example, "report.rdlc" becomes "&lt;appFolder&gt;\report.zip"
        /// locally and keeps the same zip name on the share.
        /// </summary>
        public byte UploadDesignFiles(string strAppFolder, string strFileName)
        {
            byte bytReturn = 0;
            string strServer = "";
            string strDomain = "";
            string strPassword = "";
            string strFilePath = "";
            string strDestination = "";
            string strFileZip = "";
            string strFileNoExt = "";

            try
            {
                strServer = SQLDBAccess.Properties.Settings.Default.CentralServer;
                strDomain = "<domain>";
                strPassword = "<password>";

                strFilePath = strAppFolder + "\\" + strFileName;
                strFileNoExt = Path.GetFileNameWithoutExtension(strFileName);
                strFileNoExt += ".zip";

                strFileZip = strAppFolder + "\\" + strFileNoExt;
                strDestination = @"\\" + strServer + @"\Sibin\GarsaTro\" + strFileNoExt;

                BLFileAccess.FileZip(strFilePath, strFileZip);
                // The result of FileZip is not read, so the existence of the zip serves as the
                // sign that zipping succeeded.
                if (File.Exists(strFileZip))
                {
                    WrappedImpersonationContext ctx = new WrappedImpersonationContext(strServer, strDomain, strPassword);
                    ctx.Enter();
                    try
                    {
                        File.Copy(strFileZip, strDestination, true);
                    }
                    finally
                    {
                        ctx.Leave();
                    }
                    // The local zip is removed only after the copy succeeds. If File.Copy throws,
                    // the catch reports the message and the zip stays in the folder.
                    File.Delete(strFileZip);
                    ReturnMessage = "Success";
                    bytReturn = 1;
                }
                return bytReturn;
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Zips a local file and stores the zip in the database under intFileNumber. The type code
        /// comes from the extension, compared case-insensitively: .exe 1, .dll 2, .rdlc 3, .xml 4,
        /// .mdb 5, and 0 for anything else. So "Invoice.RDLC" gives code 3 and "Invoice.zip".
        /// </summary>
        public bool UpdateDesignFiles(string strAppFolder, string strFileName, int intFileNumber)
        {
            bool blnReturn = false;
            byte bytType = 0;
            string strFileZip = "";
            string strFileSource = "";
            string strExtension = "";
            string strFileNoExt = "";

            DAUpdateDesigns dalDesigns = new DAUpdateDesigns();
            try
            {
                strFileSource = strAppFolder + "\\" + strFileName;

                strFileNoExt = Path.GetFileNameWithoutExtension(strFileName);
                strFileNoExt += ".zip";

                strFileZip = strAppFolder + "\\" + strFileNoExt;

                BLFileAccess.FileZip(strFileSource, strFileZip);

                strExtension = Path.GetExtension(strFileName).Trim();
                switch (strExtension.ToUpper())
                {
                    case ".EXE": bytType = 1; break;
                    case ".DLL": bytType = 2; break;
                    case ".RDLC": bytType = 3; break;
                    case ".XML": bytType = 4; break;
                    case ".MDB": bytType = 5; break;
                }

                if (File.Exists(strFileZip))
                {
                    // Only the zip's path is passed to the data layer. The database server reads
                    // the file itself, so the path must be readable from that server.
                    blnReturn = dalDesigns.UpdateDesignFiles(strFileZip, strFileName, intFileNumber, bytType);
                    if (blnReturn)
                    {
                        // The zip is deleted only when the store reports success; otherwise it
                        // stays in the application folder.
                        File.Delete(strFileZip);
                        ReturnMessage = "Success";
                    }
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
                return false;
            }
        }
    }
}
