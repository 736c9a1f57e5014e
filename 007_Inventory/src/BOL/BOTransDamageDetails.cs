/*
 * Describes one damage-detail row on top of BOTransDetails. The overrides fix its transaction
 * name, table name and key column. The properties carry the row's item, unit, batch, quantity,
 * tax, cess and cost figures.
 */
using System;
using TransTools.BOL;

namespace Inventory.BOL
{
    public class BOTransDamageDetails : BOTransDetails
    {
        public override string TransactionName { get { return "DAMAGEDETAILS"; } }
        public override string TransactionTableName { get { return "TransDamageDetails"; } }
        /// <summary>
        /// Returns the same name as TransactionTableName, so both resolve to TransDamageDetails.
        /// </summary>
        public override string TransDetailsTableName { get { return TransactionTableName; } }
        /// <summary>
        /// Detail rows are matched to their head through TransHeadNumber.
        /// </summary>
        public override string KeyColumnName { get { return "TransHeadNumber"; } }

        #region MasterDetails
        public Int64 ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public int UnitNumber { get; set; }
        public string UnitCode { get; set; }
        public Int64 BatchNumber { get; set; }
        public string BatchCode { get; set; }

        public double ItemUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemNetAmount { get; set; }
        public double SalesTaxRate { get; set; }
        public double SalesTaxAmount { get; set; }
        public double ItemCessRate { get; set; }
        public double ItemCessAmount { get; set; }
        public double ItemTotalAmount { get; set; }
        public double ItemCostRate { get; set; }
        public double ItemCostAmount { get; set; }
        public double ItemKFCRate { get; set; }
        public double ItemKFCAmount { get; set; }
        public string ItemRemarks { get; set; }
        public Int64 HSNNumber { get; set; }

        public string ValidationNote { get; set; }
        #endregion
    }
}
