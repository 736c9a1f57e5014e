/*
 * Holds the software company's identity as static properties of a static class: name, code,
 * address, phones, e-mail, web site, registration, tax, bank and state details. Being static,
 * there is one set of values per application domain, read and written by every caller. No instance
 * exists, so these values cannot be copied into a second object or swapped for another one.
 */
namespace GeneralTools.BOL
{
    public static class BOSoftwareCompany
    {
        #region Public  Properties

        public static int CompanyNumber { get; set; }
        public static string CompanyName { get; set; }
        public static string CompanyCode { get; set; }
        public static string CompanyRemarks { get; set; }
        public static string CompanyAddress { get; set; }
        public static string CompanyPlace { get; set; }
        public static string CompanyPost { get; set; }
        public static string CompanyDistrict { get; set; }

        /// <summary>
        /// CompanyPhones, CompanyPhone1 and CompanyPhone2 are stored apart, and nothing here builds
        /// the combined value from the two single numbers.
        /// </summary>
        public static string CompanyPhones { get; set; }
        public static string CompanyPhone1 { get; set; }
        public static string CompanyPhone2 { get; set; }

        public static string CompanyEMail { get; set; }
        public static string CompanyWebSite { get; set; }

        public static string ComRegNumber { get; set; }
        public static string ComGSTNumber { get; set; }
        public static string ComPANNumber { get; set; }
        public static string BankAccName { get; set; }
        public static string BankAccNumber { get; set; }
        public static string ComBankName { get; set; }
        public static string ComBankBranch { get; set; }
        public static string ComIFSCNumber { get; set; }

        /// <summary>
        /// StateNumber and StateName are set on their own, so a caller changing one must change the
        /// other too.
        /// </summary>
        public static int StateNumber { get; set; }
        public static string StateName { get; set; }

        #endregion Public  Properties
    }
}
