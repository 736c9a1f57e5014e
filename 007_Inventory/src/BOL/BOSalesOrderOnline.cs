/*
 * Holds an online sales order's customer header and item list, and derives the transaction
 * discount and net total from the items' amounts and the discount rate.
 */
using System.Collections.Generic;
using System.Linq;
using BasicTools.BLL;
using BasicTools.DAL;

namespace Inventory.BOL {
    public class BOSalesOrderOnline {
        public string CustomerName { get; set; }
        public long CustomerNumber { get; set; }
        public string TransactionDate { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPlace { get; set; }
        public string CustomerPhone { get; set; }
        public string GSTNumber { get; set; }
        public int StateNumber { get; set; }
        public double TransDiscRate { get; set; }
        public double TransDiscAmount { get; set; }
        public double TransTotalAmount { get; set; }
        public List<BOSalesOrderItem> OrderItem { get; set; }

        public void TransCalculations() {
            double ItemTotalAmount = 0;
            try {
                // A null item list leaves both totals untouched, while an empty list sums to zero.
                if (OrderItem!=null) {
                    ItemTotalAmount = OrderItem.Sum(item => item.ItemTotalAmount);

                    // Example: items of 100 and 50 at a rate of 10 give a discount of 15 and a
                    // total of 135, before AmountRound is applied.
                    TransDiscAmount = BLCommon.AmountRound(ItemTotalAmount * TransDiscRate / 100);
                    TransTotalAmount = BLCommon.AmountRound(ItemTotalAmount - TransDiscAmount);
                }
            } catch (System.Exception) { }
        }

        public class BLBasicCommon : BLCommon {
            public BLBasicCommon() : base() { }
        }
    }


}
