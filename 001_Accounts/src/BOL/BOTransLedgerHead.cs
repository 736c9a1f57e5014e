using System.Collections.Generic;
using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Many-line ledger voucher saved to TransLedgerHead, its lines to TransLedgerDetails and keyed
    /// by TransHeadNumber; the type number given to the constructor selects the voucher type.
    /// </summary>
    public class BOTransLedgerHead : BOTransHead
    {
        public List<BOTransLedgerDetails> TransDetails = new List<BOTransLedgerDetails>();

        public BOTransLedgerHead(int TypeNumber) : base(TypeNumber)
        {
        }

        public override string TransactionName { get { return "LEDGERHEAD"; } }
        public override string TransactionTableName { get { return "TransLedgerHead"; } }
        public override string TransDetailsTableName { get { return "TransLedgerDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
        public override bool TransTypeColumnExist { get { return true; } }

        public int AreaCodeNumber { get; set; }
        /// <summary>
        /// Salesman (or other grouping ledger) the voucher was collected under.
        /// </summary>
        public long LedgerNumberGroup { get; set; }
    }
}
