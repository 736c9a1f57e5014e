/*
 * Builds the grid column layouts for several reports. Each method fills a string table with one
 * row per column and seven entries per row: a field name, a position, a caption, a width and three
 * flag entries. It then passes the table and its row count to BLReportGeneral.CreateReportColumns
 * and stores the resulting DGVColumn array in a new BOColumnSettings. Some methods also set
 * TotalCaption. ColumnTransactionLiability picks one of four layouts from its key, and the other
 * methods take no input. Every method catches any exception, reports it through objErr.SetError
 * with code -1 and returns null, so callers must check for null.
 */
using System;
using BasicTools.DAL;
using UserControls.UIL;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.BLL;

namespace Inventory.BLL
{
    /// <summary>
    /// BLReportColumns
    /// </summary>
    public partial class BLReportColumns
    {
        // ColumnTransactionLiability
        public BOColumnSettings ColumnTransactionLiability(int intKeyValue)
        {
            short sh_ColumnCount = 12;
            // col is declared without a value. Every switch branch assigns it, default included,
            // and that is what lets the compiler accept its use after the switch.
            string[,] col;
            int o_TotalString = 2;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // Keys 1, 2 and 3 pick fixed layouts. Any other value, such as 0, -1 or 7, falls
                // to default, so an unknown key still yields a layout and null comes back only on
                // an exception.
                switch (intKeyValue)
                {
                    case 1:

                        // The count is kept equal to the rows of div1, ten here, because it is
                        // what gets passed on after the switch.
                        sh_ColumnCount = 10;
                        o_TotalString = 4;

                        // Each row holds the field name, a position starting at 1, the caption,
                        // the width as text, then three flag entries. The summed columns carry "1"
                        // flags, but Quantity leaves its last flag empty where the amount columns
                        // have "1". The widths add up to 1240: 50+70+120+400, plus five columns of
                        // 120, plus TransHeadNumber at 0.
                        string[,] div1 = new string[10, 7] { { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                       { "TransactionNumber", "2","Invoice","70","","","" },
                                       { "TransactionDate", "3", "Date", "120", "", "", "" },
                                       { "ItemName", "4", "ItemName", "400", "", "", "" },
                                       { "SumOfItemQuantity", "5", "Quantity", "120", "1", "1", "" },
                                       { "SumOfGrossAmount", "6", "GrossAmount", "120", "1", "1", "1" },
                                       { "SumOfNetAmount", "7", "NetAmount", "120", "1", "1", "1" },
                                       { "SumOfTotalAmount", "8", "TotalAmount", "120", "1", "1", "1" },
                                       { "SumOfMasterPrice", "9", "SalesAmount", "120", "1", "1", "1" },
                                       { "TransHeadNumber", "10", "TransHeadNumber", "0", "", "", "" }};
                        col = div1;
                        break;
                    case 2:

                        sh_ColumnCount = 12;
                        o_TotalString = 4;

                        // This layout inserts UnitPrice and SalesPrice after ItemName, each with
                        // flags "1","0","1", and narrows Date and ItemName. Every later position
                        // moves up by two, and the widths total 1280.
                        string[,] div2 = new string[12, 7] { { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                       { "TransactionNumber", "2","Invoice","70","","","" },
                                       { "TransactionDate", "3", "Date", "100", "", "", "" },
                                       { "ItemName", "4", "ItemName", "300", "", "", "" },
                                       { "ItemUnitPrice", "5", "UnitPrice", "100", "1", "0","1" },
                                       { "ItemSalesPrice", "6", "SalesPrice", "100", "1", "0","1" },
                                       { "SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "" },
                                       { "SumOfGrossAmount", "8", "GrossAmount", "100", "1", "1", "1" },
                                       { "SumOfNetAmount", "9", "NetAmount", "120", "1", "1", "1" },
                                       { "SumOfTotalAmount", "10", "TotalAmount", "120", "1", "1", "1" },
                                       { "SumOfMasterPrice", "11", "SalesAmount", "120", "1", "1", "1" },
                                       { "TransHeadNumber", "12", "TransHeadNumber", "0", "", "", "" }};
                        col = div2;
                        break;
                    case 3:

                        sh_ColumnCount = 8;
                        o_TotalString = 1;

                         // This layout drops the invoice number and item name but keeps the date
                         // and the sums. Positions run 1 to 8 and the widths total 770.
                         string[,] div3 = new string[8, 7] { { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                       { "TransactionDate", "2", "Date", "120", "", "", "" },
                                       { "SumOfItemQuantity", "3", "Quantity", "120", "1", "1", "" },
                                       { "SumOfGrossAmount", "4", "GrossAmount", "120", "1", "1", "1" },
                                       { "SumOfNetAmount", "5", "NetAmount", "120", "1", "1", "1" },
                                       { "SumOfTotalAmount", "6", "TotalAmount", "120", "1", "1", "1" },
                                       { "SumOfMasterPrice", "7", "SalesAmount", "120", "1", "1", "1" },
                                       { "TransHeadNumber", "8", "TransHeadNumber", "0", "", "", "" }};
                        col = div3;
                        break;
                    default:

                         sh_ColumnCount = 8;
                        o_TotalString = 1;

                        // This layout keeps ItemName at width 400 in place of invoice and date. It
                        // still has 8 rows, with the total caption on ItemName.
                        string[,] div4 = new string[8, 7] { { "SlNumber", "1", "SlNo", "50", "", "", "" },     
                                       { "ItemName", "2", "ItemName", "400", "", "", "" }, 
                                       { "SumOfItemQuantity", "3", "Quantity", "100", "1", "1", "" },
                                       { "SumOfGrossAmount", "4", "GrossAmount", "100", "1", "1", "1" },
                                       { "SumOfNetAmount", "5", "NetAmount", "120", "1", "1", "1" },
                                       { "SumOfTotalAmount", "6", "TotalAmount", "120", "1", "1", "1" },
                                       { "SumOfMasterPrice", "7", "SalesAmount", "120", "1", "1", "1" },
                                       { "TransHeadNumber", "8", "TransHeadNumber", "0", "", "", "" }};
                        // The widths here total 1010: 50+400+100+100, plus three columns of 120,
                        // plus the zero-width TransHeadNumber.
                        col = div4;

                        break;

                }

                // The row count sent is sh_ColumnCount, not the array's own length. For key 2 that
                // is div2 with 12. A row added to any branch table therefore needs the matching
                // count changed in the same branch.
                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, sh_ColumnCount);
                // The total caption setting is 4 for keys 1 and 2, and 1 for the other layouts.
                objSetting.TotalCaption = o_TotalString;
                return objSetting;

            }
            catch (Exception ex)
            {
                // A failure while building the table or the columns lands here. The message goes
                // to objErr under the class name with code -1, and the partly filled objSetting is
                // discarded in favour of null.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnTaxValidation
        public BOColumnSettings ColumnTaxValidation()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // The nine rows cover series, invoice, date, item code and name, then TaxRate and
                // TaxAmount. TaxRate has flags "1","0","1" and TaxAmount has "1","1","1", the same
                // split the liability layouts use between unit prices and summed amounts.
                string[,] div3 = new string[9, 7] { 
                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                    { "SeriesName", "2", "Series", "60", "1", "0","1"},
                                    { "TransactionNumber", "3", "Invoice", "80", "", "", "" },
                                    { "TransactionDate", "4", "Date", "100", "", "", "" },
                                    { "ItemCode", "5", "ItemCode", "150", "", "", "" },
                                    { "ItemName", "6", "ItemName", "350", "", "", ""},
                                    { "SalesTaxRate", "7", "TaxRate", "100", "1", "0","1" },
                                    { "SalesTaxAmount", "8", "TaxAmount", "100", "1", "1", "1" },
                                    { "TransHeadNumber", "9", "TransHeadNumber", "0", "", "", "" }};
                col = div3;

                // The count of 9 matches the rows above. TotalCaption is not assigned in this
                // method.
                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, 9);
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnTransactionTrash
        public BOColumnSettings ColumnTransactionTrash()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // There are five rows. Only SeriesName carries flags, and TrashCount leaves all
                // three flag entries empty even though it is a count.
                string[,] div3 = new string[5, 7] {              
                                    { "SlNumber", "1", "SlNo", "50", "", "", ""},
                                    { "SeriesName", "2", "Series", "60", "1", "0","1"},
                                    { "TransactionNumber", "3", "Invoice", "80", "", "", "" },
                                    { "TrashCount", "4", "Count", "100", "", "", "" },
                                    { "TransHeadNumber", "5", "TransHeadNumber", "0", "", "", "" }};
                col = div3;

                // The count of 5 matches the table, and no TotalCaption is set.
                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, 5);
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnCounterReports
        public BOColumnSettings ColumnCounterReports()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // There are fifteen rows and no zero-width key column. Every column from SalesCash
                // through CashDifference has "1" in all three flags, and CashDifference is shown
                // under the caption NetCash.
                string[,] div3 = new string[15, 7] {              
                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                    { "CounterUser", "2", "Name", "150", "", "", ""},
                                    { "SalesCash", "3", "SalesCash", "100", "1", "1","1" },    
                                    { "SalesCard", "4", "SalesCard", "100", "1", "1","1" },
                                    { "SalesCredit", "5", "SalesCredit", "100", "1", "1","1" },
                                    { "SalesCounter", "6", "SalesCounter", "100", "1", "1","1" },
                                    { "TotalSales", "7", "TotalSales", "100", "1", "1","1" },    
                                    { "ReturnCash", "8", "ReturnCash", "100", "1", "1","1" },
                                    { "ReturnCard", "9", "ReturnCard", "100", "1", "1","1" },
                                    { "ReturnCredit", "10", "ReturnCredit", "100", "1", "1","1" },
                                    { "ReturnCounter", "11", "ReturnCounter", "100", "1", "1","1" },
                                    { "TotalReturn", "12", "TotalReturn", "100", "1", "1","1" },
                                    { "CashReceipt", "13", "CashReceipt", "100", "1", "1","1" },
                                    { "CashPayment", "14", "CashPayment", "100", "1", "1","1" },
                                    { "CashDifference", "15", "NetCash", "100", "1", "1","1" }};
                col = div3;

                // The count of 15 equals the rows, and TotalCaption is 1.
                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, 15);
                objSetting.TotalCaption = 1;
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnTransactionTransfer
        public BOColumnSettings ColumnTransactionTransfer()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // Positions here start at 0 for SlNumber and end at 8, unlike the methods that
                // start at 1, so keep that base when inserting rows. Source and destination each
                // get a date, a customer and a flagged amount, followed by both locations.
                string[,] div3 = new string[9, 7] { 
                                    { "SlNumber", "0", "SlNo", "40", "", "", ""},
                                    { "SourceDate", "1", "SourceDate", "100", "", "", ""},
                                    { "SourceCustomer", "2", "SourceCustomer", "200", "", "", ""},
                                    { "SourceAmount", "3", "SourceAmount", "150", "1", "1","1" },
                                    { "DestinationDate", "4", "DestinationDate", "100", "", "", ""},
                                    { "DestinationCustomer", "5", "DestinationCustomer", "200", "", "", ""},
                                    { "DestinationAmount", "6", "DestinationAmount", "150", "1", "1","1" },
                                    { "SourceLocation", "7", "SourceLocation", "150", "", "", ""},
                                    { "DestinationLocation", "8", "DestinationLocation", "150", "", "", ""}};
                col = div3;

                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, 9);
                // Among these methods, only this one sets TotalCaption to 2.
                objSetting.TotalCaption = 2;
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnStockLevels
        public BOColumnSettings ColumnStockLevels()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // Positions are 0-based here as well. UnitName has "0" in all three flags, while
                // the four stock columns have "1" only in the first flag. MasterKeyNumber closes
                // the table with width 0.
                string[,] div3 = new string[9, 7] {                
                                    { "SlNumber", "0", "SlNo", "40", "", "", "" },       
                                    { "ItemName", "1", "ItemName", "250", "", "", ""},
                                    { "ItemCode", "2", "ItemCode", "150", "", "", ""},
                                    { "UnitName", "3", "UnitName", "100", "0", "0","0" },
                                    { "CurrentStock", "4", "CurrentStock", "100", "1", "", ""},
                                    { "StockMinimum", "5", "MinimumLevel", "150", "1", "", ""},
                                    { "StockReorder", "6", "ReorderLevel", "150", "1", "", ""},
                                    { "StockMaximum", "7", "MaximumLevel", "150", "1", "", ""},
                                    { "MasterKeyNumber", "8", "MasterKeyNumber", "0", "", "", ""}};
                col = div3;

                // The count of 9 matches the rows, and TotalCaption is 1.
                objSetting.grdColsReport = BLReportGeneral.CreateReportColumns(col, 9);
                objSetting.TotalCaption = 1;
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnItemMasterExpiry
        public BOColumnSettings ColumnItemMasterExpiry()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // Two expiry columns sit side by side: ExpiryDateInfo under the caption Expiry and
                // ItemExpiryDate under Expiry Date. No row in this table has flag entries.
                string[,] div3 = new string[5, 7] {                
                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                    { "ItemName", "2", "ItemName", "250", "", "", ""},
                                    { "ItemCode", "3", "ItemCode", "150", "", "", ""},
                                    { "ExpiryDateInfo", "4", "Expiry", "150", "", "", ""},
                                    { "ItemExpiryDate", "5", "Expiry Date", "150", "", "", ""}};
                col = div3;

                // The column array passes through a local before it is stored, with the same
                // effect as the direct assignment in the other methods. No TotalCaption is set
                // here.
                DGVColumn[] grdCols = BLReportGeneral.CreateReportColumns(col, 5);
                objSetting.grdColsReport = grdCols;
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }

        // ColumnPurchaseVariation
        public BOColumnSettings ColumnPurchaseVariation()
        {
            string[,] col;
            BOColumnSettings objSetting = new BOColumnSettings();
            try
            {
                // The twelve rows pair the transaction's number, date and Amount with the
                // document's InvNumber, InvDate and InvAmount, then end with Variation.
                // CustomerName is captioned Supplier. The last two columns, TransHeadNumber and
                // TransTypeNumber, both have width 0.
                string[,] div3 = new string[12, 7] {                
                                    { "SlNumber", "1", "SlNo", "50", "", "", "" },       
                                    { "SeriesCode", "2", "Series", "80", "", "", ""},
                                    { "TransactionNumber", "3", "Number", "100", "", "", ""},
                                    { "TransactionDate", "4", "Date", "100", "", "", ""},
                                    { "CustomerName", "5", "Supplier", "250", "", "", ""},
                                    { "TransactionAmount", "6", "Amount", "150", "1", "1","1"},
                                    { "DocumentNumber", "7", "InvNumber", "150", "", "", ""},
                                    { "DocumentDate", "8", "InvDate", "100", "", "", ""},
                                    { "DocumentAmount", "9", "InvAmount", "150", "1", "1","1"},
                                    { "VariationAmount", "10", "Variation", "100", "1", "1","1"},
                                    { "TransHeadNumber", "11", "TransHeadNumber", "0", "", "", ""},
                                    { "TransTypeNumber", "12", "TransTypeNumber", "0", "", "", ""}};
                col = div3;

                // The count of 12 matches the rows, and TotalCaption is left unset.
                DGVColumn[] grdCols = BLReportGeneral.CreateReportColumns(col, 12);
                objSetting.grdColsReport = grdCols;
                return objSetting;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }

        }


    }
}
