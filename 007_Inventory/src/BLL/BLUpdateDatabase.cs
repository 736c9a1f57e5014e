/*
 * Declares an empty public business-layer class with no members.
 */
namespace Inventory.BLL
{
    public class BLUpdateDatabase
    {
    }
}
