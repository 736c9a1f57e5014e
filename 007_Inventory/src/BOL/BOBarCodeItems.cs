/*
 * Holds one item's label data as a plain property bag with no logic: identity and codes, unit and
 * quantity, prices, dates, print text, supplier and legal-unit values. Nothing here validates or
 * links the values, and until a caller sets them numbers read zero and strings read null.
 */
using System;

namespace Inventory.BOL
{
    public class BOBarCodeItems
    {
        public Int64 ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemCode { get; set; }

        public string BatchCode { get; set; }

        public string PackCode { get; set; }

        public string BARCode { get; set; }

        public string EANCode { get; set; }

        public string UnitName { get; set; }

        /// <summary>
        /// A byte, so only 0 to 255 fit, and assigning an int needs an explicit cast.
        /// </summary>
        public byte UnitType { get; set; }

        /// <summary>
        /// A double, so fractional quantities such as 0.5 are allowed, unlike the int LabelCount
        /// below.
        /// </summary>
        public double Quantity { get; set; }

        public int LabelCount { get; set; }

        /// <summary>
        /// Prices are held as strings, so any arithmetic needs a parse first.
        /// </summary>
        public string UnitPrice { get; set; }

        public string USPAmount { get; set; }

        public string MaxPrice { get; set; }

        public string MRPCache { get; set; }

        public string CostPrice { get; set; }

        public string RetailPrice { get; set; }

        public string MemberPrice { get; set; }

        public string DealerPrice { get; set; }

        public string BranchPrice { get; set; }

        public string MinPrice { get; set; }

        public string PackedDate { get; set; }

        public string ExpiryDate { get; set; }

        /// <summary>
        /// An int day count kept apart from the ExpiryDate string; nothing here keeps the two in
        /// step.
        /// </summary>
        public int ExpiryDays { get; set; }

        public string PrintCode { get; set; }

        public string PrintName { get; set; }

        public string ItemRemarks { get; set; }

        public string Description { get; set; }

        public string PrintTime { get; set; }

        public string PrintDate { get; set; }

        public string BestConsume { get; set; }

        public string Ingredients { get; set; }

        public string NutritionValue { get; set; }

        public Int64 SupplierNumber { get; set; }

        public string SupplierCode { get; set; }

        public string LegalUnitName { get; set; }

        public double LegalQuantity { get; set; }

        public string LegalBasicUnit { get; set; }

        public double LegalBasicSize { get; set; }
    }
}
