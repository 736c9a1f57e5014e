/*
 * Byte-backed service grid column indexes from 0 to 25 that run in declaration order except for
 * two skipped values.
 */
namespace Inventory.BOL
{
    /// <summary>Spread Columns Index of Service Transaction</summary>
    public enum eColService : byte
    {
        SlNumber = 0,
        ServiceCode,
        ServiceName,
        SACCode,
        Description,
        /// <summary>
        /// Set to 6, so index 5 is left unused.
        /// </summary>
        PriceInclude = 6,
        /// <summary>
        /// Fixed at 8, which leaves 7 unused; the rest run on by one up to ServiceNumber at 25.
        /// </summary>
        GrossAmount = 8,
        DiscRate,
        DiscAmount,
        NetAmount,
        GSTRate,
        GSTAmount,
        CessRate,
        CessAmount,
        KFCRate,
        KFCAmount,
        TotalAmount,
        IGSTRate,
        IGSTAmount,
        CGSTRate,
        CGSTAmount,
        SGSTRate,
        SGSTAmount,
        ServiceNumber
    }
}
