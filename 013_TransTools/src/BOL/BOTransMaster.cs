namespace TransTools.BOL
{
    /// <summary>
    /// Values shared by transaction heads and detail lines: series, year and number, the date
    /// (kept as text, as the data layers write it into their statements), amount and the ledger.
    /// </summary>
    public class BOTransMaster : BOTransBasic
    {
        public BOTransMaster()
        {
        }

        public BOTransMaster(int TypeNumber) : base(TypeNumber)
        {
        }

        public BOTransMaster(int TypeNumber, long HeadNumber) : base(TypeNumber)
        {
            TransHeadNumber = HeadNumber;
        }

        #region Properties
        /// <summary>
        /// True where one table holds several transaction types, so statements must also filter on
        /// TransTypeNumber.
        /// </summary>
        public virtual bool TransTypeColumnExist { get; set; }

        public int TransGroupNumber { get; set; }
        public int TransSubGroupNumber { get; set; }

        public int SeriesNumber { get; set; }
        public int YearNumber { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public double TransactionAmount { get; set; }
        public string TransactionRemarks { get; set; }

        /// <summary>
        /// The user's privilege string for the transaction, checked before saving and deleting.
        /// </summary>
        public string PrivilegeValue { get; set; }

        public long LedgerNumber { get; set; }
        public string LedgerCode { get; set; }
        public string LedgerName { get; set; }

        public string ItemDescription { get; set; }
        public string ItemLocation { get; set; }
        #endregion
    }
}
