/*
 * Barcode print grid columns numbered from 0 in declaration order, ending with USPAmount at 20, so
 * an insertion shifts every later index.
 */
namespace Inventory.BOL
{

    /// <summary>Columns Index of Print BarCode</summary>
    public enum eColsBarCode : int
    {
        SlNumber = 0,
        ItemCode, ItemName, ToPrinter, UnitName,
        LabelCount, MaxPrice, UnitPrice, Quantity,
        PackedDate, ExpiryDate, PackCode, BatchCode, PrintCode , PrintName,
        ItemRemarks, Description, Nutritional, Ingredients, CostAmount,USPAmount
    }
}
