/*
 * Byte-backed codes for kinds of import data, using values 1 to 7 and then 11 to 20.
 */
namespace FileAccess.BOL
{
    public enum eImpFileData : byte
    {
        ItemMaster =1,
        LedgerMaster =2,
        ItemGroups =3,
        OpeningStock =4,
        LedgerOpening =5,
        ItemHSNCode=6,
        AreaCode =7,
        /// <summary>
        /// ITEM and LEDGER reuse values 1 and 2, so formatting those values may print either name.
        /// </summary>
        ITEM = ItemMaster,
        LEDGER = LedgerMaster,

        //Fox Pro DBF Files
        FoxLedger = 11,
        FoxReceipt =12,
        FoxPayment =13,

        FoxSales =16,
        FoxPurchase =17,
        FoxSalesReturn =18,
        FoxPurchReturn=19,

        FoxQuotation=20
    }
}
