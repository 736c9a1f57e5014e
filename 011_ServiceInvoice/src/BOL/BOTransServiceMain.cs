/*
 * Holds the header of a service transaction. It derives from BOTransHead, passes 125 to the base
 * constructor, and overrides the transaction, table, details-table and key-column name properties
 * with constant strings. Everything else is a set of customer, ledger, agent, member, service,
 * product and amount fields with no logic of their own.
 */
using System;
using TransTools.BOL;
namespace ServiceInvoice.BOL
{
    public class BOTransServiceMain : BOTransHead
    {
        //=====================================================================
        public BOTransServiceMain() : base(125) { }
        //=====================================================================
        public override string TransactionName { get { return m_TransactionName; } }
        const string m_TransactionName = "SERVICEMAIN";

        public override string TransactionTableName { get { return m_TransactionTableName; } }
        const string m_TransactionTableName = "TransServiceMain";

        public override string TransDetailsTableName { get { return m_TransDetTableName; } }
        const string m_TransDetTableName = "TransServiceMain";

        public override string KeyColumnName { get { return m_KeyColumnName; } }
        const string m_KeyColumnName = "TransHeadNumber";

        //=====================================================================
        public string HouseName { get; set; }
        /// <summary>
        /// Plain auto-properties with no checks, so strings stay null until they are assigned.
        /// </summary>
        public string CustomerPlace { get; set; }
        public string CustomerPost { get; set; }
        public string PostalCode { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Numbers are Int64 and default to 0. Each number's paired name is set separately, and
        /// nothing here keeps the two in step.
        /// </summary>
        public Int64 LedgerNumberBook { get; set; }

        public Int64 LedgerNumberHead { get; set; }
        public string LedgerNameHead { get; set; }
        public Int64 LedgerNumberAgent { get; set; }
        public string LedgerNameAgent { get; set; }
        public double CommissionAmount { get; set; }
        public double DiscountAmount { get; set; }

        public Int64 MemberNumber { get; set; }
        public string MemberName { get; set; }
        public Int64 ServiceNumber { get; set; }
        public string ServiceName { get; set; }

        public Int64 ProductNumber { get; set; }
        public string ProductName { get; set; }

        public string TransDescription { get; set; }
        public double AmountReceived { get; set; }
        public double CommissionPaid { get; set; }
        /// <summary>
        /// Nothing here derives the words from any amount, so the caller must set them.
        /// </summary>
        public string AmountInWords { get; set; }
    }
}
