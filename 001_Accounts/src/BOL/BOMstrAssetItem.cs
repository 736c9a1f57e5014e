/*
 * Holds one fixed asset item for the BOMasterDetail base. The overrides point the base at
 * MstrAssetItem and its key, name, status, code and remark columns, and the properties carry the
 * item's class, location, serial start and stop numbers and depreciation terms.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Fixed asset item master on MstrAssetItem with its depreciation terms.
    /// </summary>
    public class BOMstrAssetItem : BOMasterDetail
    {
        public override string MasterCaption { get { return "ASSETITEM"; } }
        public override string MasterTableName { get { return "MstrAssetItem"; } }
        public override string KeyField { get { return "AssetItemNumber"; } }
        /// <summary>
        /// No related masters are listed, and a new empty array is returned on every read.
        /// </summary>
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "AssetItemName"; } }
        public override string StatusField { get { return "AssetItemStatus"; } }
        public override string CodeField { get { return "AssetItemCode"; } }
        public override string RemarkField { get { return "AssetItemRemarks"; } }

        public long AssetClassNumber { get; set; }
        public string PhysicalLocation { get; set; }
        public long SerialNoStart { get; set; }
        public long SerialNoStop { get; set; }
        public long EstimatedLife { get; set; }
        public double SalvageValue { get; set; }
        public long YearDepreciation { get; set; }
        public double DecliningValue { get; set; }
    }
}
