/*
 * Holds one credit card for the BOMasterDetail base, whose overrides name MstrCreditCards and its
 * key, name, status, code and remark columns. The properties add the card's ledger, price type,
 * charge figures, account type and sort order.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Credit card master on MstrCreditCards; LedgerNumber is stored as LedgerNumberCard.
    /// </summary>
    public class BOMstrCreditCards : BOMasterDetail
    {
        public override string MasterCaption { get { return "CREDITCARDS"; } }
        public override string MasterTableName { get { return "MstrCreditCards"; } }
        public override string KeyField { get { return "CreditCardNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "CreditCardName"; } }
        public override string StatusField { get { return "CreditCardStatus"; } }
        public override string CodeField { get { return "CreditCardCode"; } }
        public override string RemarkField { get { return "CreditCardRemarks"; } }

        public long LedgerNumber { get; set; }
        /// <summary>
        /// Read through the ledger join only.
        /// </summary>
        public string LedgerName { get; set; }
        public byte PriceTypeNumber { get; set; }
        /// <summary>
        /// ChargableAmount and ServiceChargeRate are both plain doubles, and nothing here ties one
        /// to the other or limits their range.
        /// </summary>
        public double ChargableAmount { get; set; }
        public double ServiceChargeRate { get; set; }
        public byte AccountType { get; set; }
        public int SortOrder { get; set; }
    }
}
