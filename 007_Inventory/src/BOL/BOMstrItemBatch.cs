/*
 * Batch layer of the item master chain, mapped to MstrItemBatch with BatchNumber as key, holding
 * batch status, code, stock, expiry, supplier and price group. Its name getters override the
 * item-level ones from BOItemStart, and later classes in the chain override some of them again.
 */
namespace Inventory.BOL
{
    public class BOMstrItemBatch : BOUnitBasic
    {
        public BOMstrItemBatch()
        {
            // Creating BatchDetails here means a new instance never starts with it null, so
            // callers can set colour, size and brand without a check.
            BatchDetails = new BOMstrBatchDetails();
        }
        /// <summary>
        /// These overrides have getters only; a value assigned through the inherited setter goes to
        /// the base field, while reads still return these constants.
        /// </summary>
        public override string MasterCaption { get { return "ITEMBATCH"; } }
        public override string MasterTableName { get { return "MstrItemBatch"; } }
        public override string KeyField { get { return "BatchNumber"; } }
        public override string NameField { get { return "BatchName"; } }
        public override string StatusField { get { return "BatchStatus"; } }
        public override string CodeField { get { return "BatchCode"; } }
        public override string RemarkField { get { return "BatchRemarks"; } }
        public override long PrivilegeNumber { get { return 11302L; } }
        public long BatchNumber { get; set; }
        public string BatchName { get; set; }
        public byte BatchStatus { get; set; }
        public int BatchSouce { get; set; }
        public string BatchCode { get; set; }
        public string BatchRemarks { get; set; }
        public double CurrentStock { get; set; }
        public string ExpiryDateInfo { get; set; }
        public string ItemExpiryDate { get; set; }

        public int ItemExpiryDays { get; set; }
        public int ConsumeWithin { get; set; }
        public int PriceGroupNumber { get; set; }
        public string LedgerNameSupplier { get; set; }
        public long LedgerNumberSupplier { get; set; }
        public BOMstrBatchDetails BatchDetails { get; set; }
        
    }
}
