using System;

namespace TransTools.BOL
{
    /// <summary>
    /// Search criteria for the transaction listings. DateCondition, NumberCondition and
    /// FilterEnabled switch on the date range, the number range and the text and amount filters.
    /// </summary>
    public class BOTransSearch : BOTransBasic
    {
        public BOTransSearch()
        {
        }

        public BOTransSearch(int TypeNumber) : base(TypeNumber)
        {
        }

        #region Properties
        public int SeriesNumber { get; set; }
        /// <summary>
        /// A transaction number to find; zero lists all.
        /// </summary>
        public long TransKeyNumber { get; set; }

        public bool DateCondition { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime StopDate { get; set; }

        public bool NumberCondition { get; set; }
        public long StartNumber { get; set; }
        public long StopNumber { get; set; }

        public bool FilterEnabled { get; set; }
        public string FilterLedger { get; set; }
        public string FilterPhone { get; set; }
        public string FilterRemarks { get; set; }
        public double FilterAmount1 { get; set; }
        public double FilterAmount2 { get; set; }

        /// <summary>
        /// Leaves out the transactions already imported into another.
        /// </summary>
        public bool ExcludeImported { get; set; }
        #endregion
    }
}
