/*
 * Byte-backed customer summary modes numbered 1 to 3: summary, weekday and month.
 */
namespace Inventory.BOL
{
    public enum eCustSummary : byte
    {
        Summary = 1, Week_Day, Month_Wise
    }
}
