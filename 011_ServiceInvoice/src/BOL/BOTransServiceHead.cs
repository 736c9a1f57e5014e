using System;
using System.Collections.Generic;
using TransTools.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Head of a service transaction (receipt, payment, quotation, credit and debit note): the
    /// customer as typed on the invoice, its tax details and the service lines. Each transaction
    /// type derives from it and names its own head and line tables.
    /// </summary>
    public class BOTransServiceHead : BOTransHead
    {
        public BOTransServiceHead() { }

        public BOTransServiceHead(int TypeNumber) : base(TypeNumber) { }

        /// <summary>
        /// Service lines of the invoice, saved after the head into TransServiceTableName.
        /// </summary>
        public List<BOTransServiceDetails> TransDetails { get; set; } = new List<BOTransServiceDetails>();

        /// <summary>
        /// True when saving also posts the invoice to the accounts (BLTransServiceHead.SaveAccounts).
        /// </summary>
        public bool AccountTransaction { get; set; }

        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        /// <summary>
        /// 1 cash, 2 credit, 3 card (eSalesType).
        /// </summary>
        public Int16 AccountType { get; set; }
        public string GSTNumber { get; set; }
        public string PANNumber { get; set; }
        public Int16 StateNumber { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerPlace { get; set; }
        public string CustomerPost { get; set; }
        public string ServiceStart { get; set; }
        public string ServiceStop { get; set; }
        public double RoundOffAmount { get; set; }
        public double OtherCharges { get; set; }
        public double DiscountAmount { get; set; }
        public double AdvanceAmount { get; set; }
        public string TransDescription { get; set; }
    }
}
