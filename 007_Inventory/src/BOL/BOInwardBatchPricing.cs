/*
 * Carries one batch's item, quantity, price, expiry and code values as a plain property bag with
 * no logic.
 */
using System;

namespace Inventory.BOL
{
    public class BOInwardBatchPricing
    {
        public Int64 ItemNumber { get; set; }

        public Int64 BatchNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// MaxPrice is a string while RetailPrice and ItemCostPrice are doubles, so comparing them
        /// needs a parse first.
        /// </summary>
        public string MaxPrice { get; set; }

        public double RetailPrice { get; set; }

        public double ItemCostPrice { get; set; }

        public string ExpiryDate { get; set; }

        public string PackCode { get; set; }

        public string BatchCode { get; set; }

        public string BatchName { get; set; }

        public string EANCode { get; set; }
    }

    
}
