/*
 * Defines integer privilege keys, each built as a group digit times 10000, plus 1000, plus 100,
 * plus an item number, so each value reads in decimal as group digit, 1, 1, then two item digits.
 */
namespace GeneralTools.BOL
{
    /// <summary>
    /// list of keys for each table privileges
    /// </summary>
    public enum eAppPrivileges
    {
        /// <summary>
        /// Master entries use group digit 1, so 10000 + 1000 + 100 + 1 gives 11101; the item
        /// numbers here jump from 10 to 21.
        /// </summary>
        PRV_MST_GEN_Series = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 1,
        PRV_MST_GEN_StateCode = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 2,
        PRV_MST_GEN_AreaCode = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 3,
        PRV_MST_GEN_HSNCode = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 4,
        PRV_MST_GEN_StockPoints = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 5,
        PRV_MST_GEN_FiscalYear = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 6,
        PRV_MST_GEN_Company = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 7,
        PRV_MST_GEN_ItemUnits = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 8,
        PRV_MST_GEN_AssetItems = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 9,
        PRV_MST_GEN_AssetClass = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 10,
        PRV_MST_GEN_DutyShift = ( 1 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 21,

        /// <summary>
        /// Transaction entries use group digit 2, so AssetPurchase is 21122; their item numbers
        /// continue from 22 instead of restarting at 1.
        /// </summary>
        PRV_TRN_GEN_AssetPurchase = ( 2 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 22,
        PRV_TRN_GEN_ReceiveDonation = ( 2 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 23,
        PRV_TRN_GEN_AssetDisposal = ( 2 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 24,

        /// <summary>
        /// Report entries use group digit 3 and restart item numbers at 1, giving 31101 to 31103.
        /// </summary>
        PRV_RPT_GEN_AssetLedger = ( 3 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 1,
        PRV_RPT_GEN_AssetRegister = ( 3 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 2,
        PRV_RPT_GEN_AssetValuation = ( 3 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 3,

        /// <summary>
        /// Settings use group digit 4. Every item number in this enum is below 100, so none carries
        /// into the fixed hundreds digit, and all values stay distinct.
        /// </summary>
        PRV_SET_GEN_SeriesSettings = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 1,
        PRV_SET_GEN_SecuritySettings = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 2,
        PRV_SET_GEN_FiscalYearChange = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 6,
        PRV_SET_GEN_CompanySetting = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 7,
        PRV_SET_GEN_CommunicationSettings = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 21,
        PRV_SET_GEN_UpdateApplication = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 22,
        PRV_SET_GEN_DownloadUpdater = ( 4 * 10000 ) + ( 1 * 1000 ) + ( 1 * 100 ) + 23
    }
}
