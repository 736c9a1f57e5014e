/*
 * Counter report grouping choices: User_Wise is 1, and Counter_Wise takes the next value, 2.
 */
namespace Inventory.BOL
{
    public enum eCounterReports
    {
        User_Wise = 1,
        Counter_Wise,
    }
}
