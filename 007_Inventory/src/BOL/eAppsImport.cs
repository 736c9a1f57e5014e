namespace Inventory.BOL
{

    /// <summary>
    /// Which software us using
    /// </summary>
    public enum eAppsImport : byte
    {
        /// <summary>Deal Plus Excel</summary>
         GarsaTroXL = 1,
        /// <summary>Deal Plus National Foxpro</summary>
         GarsaTroNF = 2,
        /// <summary>Sow Fox Data</summary>
         SowFoxData = 3
    }
}
