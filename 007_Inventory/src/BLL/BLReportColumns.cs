/*
 * Builds the column layouts for several inventory report grids. Each public method writes a table
 * of rows, where each row holds a data field name, a position number, a header caption, a width
 * and three flag strings. It passes that table and a row count to
 * TransTools.BLL.BLReportGeneral.CreateReportColumns and stores the resulting DGVColumn array,
 * with a TotalCaption value, in a new BOColumnSettings. Some methods then change built columns by
 * index, so the row order in each table matters. ColumnItemWise reads the global batch options,
 * ColumnCustomerSummary picks one of three tables from its argument, and on any exception every
 * method reports through objErr.SetError and returns null.
 */
using System;
using System.Windows.Forms;

using BasicTools.BOL;
using TransTools.BOL;
using TransTools.DAL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        #region DataGridView

        /// <summary>
        /// Returns the per-invoice layout, with one row per transaction field, or null if building
        /// it throws.
        /// </summary>
        public BOColumnSettings ColumnInvoiceWise()
        {
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // Text columns leave all three flags empty, while Expense, Discount, R.Off and
                // TotalAmount set all three to "1". EnrtyDateTime and TransHeadNumber are the two
                // rows with width "0".
                string[,] strCols = {
                                    {"SlNumber","1","SlNo"          ,"50","","","" },
                                    {"SeriesCode","2","Series"          ,"60","","","" },
                                    {"TransactionNumber","3","Number"   ,"80","","","" },
                                    {"TransactionDate","4","Date"         ,"100","","","" },
                                    {"EnrtyDateTime","5","Time"        ,"0","","","" },
                                    {"AccountType","6","Paid"       ,"60","","","" },
                                    {"EventTypeName","7","Type"     ,"100","","","" },
                                    {"CustomerName","8","Customer"  ,"150","","","" },
                                    {"CustomerAddress","9","Address","120","","","" },
                                    {"GSTNumber","10","GSTIN" , "120", "", "", ""},
                                    {"LedgerNameSalesman","11","Salesman" , "120", "", "", ""},
                                    {"TotalExpense","12","Expense","80","1","1","1" },
                                    {"DiscountAmount","13","Discount","80","1","1","1" },
                                    {"RoundOffAmount","14","R.Off"  ,"50","1","1","1" },
                                    {"TransactionAmount","15","TotalAmount","100","1","1","1" },                                    
                                    {"TransHeadNumber","16","TransHeadNumber" ,"0","","","" }
                                };
                // Must equal the number of rows above (16). It is passed separately rather than
                // read from the array, so a row added or removed above should be matched here.
                int intColCount = 16;

                // The columns come back in row order, so index 0 is SlNumber and index 15 is
                // TransHeadNumber.
                UserControls.UIL.DGVColumn[] dgvCol = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);
                // Indexes 0 and 1 are SlNumber and SeriesCode. Reordering the rows above would
                // move this left alignment onto other columns.
                dgvCol[0].Align = DataGridViewContentAlignment.MiddleLeft;
                dgvCol[1].Align = DataGridViewContentAlignment.MiddleLeft;
                objSetting.grdColsReport = dgvCol;
                // Each method sets its own TotalCaption, and this layout is the only one that uses
                // 6.
                objSetting.TotalCaption = 6;
                return objSetting;
            }
            catch (Exception ex)
            {
                // Any exception is reported with this method's name and the exception message, and
                // the caller receives null rather than the partly built objSetting.
                objErr.SetError(-1, "ColumnInvoiceWise", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the per-item line layout. The batch column can be switched off according to the
        /// general options.
        /// </summary>
        public BOColumnSettings ColumnItemWise()
        {
            try
            {
                // The numeric rows use different flag patterns. UnitPrice, Discount and Tax% have
                // a middle flag of "0", Quantity leaves its last flag empty, and the tax, cess,
                // KFC and total rows set all three.
                string[,] strCols = {
                                    {"SlNumber","1","SlNo"              ,"50","","","" },
                                    {"TransactionNumber","2","Invoice"  ,"70","","","" },
                                    {"ItemName","3","ItemName"          ,"250","","","" },
                                    {"ItemCode","4","Code"              ,"80","","","" },
                                    {"BatchCode","5","Batch"            ,"80","","","" },
                                    {"UnitName","6","Unit"              ,"50","","","" },
                                    {"ItemUnitPrice","7","UnitPrice"    ,"100","1","0","1" },
                                    {"ItemQuantity","8","Quantity"      ,"100","1","1","" },
                                    {"ItemDiscAmount","9","Discount"    ,"100","1","0","1" },
                                    {"SalesTaxRate","10","Tax%"         ,"70","1","0","1" },
                                    {"SalesTaxAmount","11","TaxAmount"   ,"100","1","1","1" },
                                    {"ItemCessAmount","12","Cess"       ,"100","1","1","1" },
                                    {"ItemKFCAmount","13","KFC"          ,"50","1","1","1" },
                                    {"ItemTotalAmount","14","TotalAmount","120","1","1","1" },                                    
                                    {"TransHeadNumber","15","TransHeadNumber" ,"0","","","" }
                                };
                // Matches the 15 rows above, the last being the zero-width TransHeadNumber row.
                int intColCount = 15;

                BOColumnSettings objSetting = new BOColumnSettings();
                objSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);
                // Index 4 is the BatchCode row. It is hidden when multiple batches are off, or
                // when the batch type is 3 even with multiple batches on. For example,
                // MultipleBatch true with ItemBatchType 2 keeps the column, while MultipleBatch
                // true with ItemBatchType 3 hides it.
                if (BOL.BOGeneralOption.MultipleBatch == false || BOL.BOGeneralOption.ItemBatchType == 3)
                {
                    // Both a zero width and Visible false are applied. Moving BatchCode away from
                    // index 4 would hide whichever column lands there instead.
                    objSetting.grdColsReport[4].Width = 0;
                    objSetting.grdColsReport[4].Visible = false;
                }

                objSetting.TotalCaption = 2;
                return objSetting;
            }
            catch (Exception ex)
            {
                // Unlike ColumnInvoiceWise, this method and the ones after it tag the error with
                // the class name rather than the method name. A logged error therefore does not
                // show which layout failed.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a summary layout with one row per grouping key. It shows expense, charge,
        /// discount, special discount, incentive, commission and round-off totals, then the overall
        /// amount.
        /// </summary>
        public BOColumnSettings ColumnInvoiceSummary()
        {
            try
            {
                // Like TransHeadNumber in the invoice layout, the final MasterKeyNumber row has
                // width 0 and empty flags, unlike every amount column before it.
                string[,] strCols = {
                                    {"SlNumber","1","SlNo"                      ,"50","","","" },
                                    {"MasterKeyName","2","Name"                 ,"250","","","" },
                                    {"InvoiceExpense","3","Expense"             ,"100","1","1","1" },
                                    {"OtherCharges","4","Charges"                  ,"100","1","1","1" },
                                    {"DiscountAmount","5","Discount"               ,"100","1","1","1" },
                                    {"SpecialDiscAmount","6","SpecialDisc"               ,"100","1","1","1" },        
                                    {"IncentiveAmount","7","Incentive"               ,"100","1","1","1" },
                                    {"CommissionAmount","8","Commission"               ,"100","1","1","1" },
                                    {"RoundOffAmount","9","RoundOff"            ,"100","1","1","1" },
                                    {"TransactionAmount","10","TotalAmount"     ,"150","1","1","1" },
                                    {"MasterKeyNumber","11","MasterKeyNumber"   ,"0","","","" }
                                };
                // This count equals the rows listed, so the final MasterKeyNumber row is
                // included.
                int intColCount = 11;

                BOColumnSettings objSetting = new BOColumnSettings();
                // Only columns are built here, with no later changes by index, so reordering these
                // rows changes just the display order.
                objSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);
                objSetting.TotalCaption = 1;
                return objSetting;
            }
            catch (Exception ex)
            {
                // Failure yields null, so a caller must check the result before reading
                // grdColsReport.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the per-item summary layout. It has code, averaged unit price, quantity and free
        /// quantity, gross, discount and net amounts, tax rate, tax, cess, KFC and total columns.
        /// </summary>
        public BOColumnSettings ColumnItemSummary()
        {
            try
            {
                // Quantity and Free end in flag "0", and TaxRate has a middle flag of "0".
                // KFCAmount has width 0 but still carries all three flags, unlike the width-0 key
                // row at the end.
                string[,] strCols = {
                                    {"SlNumber","1","SlNo"                      ,"50","","","" },
                                    {"MasterKeyName","2","Name"                 ,"250","","","" },
                                    {"MasterKeyCode","3","Code"                 ,"100","","","" },
                                    {"AvgOfNetUnitPrice","4","UnitPrice"        ,"100","1","1","1" },
                                    {"SumOfItemQuantity","5","Quantity"         ,"80","1","1","0" },
                                    {"SumOfDiscQuantity","6","Free"             ,"50","1","1","0" },
                                    {"SumOfGrossAmount","7","GrossAmount"       ,"100","1","1","1" },
                                    {"SumOfItemDiscAmount","8","Discount"       ,"80","1","1","1" },
                                    {"SumOfItemNetAmount","9","NetAmount"       ,"100","1","1","1" },
                                    {"SalesTaxRate","10","TaxRate"              ,"70","1","0","1" },        
                                    {"SumOfSalesTaxAmount","11","TaxAmount"     ,"100","1","1","1" },
                                    {"SumOfItemCessAmount","12","Cess"          ,"50","1","1","1" },
                                    {"SumOfKFCAmount","13","KFCAmount"          ,"0","1","1","1" },
                                    {"SumOfItemTotalAmount","14","TotalAmount"  ,"120","1","1","1" },
                                    {"MasterKeyNumber","15","MasterKeyNumber"   ,"0","","","" }
                                };
                // As in the invoice summary, this count equals the rows listed.
                int intColCount = 15;

                BOColumnSettings objSetting = new BOColumnSettings();
                objSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);

                // Matches the invoice summary, which also sets TotalCaption to 1.
                objSetting.TotalCaption = 1;
                return objSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Chooses one of three layouts by intKeyValue. The value 2 gives weekday columns and 3
        /// gives month columns, while any other value, including 0 or a negative, gives the
        /// item-totals layout.
        /// </summary>
        public BOColumnSettings ColumnCustomerSummary(int intKeyValue)
        {
            // This starting count and caption are replaced in every branch below, so these values
            // never reach CreateReportColumns.
            int intColCount = 10;
            string[,] strCols;
            int intCaption = 0;
            // Created before the try, but the catch still returns null, so a failure never hands
            // this object back.
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // For example, intKeyValue 2 builds 11 rows: three identity columns, seven weekday
                // totals from Sunday to Saturday, and an overall total.
                if (intKeyValue == 2)
                {
                    intColCount = 11;
                    intCaption = 2;
                    // Position numbers in this method start at 0 rather than at 1 as in the other
                    // layouts. Neither the weekday nor the month table has a zero-width key row.
                    strCols = new string[,]{                                    
                                            {"SlNumber","0","SlNo"                  ,"50","","","" },
                                            {"LedgerCode","1","Code"                 ,"100","","","" },
                                            {"LedgerName","2","Customer"             ,"250","","","" },
                                            {"Sunday","3","Sunday"                 ,"100","1","1","1" },
                                            {"Monday","4","Monday"         ,"100","1","1","1" },
                                            {"Tuesday","5","Tuesday"        ,"100","1","1","1" },
                                            {"Wednesday","6","Wednesday"        ,"100","1","1","1" },
                                            {"Thursday","7","Thursday"  ,"100","1","1","1" },
                                            {"Friday","8","Friday"       ,"100","1","1","1" },
                                            {"Saturday","9","Saturday"       ,"100","1","1","1" },
                                            {"SumOfTransAmount","10","TotalAmount"       ,"100","1","1","1" }
                                        };
                }
                else if (intKeyValue == 3)
                {
                    // 16 = three identity columns + twelve month totals + one overall total, which
                    // matches the rows listed below.
                    intColCount = 16;
                    intCaption = 2;

                    // Month columns are 80 wide, narrower than the 100 used for weekdays, while
                    // SumOfTransAmount stays at 100 in both.
                    strCols = new string[,]{                                    
                                            {"SlNumber","0","SlNo"                  ,"50","","","" },
                                            {"LedgerCode","1","Code"                 ,"100","","","" },
                                            {"LedgerName","2","Customer"             ,"250","","","" },
                                            {"January","3","January"                 ,"80","1","1","1" },
                                            {"February","4","February"         ,"80","1","1","1" },
                                            {"March","5","March"        ,"80","1","1","1" },
                                            {"April","6","April"        ,"80","1","1","1" },
                                            {"May","7","May"  ,"80","1","1","1" },
                                            {"June","8","June"       ,"80","1","1","1" },
                                            {"July","9","July"       ,"80","1","1","1" },
                                            {"August","10","August"        ,"80","1","1","1" },
                                            {"September","11","September"         ,"80","1","1","1" },
                                            {"October","12","October"        ,"80","1","1","1" },
                                            {"November","13","November"        ,"80","1","1","1" },
                                            {"December","14","December"  ,"80","1","1","1" },
                                            {"SumOfTransAmount","15","TotalAmount"       ,"100","1","1","1" }
                                        };
                }
                else
                {
                    // The fallback mirrors ColumnItemGroupWise row for row, except that LedgerCode
                    // is inserted at position 1, which raises its count from 10 to 11.
                    intColCount = 11;
                    intCaption = 2;
                    strCols = new string[,]{                                    
                                            {"SlNumber","0","SlNo"                  ,"50","","","" },
                                            {"LedgerCode","1","Code"                 ,"100","","","" },
                                            {"MasterKeyName","2","Name"             ,"250","","","" },
                                            {"AvgOfNetUnitPrice","3","AVGPrice"     ,"100","1","1","1" },
                                            {"SumOfItemQuantity","4","Quantity"     ,"100","1","1","0" },
                                            {"SumOfItemDiscAmount","5","Discount"   ,"100","1","1","1" },
                                            {"SumOfSalesTaxAmount","6","TaxAmount"  ,"100","1","1","1" },
                                            {"SumOfItemCessAmount","7","CessAmount"  ,"100","1","1","1" },        
                                            {"SumOfKFCAmount","8","KFCAmount"       ,"100","1","1","1" },
                                            {"SumOfItemTotalAmount","9","TotalAmount" ,"150","1","1","1" },
                                            {"MasterKeyNumber","10","MasterKeyNumber"   ,"0","","","" }
                                        };
                }

                // All three branches set intCaption to 2, so every customer summary layout gets
                // the same TotalCaption.
                objSetting.TotalCaption = intCaption;
                // strCols is definitely assigned here because every branch of the if chain assigns
                // it, which C# requires before this use.
                objSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);

                
                return objSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Builds the per-group item summary. Its rows, widths and captions match the fallback
        /// customer summary without the LedgerCode column.
        /// </summary>
        public BOColumnSettings ColumnItemGroupWise()
        {
            try
            {
                // Quantity ends in flag "0" while the other amount columns set all three flags,
                // and the last row is the zero-width MasterKeyNumber key.
                string[,] strCols = {
                                    {"SlNumber","1","SlNo"                      ,"50","","","" },
                                    {"MasterKeyName","2","Name"                 ,"250","","","" },
                                    {"AvgOfNetUnitPrice","3","AVGPrice"        ,"100","1","1","1" },
                                    {"SumOfItemQuantity","4","Quantity"         ,"100","1","1","0" },
                                    {"SumOfItemDiscAmount","5","Discount"       ,"100","1","1","1" },
                                    {"SumOfSalesTaxAmount","6","TaxAmount"        ,"100","1","1","1" },
                                    {"SumOfItemCessAmount","7","CessAmount"          ,"100","1","1","1" },
                                    {"SumOfKFCAmount","8","KFCAmount"          ,"100","1","1","1" },        
                                    {"SumOfItemTotalAmount","9","TotalAmount"  ,"150","1","1","1" },
                                    {"MasterKeyNumber","10","MasterKeyNumber"   ,"0","","","" }
                                };
                // Ten rows, so the count must change if a row is added, for example a code column
                // like the one in the customer summary.
                int intColCount = 10;

                BOColumnSettings objSetting = new BOColumnSettings();
                objSetting.grdColsReport = TransTools.BLL.BLReportGeneral.CreateReportColumns(strCols, intColCount);

                objSetting.TotalCaption = 1;
                return objSetting;
            }
            catch (Exception ex)
            {
                // As elsewhere, a failure yields null, so callers should check the result before
                // reading grdColsReport or TotalCaption.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        #endregion

    }
}
