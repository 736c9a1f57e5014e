/*
 * Plain data holder for a transaction's head key, series, number and amount, with no behaviour of
 * its own.
 */
namespace TransTools.BOL
{
    public class BOBasicTransaction
    {
        #region Properties
        public long TransHeadNumber { get; set; }
        public int SeriesNumber { get; set; }
        public long TransactionNumber { get; set; }
        public double TransactionAmount { get; set; }
        #endregion
    }
}
