/*
 * Defines a service master record: the overrides give the base master class its caption, table
 * name and the key, name and status column names, while the properties hold a service's amount,
 * rates, HSN data and ledger numbers.
 */
using System;
using System.Windows.Forms;
using MasterTools.BOL;
using GeneralTools;
using BasicTools;
using ServiceInvoice.BOL;
namespace ServiceInvoice.BOL
{
    public class BOMstrServices : BOMasterBasic
    {
        public override String MasterCaption
        {
            get { return "SERVICE"; }
        }
        public override String MasterTableName
        {
            get { return "MstrService"; }
        }
        public override String KeyField
        {
            get { return "ServiceNumber"; }
        }
        public override String NameField
        {
            get { return "ServiceName"; }
        }
        public override String StatusField
        {
            get { return "ServiceStatus"; }
        }
        public String ServiceRemarks { get; set; }
        public String ServiceCode { get; set; }
        /// <summary>
        /// The amount and rates are plain doubles with no range check, so any value, including
        /// negative ones, is stored as given.
        /// </summary>
        public double ServiceAmount { get; set; }
        public double DiscountRate { get; set; }
        /// <summary>
        /// The number and code are set separately; nothing here keeps them consistent.
        /// </summary>
        public long HSNNumber { get; set; }
        public String HSNCode { get; set; }
        public double GSTRate { get; set; }
        public double CessRate { get; set; }
        public double KFCRate { get; set; }
        public int ServiceTypeNumber { get; set; }
        public int LedgerNumberTaxable { get; set; }
        public int LedgerNumberInter { get; set; }
        public int LedgerNumberCentre { get; set; }
        public int LedgerNumberState { get; set; }
        /// <summary>
        /// Leaves every string null and every number zero until the caller sets it.
        /// </summary>
        public BOMstrServices() { }
    }
}
