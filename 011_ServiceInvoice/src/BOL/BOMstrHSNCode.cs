/*
 * Describes one record kind by overriding BOMasterDetail members with constant strings and a fixed
 * privilege value, and adds four settable rate and type fields. Each override returns the same
 * value for every instance, so editing one changes what all instances report.
 */
using MasterTools.BOL;
using BasicTools.BOL;
using UserControls.BOL;

namespace ServiceInvoice.BOL
{
    public class BOMstrHSNCode : BOMasterDetail
    {
        public override string MasterCaption { get { return "HSNCODE"; } }
        public override string MasterTableName { get { return "MstrHSNCode"; } }
        public override string KeyField { get { return "HSNNumber"; } }
        public override string NameField { get { return "HSNName"; } }
        public override string StatusField { get { return "HSNStatus"; } }
        public override string CodeField { get { return "HSNCode"; } }
        public override string RemarkField { get { return "HSNRemarks"; } }
        public override long PrivilegeNumber { get { return 11104L; } }
        /// <summary>
        /// The rate fields start at 0.0 until set.
        /// </summary>
        public double GSTRate { get; set; }
        public double KFCRate { get; set; }
        public double CessRate { get; set; }
        public int HSNType { get; set; }
    }
}
