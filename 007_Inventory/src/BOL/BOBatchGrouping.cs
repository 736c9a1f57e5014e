/*
 * Carries a table of batch numbers and the group type and element they are assigned to.
 */
using System.Data;

namespace Inventory.BOL
{
    public class BOBatchGrouping
    {
        public DataTable BatchNumbers { get; set; }
        public int GroupTypeNumber { get; set; }
        public long GroupElementNumber { get; set; }
       
    }
}
