/*
 * Maps one transaction type number to the names of its main, details and service tables.
 */
using System;

namespace Inventory.BOL
{
    public class BOTransTablesNames
    {
        public Int32 TransTypeNumber { get; set; }
        public String TransactionTableName { get; set; }
        public String TransDetailsTableName { get; set; }
        public String TransServiceTableName { get; set; }

    }
}
