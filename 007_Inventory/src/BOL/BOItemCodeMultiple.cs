/*
 * Wraps a list of item code master entries; the list is null until assigned.
 */
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class BOItemCodeMultiple
    {
        public List<BOItemCodeMaster> MultipleCode { get; set; }
    }
}
