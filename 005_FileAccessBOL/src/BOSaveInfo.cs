/*
 * Plain data holder for one save: file name, folder, full path, a replace flag and an error text.
 */
using System;

namespace FileAccess.BOL
{
    public class BOSaveInfo
    {
        public String FileName { get; set; }
        public String FolderName { get; set; }
        public String FilePath { get; set; }
        public Boolean IsReplace { get; set; }
        public String InfoError { get; set; }
    }
}
