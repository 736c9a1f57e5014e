/*
 * Byte-backed date-wise report modes: Date_Summary is 1 and Counter_Name is 3, leaving 2
 * unassigned.
 */
namespace Inventory.BOL
{
    public enum eDateWiseReport : byte
    {
        Date_Summary = 1, Counter_Name = 3
    }
}
