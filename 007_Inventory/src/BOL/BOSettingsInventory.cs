/*
 * Plain data holders for inventory settings: BOSettingsInventory carries a ReadSettings flag and
 * three settings tables for invoice, details and service, and BOSettingsColumn describes one grid
 * column's number, caption, width, focus and lock state.
 */
namespace Inventory.BOL
{
    public class BOSettingsInventory
    {
        public bool ReadSettings { get; set; }
        public System.Data.DataTable SettingsInvoice { get; set; }
        public System.Data.DataTable SettingsDetails { get; set; }
        public System.Data.DataTable SettingsService { get; set; }

        public BOSettingsInventory()
        {
        }
    }

    public class BOSettingsColumn
    {
        public int ColumnNumber { get; set; }
        public string ViewCaption { get; set; }
        public int ViewWidth { get; set; }
        public bool ColumnFocus { get; set; }
        public bool ColumnLocked { get; set; }

        public BOSettingsColumn()
        {
        }
    }
}
