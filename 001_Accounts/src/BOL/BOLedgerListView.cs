/*
 * Describes one row of a ledger list: a serial number, the ledger's name, code and group name, and
 * its address, phone and GST details.
 */
namespace Accounts.BOL
{
    public class BOLedgerListView 
    {
        public long SlNumber { get; set; }
        public string LedgerName { get; set; }
        public string LedgerCode { get; set; }
        public string LedgerGroupName { get; set; }
        public string HouseName { get; set; }
        public string LedgerPlace { get; set; }
        public string LedgerPost { get; set; }
        public string PhoneNumber { get; set; }
        public string GSTNumber { get; set; }
    }
}
