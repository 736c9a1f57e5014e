namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the stock point master, under privilege 11105, with the server and ledger it
    /// belongs to.
    /// </summary>
    public class BOMstrStockPoints : MasterTools.BOL.BOMasterDetail
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "STOCKPOINTS"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrStockPoints"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "StockPointNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "StockPointName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "StockPointStatus"; }
        }
        public override string CodeField  // Returns the Field Name of Code Field
        {
            get { return "StockPointCode"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "StockPointRemarks"; }
        }

        public override long PrivilegeNumber
        {
            get { return (11105); }
        }
        public long ServerNumber { get; set; }
        public long LedgerNumber { get; set; }
        /// <summary>
        /// LedgerName is carried next to LedgerNumber. Nothing here keeps the two in step.
        /// </summary>
        public string LedgerName { get; set; }
    }
}
