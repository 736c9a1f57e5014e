/*
 * Holds data for six labels in one object, one slot per suffix _01 to _06. Each slot repeats the
 * same nineteen fields: identity, codes, unit, a byte label count, seven string prices, two string
 * dates and print text. There is no array or indexer, so code that fills or reads a slot must name
 * each property with its suffix, and a new field has to be added six times to keep the slots
 * alike. A slot that is never filled keeps its defaults, zero for numbers and null for strings,
 * and readers must allow for that.
 */
using System;

namespace Inventory.BOL
{
    public class BOBarCodeRows
    {
        /// <summary>
        /// The first slot's item number is named ItemNumber_0_01, not ItemNumber_01, so code that
        /// builds property names from the _NN pattern has to treat this one apart.
        /// </summary>
        public Int64 ItemNumber_0_01 { get; set; }

        public string ItemName_01 { get; set; }

        public string BatchCode_01 { get; set; }

        public string ItemCode_01 { get; set; }

        public string BARCode_01 { get; set; }

        public string EANCode_01 { get; set; }

        public string UnitName_01 { get; set; }

        /// <summary>
        /// A byte, so an int count must be cast to fit; an unchecked cast keeps only the low byte,
        /// so 300 becomes 44.
        /// </summary>
        public byte LabelCount_01 { get; set; }

        /// <summary>
        /// Prices are strings, stored as whatever text the caller formats, with no numeric check.
        /// </summary>
        public string UnitPrice_01 { get; set; }
        
        public string MaxPrice_01 { get; set; }

        public string RetailPrice_01 { get; set; }

        public string MemberPrice_01 { get; set; }

        public string DealerPrice_01 { get; set; }

        public string BranchPrice_01 { get; set; }

        public string MinPrice_01 { get; set; }

        /// <summary>
        /// Dates are strings with no enforced format.
        /// </summary>
        public string PackedDate_01 { get; set; }
        
        public string ExpiryDate_01 { get; set; }

        public string PrintCode_01 { get; set; }

        public string PrintName_01 { get; set; }

        /// <summary>
        /// Second slot, with the same fields and types as the first under suffix _02.
        /// </summary>
        public Int64 ItemNumber_02 { get; set; }

        public string ItemName_02 { get; set; }

        public string BatchCode_02 { get; set; }

        public string ItemCode_02 { get; set; }

        public string BARCode_02 { get; set; }

        public string EANCode_02 { get; set; }

        public string UnitName_02 { get; set; }
        
        public byte LabelCount_02 { get; set; }

        public string UnitPrice_02 { get; set; }
        
        public string MaxPrice_02 { get; set; }

        public string RetailPrice_02 { get; set; }

        public string MemberPrice_02 { get; set; }

        public string DealerPrice_02 { get; set; }

        public string BranchPrice_02 { get; set; }

        public string MinPrice_02 { get; set; }

        public string PackedDate_02 { get; set; }

        public string ExpiryDate_02 { get; set; }
        
        public string PrintCode_02 { get; set; }
        
        public string PrintName_02 { get; set; }

        /// <summary>
        /// Third slot, same layout under suffix _03.
        /// </summary>
        public Int64 ItemNumber_03 { get; set; }

        public string ItemName_03 { get; set; }

        public string BatchCode_03 { get; set; }

        public string ItemCode_03 { get; set; }

        public string BARCode_03 { get; set; }

        public string EANCode_03 { get; set; }

        public string UnitName_03 { get; set; }

        public byte LabelCount_03 { get; set; }

        public string UnitPrice_03 { get; set; }

        public string MaxPrice_03 { get; set; }

        public string RetailPrice_03 { get; set; }

        public string MemberPrice_03 { get; set; }

        public string DealerPrice_03 { get; set; }

        public string BranchPrice_03 { get; set; }

        public string MinPrice_03 { get; set; }

        public string PackedDate_03 { get; set; }

        public string ExpiryDate_03 { get; set; }
        
        public string PrintCode_03 { get; set; }
        
        public string PrintName_03 { get; set; }

        /// <summary>
        /// Fourth slot, same layout under suffix _04.
        /// </summary>
        public Int64 ItemNumber_04 { get; set; }

        public string ItemName_04 { get; set; }

        public string BatchCode_04 { get; set; }

        public string ItemCode_04 { get; set; }

        public string BARCode_04 { get; set; }

        public string EANCode_04 { get; set; }

        public string UnitName_04 { get; set; }

        public byte LabelCount_04 { get; set; }

        public string UnitPrice_04 { get; set; }

        public string MaxPrice_04 { get; set; }

        public string RetailPrice_04 { get; set; }

        public string MemberPrice_04 { get; set; }

        public string DealerPrice_04 { get; set; }

        public string BranchPrice_04 { get; set; }

        public string MinPrice_04 { get; set; }

        public string PackedDate_04 { get; set; }

        public string ExpiryDate_04 { get; set; }

        public string PrintCode_04 { get; set; }

        public string PrintName_04 { get; set; }

        /// <summary>
        /// Fifth slot, same layout under suffix _05.
        /// </summary>
        public Int64 ItemNumber_05 { get; set; }

        public string ItemName_05 { get; set; }

        public string BatchCode_05 { get; set; }

        public string ItemCode_05 { get; set; }

        public string BARCode_05 { get; set; }

        public string EANCode_05 { get; set; }

        public string UnitName_05 { get; set; }

        public byte LabelCount_05 { get; set; }

        public string UnitPrice_05 { get; set; }

        public string MaxPrice_05 { get; set; }

        public string RetailPrice_05 { get; set; }

        public string MemberPrice_05 { get; set; }

        public string DealerPrice_05 { get; set; }

        public string BranchPrice_05 { get; set; }

        public string MinPrice_05 { get; set; }

        public string PackedDate_05 { get; set; }

        public string ExpiryDate_05 { get; set; }

        public string PrintCode_05 { get; set; }

        public string PrintName_05 { get; set; }

        /// <summary>
        /// Sixth and last slot, so a seventh label needs a second instance of this class.
        /// </summary>
        public Int64 ItemNumber_06 { get; set; }

        public string ItemName_06 { get; set; }

        public string BatchCode_06 { get; set; }

        public string ItemCode_06 { get; set; }

        public string BARCode_06 { get; set; }

        public string EANCode_06 { get; set; }

        public string UnitName_06 { get; set; }

        public byte LabelCount_06 { get; set; }

        public string UnitPrice_06 { get; set; }

        public string MaxPrice_06 { get; set; }

        public string RetailPrice_06 { get; set; }

        public string MemberPrice_06 { get; set; }

        public string DealerPrice_06 { get; set; }

        public string BranchPrice_06 { get; set; }

        public string MinPrice_06 { get; set; }

        public string PackedDate_06 { get; set; }

        public string ExpiryDate_06 { get; set; }

        public string PrintCode_06 { get; set; }

        public string PrintName_06 { get; set; }
    }
}
