namespace Inventory.BOL
{
    /// <summary>
    /// Report type of the same-item pop-up: the item master grouping whose members are listed
    /// (DATransReportPopup.ShowItemResembling reads the eGroupType number).
    /// </summary>
    public enum eTypeReportSameItem : int
    {
        ItemSameGroup = (int)eGroupType.ItemGroup,
        ItemSameCategory = (int)eGroupType.Category
    }
}
