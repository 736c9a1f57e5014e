namespace Inventory.BOL
{

    /// <summary>
    /// The different code types of ItemMaster
    /// </summary>
    public enum eCodeType : byte
    {
        /// Item Code Type
        ItmCode = 1,
        /// Bar Code Type
        BarCode,
        /// Ean Code Type
        EANCode,
        /// PLU Code Type
        PLUCode,
        /// Unit Code Type
        UNTCode,
        /// Multiple Item Code
        MULCode,
        /// More Item Code
        MITCode = 11,
        /// More Barcode Code
        MBRCode,
        /// More EANCode Code
        MENCode,
        /// Batch Code
        BATCode
    }
}
