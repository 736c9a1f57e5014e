/*
 * Represents a counter remittance, mapping the base header onto TransCounterRemittance keyed by
 * TransHeadNumber and holding its time, counter and user fields.
 */
using TransTools.BOL;

namespace Inventory.BOL
{
    public class BOTransCounterRemittance:BOTransHead 
    {
        public override string TransactionName
        {
            get { return "COUNTERREMITTANCE"; }
        }

        public override string TransactionTableName
        {
            get { return "TransCounterRemittance"; }
        }

        public override string TransDetailsTableName
        {
            // The header and detail names point at the same table, so a remittance has no separate
            // detail table.
            get { return "TransCounterRemittance"; }
        }

        public override string KeyColumnName
        {
            get { return "TransHeadNumber"; }
        }

        public string TransactionTime { get; set; }
        public string CounterName { get; set; }
        public string UserPassword { get; set; }
        public string UserAuthString { get; set; }
        public int UserNumberReceived { get; set; }
        public string UserNameReceived { get; set; }

        /// <summary>
        /// Unlike the collection classes, this passes no transaction type, so the base class's
        /// parameterless constructor runs.
        /// </summary>
        public BOTransCounterRemittance()
        {
        }
    }
}
