/*
 * Holds one GST registration: its number, trade and legal names, address parts, state and postal
 * codes, taxpayer type, status, block status and registration date, with a Validity flag.
 */
namespace GeneralTools.BOL
{
    public class BOGSTRegInfo
    {
        public bool Validity { get; set; }

        public string GSTNumber { get; set; }
        public string TradeName { get; set; }
        public string LegalName { get; set; }
        public string AddrHouse { get; set; }
        public string AddrNumber { get; set; }
        public string AddrPlace { get; set; }
        public string AddrStreet { get; set; }
        public string AddrPost { get; set; }
        public int StateCode { get; set; }
        public int PostalCode { get; set; }
        public string TaxPayType { get; set; }
        public string Status { get; set; }
        public string BlkStatus { get; set; }
        public string RegDate { get; set; }
    }
}
