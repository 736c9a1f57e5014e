namespace Inventory.DAL
{
    /// <summary>
    /// Values of DADataImport.ImportMethod (0 - old format, 1 - simple link, 2 - user define) that
    /// pick the purchase series pair a source keeps: 17/11 for method 1, 18/12 for method 2.
    /// Byte constants, as ImportMethod is a byte.
    /// </summary>
    public static class eImportMethod
    {
        public const byte Bridaro = 1;
        public const byte Caltevia = 2;
    }
}
