/*
 * Describes the member-deposit transaction head, stored in TransMemberHead and keyed by
 * TransHeadNumber, which carries its detail rows as BOTransMemberDetails objects in
 * TransMemberDetails, the table the details type also names.
 */
using System;
using System.Collections.Generic;

namespace Member.BOL
{
    /// <summary>
    /// Business Object for the Member Transactions : Member Deposit
    /// </summary>
    public class BOTransMemberHead : TransTools.BOL.BOTransHead
    {

        #region Transaction Head Details
        public override string TransactionName { get { return "MEMBERHEAD"; } }

        public override string TransactionTableName { get { return "TransMemberHead"; } }

        public override string TransDetailsTableName { get { return "TransMemberDetails"; } }

        public override string KeyColumnName { get { return "TransHeadNumber"; } }
        #endregion

        public long LedgerNumberBook { get; set; }
        public long LedgerNumberHead { get; set; }

        /// <summary>
        /// Starts empty on each new head, so rows can be added without creating the list first.
        /// </summary>
        public List<BOTransMemberDetails> TransDetails = new List<BOTransMemberDetails>();
    }
}
