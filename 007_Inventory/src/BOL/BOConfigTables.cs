/*
 * Defines two small business-layer types for the inventory module. BOConfigTables holds a
 * configuration table name and up to three key field names, which callers set and read through
 * auto-properties. TransInventoryColumns builds the column layout of the sales grid as a fixed
 * table of strings. It combines the shared transaction columns from eColTransBasic with the sales
 * columns from eColTransSales, and inserts the current tax caption from BOGeneralOption when it is
 * called.
 */
using System;
using TransTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Has no behaviour, and every property is a string that starts as null, so a caller that uses
    /// fewer key fields leaves the rest null.
    /// </summary>
    public class BOConfigTables
    {
        public string ConfigTable { get; set; }
        /// <summary>
        /// KeyField_01 to KeyField_03 name up to three key columns of ConfigTable, and nothing here
        /// checks that they are filled in order.
        /// </summary>
        public string KeyField_01 { get; set; }
        public string KeyField_02 { get; set; }
        public string KeyField_03 { get; set; }
    }

    /// <summary>
    /// Supplies grid column definitions as string matrices, and each call builds a fresh array, so
    /// a caller can change what it gets without affecting later calls.
    /// </summary>
    public class TransInventoryColumns
    {
        //Grid Columns
        public string[,] GridColumnSales()
        {
            string[,] strColumns;
            // Convert.ToInt16 on each enum value and the TaxCaption lookup are the steps that can
            // throw here; for example, an enum value outside the Int16 range ends in the catch
            // below.
            try
            {                
                // The result is a 40 by 5 array, with 8 common rows followed by 32 sales rows, so
                // the array position comes from row order and not from the index cell. The index
                // cell is the enum value as text, so a member with value 12 gives "12". Several
                // widths are "0". The Salesman row pairs the literal name LedgerCode with the
                // value of eColTransSales.LedgerName.
                strColumns = new string[,]
                {
                    //ColumnName - 0, ColumnIndex - 1, ColumnCaption - 2, ColumnWidth - 3, NewColumnName - 4
                    //Common Columns SL To ExpDate
                    { eColTransBasic.SlNumber.ToString(), Convert.ToInt16(eColTransBasic.SlNumber).ToString(), "SlNo", "40", "SlNumber"},
                    { eColTransBasic.ItemCode.ToString(), Convert.ToInt16(eColTransBasic.ItemCode).ToString(), "Code", "100", "ItemCode"},
                    { eColTransBasic.ItemName.ToString(), Convert.ToInt16(eColTransBasic.ItemName).ToString(), "Item", "250", ""},
                    { eColTransBasic.ItemRemarks.ToString(), Convert.ToInt16(eColTransBasic.ItemRemarks).ToString(), "Remarks", "0", ""},
                    { eColTransBasic.BatchCode.ToString(), Convert.ToInt16(eColTransBasic.BatchCode).ToString(), "BatchCode", "0", ""},
                    { eColTransBasic.UnitCode.ToString(), Convert.ToInt16(eColTransBasic.UnitCode).ToString(), "Unit", "0", "0"},
                    { eColTransBasic.HSNCode.ToString(), Convert.ToInt16(eColTransBasic.HSNCode).ToString(), "HSNC", "100" ,"HSNCode"},
                    { eColTransBasic.ExpiryDate.ToString(), Convert.ToInt16(eColTransBasic.ExpiryDate).ToString(), "ExpiryDate", "0", ""},

                    //Sales Columns
                    { eColTransSales.PriceType.ToString(), Convert.ToInt16(eColTransSales.PriceType).ToString(), "PType", "50", "PriceType"},
                    { eColTransSales.MRPrice.ToString(), Convert.ToInt16(eColTransSales.MRPrice).ToString(), "MRP", "0", "MRPrice"},
                    { eColTransSales.Quantity.ToString(), Convert.ToInt16(eColTransSales.Quantity).ToString(), "Quantity", "80", "ItemQuantity"},
                    { eColTransSales.DiscQuantity.ToString(), Convert.ToInt16(eColTransSales.DiscQuantity).ToString(), "Free", "0", "DiscQuantity"},
                    { eColTransSales.UnitPriceInc.ToString(), Convert.ToInt16(eColTransSales.UnitPriceInc).ToString(), "Price(Incl)", "100", "UnitPriceInc"},
                    { eColTransSales.UnitPriceExc.ToString(), Convert.ToInt16(eColTransSales.UnitPriceExc).ToString(), "Price(Excl)", "100", "UnitPriceExc"},
                    { eColTransSales.ExtraPrice.ToString(), Convert.ToInt16(eColTransSales.ExtraPrice).ToString(), "ExtraPrice", "0", ""},
                    { eColTransSales.NetUnitPrice.ToString(), Convert.ToInt16(eColTransSales.NetUnitPrice).ToString(), "NetPrice", "0", "NetUnitPrice"},
                    { eColTransSales.GrossAmount.ToString(), Convert.ToInt16(eColTransSales.GrossAmount).ToString(), "GrossAmount", "100", "GrossAmount"},
                    { eColTransSales.DiscRate.ToString(), Convert.ToInt16(eColTransSales.DiscRate).ToString(), "Disc%", "50", ""},
                    { eColTransSales.DiscAmount.ToString(), Convert.ToInt16(eColTransSales.DiscAmount).ToString(), "DiscAmt", "70", ""},
                    { eColTransSales.SpDiscRate.ToString(), Convert.ToInt16(eColTransSales.SpDiscRate).ToString(), "SpDisc%", "0", ""},
                    { eColTransSales.SpDiscAmount.ToString(), Convert.ToInt16(eColTransSales.SpDiscAmount).ToString(), "SpDiscAmt", "0", ""},
                    { eColTransSales.NetAmount.ToString(), Convert.ToInt16(eColTransSales.NetAmount).ToString(), "NetAmount", "100", ""},
                    { eColTransSales.GSTRate.ToString(), Convert.ToInt16(eColTransSales.GSTRate).ToString(), BOGeneralOption.TaxCaption + " %", "50", "GSTRate"},
                    { eColTransSales.GSTAmount.ToString(), Convert.ToInt16(eColTransSales.GSTAmount).ToString(), BOGeneralOption.TaxCaption + " Amt", "70", ""},
                    { eColTransSales.CessRate.ToString(), Convert.ToInt16(eColTransSales.CessRate).ToString(), "Cess%", "50", ""},
                    { eColTransSales.CessAmount.ToString(), Convert.ToInt16(eColTransSales.CessAmount).ToString(), "CessAmt", "70", ""},
                    { eColTransSales.AddCessRate.ToString(), Convert.ToInt16(eColTransSales.AddCessRate).ToString(), "AddCess", "50", ""},
                    { eColTransSales.AddCessAmount.ToString(), Convert.ToInt16(eColTransSales.AddCessAmount).ToString(), "AddCessAmt", "70", ""},                
                    { eColTransSales.TotalAmount.ToString(), Convert.ToInt16(eColTransSales.TotalAmount).ToString(), "TotalAmount", "100", ""},
                    { eColTransSales.ItemCostAmount.ToString(), Convert.ToInt16(eColTransSales.ItemCostAmount).ToString(), "ItemCostAmount", "0", ""},
                    { eColTransSales.ItemIncenRate.ToString(), Convert.ToInt16(eColTransSales.ItemIncenRate).ToString(), "Inventive%", "0", ""},
                    { eColTransSales.ItemCommRate.ToString(), Convert.ToInt16(eColTransSales.ItemCommRate).ToString(), "Commission%", "0", ""},
                    { "LedgerCode", Convert.ToInt16(eColTransSales.LedgerName).ToString(), "Salesman", "0", ""},            
                    { eColTransSales.IGSTRate.ToString(), Convert.ToInt16(eColTransSales.IGSTRate).ToString(), "IGST%", "0", ""},
                    { eColTransSales.IGSTAmount.ToString(), Convert.ToInt16(eColTransSales.IGSTAmount).ToString(), "IGSTAmt", "0", ""},
                    { eColTransSales.CGSTRate.ToString(), Convert.ToInt16(eColTransSales.CGSTRate).ToString(), "CGST%", "0", ""},
                    { eColTransSales.CGSTAmount.ToString(), Convert.ToInt16(eColTransSales.CGSTAmount).ToString(), "CGSTAmt", "0", ""},
                    { eColTransSales.SGSTRate.ToString(), Convert.ToInt16(eColTransSales.SGSTRate).ToString(), "SGST%", "0", ""},
                    { eColTransSales.SGSTAmount.ToString(), Convert.ToInt16(eColTransSales.SGSTAmount).ToString(), "SGSTAmt", "0", ""},
                    { eColTransSales.ItemNumber.ToString(), Convert.ToInt16(eColTransSales.ItemNumber).ToString(), "ItemNumber", "0", ""}
                };
                // The GST captions already include TaxCaption as it was during this call, so a
                // later change to BOGeneralOption.TaxCaption needs a new call to show up.
                return strColumns;
            }
            catch (Exception)
            {
                // Any exception gives null instead of a partial array, so callers must check for
                // null before indexing.
                return null;
            }
        }
    }
}
