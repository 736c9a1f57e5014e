/*
 * Describes one branch as a master record of the ConfigBranch table. The four overrides give the
 * base class its caption, table name, key column BranchNumber and name column BranchName. The
 * other properties carry the branch's address, contact, tax, bank and state details, and
 * ObjectClone hands back a separate copy for editing.
 */
namespace GeneralTools.BOL
{
    using System;
    using MasterTools.BOL;

    // <summary>
    // BOConfigBranch Class.
    // </summary>
    public class BOConfigBranch : BOMasterBasic
    {
        #region Identification

        public override string MasterCaption { get { return "ConfigBranch"; } }
        public override string MasterTableName { get { return "ConfigBranch"; } }
        public override string KeyField { get { return "BranchNumber"; } }
        public override string NameField { get { return "BranchName"; } }

        #endregion

        #region Public Properties

        public string BranchCode { get; set; }
        public string BranchRemarks { get; set; }
        public string BranchAddress { get; set; }
        public string BranchPlace { get; set; }
        public string BranchPost { get; set; }
        public string BranchDistrict { get; set; }

        public string BranchPhone { get; set; }
        public string BranchEMail { get; set; }
        public string BranchWebSite { get; set; }

        public string RegisterNumber { get; set; }
        public string BranchGSTNumber { get; set; }
        public string BranchPANNumber { get; set; }
        public string BankAccNumber { get; set; }
        public string BranchBankName { get; set; }
        public string BranchBankBranch { get; set; }
        public string BranchIFSCNumber { get; set; }

        /// <summary>
        /// StateNumber and StateName are set separately, and nothing here keeps the name in line
        /// with the number.
        /// </summary>
        public int StateNumber { get; set; }
        public string StateName { get; set; }

        #endregion Public Properties

        #region Methods

        /// <summary>
        /// The properties declared here are strings and an int, so setting a property on the copy
        /// leaves the original unchanged. On any exception the caller gets null and must check for
        /// it.
        /// </summary>
        public BOConfigBranch ObjectClone()
        {
            try
            {
                return (BOConfigBranch)MemberwiseClone();
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion Methods
    }
}
