/*
 * Extends the item code master fields with the item name and its BAR, EAN and PLU codes.
 */
namespace Inventory.BOL
{
    public class BOItemCodeEditing : BOItemCodeMaster
    {
       
        public string ItemName { get; set; }
        public string BARCode { get; set; }
        public string EANCode { get; set; }
        public string PLUCode { get; set; }

    }
}
