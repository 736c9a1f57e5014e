/*
 * Builds grid column layouts for the tax summary, simple tax, stock ledger and stock register
 * reports. Each method fills a two-dimensional string table with one seven-field row per column
 * (field name, position, caption, width and three further settings). It passes the table and its
 * row count to BLReportGeneral.CreateReportColumns and stores the result in a new BOColumnSettings
 * along with a TotalCaption value. ColumnTaxSimple picks one of three simple tax layouts by key.
 * Every method catches any exception, records it through the class's objErr with code -1, and
 * returns null instead of settings.
 */
using System;
using System.Data.SqlClient;
using BasicTools;
using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using TransTools.BLL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Chooses between a GST-style layout and a shorter VAT-style layout by checking
        /// Inventory.BOL.BOGeneralOption.TaxCalculation. A value of 1 gives 16 columns, including
        /// CGST, SGST, IGST, KFC, Cess and AddCess sums. Any other value gives 10 columns, where
        /// the tax sum column is captioned VATAmt. The row count passed to CreateReportColumns
        /// follows the chosen table, so adding or removing a row here means changing
        /// intControlCount to match.
        /// </summary>
        private BOColumnSettings ColumnTaxDateConsolidated()
        {
            int intControlCount = 16;
            string[,] arrReport;

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                if (Inventory.BOL.BOGeneralOption.TaxCalculation == 1)
                {
                    arrReport = new string[,]{
                    {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                    {"SeriesName", "2", "Series", "100", "0", "0",  ""},
                    {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", ""}, 
                    {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", ""}, 
                    {"TransactionDate", "5", "Date", "100", "0", "0",  ""},
                    {"SalesTaxRate", "6", "GSTRate", "100", "0", "0",  ""},
                    {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1",  ""}, 
                    {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"}, 
                    {"SumOfSalesTaxAmount", "9", "GSTAmt", "100", "1", "1", "1"}, 
                    {"SumOfCGSTAmount", "10", "CGSTAmt", "70", "1", "1", "1"}, 
                    {"SumOfSGSTAmount", "11", "SGSTAmt", "70", "1", "1", "1"},
                    {"SumOfIGSTAmount", "12", "IGSTAmt", "70", "1", "1", "1"},
                    {"SumOfKFCAmount", "13", "KFCAmt", "70", "1", "1", "1"},
                    {"SumOfCessAmount", "14", "CessAmt", "80", "1", "1", "1"},
                    {"SumOfAddCessAmount", "15", "AddCess", "80", "1", "1", "1"},
                    {"SumOfItemTotalAmount", "16", "TotalAmount", "100", "1", "1", "1"}
                    };
                }
                else
                {
                    // The count must be lowered together with the shorter table; otherwise the 16
                    // set above would be passed with only 10 rows.
                    intControlCount = 10;
                    arrReport = new string[,]{
                    {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                    {"SeriesName", "2", "Series", "100", "0", "0",  ""},
                    {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", ""}, 
                    {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", ""}, 
                    {"TransactionDate", "5", "Date", "100", "0", "0",  ""},
                    {"SalesTaxRate", "6", "GSTRate", "100", "0", "0",  ""},
                    {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1",  ""}, 
                    {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"}, 
                    {"SumOfSalesTaxAmount", "9", "VATAmt", "100", "1", "1", "1"}, 
                    {"SumOfItemTotalAmount", "10", "TotalAmount", "100", "1", "1", "1"}
                    };
                }
                                
                // Both branches share this call, so intControlCount must equal the number of rows
                // in whichever table was built.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, intControlCount);
                objSettings.TotalCaption = 1;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Matches the GST branch of the consolidated layout except that it has no TransactionDate,
        /// Cess or AddCess columns. That leaves 13 rows, with the positions renumbered so that
        /// SalesTaxRate is 5 and TotalAmount is 13. The layout does not depend on the tax option.
        /// </summary>
        private BOColumnSettings ColumnTaxDateSplitup()
        {
            string[,] arrReport;

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                arrReport = new string[,]{
                {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                {"SeriesName", "2", "Series", "100", "0", "0",  ""},
                {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", ""}, 
                {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", ""}, 
                {"SalesTaxRate", "5", "GSTRate", "100", "0", "0", ""},
                {"SumOfItemQuantity", "6", "Quantity", "100", "1", "1",  ""}, 
                {"SumOfItemNetAmount", "7", "Taxable", "100", "1", "1", "1"}, 
                {"SumOfSalesTaxAmount", "8", "GSTAmt", "100", "1", "1", "1"}, 
                {"SumOfCGSTAmount", "9", "CGSTAmt", "70", "1", "1", "1"}, 
                {"SumOfSGSTAmount", "10", "SGSTAmt", "70", "1", "1", "1"},
                {"SumOfIGSTAmount", "11", "IGSTAmt", "70", "1", "1", "1"},
                {"SumOfKFCAmount", "12", "KFCAmt", "70", "1", "1", "1"},
                {"SumOfItemTotalAmount", "13", "TotalAmount", "100", "1", "1", "1"}
                };
                // The literal 13 matches the row count above and has to be kept in step by hand
                // when rows change.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, 13);
                objSettings.TotalCaption = 1;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Dispatches on intKeyValue: 1 gives the full invoice layout, 2 the split-up layout and 11
        /// the taxable split-up layout. Any other key falls through the switch and returns the
        /// empty BOColumnSettings created here, not null. A null comes back only when a helper
        /// failed, because the helpers return null after logging their own error.
        /// </summary>
        public BOColumnSettings ColumnTaxSimple(int intKeyValue)
        {
            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                switch (intKeyValue)
                {
                    case 1:
                        objSettings = ColumnTaxSimpleReport();
                        break;
                    case 2:
                        objSettings = ColumnTaxSimpleSplitup();
                        break;
                    case 11:
                        objSettings = ColumnTaxSimpleTaxableSplitup();
                        break;
                }
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// The invoice-level layout with 20 columns, running from customer and GSTIN details
        /// through each tax sum to round-off, discount and TransactionAmount. TCSAmount is listed
        /// at both position 7 and position 17, with widths 0 and 80. CustomerState and
        /// SumOfItemQuantity also have width 0.
        /// </summary>
        private BOColumnSettings ColumnTaxSimpleReport()
        {
            int intControlCount = 20;
            string[,] arrReport;

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                arrReport = new string[,]{
                    {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                    {"InvoiceNumber", "2", "Number", "70", "0", "0", ""}, 
                    {"TransactionDate", "3", "Date", "100", "0", "0", ""},
                    {"CustomerName", "4", "Customer", "150", "0", "0", ""},
                    {"GSTNumber", "5", "GSTIN", "120", "0", "0",  ""},
                    {"CustomerState", "6", "State", "0", "0", "0",  ""},
                    {"TCSAmount", "7", "TCSAmt", "0", "1", "1", "1"}, 
                    {"SumOfItemQuantity", "8", "Quantity", "0", "1", "1",  "1"}, 
                    {"SumOfItemNetAmount", "9", "Taxable", "80", "1", "1", "1"}, 
                    {"SumOfSalesTaxAmount", "10", "GST Amt", "80", "1", "1", "1"}, 
                    {"SumOfCGSTAmount", "11", "CGSTAmt", "80", "1", "1", "1"}, 
                    {"SumOfSGSTAmount", "12", "SGSTAmt", "80", "1", "1", "1"},
                    {"SumOfIGSTAmount", "13", "IGSTAmt", "80", "1", "1", "1"},
                    {"SumOfCessAmount", "14", "CessAmt", "80", "1", "1", "1"},
                    {"SumOfAddCessAmount", "15", "AddCess", "80", "1", "1", "1"},
                    {"SumOfItemTotalAmount", "16", "ItemTotal", "80", "1", "1", "1"},
                    {"TCSAmount", "17", "TCSAmt", "80", "1", "1", "1"},
                    {"RoundOffAmount", "18", "ROff", "60", "1", "1", "1"}, 
                    {"DiscountAmount", "19", "Discount", "80", "1", "1", "1"}, 
                    {"TransactionAmount", "20", "TotalAmount", "100", "1", "1", "1"}
                };
                // intControlCount of 20 matches the 20 rows. TotalCaption is set to 3 here, as in
                // the other two simple layouts, where the date-based and stock layouts use 1.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, intControlCount);
                objSettings.TotalCaption = 3;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Has the same 12 fields as the taxable split-up layout but with visible widths for
        /// taxable, GST and total amounts. KFCAmt, Quantity and State are given width 0, and the
        /// last row adds the SumOfTaxableAmount0 column captioned Taxable0%.
        /// </summary>
        private BOColumnSettings ColumnTaxSimpleSplitup()
        {
            string[,] arrReport;


            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                arrReport = new string[,]{
                    {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                    {"InvoiceNumber", "2", "Number", "70", "0", "0", ""}, 
                    {"TransactionDate", "3", "Date", "100", "0", "0", ""},
                    {"CustomerName", "4", "Customer", "150", "0", "0", ""},
                    {"GSTNumber", "5", "GSTIN", "100", "0", "0",  ""},
                    {"CustomerState", "6", "State", "0", "0", "0",  ""},
                    {"SumOfItemQuantity", "7", "Quantity", "0", "1", "1",  "1"}, 
                    {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"}, 
                    {"SumOfSalesTaxAmount", "9", "GSTAmt", "70", "1", "1", "1"}, 
                    {"SumOfKFCAmount", "10", "KFCAmt", "0", "1", "1", "1"}, 
                    {"SumOfItemTotalAmount", "11", "TotalAmount", "100", "1", "1", "1"},
                    {"SumOfTaxableAmount0",  "12", "Taxable0%", "100", "1", "1", "1"}
                };
                // The literal 12 is the row count of the table above.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, 12);
                objSettings.TotalCaption = 3;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Uses the same 12 fields as ColumnTaxSimpleSplitup, but every amount column from Quantity
        /// to TotalAmount has width 0. Only the identifying columns, a 150-wide State and Taxable0%
        /// have a nonzero width.
        /// </summary>
        private BOColumnSettings ColumnTaxSimpleTaxableSplitup()
        {
            string[,] arrReport;

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                arrReport = new string[,]{
                {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                {"InvoiceNumber", "2", "Number", "70", "0", "0", ""}, 
                {"TransactionDate", "3", "Date", "100", "0", "0", ""},
                {"CustomerName", "4", "Customer", "150", "0", "0", ""},
                {"GSTNumber", "5", "GSTIN", "100", "0", "0",  ""},
                {"CustomerState", "6", "State", "150", "0", "0",  ""},
                {"SumOfItemQuantity", "7", "Quantity", "0", "1", "1", "1"}, 
                {"SumOfItemNetAmount", "8", "Taxable", "0", "1", "1", "1"}, 
                {"SumOfSalesTaxAmount", "9", "GSTAmt", "0", "1", "1", "1"}, 
                {"SumOfKFCAmount", "10", "KFCAmt", "0", "1", "1", "1"}, 
                {"SumOfItemTotalAmount", "11", "TotalAmount", "0", "1", "1", "1"},
                {"SumOfTaxableAmount0",  "12", "Taxable0%", "100", "1", "1", "1"}
                };
                // The literal 12 must match the table's rows, as in the other layouts.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, 12);
                objSettings.TotalCaption = 3;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists items with inward, outward and current stock. Those three quantity columns take
        /// their seventh field from the configured quantity decimals instead of a fixed "1".
        /// MasterKeyNumber is carried with width 0 under the caption ItemNumber.
        /// </summary>
        public BOColumnSettings ColumnStockLedger()
        {
            string[,] arrReport;
            // This default is always replaced inside the try before the table is built; it only
            // gives the variable a starting value.
            string strDecimal = "2";

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                // The same strDecimal string is put into all three stock quantity rows, so they
                // share one decimal setting.
                strDecimal = BOGeneralOption.QuantityDecimals.ToString();
                arrReport = new string[,]{
                        {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                        {"ItemName", "2", "ItemName", "300",  "", "",  ""},
                        {"ItemCode", "3", "ItemCode", "100",  "", "",  ""},
                        {"UnitName", "4", "UnitName", "100",  "", "",  ""},
                        {"StockInward", "5", "StockInward", "150",  "1", "1",  strDecimal},
                        {"StockOutward", "6", "StockOutward", "150",  "1", "1", strDecimal},
                        {"CurrentStock", "7", "CurrentStock", "150",  "1", "1",  strDecimal},
                        {"MasterKeyNumber", "8", "ItemNumber", "0",  "", "",  ""}
                };
                // Eight rows, eight passed.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, 8);
                objSettings.TotalCaption = 1;
                return objSettings;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists stock movements per transaction with opening, inward, outward and closing stock,
        /// unit price and stock value. Opening stock, closing stock and unit price leave the sixth
        /// field empty, while inward, outward and stock value set it to "1". TransTypeNumber and
        /// TransHeadNumber come last with width 0.
        /// </summary>
        public BOColumnSettings ColumnStockRegister()
        {
            string[,] arrReport;

            BOColumnSettings objSettings = new BOColumnSettings();
            try
            {
                arrReport = new string[,]{
                        {"SlNumber", "1", "SlNo", "50",  "",  "",  ""},
                        {"TransTypeName", "2", "TransactionType", "200",  "", "",  ""},
                        {"TransactionDate", "3", "Date", "150",  "", "",  ""},
                        {"OpeningStock", "4", "OpeningStock", "100",  "1", "",  ""},
                        {"StockInward", "5", "StockInward", "100",  "1", "1",  ""},
                        {"StockOutward", "6", "StockOutward", "100",  "1", "1", ""},
                        {"ClosingStock", "7", "ClosingStock", "100",  "1", "",  ""},
                        {"ItemUnitValue", "8", "UnitPrice", "120",  "1", "",  "1"},
                        {"ItemStockValue", "9", "StockValue", "120",  "1", "1",  "1"},
                        {"TransTypeNumber", "10", "TransTypeNumber", "0",  "",  "",  ""},
                        {"TransHeadNumber", "11", "TransHeadNumber", "0",  "",  "",  ""}
                };
                // The literal 11 matches the eleven rows, including the two zero-width number
                // columns at the end.
                objSettings.grdColsReport = BLReportGeneral.CreateReportColumns(arrReport, 11);
                objSettings.TotalCaption = 1;
                return objSettings;
            }
            catch (Exception ex)
            {
                // As in every method here, failure is only recorded in objErr, so callers have to
                // check for a null result.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
