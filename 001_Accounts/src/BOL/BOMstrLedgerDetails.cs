/*
 * Holds the extra details of one ledger alongside the ledger object itself. These include contact
 * and tax fields, the state, series, price, area and cost group numbers, credit terms, the agent
 * and salesman ledgers, bank fields and cheque settings.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Address, tax, bank and trade terms of a ledger (MstrLedgerDetails); boLedger holds the
    /// ledger itself, saved first so that its number keys the details row.
    /// </summary>
    public class BOMstrLedgerDetails : BOMasterDetail
    {
        /// <summary>
        /// The ledger is held as a whole BOMstrLedger object beside these fields, not inherited, so
        /// the details and the ledger stay two separate objects.
        /// </summary>
        public BOMstrLedger boLedger { get; set; }

        public string HouseName { get; set; }
        public string LedgerPlace { get; set; }
        public string LedgerPost { get; set; }
        public string PostalCode { get; set; }
        public string PhoneNumber { get; set; }
        public string GSTNumber { get; set; }
        public string EmailAddress { get; set; }
        public string ContactPerson { get; set; }
        public string PANCardNumber { get; set; }
        public short StateNumber { get; set; }
        public short SeriesNumber { get; set; }
        public short PriceTypeNumber { get; set; }
        public short AreaCodeNumber { get; set; }
        public short CostGroupNumber { get; set; }
        public short LedgerCreditDays { get; set; }
        public double LedgerCreditLimit { get; set; }
        public double DailyWagesAmount { get; set; }
        /// <summary>
        /// The agent and the salesman are each held as three fields: a ledger number with its code
        /// and name beside it.
        /// </summary>
        public long LedgerNumberAgent { get; set; }
        public string LedgerCodeAgent { get; set; }
        public string LedgerNameAgent { get; set; }
        public long LedgerNumberSalesman { get; set; }
        public string LedgerCodeSalesman { get; set; }
        public string LedgerNameSalesman { get; set; }
        public byte VoucherMatching { get; set; }
        public int LedgerSortOrder { get; set; }
        public string BankNameLedger { get; set; }
        public string BankAccNumber { get; set; }
        public string BankBranchName { get; set; }
        public string BankIFSCNumber { get; set; }
        /// <summary>
        /// ChequeNumber and ChequeDesign sit with the bank fields of this ledger and are kept per
        /// ledger, not per bank.
        /// </summary>
        public long ChequeNumber { get; set; }
        public string ChequeDesign { get; set; }
        public string LedgerDistance { get; set; }
        public string LedgerPrintName { get; set; }
    }
}
