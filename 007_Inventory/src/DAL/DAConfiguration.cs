/*
 * Holds read and save hooks: both static methods have empty bodies and do nothing.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Member.BLL;
using Member.BOL;

namespace Inventory.DAL
{
    public class DAConfiguration
    {
        public static void ReadSettings()
        {
        }

        public static void SaveSettings()
        {
        }
    }
}
