/*
 * Represents a collection transaction header. It maps the base header onto TransCollectionHead,
 * with detail rows in TransCollectionDetails joined on TransHeadNumber. It also holds the detail
 * list, a payment popup object for the cash tender, and the collection's totals and cash figures.
 */
using TransTools.BOL;
using System.Collections.Generic;
using Inventory.BLL;

namespace Inventory.BOL
{
    public class BOTransCollectionHead : BOTransHead
    {
        /// <summary>
        /// Created with the header, so it exists before any tender data is filled in.
        /// </summary>
        public BOPaymentPopup CashTender = new BOPaymentPopup();
        
        /// <summary>
        /// Each detail row names the same detail table and key column as this header, so head and
        /// rows join on TransHeadNumber.
        /// </summary>
        public List<BOTransCollectionDetails> TransDetails = new List<BOTransCollectionDetails>();

        /// <summary>
        /// Passes the same TransTypes.Collection value as BOTransCollectionDetails, so the header
        /// and its rows share one transaction type.
        /// </summary>
        public BOTransCollectionHead():base(TransTypes.Collection)
        {
              
        }

        public override string TransactionName
        {
            get { return "COLLECTIONHEAD"; }
        }

        public override string TransactionTableName
        {
            get { return "TransCollectionHead"; }
        }

        public override string TransDetailsTableName
        {
            get { return "TransCollectionDetails"; }
        }

        public override string KeyColumnName
        {
            get { return "TransHeadNumber"; }
        }

        public override long PrivilegeNumber
        {
            get { return 21333; }
        }

        public int AccountType { get; set; }
        public string CustomerPhone { get; set; }
        public string CounterName { get; set; }
        public double NetAmount { get; set; }
        public double DiscountRate { get; set; }
        public double DiscountAmount { get; set; }
        public double RoundOffAmount { get; set; }
        public double TenderCash { get; set; }
        public double BalanceCash { get; set; }
    }
}
