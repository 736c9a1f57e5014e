namespace TransTools.BOL
{
    /// <summary>
    /// A transaction type's head table and its last and next numbers, as RefreshTransactionNumber
    /// finds them for the series.
    /// </summary>
    public class BOTransTable
    {
        #region Properties
        public int TransTypeNumber { get; set; }
        public int SeriesNumber { get; set; }
        public string TransactionTableName { get; set; }
        /// <summary>
        /// True where the head table holds several transaction types.
        /// </summary>
        public bool CommonTransTypeTable { get; set; }
        public long TransactionNumber { get; set; }
        public long TransNextNumber { get; set; }
        public string TransactionDate { get; set; }
        #endregion
    }
}
