namespace Inventory.DAL
{
    /// <summary>
    /// Masters reader of the Branefen source. This code knows no master tables of that package
    /// (DAImportTransBranefen reads its vouchers and invoices only), so every read is the base's
    /// and gives null: from Branefen the import brings transactions, not masters.
    /// </summary>
    public class DAImportMastersBranefen : DAImportMasters
    {
    }
}
