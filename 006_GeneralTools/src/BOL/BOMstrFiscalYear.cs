/*
 * Holds one row of the MstrFiscalYear table: the year's number, code, description, start and stop
 * dates and an opening stock date, plus byte-typed current, locked and delete-confirmation values
 * and an EditMode setting. The class does not derive from BOMasterBasic.
 */
namespace GeneralTools.BOL
{
    using System;

    public class BOMstrFiscalYear
    {
        #region Table Structure
        /// <summary>
        /// With no base class, these three are ordinary read-only properties, not overrides, and
        /// have no NameField partner.
        /// </summary>
        public string MasterCaption { get { return "FINANCIAL YEAR"; } }
        public string MasterTableName { get { return "MstrFiscalYear"; } }
        public string KeyField { get { return "YearNumber"; } }

        public bool EditMode { get; set; }
        public int YearNumber { get; set; }
        public string YearCode { get; set; }
        public string YearDescription { get; set; }
        /// <summary>
        /// Nothing here checks that YearStartDate comes before YearStopDate.
        /// </summary>
        public DateTime YearStartDate { get; set; }
        public DateTime YearStopDate { get; set; }
        public DateTime OpeningStock { get; set; }
        public byte CurrentYear { get; set; }
        public byte YearLocked { get; set; }
        public string YearRemarks { get; set; }
        public byte DelConfirmation { get; set; }
        #endregion
    }
}
