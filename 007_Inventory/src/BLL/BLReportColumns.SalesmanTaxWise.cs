/*
 * Builds the grid column layouts for the salesman reports and the tax-wise sales reports. Each
 * builder fills a two-dimensional string table with one row per grid column and seven fields per
 * row: data field name, position, caption, width and three flag values. It passes the table and
 * its row count to TransTools.BLL.BLReportGeneral.CreateReportColumns and returns the result in a
 * BOColumnSettings together with a TotalCaption number. ColumnTaxWise picks one of several private
 * builders by key, and ColumnTaxInvoiceWise switches its own layout on the global TaxCalculation
 * option. Each method here records a failure on the shared objErr field and returns null.
 */
using System;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Salesman Summary
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnSalesmanSummary(int intReport)
        {
            // Rows are column definitions and the seven fields are read by position, so the order
            // of fields inside each row must stay the same in every table.
            string[,] arrColsInfo;
            // A new settings object is created on every call, so each caller gets its own layout.
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Thirteen rows numbered 0 to 12. Text columns leave the last three fields blank.
                // Quantity and money columns set the first two flags to "1" and differ only in the
                // last flag, which is "0" for quantity and "1" for amounts. Only this layout adds
                // ReturnNetAmount and BalanceAmount, and MasterKeyNumber comes last with width 0.
                arrColsInfo = new string[13, 7] {   {"SlNumber", "0", "SlNo", "50", "", "", ""},
                                                    {"MasterKeyName", "1", "Name", "250", "", "", ""},
                                                    {"SumOfItemQuantity", "2", "Quantity", "100", "1", "1", "0"},
                                                    {"SumOfGrossAmount", "3", "GrossAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemDiscAmount", "4", "Discount", "100", "1", "1", "1"},
                                                    {"SumOfItemNetAmount", "5", "NetAmount", "100", "1", "1", "1"},
                                                    {"SumOfSalesTaxAmount", "6", "TaxAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemCessAmount", "7", "CessAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemExpenseAmount", "8", "Commission", "100", "1", "1", "1"},
                                                    {"SumOfItemTotalAmount", "9", "TotalAmount", "100", "1", "1", "1"},
                                                    {"ReturnNetAmount", "10", "ReturnNetAmt", "110", "1", "1", "1"},
                                                    {"BalanceAmount", "11", "BalanceAmount", "120", "1", "1", "1"},
                                                    {"MasterKeyNumber", "12", "MasterKeyNumber", "0", "", "", ""}};

                // The count must equal the number of rows in arrColsInfo. If a row is added or
                // removed without changing the 13 here, the count and the table no longer agree.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, 13);
                // TotalCaption differs between layouts: 2 here, 1 in the date-wise layout and 3 in
                // the invoice-wise one. Change it together with the table when columns move.
                objColumn.TotalCaption = 2;

                return objColumn;
            }
            catch (Exception ex)
            {
                // Any exception raised while building the columns is stored on objErr with code -1
                // and this class name. Null is returned instead of a partial layout, so callers
                // must test the result before using it.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Salesman Bill Details Report
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnSalesmanDetails(int intReport)
        {
            string[,] arrColsInfo;
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // This is the summary layout with TransactionNumber inserted at position 1, so
                // every later column moves up by one position. There are no return or balance
                // columns, which leaves 12 rows numbered 0 to 11.
                arrColsInfo = new string[12, 7] {   {"SlNumber", "0", "SlNo", "50", "", "", ""},
                                                    {"TransactionNumber", "1", "Number", "100", "", "", ""},
                                                    {"MasterKeyName", "2", "Name", "250", "", "", ""},
                                                    {"SumOfItemQuantity", "3", "Quantity", "100", "1", "1", "0"},
                                                    {"SumOfGrossAmount", "4", "GrossAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemDiscAmount", "5", "Discount", "100", "1", "1", "1"},
                                                    {"SumOfItemNetAmount", "6", "NetAmount", "100", "1", "1", "1"},
                                                    {"SumOfSalesTaxAmount", "7", "TaxAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemCessAmount", "8", "CessAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemExpenseAmount", "9", "Commission", "100", "1", "1", "1"},
                                                    {"SumOfItemTotalAmount", "10", "TotalAmount", "100", "1", "1", "1"},
                                                    {"MasterKeyNumber", "11", "MasterKeyNumber", "0", "", "", ""}};

                // The 12 must stay equal to the row count of the table above.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, 12);
                objColumn.TotalCaption = 2;

                return objColumn;
            }
            catch (Exception ex)
            {
                // The failure handling is the same as in the summary builder: the error goes to
                // objErr and the method returns null.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Daywise Salesman Details
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnSalesmanDateWise()
        {
            string[,] arrColsInfo;
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Unlike the other salesman layouts, positions here run from 1 to 10 rather than
                // starting at 0. There is no MasterKeyNumber row, and TotalAmount is widened to
                // 150 to take the place of the trailing column.
                arrColsInfo = new string[10, 7] {   {"SlNumber", "1", "SlNo", "50", "", "", ""},
                                                    {"TransactionDate", "2", "Date", "250", "", "", ""},
                                                    {"SumOfItemQuantity", "3", "Quantity", "100", "1", "1", "0"},
                                                    {"SumOfGrossAmount", "4", "GrossAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemDiscAmount", "5", "Discount", "100", "1", "1", "1"},
                                                    {"SumOfItemNetAmount", "6", "NetAmount", "100", "1", "1", "1"},
                                                    {"SumOfSalesTaxAmount", "7", "TaxAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemCessAmount", "8", "CessAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemExpenseAmount", "9", "Commission", "100", "1", "1", "1"},
                                                    {"SumOfItemTotalAmount", "10", "TotalAmount", "150", "1", "1", "1"}};

                // Ten rows, matching the table above.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, 10);
                // This is the only salesman layout that uses 1, which matches its positions
                // starting at 1 instead of 0.
                objColumn.TotalCaption = 1;

                return objColumn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Item Wise Salesman Details
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnSalesmanItemDetails(int intKeyValue)
        {
            // Starts at the 13 rows of the key-0 layout. The other branch sets it to 14 before
            // building its own table, so the count always matches the table that was chosen.
            int intCols = 13;
            string[,] arrColsInfo;
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Only exactly 0 selects the salesman-by-item layout. Any other key, negative
                // values included, gets the per-transaction layout. For example, a key of 5
                // produces 14 columns that include Date and Customer.
                if (intKeyValue == 0)
                {
                    // Groups by salesman and item and shows the code beside each name. This layout
                    // has no commission (SumOfItemExpenseAmount) column, and CessAmt is narrowed
                    // to width 70.
                    arrColsInfo = new string[13, 7] {   {"SlNumber", "0", "SlNo", "50", "", "", ""},
                                                        {"LedgerName", "1", "Salesman", "200", "", "", ""},
                                                        {"LedgerCode", "2", "SCode", "100", "", "", ""},
                                                        {"ItemName", "3", "ItemName", "200", "", "", ""},
                                                        {"ItemCode", "4", "ICode", "100", "", "", ""},
                                                        {"SumOfItemQuantity", "5", "Quantity", "100", "1", "1", "0"},
                                                        {"SumOfGrossAmount", "6", "GrossAmount", "100", "1", "1", "1"},
                                                        {"SumOfItemDiscAmount", "7", "Discount", "100", "1", "1", "1"},
                                                        {"SumOfItemNetAmount", "8", "NetAmount", "100", "1", "1", "1"},
                                                        {"SumOfSalesTaxAmount", "9", "TaxAmount", "100", "1", "1", "1"},
                                                        {"SumOfItemCessAmount", "10", "CessAmt", "70", "1", "1", "1"},
                                                        {"SumOfItemTotalAmount", "11", "TotalAmount", "120", "1", "1", "1"},
                                                        {"MasterKeyNumber", "12", "MasterKeyNumber", "0", "", "", ""}};
                }
                else
                {
                    intCols = 14;
                    // The per-transaction layout replaces the salesman name and code with invoice
                    // number, date and customer. It narrows the number, item code and quantity
                    // columns so the extra columns fit.
                    arrColsInfo = new string[14, 7] {   {"SlNumber", "0", "SlNo", "50", "", "", ""},
                                                        {"TransactionNumber", "1", "Number", "70", "", "", ""},
                                                        {"TransactionDate", "2", "Date", "100", "", "", ""},
                                                        {"CustomerName", "3", "Customer", "200", "", "", ""},
                                                        {"ItemName", "4", "ItemName", "200", "", "", ""},
                                                        {"ItemCode", "5", "Code", "60", "", "", ""},
                                                        {"SumOfItemQuantity", "6", "Quantity", "70", "1", "1", "0"},
                                                        {"SumOfGrossAmount", "7", "GrossAmount", "100", "1", "1", "1"},
                                                        {"SumOfItemDiscAmount", "8", "Discount", "100", "1", "1", "1"},
                                                        {"SumOfItemNetAmount", "9", "NetAmount", "100", "1", "1", "1"},
                                                        {"SumOfSalesTaxAmount", "10", "TaxAmount", "100", "1", "1", "1"},
                                                        {"SumOfItemCessAmount", "11", "CessAmt", "70", "1", "1", "1"},
                                                        {"SumOfItemTotalAmount", "12", "TotalAmount", "120", "1", "1", "1"},
                                                        {"MasterKeyNumber", "13", "MasterKeyNumber", "0", "", "", ""}};
                }

                // intCols is 13 or 14 depending on the branch taken, which keeps the count in step
                // with arrColsInfo.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, intCols);
                objColumn.TotalCaption = 2;

                return objColumn;
            }
            catch (Exception ex)
            {
                // On failure the error is recorded on objErr with code -1 and null is returned.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Item Wise Salesman Details
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnItemWiseSalesman(int intReport)
        {
            string[,] arrColsInfo;
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Eleven rows numbered 0 to 10. The code comes before the name, there are no
                // commission, return or balance columns, and TotalAmount is widened to 150.
                arrColsInfo = new string[11, 7] {   {"SlNumber", "0", "SlNo", "50", "", "", ""},
                                                    {"MasterKeyCode", "1", "Code", "100", "", "", ""},
                                                    {"MasterKeyName", "2", "Name", "250", "", "", ""},
                                                    {"SumOfItemQuantity", "3", "Quantity", "100", "1", "1", "0"},
                                                    {"SumOfGrossAmount", "4", "GrossAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemDiscAmount", "5", "Discount", "100", "1", "1", "1"},
                                                    {"SumOfItemNetAmount", "6", "NetAmount", "100", "1", "1", "1"},
                                                    {"SumOfSalesTaxAmount", "7", "TaxAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemCessAmount", "8", "CessAmount", "100", "1", "1", "1"},
                                                    {"SumOfItemTotalAmount", "9", "TotalAmount", "150", "1", "1", "1"},
                                                    {"MasterKeyNumber", "10", "MasterKeyNumber", "0", "", "", ""}};

                // The count of 11 must stay equal to the rows above.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, 11);
                objColumn.TotalCaption = 2;

                return objColumn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tax-wise Report
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnTaxWise(int intKeyValue)
        {
            // This empty settings object is what the method returns when the key matches no case,
            // for example 0 or 10. Such callers get a non-null object with no grid columns set
            // rather than null.
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Keys map to builders as follows: 1 invoice-wise, 2 invoice split-up, 3 and 8
                // consolidated, 4 HSN and unit, 9 HSN only, 5 state, 6 date-wise and 7 date
                // split-up.
                switch (intKeyValue)
                {
                    case 1:    //Tax Invoice Wise
                        // ColumnTaxInvoiceWise catches its own exceptions and returns null, so
                        // ColumnTaxWise can return null without its own catch running. Check
                        // objErr whenever the result is null.
                        objColumn = ColumnTaxInvoiceWise();
                        break;
                    case 2:
                        objColumn = ColumnTaxInvoiceSplitup();
                        break;
                    case 3:
                    // Case 3 has no statements of its own and falls through, so keys 3 and 8
                    // produce the same layout.
                    case 8:    //Tax Consolidated / Tax Challan Wise
                        objColumn = ColumnTaxConsolidated();
                        break;
                    case 4:    //HSN / Unit Wise
                        objColumn = ColumnHSNUnitConsolidated();
                        break;
                    case 9:    //HSN Wise
                        objColumn = ColumnHSNConsolidated();
                        break;
                    case 5:    //State Wise Consolidated
                        objColumn = ColumnStateConsolidated();
                        break;
                    case 6:    //Tax Date Wise
                        objColumn = ColumnTaxDateConsolidated();
                        break;
                    case 7:
                        objColumn = ColumnTaxDateSplitup();
                        break;
                }

                // Whatever the chosen builder produced is passed straight back, including null.
                return objColumn;
            }
            catch (Exception ex)
            {
                // This catch only handles exceptions that escape the selected builder; errors that
                // builder catches itself never reach here.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tax Invoice Wise
        /// </summary>
        private TransTools.BOL.BOColumnSettings ColumnTaxInvoiceWise()
        {
            // Starts at the 19 rows of the GST layout, and the VAT branch lowers it to 12. The
            // value passed to CreateReportColumns must always match the table that was chosen.
            int intCols = 19;
            string[,] arrColsInfo;
            TransTools.BOL.BOColumnSettings objColumn = new TransTools.BOL.BOColumnSettings();

            try
            {
                // Only a TaxCalculation of exactly 1 selects the GST layout; every other value
                // gets the VAT layout. The GST table numbers its positions 1 to 19 and adds TCSAmt
                // plus separate CGST, SGST, IGST, KFC, cess and additional cess columns after the
                // taxable amount. Its quantity column sets the last flag to "1", unlike the
                // salesman layouts.
                if (Inventory.BOL.BOGeneralOption.TaxCalculation == 1)
                {
                    //GST
                    arrColsInfo = new string[19, 7] {   {"SlNumber", "1", "SlNo", "50", "", "", ""},
                                                        {"InvoiceNumber", "2", "Number", "100", "0", "0", ""},
                                                        {"TransactionDate", "3", "Date", "100", "0", "0", ""},
                                                        {"CustomerName", "4", "Customer", "150", "0", "0", ""},
                                                        {"CustomerInfo", "5", "Address", "150", "0", "0", ""},
                                                        {"GSTNumber", "6", "GSTIN", "150", "0", "0", ""},
                                                        {"CustomerState", "7", "State", "100", "0", "0", ""},
                                                        {"TCSAmount", "8", "TCSAmt", "80", "1", "1", "1"},
                                                        {"SumOfItemQuantity", "9", "Quantity", "100", "1", "1", "1"},
                                                        {"SumOfItemNetAmount", "10", "Taxable", "100", "1", "1", "1"},
                                                        {"SumOfSalesTaxAmount", "11", "GST Amt", "80", "1", "1", "1"},
                                                        {"SumOfCGSTAmount", "12", "CGSTAmt", "80", "1", "1", "1"},
                                                        {"SumOfSGSTAmount", "13", "SGSTAmt", "80", "1", "1", "1"},
                                                        {"SumOfIGSTAmount", "14", "IGSTAmt", "80", "1", "1", "1"},
                                                        {"SumOfKFCAmount", "15", "KFCAmt", "80", "1", "1", "1"},
                                                        {"SumOfCessAmount", "16", "CessAmt", "80", "1", "1", "1"},
                                                        {"SumOfAddCessAmount", "17", "AddCess", "80", "1", "1", "1"},
                                                        {"SumOfItemTotalAmount", "18", "TotalAmount", "100", "1", "1", "1"},
                                                        {"TransHeadNumber", "19", "TransHeadNumber", "0", "", "", ""}
                                                    };
                }
                else
                {
                    //VAT
                    intCols = 12;
                    // The VAT table keeps the same customer columns, GSTIN included, but has a
                    // single tax column captioned "VAT Amt". Its positions run 1 to 12, the
                    // invoice number column is narrowed to 70, and TransHeadNumber stays last with
                    // width 0.
                    arrColsInfo = new string[12, 7] {   {"SlNumber", "1", "SlNo", "50", "", "", ""},
                                                        {"InvoiceNumber", "2", "Number", "70", "0", "0", ""},
                                                        {"TransactionDate", "3", "Date", "100", "0", "0", ""},
                                                        {"CustomerName", "4", "Customer", "150", "0", "0", ""},
                                                        {"CustomerInfo", "5", "Address", "150", "0", "0", ""},
                                                        {"GSTNumber", "6", "GSTIN", "150", "0", "0", ""},
                                                        {"CustomerState", "7", "State", "100", "0", "0", ""},
                                                        {"SumOfItemQuantity", "8", "Quantity", "100", "1", "1", "1"},
                                                        {"SumOfItemNetAmount", "9", "Taxable", "100", "1", "1", "1"},
                                                        {"SumOfSalesTaxAmount", "10", "VAT Amt", "80", "1", "1", "1"},
                                                        {"SumOfItemTotalAmount", "11", "TotalAmount", "100", "1", "1", "1"},
                                                        {"TransHeadNumber", "12", "TransHeadNumber", "0", "", "", ""}
                                                    };
                }

                // intCols is 19 for GST and 12 for VAT, matching the table built in the branch
                // above.
                objColumn.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(arrColsInfo, intCols);
                // Both the GST and VAT layouts use 3, so changing the tax option does not change
                // this value.
                objColumn.TotalCaption = 3;

                return objColumn;
            }
            catch (Exception ex)
            {
                // On failure the error is recorded on objErr and null is returned. Through
                // ColumnTaxWise this null reaches the caller without any further error being
                // recorded.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
