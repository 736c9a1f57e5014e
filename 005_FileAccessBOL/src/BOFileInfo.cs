/*
 * Plain data holder pairing a byte type code and a flag with a file name and folder name.
 */
using System;

namespace FileAccess.BOL
{
    public class BOFileInfo
    {
        public byte MasterType { get; set; }
        public Boolean DistStructure { get; set; }
        public String FileName { get; set; }
        public String FolderName { get; set; }
    }
}
