namespace Member.BOL
{
    /// <summary>
    /// Business Object for the Member Transaction : Member Deposit
    /// </summary>
    public class BOTransMemberDetails : TransTools.BOL.BOTransDetails
    {
        #region Transaction Details
        /// <summary>
        /// The head and detail table names are the same because detail rows are stored on their
        /// own.
        /// </summary>
        public override string TransactionName { get { return "MEMBERDETAILS"; } }

        public override string TransactionTableName { get { return "TransMemberDetails"; } }

        public override string TransDetailsTableName { get { return "TransMemberDetails"; } }

        public override string KeyColumnName { get { return "TransHeadNumber"; } }
        #endregion

        public long MemberNumber { get; set; }
        public string MemberName { get; set; }
        /// <summary>
        /// Receipt and payment are separate columns; a line normally fills one and leaves the other
        /// at zero.
        /// </summary>
        public double ReceiptAmount { get; set; }
        public double PaymentAmount { get; set; }
    }
    #region Member Charges

    /// <summary>
    /// Business Object for the Member Transaction : Member Subscription
    /// </summary>
    public class BOTransMemberCharges : TransTools.BOL.BOTransHead
    {
        /// <summary>
        /// The type number tells charge kinds apart inside one table, for example 602 for
        /// subscriptions and 613 for penalties.
        /// </summary>
        public BOTransMemberCharges(int TypeNumber)
            : base(TypeNumber)
        { }
        #region Transaction Head Details
        public override string TransactionName { get { return "MEMBERCHARGES"; } }

        public override string TransactionTableName { get { return "TransMemberCharges"; } }
        /// <summary>
        /// As there is single table for all Charges
        /// </summary>
        public override string TransDetailsTableName { get { return "TransMemberCharges"; } }

        /// <summary>
        /// The Charges table holds the TransTypeNumber column
        /// </summary>
        public override bool TransTypeColumnExist { get { return true; } }

        public override string KeyColumnName { get { return "TransHeadNumber"; } }
        #endregion
        public long LedgerNumberBook { get; set; }
        public string MemberCode { get; set; }
        public long MemberNumber { get; set; }
        public double MemberAmount { get; set; }
        /// <summary>
        /// Charge periods are held as strings, so their date format must match what the charge
        /// table stores.
        /// </summary>
        public string SubscriptionStart { get; set; }
        public string SubscriptionStop { get; set; }
    }

    //Member Subscription
    public class BOTransMemberSubscription : BOTransMemberCharges
    {
        public BOTransMemberSubscription()
            : base(602)
        { }
    }
    //Member Penalties
    public class BOTransMemberPenalties : BOTransMemberCharges
    {
        public BOTransMemberPenalties()
            : base(613)
        { }
    }


    /// <summary>
    /// For getting the Charges Details - StartDate, StopDate, Amount
    /// </summary>
    public class MemberChargeLatest
    {
        /// <summary>
        /// False means the member has no latest charge and the date and amount fields carry no
        /// meaning.
        /// </summary>
        public bool IsCharged { get; set; }
        public long MemberNumber { get; set; }
        public string ChargeStart { get; set; }
        public string ChargeStop { get; set; }
        public double MemberAmount { get; set; }

    }
    #endregion
}
