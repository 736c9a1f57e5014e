namespace TransTools.BOL
{
    /// <summary>
    /// Least part of every transaction object (head, details, search): the type, the key and the
    /// table names that the data layers build their statements from. Derived objects override the
    /// names; a search object sets them.
    /// </summary>
    public class BOTransBasic
    {
        /// <summary>
        /// Transaction type numbers the member module reads from its shared tables
        /// (eTransTypes: MemberAccounts, FeeSubscription, FeePenaltyCredit, FeePenaltyReceipt).
        /// </summary>
        public enum TransactionType
        {
            MemberDeposit = 601,
            MemberSubscription = 602,
            MemberPenaltyPaid = 612,
            MemberPenalty = 613
        }

        public BOTransBasic()
        {
        }

        public BOTransBasic(int TypeNumber)
        {
            TransTypeNumber = TypeNumber;
        }

        #region Properties
        public virtual string TransactionName { get; set; }
        public virtual string TransactionTableName { get; set; }
        public virtual string TransDetailsTableName { get; set; }
        public virtual string TransServiceTableName { get; set; }
        public virtual string KeyColumnName { get; set; }

        public bool EditMode { get; set; }
        public int TransTypeNumber { get; set; }
        public long TransHeadNumber { get; set; }

        /// <summary>
        /// Zero reads the local database; any other number names the data server to import from.
        /// </summary>
        public int ServerNumber { get; set; }
        public int TransTypeImport { get; set; }
        public long TransHeadImport { get; set; }
        /// <summary>
        /// True when saving the transaction also updates the item masters (cost, price, supplier).
        /// </summary>
        public bool UpdateMaster { get; set; }
        #endregion
    }
}
