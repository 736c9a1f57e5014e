namespace Inventory.BOL
{
    /// <summary>
    /// Values 1 to 4 and 14 match ItmCode to PLUCode and BATCode in eCodeType, so a value can move
    /// between the two enums as a number.
    /// </summary>
    public enum eBarCodeType : int
    {
        /// <summary>Item Code</summary>
        Item_Code = 1,
        /// <summary>Bar Code</summary>
        BAR_Code = 2,
        /// <summary>EAN Code</summary>
        EAN_Code = 3,
        /// <summary>PLU Code</summary>
        PLU_Code = 4,
        /// <summary>Batch Code</summary>
        Batch_Code = 14
    }
}
