/*
 * Carries a table of item numbers, their target group type and element, and a rate update flag.
 */
using System.Data;

namespace Inventory.BOL
{
    public class BOItemGrouping
    {
        public DataTable ItemNumbers { get; set; }
        public int GroupTypeNumber { get; set; }
        public long GroupElementNumber { get; set; }
        public bool RateUpdate { get; set; }
    }
}
