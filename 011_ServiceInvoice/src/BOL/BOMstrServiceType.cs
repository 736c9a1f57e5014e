/*
 * Overrides five BOMasterBasic string members with constants and adds two settable strings,
 * ServiceTypeCode and ServiceTypeRemarks, which hold per-instance values and start as null.
 */
using MasterTools.BOL;
using BasicTools.BOL;
using UserControls.BOL;

namespace ServiceInvoice.BOL
{
    public class BOMstrServiceType : BOMasterBasic
    {
        public override string MasterCaption { get { return "SERVICETYPE"; } }
        public override string MasterTableName { get { return "MstrServiceType"; } }
        public override string KeyField { get { return "ServiceTypeNumber"; } }
        public override string NameField { get { return "ServiceTypeName"; } }
        public override string StatusField { get { return "ServiceTypeStatus"; } }
        public string ServiceTypeCode { get; set; }
        public string ServiceTypeRemarks { get; set; }
    }
}
