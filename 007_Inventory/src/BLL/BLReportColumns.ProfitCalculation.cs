/*
 * Picks one of several fixed column layouts for a profit calculation report, chosen by
 * intKeyValue, and turns it into a BOColumnSettings object. Each switch branch fills a string
 * table with one row per report column and sets how many rows it holds and which column index is
 * stored as TotalCaption. After the switch, the table and its row count go to
 * TransTools.BLL.BLReportGeneral.CreateReportColumns. If any step throws, the error is recorded
 * through objErr and null is returned instead of settings.
 */
using System;
using BasicTools.BOL;
using TransTools.BOL;

namespace Inventory.BLL
{
    /// <summary>
    /// Diffent columns for Inventory rterports
    /// </summary>
    public partial class BLReportColumns
    {
        /// <summary>
        /// Column Profit Calculation
        /// </summary>
        ///<param name="intKeyValue">ReportFormat</param>
        /// <returns>Column array</returns>
        public BOColumnSettings ColumnProfitCalculation(int intKeyValue)
        {
            // In every branch intRows equals the number of rows in arr, e.g. case 1 lists indices
            // 0 to 15, so 16; keep the two in step when a column is added or removed, since both
            // are passed to CreateReportColumns together.
            int intRows = 0;
            // Every branch, default included, assigns its own value, so this starting 2 is
            // replaced before it reaches TotalCaption.
            int intTotalCaption = 2;
            // Each row has seven strings: the data field name, a zero-based position that matches
            // the row's order, the caption, a numeric string, then three entries that are each
            // either "1" or empty.
            string[,] arr = null;
            // Filled and returned only when the whole try block succeeds; on failure the method
            // returns null instead.
            BOColumnSettings objColumnSettings = new BOColumnSettings();
            try
            {
                // Keys 8, 9 and 10 share one layout; any other value not listed, including 0 or a
                // negative number, falls through to default.
                switch (intKeyValue)
                {
                    // Per-item detail with transaction number, date and customer; TotalCaption 4
                    // is the ItemName row, the last row whose three trailing entries are empty
                    // before the flagged amount rows begin.
                    case 1:
                        intRows = 16;
                        intTotalCaption = 4;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "TransactionNumber", "1", "Number", "80","","","" },
							{ "TransactionDate", "2", "Date", "100","","","" },
							{ "CustomerName", "3", "Customer", "100","","","" },
							{ "ItemName", "4", "ItemName", "200","","","" },
							{ "ItemQuantity", "5", "Quantity", "80","1","1","" },
							{ "ItemUnitPrice", "6", "Price(Exc)", "80","1","","1" },
							{ "ItemNetPrice", "7", "Price(Inc)", "80","1","","1" },
							{ "ItemDiscount", "8", "ItemDisc", "80","1","1","1" },
							{ "SumOfTotalAmount", "9", "Total", "80","1","1","1" },
							{ "InvoiceDiscount", "10", "InvDisc", "80","1","1","1" },
							{ "ItemCostAmount", "11", "CostPrice", "80","1","","1" },
							{ "TotalCostAmount", "12", "TotalCost", "80","1","1","1" },
							{ "ItemProfitAmount", "13", "ProfitAmt", "80","1","1","1" },
							{ "ItemProfitRate", "14", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "15", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Per-transaction layout with no item column; TotalCaption 3 points at
                    // CustomerName, again the last row with empty trailing entries.
                    case 2:
                        intRows = 14;
                        intTotalCaption = 3;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "TransactionNumber", "1", "Number", "80","","","" },
							{ "TransactionDate", "2", "Date", "100","","","" },
							{ "CustomerName", "3", "CustomerName", "250","","","" },
							{ "TransactionAmount", "4", "InvoiceAmount", "120","1","1","1" },
							{ "SumOfGrossAmount", "5", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "6", "ItemDisc", "80","1","1","1" },
							{ "SumOfTotalAmount", "7", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "8", "InvDisc", "80","1","1","1" },
							{ "SumOfItemTotal", "9", "ItemTotal", "100","1","1","1" },
							{ "TotalCostAmount", "10", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "11", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "12", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "13", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Grouped by customer name; the AverageRate row carries "0" in its numeric
                    // entry, as it does in cases 6, 7, 5 and default.
                    case 3:
                        intRows = 12;
                        intTotalCaption = 1;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "CustomerName", "1", "CustomerName", "200","","","" },
							{ "ItemNetPrice", "2", "AverageRate", "0","1","","1" },
							{ "SumOfGrossAmount", "3", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "4", "ItemDisc", "80","1","1","1" },
							{ "SumOfTotalAmount", "5", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "6", "InvDisc", "80","1","1","1" },
							{ "SumOfItemTotal", "7", "ItemTotal", "100","1","1","1" },
							{ "TotalCostAmount", "8", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "9", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "10", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "11", "DefaultDataValue", "0","","","" }
						};                        
                        break;
                    // Cases 6 and 7 reuse the CustomerName field but caption it Salesman and
                    // Agent; unlike case 3 they have no SumOfItemTotal row, giving 11 rows instead
                    // of 12.
                    case 6:
                        intRows = 11;
                        intTotalCaption = 1;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "CustomerName", "1", "Salesman", "200","","","" },
							{ "ItemNetPrice", "2", "AverageRate", "0","1","","1" },
							{ "SumOfGrossAmount", "3", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "4", "DiscItem", "80","1","1","1" },
							{ "SumOfTotalAmount", "5", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "6", "DiscInv", "80","1","1","1" },
							{ "TotalCostAmount", "7", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "8", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "9", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "10", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Differs from case 6 only in the Agent caption, the InvDisc caption and a
                    // numeric entry of 100 instead of 80 on the InvoiceDiscount row.
                    case 7:
                        intRows = 11;
                        intTotalCaption = 1;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "CustomerName", "1", "Agent", "200","","","" },
							{ "ItemNetPrice", "2", "AverageRate", "0","1","","1" },
							{ "SumOfGrossAmount", "3", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "4", "DiscItem", "80","1","1","1" },
							{ "SumOfTotalAmount", "5", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "6", "InvDisc", "100","1","1","1" },
							{ "TotalCostAmount", "7", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "8", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "9", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "10", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Per-item layout that adds FreeQuantity, SumOfNetAmount and SumOfTaxAmount
                    // rows; the switch order does not matter, so case 4 appearing after 6 and 7
                    // changes nothing.
                    case 4:
                        intTotalCaption = 1;
                        intRows = 14;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "ItemName", "1", "ItemName", "200","","","" },
                            { "ItemQuantity", "2", "Quantity", "80","1","1","1" },
							{ "FreeQuantity", "3", "Free", "80","1","1","" },
							{ "SumOfGrossAmount", "4", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "5", "ItemDisc", "80","1","1","1" },
                            { "SumOfNetAmount", "6", "NetAmount", "100","1","1","1" },
							{ "SumOfTaxAmount", "7", "Tax", "80","1","1","1" },
							{ "SumOfTotalAmount", "8", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "9", "Discount", "80","1","1","1" },
							{ "TotalCostAmount", "10", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "11", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "12", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "13", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Same fourteen rows as case 4 except that GroupName replaces ItemName at
                    // index 1.
                    case 8:
                    case 9:
                    case 10:
                        intTotalCaption = 1;
                        intRows = 14;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "GroupName", "1", "GroupName", "200","","","" },
                            { "ItemQuantity", "2", "Quantity", "80","1","1","1" },
							{ "FreeQuantity", "3", "Free", "80","1","1","" },
							{ "SumOfGrossAmount", "4", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "5", "ItemDisc", "80","1","1","1" },
                            { "SumOfNetAmount", "6", "NetAmount", "100","1","1","1" },
							{ "SumOfTaxAmount", "7", "Tax", "80","1","1","1" },
							{ "SumOfTotalAmount", "8", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "9", "Discount", "80","1","1","1" },
							{ "TotalCostAmount", "10", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "11", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "12", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "13", "DefaultDataValue", "0","","","" }
						};
                        break;
                    // Grouped by TransactionDate, with the same eleven-row amount set as cases 6
                    // and 7.
                    case 5:
                        intTotalCaption = 1;
                        intRows = 11;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "TransactionDate", "1", "Date", "200","","","" },
							{ "ItemNetPrice", "2", "AverageRate", "0","1","","1" },
							{ "SumOfGrossAmount", "3", "GrossAmount", "100","1","1","1" },
							{ "ItemDiscount", "4", "ItemDisc", "80","1","1","1" },
							{ "SumOfTotalAmount", "5", "TotalAmount", "100","1","1","1" },
							{ "InvoiceDiscount", "6", "Discount", "80","1","1","1" },
							{ "TotalCostAmount", "7", "TotalCost", "100","1","1","1" },
							{ "ItemProfitAmount", "8", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "9", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "10", "DefaultDataValue", "0","","","" }
						};
                        break;

                    // Has no name column, so index 1 is the flagged ItemNetPrice row rather than a
                    // text column; it also uses the DiscountAmount field where the other layouts
                    // use ItemDiscount.
                    default:
                        intRows = 10;
                        intTotalCaption = 1;
                        arr = new string[,]
						{
							{ "SlNumber", "0", "SlNo", "40", "","","" },
							{ "ItemNetPrice", "1", "AverageRate", "0","1","","1" },
							{ "ItemQuantity", "2", "Quantity", "100","1","1","" },
							{ "DiscountAmount", "3", "ItemDiscount", "100","1","1","1" },
							{ "SumOfTotalAmount", "4", "TotalAmount", "100","1","","1" },
							{ "InvoiceDiscount", "5", "InvDiscount", "100","1","1","1" },
							{ "TotalCostAmount", "6", "TotalCost", "100","1","","1" },
							{ "ItemProfitAmount", "7", "ProfitAmount", "100","1","1","1" },
							{ "ItemProfitRate", "8", "Profit%", "80","1","","1" },
							{ "TransHeadNumber", "9", "DefaultDataValue", "0","","","" }
						};
                        break;
                }

                // arr is never null here, because every path through the switch, default included,
                // assigns a table before reaching this call.
                objColumnSettings.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arr, intRows);
                // TotalCaption is copied unchanged from the branch that ran, e.g. 4 for key 1, 3
                // for key 2 and 1 for every other key.
                objColumnSettings.TotalCaption = intTotalCaption;
                return objColumnSettings;
            }
            catch (Exception errorException)
            {
                // Records code -1 with the class name and the exception message; the caller only
                // learns of the failure from the null return, so it must check for null before
                // using the settings.
                objErr.SetError(-1, "BLReportColumns", errorException.Message);
                return null;
            }
        }
    }
};
