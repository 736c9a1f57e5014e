/*
 * Names the service grid columns by number, each taken from eInvColumns, in a range of their own,
 * so one column number identifies one field across head, item and service settings.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// Service grid columns of the column settings, numbered as eInvColumns (201 on).
    /// </summary>
    public enum enmServeControlsCol : int
    {
        ServeSlNumber = eInvColumns.ServeSlNumber,
        ServeItemCode = eInvColumns.ServeItemCode,
        ServeItemName = eInvColumns.ServeItemName,
        /// <summary>
        /// The service grid has a SAC code column where the item grid has HSN, and it has no batch,
        /// unit, expiry, MRP, case, pieces or KFC columns, so those item columns have no service
        /// counterpart.
        /// </summary>
        ServeSACCode = eInvColumns.ServeSACCode,
        ServeUnitPrice = eInvColumns.ServeUnitPrice,
        ServeQuantity = eInvColumns.ServeQuantity,
        ServeGrossAmount = eInvColumns.ServeGrossAmount,
        ServeDiscRate = eInvColumns.ServeDiscRate,
        ServeDiscAmount = eInvColumns.ServeDiscAmount,
        ServeNetAmount = eInvColumns.ServeNetAmount,
        ServeGSTRate = eInvColumns.ServeGSTRate,
        ServeGSTAmount = eInvColumns.ServeGSTAmount,
        ServeCessRate = eInvColumns.ServeCessRate,
        ServeCessAmount = eInvColumns.ServeCessAmount,
        ServeTotalAmount = eInvColumns.ServeTotalAmount,
        ServeCostAmount = eInvColumns.ServeCostAmount,
        ServeItemRemarks = eInvColumns.ServeItemRemarks,
        ServeIGSTRate = eInvColumns.ServeIGSTRate,
        ServeIGSTAmount = eInvColumns.ServeIGSTAmount,
        ServeCGSTRate = eInvColumns.ServeCGSTRate,
        ServeCGSTAmount = eInvColumns.ServeCGSTAmount,
        ServeSGSTRate = eInvColumns.ServeSGSTRate,
        ServeSGSTAmount = eInvColumns.ServeSGSTAmount
    }
}
