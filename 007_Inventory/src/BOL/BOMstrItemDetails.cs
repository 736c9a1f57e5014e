/*
 * Most derived item master class, mapped to MstrItemDetails with ItemNumber as key. It adds split
 * GST rates, stock limits, expenses, byte permission flags, opening values and legal measure
 * details. It inherits every price, code, batch and unit field from the chain above, and privilege
 * number 11301 from BOMstrItemBasic.
 */
using MasterTools.BOL;
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class BOMstrItemDetails : BOMstrItems
    {
        public override string MasterCaption { get { return "ITEMDETAILS"; } }
        public override string MasterTableName { get { return "MstrItemDetails"; } }
        public override string KeyField { get { return "ItemNumber"; } }

        public double SGSTRate { get; set; }
        public double CGSTRate { get; set; }
        public double IGSTRate { get; set; }
        public double StockMinimum { get; set; }
        public double StockMaximum { get; set; }
        public double StockReorder { get; set; }
        public string ItemDescription { get; set; }
        public string ItemLocation { get; set; }
        public string PackingCode { get; set; }
        public double WastageQuantity { get; set; }
        public double PackingExpense { get; set; }
        public double SalesExpense { get; set; }
        public double OtherExpenses { get; set; }
        public byte LetMRPGreater { get; set; }
        public byte LetMOPLess { get; set; }
        public byte LetCostLess { get; set; }
        public byte LetZeroStock { get; set; }
        public int SeriesNumber { get; set; }
        public byte BatchEnabled { get; set; }
        public byte BatchListCount { get; set; }
        public byte StockPointNumber { get; set; }
        public int ManufactureNumber { get; set; }
        public string ManufactureName { get; set; }
        /// <summary>
        /// Declared int, this hides the long LedgerNumberSupplier of BOMstrItemBatch; a reference
        /// typed as BOMstrItemBatch reads that other, separate value.
        /// </summary>
        public int LedgerNumberSupplier { get; set; }
        public double OpeningStock { get; set; }
        public double OpeningCost { get; set; }
        public double OpeningPrice { get; set; }
        public byte RawMaterial { get; set; }
        public byte ProductionItem { get; set; }
        public byte FinishedItem { get; set; }
        public string LegalUnitName { get; set; }
        public double LegalQuantity { get; set; }
        public string LegalBasicUnit { get; set; }
        public double LegalBasicSize { get; set; }


         /// <summary>
         /// There is no initializer, so this list is null until a caller assigns one.
         /// </summary>
         public List<BOMstrItemUnits> ItemUnits { get; set; }

    }
}
