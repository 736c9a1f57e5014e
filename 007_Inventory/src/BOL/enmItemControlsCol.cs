/*
 * Names the item grid columns by number: most values come from eInvColumns and four are fixed
 * literals, so every item column, including the ones eInvColumns lacks, has one distinct number.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// Item grid columns of the column settings, numbered as eInvColumns (101 on); the case, pieces,
    /// extra and trade quantity columns, which eInvColumns lacks, follow its last number.
    /// </summary>
    public enum enmItemControlsCol : int
    {
        /// <summary>
        /// Declaration order does not set the numbers. Enum.GetValues returns members sorted by
        /// value, so ItemCase, ItemPieces, ItemExtraQuantity and ItemTradeQuantity come after every
        /// eInvColumns member, although they are declared among the price and quantity columns.
        /// </summary>
        ItemSlNumber = eInvColumns.ItemSlNumber,
        ItemItemCode = eInvColumns.ItemItemCode,
        ItemItemName = eInvColumns.ItemItemName,
        ItemBatchCode = eInvColumns.ItemBatchCode,
        ItemUnitCode = eInvColumns.ItemUnitCode,
        ItemHSNCode = eInvColumns.ItemHSNCode,
        ItemExpiryDate = eInvColumns.ItemExpiryDate,
        ItemMRPrice = eInvColumns.ItemMRPrice,
        /// <summary>
        /// These four literals must stay distinct from every eInvColumns item value, because two
        /// members sharing one number would make ToString and Enum.Parse give either name for it.
        /// </summary>
        ItemCase = 157,
        ItemPieces = 158,
        ItemUnitPrice = eInvColumns.ItemUnitPrice,
        ItemQuantity = eInvColumns.ItemQuantity,
        ItemExtraQuantity = 159,
        ItemTradeQuantity = 160,
        ItemExtraPrice = eInvColumns.ItemExtraPrice,
        ItemNetUnitPrice = eInvColumns.ItemNetUnitPrice,
        ItemGrossAmount = eInvColumns.ItemGrossAmount,
        ItemDiscRate = eInvColumns.ItemDiscRate,
        ItemDiscAmount = eInvColumns.ItemDiscAmount,
        ItemSpDiscRate = eInvColumns.ItemSpDiscRate,
        ItemSpDiscAmount = eInvColumns.ItemSpDiscAmount,
        ItemNetAmount = eInvColumns.ItemNetAmount,
        ItemGSTRate = eInvColumns.ItemGSTRate,
        ItemGSTAmount = eInvColumns.ItemGSTAmount,
        ItemCessRate = eInvColumns.ItemCessRate,
        ItemCessAmount = eInvColumns.ItemCessAmount,
        ItemKFCRate = eInvColumns.ItemKFCRate,
        ItemKFCAmount = eInvColumns.ItemKFCAmount,
        ItemTotalAmount = eInvColumns.ItemTotalAmount,
        ItemCostAmount = eInvColumns.ItemCostAmount,
        ItemItemRemarks = eInvColumns.ItemItemRemarks,
        ItemIGSTRate = eInvColumns.ItemIGSTRate,
        ItemIGSTAmount = eInvColumns.ItemIGSTAmount,
        ItemCGSTRate = eInvColumns.ItemCGSTRate,
        ItemCGSTAmount = eInvColumns.ItemCGSTAmount,
        ItemSGSTRate = eInvColumns.ItemSGSTRate,
        ItemSGSTAmount = eInvColumns.ItemSGSTAmount
    }
}
