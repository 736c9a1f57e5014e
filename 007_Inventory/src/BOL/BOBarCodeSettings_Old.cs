/*
 * Holds two string settings, width and focus, with no logic.
 */
namespace Inventory.BOL
{
    public class BOBarCodeSettings_Old
    {
        public string WidthSettings { get; set; }

        public string FocusSettings { get; set; }
    }
}
