namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the document series master for the generic group master code: its table and field
    /// names, plus privilege 11101.
    /// </summary>
    public class BOMstrSeries : MasterTools.BOL.BOMasterGroup
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "SERIES"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrSeries"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "SeriesNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "SeriesName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "SeriesStatus"; }
        }
        public override string CodeField  // Returns the Field Name of Code Field
        {
            get { return "SeriesCode"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "SeriesRemarks"; }
        }
        public override string GroupField  // Returns the Field Name of Group Field
        {
            // SeriesTypeNumber acts as the grouping field for series.
            get { return "SeriesTypeNumber"; }
        }



        public override long PrivilegeNumber
        {
            get { return (11101); }
        }

        // Series type numbers (SeriesTypeNumber, see eSeriesType): a state series is taxed, an
        // English series is an estimate with no tax.
        public const byte SERIES_TYPE_STATE = (byte)eSeriesType.TaxSeries;
        public const byte SERIES_TYPE_ENGLISH = (byte)eSeriesType.Estimate;

        /// <summary>
        /// Flags stored as byte values, set by callers.
        /// </summary>
        public byte GSTINRequired { get; set;}
        public byte PhoneRequired { get; set; }

        public BOMstrSeries()
        {
            // The Group is set here so it is never null after construction.
            this.Group = new MasterTools.BOL.BOMasterBasic();
        }
    }

    /// <summary>
    /// A holder for a series type and its two requirement flags.
    /// </summary>
    public class BOSeriesDetails
    {
        public byte SeriesTypeNumber { get; set; }
        public byte GSTINRequired { get; set; }
        public byte PhoneRequired { get; set; }
    }
}
