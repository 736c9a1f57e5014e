namespace Inventory.BOL
{
    public enum eBatchType : byte
    {
        /// <summary>
        /// IMEI, MRP and Textile take the implicit values 2, 3 and 4. Inserting a member before
        /// them shifts their stored values.
        /// </summary>
        Medical = 1,
        IMEI,
        MRP,
        Textile,
        /// <summary>
        /// No batch kind: with multiple batches on, each new item gets one default batch.
        /// </summary>
        BATCHSINGLE = 0
    }
}
