/*
 * Declares an empty class and a filter subclass of TransTools.BOL.BOReportFilter that adds no
 * members.
 */
namespace Inventory.BOL
{
    public class BOReportsInventory
    {
        public BOReportsInventory()
        {

        }
    }
    public class BOReportFilter_01:TransTools.BOL.BOReportFilter
    {
        public BOReportFilter_01()
            :base()
        {

        }
    }
}
