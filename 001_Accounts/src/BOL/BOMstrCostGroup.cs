/*
 * Holds one cost centre group; as a BOMasterBasic it names only the table, key, name and status
 * columns, with no code or remark field and no properties of its own.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Cost centre group master on MstrCostGroup.
    /// </summary>
    public class BOMstrCostGroup : BOMasterBasic
    {
        public override string MasterCaption { get { return "COSTGROUP"; } }
        public override string MasterTableName { get { return "MstrCostGroup"; } }
        public override string KeyField { get { return "CostGroupNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "CostGroupName"; } }
        public override string StatusField { get { return "CostGroupStatus"; } }
    }
}
