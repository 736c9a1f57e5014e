/*
 * Declares BOServiceToolsInventory, a class with no members.
 */
using BasicTools.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using DataAccess.BLL;

namespace Inventory.BOL
{
    public class BOServiceToolsInventory
    {

    }

}
