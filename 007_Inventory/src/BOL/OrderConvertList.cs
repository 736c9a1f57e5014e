/*
 * Declares two byte-backed enums: four order conversion list kinds and two report filter kinds.
 */
namespace Inventory.BOL
{
    public enum OrderConvertList : byte
    {
        Order_List = 1,
        Order_Item = 2,
        Item_Summary = 3,
        Order_Register = 4
    }

    public enum ReportFilterType : byte
    {
        ItemMaster = 1,
        Transaction = 2
    }
}
