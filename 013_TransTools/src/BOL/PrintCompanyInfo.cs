/*
 * Plain data holder with no logic: a company's identity, address, contact, tax, bank and license
 * details, plus an image and an invoice caption, all as settable properties.
 */
namespace TransTools.BOL
{
    /// <summary>
    /// The company's details as printed on invoices and reports; BLTransaction.CompanyInformation
    /// copies them from the global settings.
    /// </summary>
    public class PrintCompanyInfo
    {
        /// <summary>
        /// The only numeric member. Every other detail except the image is text.
        /// </summary>
        public int CompanyNumber { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CompanyTitle { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPlace { get; set; }
        public string CompanyPost { get; set; }
        public string CompanyPINCode { get; set; }
        public string CompanyDistrict { get; set; }
        public string CompanyState { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyEMail { get; set; }
        public string CompanyWebSite { get; set; }
        public string CompanyRemarks { get; set; }
        public string CompanyGSTIN { get; set; }
        public string CompanyPANCard { get; set; }
        public string CompanyBankName { get; set; }
        public string CompanyBankBranch { get; set; }
        public string CompanyBankAccount { get; set; }
        public string CompanyAccountName { get; set; }
        public string CompanyBankIFSCode { get; set; }
        public string CompanyLicense01 { get; set; }
        public string CompanyLicense02 { get; set; }
        /// <summary>
        /// Held as text rather than a date, so any parsing or formatting is left to the reader.
        /// </summary>
        public string LicenseExpiryDate { get; set; }
        /// <summary>
        /// Raw image bytes, null until assigned.
        /// </summary>
        public byte[] CompanyImage { get; set; }
        public string InvoiceCaption { get; set; }
    }
}
