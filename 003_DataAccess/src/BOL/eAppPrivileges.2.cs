/*
 * Numeric privilege codes for this tool's database actions, fixed at 711001 through 711005.
 */
#region "Using"

using BasicTools.BOL;
using BasicTools.BLL;
#endregion

namespace DataAccess.BOL
{
    #region "Privileges"
    public enum eAppPrivileges
    {
        PRV_DAT_GEN_BackupDatabase  = 711001,
        PRV_DAT_GEN_UpdateDatabase  = 711002,
        PRV_DAT_GEN_DatabasePreview = 711003,
        PRV_DAT_GEN_DownlaodDatabase= 711004,
        
        PRV_DAT_GEN_DatabaseConnection = 711005
    }//EO enum eAppPrivileges
    #endregion
}//EO Namespace BOL
