using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Names the item master's grouping and text-case tools use for the group types (eGroupType)
    /// and letter cases (eLetterCase). HSNEffectiveFrom, JobWorkerName and PackingType have no
    /// group type of their own and change nothing; they take numbers no group type uses.
    /// </summary>
    public static class BOEnums
    {
        public enum GroupTypes : int
        {
            ItemGroup = eGroupType.ItemGroup,
            Category = eGroupType.Category,
            PriceGroup = eGroupType.PriceGroup,
            HSNCode = eGroupType.HSNCode,
            Manufacture = eGroupType.Manufacture,
            Series = eGroupType.Series,
            Supplier = eGroupType.Supplier,
            ItemStatus = eGroupType.ItemStatus,
            HSNEffectiveFrom = 41,
            JobWorkerName = 42,
            PackingType = 43
        }

        public enum LetterCase : byte
        {
            LowerCase = eLetterCase.lower_case,
            UCaseInitial = eLetterCase.Sentence_case
        }
    }
}
