/*
 * Overrides five BOMasterBasic string members with constants and adds no state of its own, so
 * every instance reports identical values.
 */
using MasterTools.BOL;
using BasicTools.BOL;
using UserControls.BOL;

namespace ServiceInvoice.BOL
{
    public class BOMstrServiceGroups : BOMasterBasic
    {
        public override string MasterCaption { get { return "SERVICEGROUP"; } }
        public override string MasterTableName { get { return "MstrServiceGroups"; } }
        public override string KeyField { get { return "ServiceGroupNumber"; } }
        public override string NameField { get { return "ServiceGroupName"; } }
        public override string StatusField { get { return "ServiceGroupStatus"; } }
    }
}
