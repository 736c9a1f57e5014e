/*
 * Holds import settings: an error object, an AppsImport flag, the import method shared by all
 * instances, account numbering values and a shared progress bar. AccImportStart derives its result
 * from the static ImportMethod.
 */
using BasicTools.BLL;
using DataAccess.BLL;
using System.Windows.Forms;
using GeneralTools;


namespace Inventory.DAL
{
    public class DADataImport
    {     
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        public byte AppsImport { get; set; }
        public static byte ImportMethod { get; set; } //-- 0 - Old Format, 1 - Simple Link, 2 - User Define 

        public int AccIncrement
        {
            // This is a fixed value of 10000 and has no setter.
            get { return 10000; }
        }
        public int AccImportStart
        {
            get
            {
                // Every read overwrites intAccStart from ImportMethod, so a value stored through
                // the setter is replaced on the next get.
                if (ImportMethod == 0)
                {//--  Old Format
                    intAccStart = 1000;
                }
                else if (ImportMethod == 1 || ImportMethod == 2)
                {//-- Simple Link And User Define
                    intAccStart = 1192;
                }
                else
                {//--Default 1000
                    intAccStart = 1000;
                }

                return intAccStart;
            }
            set
            {
                intAccStart = value;
            }
        }
        private int intAccStart = 0;

        /// <summary>
        /// This is static, so one progress bar is shared by every instance.
        /// </summary>
        public static ToolStripProgressBar pbrImport { get; set; }

    }
}
