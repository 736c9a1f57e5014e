/*
 * Defines five privilege identifiers with fixed, consecutive numeric codes from 711001 to 711005.
 */
namespace DataAccess.BOL
{
    public enum eAppPrivileges
    {
        PRV_DAT_GEN_BackupDatabase = 711001,
        PRV_DAT_GEN_UpdateDatabase = 711002,
        PRV_DAT_GEN_DatabasePreview = 711003,
        PRV_DAT_GEN_DownlaodDatabase = 711004,
        PRV_DAT_GEN_DatabaseConnection = 711005
    }
}
