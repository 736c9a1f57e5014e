/*
 * Extends BOTransHead with ledger-posting data. Its overrides name the LEDGERMAIN transaction, the
 * TransLedgerMain table and the TransHeadNumber key column, and report that a transaction-type
 * column exists. It adds book and head ledgers, member details for two sides, cheque fields and an
 * optional voucher match.
 */
namespace Accounts.BOL
{
    using TransTools.BOL;

    public class BOTransLedgerMain : BOTransHead
    {
        /// <summary>
        /// The type number passes straight to the base constructor; DAReceiptConversion.FindDetails
        /// builds one with 11.
        /// </summary>
        public BOTransLedgerMain(int TypeNumber) : base(TypeNumber)
        {
        }


        public override string TransactionName
        {
            get
            {
                return "LEDGERMAIN";
            }
        }

        public override string TransactionTableName
        {
            get
            {
                return "TransLedgerMain";
            }
        }

        public override string KeyColumnName
        {
            get
            {
                return "TransHeadNumber";
            }
        }

        public override bool TransTypeColumnExist
        {
            get
            {
                return true;
            }
        }

        public string ReconcileDate { get; set; }

        public long LedgerNumberBook { get; set; }

        public string LedgerNameBook { get; set; }

        /// <summary>
        /// FindDetails fills this from the customer's ledger, and LedgerNumberBook from the receipt
        /// itself.
        /// </summary>
        public long LedgerNumberHead { get; set; }

        public string LedgerNameHead { get; set; }

        public int LedgerGroupNumber { get; set; }

        public int ReferranceNumber { get; set; }

        public long MemberNumber { get; set; }

        public string MemberCode { get; set; }

        public string MemberName { get; set; }

        /// <summary>
        /// These debit-side member fields sit beside the plain member fields, so one record can
        /// name two members.
        /// </summary>
        public long MemberNumberDebit { get; set; }

        public string MemberCodeDebit { get; set; }

        public string MemberNameDebit { get; set; }

        public string ChequeNumber { get; set; }

        public string ChequeDate { get; set; }

        public string ChequeIssued { get; set; }

        public bool MatchingSelected { get; set; }

        public BOAccTransMatching VoucherMatch { get; set; }
    }
}
