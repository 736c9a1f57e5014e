/*
 * Builds the column layouts for a set of report grids, one method per layout. Each method fills a
 * string table with seven fields per row, one row per grid column. It passes that table and its
 * row count to BLReportGeneral.CreateReportColumns and stores the result as grdColsReport in a new
 * BOColumnSettings, together with a TotalCaption number. Methods that take a key choose one of
 * several fixed tables with a switch, and ColumnMonthlySummary changes one caption before
 * building. Nothing is shared between calls: each call returns a new settings object, or null
 * after passing the exception message to objErr.SetError with code -1.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using UserControls;

namespace Inventory.BLL
{
    /// <summary>
    /// Define reports and grid columns for inventory
    /// </summary>
    public partial class BLReportColumns
    {
        /// <summary>
        /// Column settings for top ten transactions report on invoice that refer top ten invoice
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnTopTenTransaction(int intKeyValue)
        {
            // The starting value of 10 is replaced in every branch below, so the count passed to
            // CreateReportColumns is always 8 or 7, matching the chosen table.
            int intColumns = 10;
            string[,] strArrColumns;
            // Holds the number stored as TotalCaption. Every branch sets it: 1 for both item
            // layouts and 2 for the customer layout.
            int intTotalStart = 0;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // Cases 1 and 2 share one item layout, and 3 swaps the discount and tax columns
                // for cost and profit. Any other value, including 0 or a negative, gets the
                // customer layout. Example: intKeyValue 5 gives the 7-row customer table with
                // TotalCaption 2.
                switch (intKeyValue)
                {
                    
                    case 1:
                    case 2:
                        intColumns = 8;
                        intTotalStart = 1;
                        // Each row holds, in order, a data field name, its position as text, a
                        // caption, a width as text, and three flag fields that are either "1" or
                        // empty. Here the position text runs from "0" to "7", matching the row
                        // order.
                        strArrColumns = new string[8, 7] {  { "SlNumber", "0", "SlNo", "50", "", "", "" },
                                                            { "ItemName", "1", "ItemName", "250", "", "", "" },
                                                            { "ItemCode", "2", "Code", "100", "", "", "" },
                                                            { "TotalQuantity", "3", "Quantity", "100", "1", "1", "1" },
                                                            { "AgvUnitPrice", "4", "AgvPrice", "100", "1", "", "1" },
                                                            { "TotalDiscAmount", "5", "Discount", "100", "1", "1", "1" },
                                                            { "TotalTaxAmount", "6", "TaxAmount", "100", "1", "1", "1" },
                                                            { "SumOfTotalAmount", "7", "TotalAmount", "120", "1", "1", "1" } };
                        // Each non-empty case must end with break, because C# does not let control
                        // fall through into the next case.
                        break;

                    case 3:     //purchase profit
                        // The 7-row layout sets intColumns to 7 so that the count handed to
                        // CreateReportColumns matches this array's first dimension.
                        intColumns = 7;
                        intTotalStart = 1;
                        strArrColumns = new string[7, 7] {  { "SlNumber", "0", "SlNo", "50", "", "", "" },
                                                            { "ItemName", "1", "ItemName", "250", "", "", "" },
                                                            { "ItemCode", "2", "Code", "100", "", "", "" },
                                                            { "TotalQuantity", "3", "Quantity", "100", "1", "1", "1" },
                                                            { "SumOfTotalAmount", "4", "TotalAmount", "120", "1", "1", "1" },
                                                            { "TotalCostAmount", "5", "CostAmount", "100", "1", "1", "1" },
                                                            { "TotalProfitAmount", "6", "ProfitAmount", "100", "1", "1", "1" } };
                        break;

                    // Besides giving unmatched keys a layout, default ensures strArrColumns is
                    // always assigned before it is used below, which C# requires because it is
                    // declared without a value.
                    default:     //Sales by customers
                        intColumns = 7;
                        intTotalStart = 2;
                        strArrColumns = new string[7, 7] {  { "SlNumber", "0", "SlNo", "50", "", "", "" },
                                                            { "CustomerName", "1", "Customer", "250", "", "", "" },
                                                            { "CustomerCode", "2", "Code", "100", "", "", "" },
                                                            { "CountOfTransaction", "3", "Inv.Count", "100", "1", "1", "1" },
                                                            { "SumOfSpDiscAmount", "4", "Sp.Discount", "120", "1", "1", "1" },
                                                            { "SumOfDiscAmount", "5", "DiscAmount", "120", "1", "1", "1" },
                                                            { "SumOfTransAmount", "6", "TotalAmount", "120", "1", "1", "1" } };
                        break;
                }
                objBOColSet.TotalCaption = intTotalStart;
                // intColumns is set next to every table so that this count always equals the
                // number of rows in the selected array.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, intColumns);
                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // Any exception, including one thrown inside CreateReportColumns, is reported with
                // code -1 and its message text only, and the caller receives null instead of a
                // settings object. Callers must check for null before using grdColsReport.
                objErr.SetError(-1, "BLReportColumns", Ex.Message);
                return null;
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Column settings for invoice wise total report
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnInvoiceWiseTotal()
        {
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // The table has 23 rows, positions "0" to "22", and the literal 23 below must
                // change with it whenever a row is added or removed. The Cess and ACess rows leave
                // their last flag empty, unlike the other amount rows. The final TransHeadNumber
                // row has width "0" and caption "DefaultDataValue".
                strArrColumns = new string[23, 7] { 
                                                    { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                    { "SeriesCode", "1", "Series", "50", "", "", "" },
                                                    { "TransactionNumber", "2", "Number", "70", "", "", "" },
                                                    { "TransactionDate", "3", "Date", "100", "", "", "" },
                                                    { "CustomerName", "4", "CustomerName", "150", "", "", "" },
                                                    { "TransactionAmount", "5", "InvAmount", "120", "1", "1", "1" },
                                                    { "InvoiceExpense", "6", "Expense", "80", "1", "1", "1" },
                                                    { "OtherCharges", "7", "Charges", "80", "1", "1", "1" },
                                                    { "DiscountAmount", "8", "Discount", "80", "1", "1", "1" },
                                                    { "SpecialDiscAmount", "9", "SplDisc", "80", "1", "1", "1" },
                                                    { "RoundOffAmount", "10", "R.Off", "50", "1", "1", "1" },
                                                    { "IncentiveAmount", "11", "Incentive", "90", "1", "1", "1" },
                                                    { "CommissionAmount", "12", "Commission", "90", "1", "1", "1" },
                                                    { "SumOfItemQuantity", "13", "Quantity", "80", "1", "1", "1" },
                                                    { "SumOfDiscQuantity", "14", "Free", "50", "1", "1", "1" },
                                                    { "SumOfGrossAmount", "15", "ItemGross", "80", "1", "1", "1" },
                                                    { "SumOfItemDiscAmount", "16", "ItemDisc", "80", "1", "1", "1" },
                                                    { "SumOfItemNetAmount", "17", "ItemNet", "80", "1", "1", "1" },
                                                    { "SumOfSalesTaxAmount", "18", "Tax", "60", "1", "1", "1" },
                                                    { "SumOfItemCessAmount", "19", "Cess", "60", "1", "1", "" },
                                                    { "SumOfAddCessAmount", "20", "ACess", "60", "1", "1", "" },
                                                    { "SumOfItemTotalAmount", "21", "ItemTotal", "100", "1", "1", "1" },
                                                    { "TransHeadNumber", "22", "DefaultDataValue", "0", "", "", "" }
                };

                // The count 23 equals the first dimension of the array above.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 23);
                // TotalCaption is fixed at 2 here because this method has no key to choose another
                // layout.
                objBOColSet.TotalCaption = 2;
                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // On any exception, the error is recorded with code -1 and the message, and null
                // is returned.
                objErr.SetError(-1, "BLReportColumns", Ex.Message);
                return null;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Column settings for purchase price report (for purchase price calculation)
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnPurchasePrice()
        {
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // The table has 14 rows, one per column. In the four Min and Max price and cost
                // rows the middle flag is empty, while the quantity, discount, tax and total rows
                // carry "1" in all three flags.
                strArrColumns = new string[14, 7] { 
                                                    { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                    { "ItemName", "1", "ItemName", "220", "", "", "" },
                                                    { "ItemCode", "2", "Code", "80", "", "", "" },
                                                    { "LedgerName", "3", "Supplier", "220", "", "", "" },
                                                    { "LedgerCode", "4", "Code", "60", "", "", "" },
                                                    { "TotalQuantity", "5", "Quantity", "80", "1", "1", "1" },
                                                    { "TotalDiscQuantity", "6", "Free", "60", "1", "1", "1" },
                                                    { "MinUnitPrice", "7", "Min Price", "80", "1", "", "1" },
                                                    { "MaxUnitPrice", "8", "Max Price", "80", "1", "", "1" },
                                                    { "MinCostAmount", "9", "Min Cost", "80", "1", "", "1" },
                                                    { "MaxCostAmount", "10", "Max Cost", "80", "1", "", "1" },
                                                    { "TotalDiscAmount", "11", "Discount", "80", "1", "1", "1" },
                                                    { "TotalTaxAmount", "12", "Tax", "80", "1", "1", "1" },
                                                    { "SumOfTotalAmount", "13", "Total", "100", "1", "1", "1" }
                                                  };
                // The count 14 equals the row count of the table above and must change with it.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 14);
                objBOColSet.TotalCaption = 2;
                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // Here the error source text names the method as well as the class.
                objErr.SetError(-1, "BLReportColumns : ColumnPurchasePrice", Ex.Message);
                return null;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Lists purchase lines one by one, with their transaction number and date, rather than
        /// per-item totals as in ColumnPurchasePrice. The table has 15 rows and TotalCaption is
        /// fixed at 2.
        /// </summary>
        public BOColumnSettings ColumnPurchasePriceItem()
        {
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // LedgerCode and TransHeadNumber are given width "0". Unlike the other zero-width
                // rows in this file, TransHeadNumber carries "1" in all three flag fields.
                strArrColumns = new string[15, 7] { 
                                                    { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                    { "TransactionNumber", "1", "Number", "80", "", "", "" },
                                                    { "TransactionDate", "2", "Date", "100", "", "", ""},
                                                    { "ItemName", "3", "ItemName", "250", "", "", "" },
                                                    { "ItemCode", "4", "Code", "80", "", "", "" },
                                                    { "LedgerName", "5", "Supplier", "220", "", "", "" },
                                                    { "LedgerCode", "6", "Code", "0", "", "", "" },
                                                    { "ItemQuantity", "7", "Quantity", "80", "1", "1", "1" },
                                                    { "DiscQuantity", "8", "Free", "60", "1", "1", "1" },
                                                    { "ItemUnitPrice", "9", "Unit Price", "80", "1", "", "1" },
                                                    { "ItemCostAmount", "10", "Cost Amount", "80", "1", "", "1" },
                                                    { "ItemDiscAmount", "11", "Discount", "80", "1", "1", "1" },
                                                    { "SalesTaxAmount", "12", "Tax Amount", "80", "1", "1", "1" },
                                                    { "ItemTotalAmount", "13", "Total Amount", "100", "1", "1", "1" },
                                                    { "TransHeadNumber", "14", "TransHeadNumber", "0", "1", "1", "1" }
                                                  };
                // The count 15 equals the row count of the table above and must change with it.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 15);
                objBOColSet.TotalCaption = 2;
                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // This error source text is the same as the one in ColumnPurchasePrice, so a
                // logged message reads identically whichever of the two methods failed.
                objErr.SetError(-1, "BLReportColumns : ColumnPurchasePrice", Ex.Message);
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Column settings for Stock - Transaction value difference
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnLiabilityDifference(int intKeyValue)
        {
            // Both starting values are replaced in every branch below. They only give the locals a
            // value before the switch.
            int intColumns = 0;
            int intTotalStart = 2;
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // Key 1 selects the 6-row stock and transaction value layout with TotalCaption 1.
                // Key 2 and every other key select the same 11-row price difference layout with
                // TotalCaption 3.
                switch (intKeyValue)
                {
                    case 1:     //Stock - Transaction value difference
                        intColumns = 6;
                        intTotalStart = 1;
                        // The six rows use positions "0" to "5". TotalItemDiscount leaves its
                        // middle flag empty, while the other three amount rows carry "1" in all
                        // three flags.
                        strArrColumns = new string[6, 7] {  { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                            { "TransactionDate", "1", "Date", "100", "", "", "" },
                                                            { "ValueTransStock", "2", "ItemWiseValue", "120", "1", "1", "1" },
                                                            { "ValueTransaction", "3", "TransactionValue", "120", "1", "1", "1" },
                                                            { "TotalItemDiscount", "4", "ItemDiscount", "100", "1", "", "1" },
                                                            { "ValueDifference", "5", "Difference", "100", "1", "1", "1" }
                                                        };
                        break;
                    // The case 2 table and the default table are identical, so an edit to one must
                    // be copied to the other to keep key 2 and all other keys in step.
                    case 2:      //Item sales price difference value
                        intColumns = 11;
                        intTotalStart = 3;
                        // TransHeadNumber and TransTypeNumber have width "0" and empty flags. The
                        // price rows leave their middle flag empty, and the discount and
                        // difference rows carry "1" in all three.
                        strArrColumns = new string[11, 7] {
                                                            { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                            { "TransactionNumber", "1", "Number", "100", "", "", "" },
                                                            { "TransactionDate", "2", "Date", "100", "", "", "" },
                                                            { "ItemName", "3", "ItemName", "250", "", "", "" },
                                                            { "ItemCode", "4", "ItemCode", "100", "", "", "" },
                                                            { "ItemSalesPrice", "5", "TransactionPrice", "120", "1", "", "1" },
                                                            { "ItemSalesNetRate", "6", "ItemWisePrice", "120", "1", "", "1" },
                                                            { "ItemDiscAmount", "7", "DiscAmount", "120", "1", "1", "1" },
                                                            { "PriceDifference", "8", "PriceDifference", "120", "1", "1", "1" },
                                                            { "TransHeadNumber", "9", "TransHeadNumber", "0", "", "", "" },
                                                            { "TransTypeNumber", "10", "TransTypeNumber", "0", "", "", "" }
                                                        };
                        break;

                    // The default branch repeats the case 2 layout, so any key other than 1 and 2
                    // gives the same 11 rows and TotalCaption 3.
                    default:      //Item sales price difference value
                        intColumns = 11;
                        intTotalStart = 3;
                        strArrColumns = new string[11, 7] {
                                                            { "SlNumber", "0", "SlNo", "40", "", "", "" },
                                                            { "TransactionNumber", "1", "Number", "100", "", "", "" },
                                                            { "TransactionDate", "2", "Date", "100", "", "", "" },
                                                            { "ItemName", "3", "ItemName", "250", "", "", "" },
                                                            { "ItemCode", "4", "ItemCode", "100", "", "", "" },
                                                            { "ItemSalesPrice", "5", "TransactionPrice", "120", "1", "", "1" },
                                                            { "ItemSalesNetRate", "6", "ItemWisePrice", "120", "1", "", "1" },
                                                            { "ItemDiscAmount", "7", "DiscAmount", "120", "1", "1", "1" },
                                                            { "PriceDifference", "8", "PriceDifference", "120", "1", "1", "1" },
                                                            { "TransHeadNumber", "9", "TransHeadNumber", "0", "", "", "" },
                                                            { "TransTypeNumber", "10", "TransTypeNumber", "0", "", "", "" }
                                                        };
                        break;
                }

                // intColumns is 6 or 11 at this point, always matching the table chosen by the
                // switch.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, intColumns);
                objBOColSet.TotalCaption = intTotalStart;

                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // On any exception, the message is passed to objErr with code -1 and null is
                // returned to the caller.
                objErr.SetError(-1, "BLReportColumns", Ex.Message);
                return null;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Column settings for month wise transaction summary
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnMonthlySummary(int intReport)
        {
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // The position text here runs from "1" to "8", as in ColumnCardPaymentDifference,
                // whereas the other tables in this file start at "0". The eight rows are the month
                // name and six sums.
                strArrColumns = new string[8, 7] { 
                                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                                                    { "MonthName", "2", "Month", "250", "", "", "" },
                                                    { "SumOfSales", "3", "Sales", "120", "1", "1", "1" },
                                                    { "SumOfPurchase", "4", "Purchase", "120", "1", "1", "1" },
                                                    { "SumOfSalesReturn", "5", "SalesReturn", "120", "1", "1", "1" },
                                                    { "SumOfPurchReturn", "6", "PurchReturn", "120", "1", "1", "1" },
                                                    { "SumOfStockOutward", "7", "TransferOut", "120", "1", "1", "1" },
                                                    { "SumOfStockInward", "8", "TransferIn", "120", "1", "1", "1" }
                                                  };
                // Only the value 138 changes the layout. Every other intReport keeps the caption
                // "Month".
                if (intReport == 138)
                {
                    // Only the caption of row 1 changes. The field name MonthName, the position
                    // and the width stay the same. The change must happen before
                    // CreateReportColumns, which reads the array.
                    strArrColumns[1, 2] = "Week Day";
                }
                // The count 8 equals the row count of the table above and must change with it.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 8);
                objBOColSet.TotalCaption = 2;

                return objBOColSet;
            }
            catch (Exception Ex)
            {
                objErr.SetError(-1, "BLReportColumns", Ex.Message);
                return null;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Column settings for card payment difference report
        /// </summary>
        /// <returns></returns>
        public BOColumnSettings ColumnCardPaymentDifference(int intReport)
        {
            string[,] strArrColumns;
            //-----------------------------------------------
            BOColumnSettings objBOColSet = new BOColumnSettings();
            //-----------------------------------------------

            try
            {
                // The position text runs from "1" to "8", and the last row, TransHeadNumber, uses
                // "99" instead of "9". That last row also has width "0" and empty flags.
                strArrColumns = new string[9, 7] { 
                                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },
                                                    { "SeriesCode", "2", "Series", "60", "", "", "" },
                                                    { "TransactionNumber", "3", "Number", "100", "", "", "" },
                                                    { "TransactionDate", "4", "Date", "120", "", "", "" },
                                                    { "CustomerName", "5", "Customer", "200", "", "", "" },
                                                    { "TransactionAmount", "6", "InvoiceAmount", "120", "1", "1", "1" },
                                                    { "PaymentTotalAmount", "7", "PaymentAmount", "120", "1", "1", "1" },
                                                    { "AmountDifference", "8", "Difference", "120", "1", "1", "1" },
                                                    { "TransHeadNumber", "99", "TransHeadNumber", "0", "", "", "" }
                                                  };
                // The count 9 includes the TransHeadNumber row, so it equals the first dimension
                // of the array.
                objBOColSet.grdColsReport = BLReportGeneral.CreateReportColumns(strArrColumns, 9);
                objBOColSet.TotalCaption = 2;

                return objBOColSet;
            }
            catch (Exception Ex)
            {
                // Any exception is reported through objErr with code -1 and the message, and the
                // method returns null instead of settings.
                objErr.SetError(-1, "BLReportColumns", Ex.Message);
                return null;
            }
            finally
            {

            }
        }
    }
}
