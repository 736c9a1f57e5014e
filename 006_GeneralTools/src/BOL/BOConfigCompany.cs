/*
 * Describes the company as a master record of the ConfigCompany table, with CompanyNumber as key
 * column and CompanyName as name column. It also carries location, address, contact, tax and bank
 * details, state fields, license values, server role settings and a logo image. ObjectClone gives
 * a shallow copy for editing apart from the original, with one shared part: the image bytes.
 */
namespace GeneralTools.BOL
{
    using System;
    using MasterTools.BOL;

    // <summary>
    // BOConfigCompany Class.
    // </summary>
    public class BOConfigCompany : BOMasterBasic
    {
        #region Indentification

        public override string MasterCaption { get { return "ConfigCompany"; } }
        public override string MasterTableName { get { return "ConfigCompany"; } }
        public override string KeyField { get { return "CompanyNumber"; } }
        public override string NameField { get { return "CompanyName"; } }

        #endregion

        #region Public Properties

        public string CompanyCode { get; set; }
        public string CompanyRemarks { get; set; }
        public string CompanyTitle { get; set; }
        /// <summary>
        /// The location fields sit inside the company record, so one object holds a single
        /// location.
        /// </summary>
        public int LocationNumber { get; set; }
        public string LocationName { get; set; }
        public byte LocationStatus { get; set; }
        public string LocationCode { get; set; }
        public string LocationRemarks { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPlace { get; set; }
        public string CompanyPost { get; set; }
        public string ComPINCode { get; set; }
        public string CompanyDistrict { get; set; }

        public string CompanyPhone { get; set; }
        public string CompanyEMail { get; set; }
        public string CompanyWebSite { get; set; }

        public string ComRegNumber { get; set; }
        public string ComGSTNumber { get; set; }
        public string ComPANNumber { get; set; }
        public string BankAccName { get; set; }
        public string BankAccNumber { get; set; }
        public string ComBankName { get; set; }
        public string ComBankBranch { get; set; }
        public string ComIFSCNumber { get; set; }

        /// <summary>
        /// StateNumber, StateName, StateCode and CompanyState are four separate values, and no code
        /// here derives one from another.
        /// </summary>
        public int StateNumber { get; set; }
        public string StateName { get; set; }
        public string StateCode { get; set; }
        public string CompanyState { get; set; }

        public string ComLicense01 { get; set; }
        public string ComLicense02 { get; set; }
        /// <summary>
        /// The expiry date is kept as a string, and nothing here parses or checks it.
        /// </summary>
        public string LicExpiryDate { get; set; }
        /// <summary>
        /// CentralServer is a byte while IsCentralServer, IsNormalServer and IsLocalServer are
        /// bools; no code here keeps them in step or allows only one role.
        /// </summary>
        public byte CentralServer { get; set; }

        public int ServerNumber { get; set; }
        public long RequestNumber { get; set; }
        public long CustomerNumber { get; set; }
        public bool IsNormalServer { get; set; }
        public bool IsCentralServer { get; set; }
        public bool IsLocalServer { get; set; }

        public int CustomizeNumber { get; set; }
        public long ApplicationNumber { get; set; }
        public long LicenseNumber { get; set; }

        // Image Fields
        public byte[] CompanyImage { get; set; }

        #endregion Public Properties

        #region Methods

        /// <summary>
        /// MemberwiseClone copies the CompanyImage reference and not the array, so writing bytes
        /// into one object's image changes the other's. Assigning a new array to the copy's
        /// property leaves the original's image as it was. Any exception gives null.
        /// </summary>
        public BOConfigCompany ObjectClone()
        {
            try
            {
                return (BOConfigCompany)MemberwiseClone();
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion Methods
    }
}
