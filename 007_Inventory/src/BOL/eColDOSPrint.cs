/*
 * Print column numbers: Description is 41, and Manufacture follows as 42.
 */
namespace Inventory.BOL
{
    public enum eColDOSPrint
    {
        Description = 41, Manufacture
    }
}
