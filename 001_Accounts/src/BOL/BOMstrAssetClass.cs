using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Asset class master on MstrAssetClass; asset items are grouped by it.
    /// </summary>
    public class BOMstrAssetClass : BOMasterBasic
    {
        public override string MasterCaption { get { return "ASSETCLASS"; } }
        public override string MasterTableName { get { return "MstrAssetClass"; } }
        public override string KeyField { get { return "AssetClassNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "AssetClassName"; } }
        public override string StatusField { get { return "AssetClassStatus"; } }
    }
}
