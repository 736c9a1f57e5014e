/*
 * Builds the grid column layouts for several finance and location report grids. Each method
 * declares a string table with one row per grid column and passes it, along with its row count, to
 * BLReportGeneral.CreateReportColumns. It stores the resulting columns in a new BOColumnSettings,
 * sets TotalCaption, and sometimes adjusts individual columns afterwards. ColumnItemSplit also
 * reads the static BOGeneralOption settings. Every method catches any exception, records it
 * through objErr and returns null instead of settings.
 */
using Inventory.BOL;
using System;
using System.Windows.Forms;
using UserControls.UIL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Builds the item-level split layout: 15 rows of seven strings each, one row per item line
        /// column.
        /// </summary>
        public BOColumnSettings ColumnItemSplit()
        {
            BOColumnSettings objColSett = new BOColumnSettings();
            try
            {
                // Each row holds the data field name, a sequence number, the header caption, the
                // width and three flag strings. The row order fixes each column's array index,
                // which later code relies on: index 2 is ItemName and index 4 is BatchCode.
                string[,] strItemSplitCols = {
                    {"SlNumber","1","SlNo","50","","",""}
                    ,{"TransactionNumber","2","Invoice","0","","",""}
                    ,{"ItemName","3","ItemName","150","","",""}
                   ,{"ItemCode","4","Code","80","","",""}
                   ,{"BatchCode","5","Batch","0","","",""}
                   ,{"UnitName","6","Unit","50","","",""}
                   ,{"ItemUnitPrice","7","Price","80","1","0","1"}
                   ,{"ItemQuantity","8","Qty","80","1","1",""}
                   ,{"ItemDiscAmount","9","Disc","80","1","0","1"}
                   ,{"SalesTaxRate","10","Tax%","0","1","0","1"}
                   ,{"SalesTaxAmount","11","Tax","80","1","1","1"}
                   ,{"ItemCessAmount","12","Cess","80","1","1","1"}
                   ,{"ItemKFCAmount","13","KFC","0","1","1","1"}
                   ,{"ItemTotalAmount","14","Total","100","1","1","1"}
                   ,{"TransHeadNumber","15","TransHeadNumber","0","","",""}

                };

                // For a two-dimensional array, Length counts every element, so 15 rows × 7 = 105,
                // and 105 / 7 = 15 columns. The divisor must equal the row width, or the column
                // count passed will be wrong.
                objColSett.grdColsReport = BLReportGeneral.CreateReportColumns(strItemSplitCols, strItemSplitCols.Length / 7);

                // The batch column at index 4 is hidden when multiple batches are off or
                // ItemBatchType is 3. Both Width and Visible are set, so the column collapses and
                // is not shown.
                if (BOGeneralOption.MultipleBatch == false || BOGeneralOption.ItemBatchType == 3)
                {
                    objColSett.grdColsReport[4].Width = 0;
                    objColSett.grdColsReport[4].Visible = false;
                }

                // Index 2 is the ItemName column, which receives the total-row caption.
                objColSett.TotalCaption = 2;
                return objColSett;
            }
            catch (Exception e)
            {
                // Any failure while building the layout is recorded on objErr with code -1 and
                // this class name. Null is then returned, so callers must check for null before
                // using the settings.
                objErr.SetError(-1,
                    "BLReportColumns", e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds the item-and-batch finance layout: 23 rows, with payment, installment and item
        /// pricing columns next to the invoice header fields.
        /// </summary>
        public BOColumnSettings ColumnFinanceItemBatch(int intReport)
        {
            BOColumnSettings objColSett = new BOColumnSettings();
            try
            {
                // These rows carry eight strings rather than seven; the eighth is empty in every
                // row, and the divisor below has to match.
                string[,] strItemSplitCols = {
                    {"SlNumber","0","SlNo","50","","","",""}
                    ,{"SeriesName","1","Series","60","","","",""}
                    ,{"TransactionNumber","2","Number","80","","","",""}
                    ,{"TransactionDate","3","Date","100","","","",""}
                    ,{"CustomerName","4","CustomerName","200","","","",""}
                    ,{"TransactionAmount","5","InvoiceAmount","0","1","1","1",""}
                    ,{"LedgerName","6","Supplier","150","","","",""}
                    ,{"LedgerNameSaleman","7","Saleman","150","","","",""}
                    ,{"BatchCode","8","IMEI","0","","","",""}
                   ,{"CreditCardName","9","Payment","100","","","",""}
                   ,{"PaymentReference","10","Reference","100","","","",""}
                   ,{"InstallmentTotal","11","Installment","100","1","1","1",""}
                   ,{"ItemGroupName","12","ItemGroup","120","","","",""}
                   ,{"BrandName","13","BrandName","120","","","",""}
                   ,{"ItemName","14","ItemName","120","","","",""}
                   ,{"ItemCode","15","ItemCode","0","","","",""}
                   ,{"ItemUnitPrice","16","UnitPrice","100","1","1","1",""}
                   ,{"ItemQuantity","17","Quantity","100","1","1","1",""}
                   ,{"ItemDiscAmount","18","Discount","0","1","1","1",""}
                   ,{"ItemNetAmount","19","NetAmount","100","1","1","1",""}
                   ,{"SalesTaxRate","20","Tax%","60","1","1","1",""}
                   ,{"SalesTaxAmount","21","TaxAmount","100","1","1","1",""}
                   ,{"ItemTotalAmount","22","ItemTotal","100","1","1","1",""}
                   
                };

                // 23 rows × 8 = 184 elements, and 184 / 8 gives 23 columns.
                objColSett.grdColsReport = BLReportGeneral.CreateReportColumns(strItemSplitCols, strItemSplitCols.Length / 8);

                // Index 4 is CustomerName, which receives the total-row caption.
                objColSett.TotalCaption = 4;
                return objColSett;
            }
            catch (Exception e)
            {
                // On failure the error is recorded on objErr and null is returned, as in the other
                // builders.
                objErr.SetError(-1,
                    "BLReportColumns", e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds the item-wise finance layout: 18 rows, with GSTIN, state and HSN columns, and tax
        /// split into CGST, SGST and IGST next to the taxable and total amounts.
        /// </summary>
        public BOColumnSettings ColumnFinanceItemWise(int intReport)
        {
            BOColumnSettings objColSett = new BOColumnSettings();
            try
            {
                string[,] strItemSplitCols = {
                    {"SlNumber","0","SlNo","50","","","",""}
                    ,{"SeriesName","1","Series","60","","","",""}
                    ,{"TransactionNumber","2","Number","80","","","",""}
                    ,{"TransactionDate","3","Date","100","","","",""}
                    ,{"CustomerName","4","Customer","250","","","",""}
                    ,{"AccountTypeName","5","Account","100","","","",""}
                    ,{"GSTNumber","6","GSTIN","120","","","",""}
                    ,{"StateName","7","State","120","","","",""}
                    ,{"HSNCode","8","HSN","100","","","",""}
                   ,{"ItemNetAmount","9","Taxable","120","1","1","1",""}
                   ,{"SalesTaxAmount","10","Tax","80","1","1","1",""}
                   ,{"CGSTAmount","11","CGST","80","1","1","1",""}
                   ,{"SGSTAmount","12","SGST","80","1","1","1",""}
                   ,{"IGSTAmount","13","IGST","60","1","1","1",""}
                   ,{"ItemCessAmount","14","Cess","60","1","1","1",""}
                   ,{"ItemTotalAmount","15","ItemTotal","120","1","1","1",""}
                   ,{"PaymentReference","16","Reference","100","","","",""}
                   ,{"AmountReceived","17","Payment","100","1","1","1",""}
                   
                };

                // 18 rows × 8 = 144 elements, and 144 / 8 gives 18 columns.
                objColSett.grdColsReport= BLReportGeneral.CreateReportColumns(strItemSplitCols, strItemSplitCols.Length / 8);

                // Index 4 is CustomerName, so the total caption sits in the customer column.
                objColSett.TotalCaption = 4;
                return objColSett;
            }
            catch (Exception e)
            {
                objErr.SetError(-1,
                    "BLReportColumns", e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds a one-row-per-invoice layout: 15 columns of seven strings, with summed quantity
        /// and amount columns ending in the invoice amount.
        /// </summary>
        public BOColumnSettings ColumnLocationInvoice()
        {
            BOColumnSettings objColSett = new BOColumnSettings();
            try
            {
                string[,] strItemSplitCols = {
                    {"SlNumber","1","SlNo","50","","",""}
                    ,{"SeriesCode","2","Series","60","","",""}
                    ,{"TransactionNumber","3","Number","80","","",""}
                    ,{"TransactionDate","4","Date","100","","",""}
                    ,{"CustomerName","5","Customer","200","","",""}
                   ,{"SumOfQuantity","6","Quantity","80","1","1","1"}
                   ,{"SumOfGrossAmount","7","GrossAmount","100","1","1","1"}
                   ,{"SumOfDiscAmount","8","DiscAmt","80","1","1","1"}
                   ,{"SumOfSpecialDiscount","9","Sp.Disc","80","1","1","1"}
                   ,{"SumOfNetAmount","10","NetAmount","100","1","1","1"}
                   ,{"SumOfTaxAmount","11","TaxAmount","100","1","1","1"}
                   ,{"SumOfTotalAmount","12","TotalAmount","100","1","1","1"}
                   ,{"RoundOffAmount","13","R.Off","60","1","1","1"}
                   ,{"TransactionAmount","14","InvoiceAmount","120","1","1","1"}
                   ,{"TransHeadNumber","15","TransHeadNumber","0","","",""}
                };
                
                // The columns are held in a local array so their alignment can be changed before
                // they are assigned to the settings.
                DGVColumn[] grdColsSumm = BLReportGeneral.CreateReportColumns(strItemSplitCols, strItemSplitCols.Length / 7);
                // SlNo (index 0) and Series (index 1) are set to MiddleLeft, whatever alignment
                // CreateReportColumns gave them.
                grdColsSumm[0].Align = DataGridViewContentAlignment.MiddleLeft;
                grdColsSumm[1].Align = DataGridViewContentAlignment.MiddleLeft;
                
                
                objColSett.grdColsReport = grdColsSumm;                
                // Index 4 is Customer, which receives the total-row
                // caption.
                objColSett.TotalCaption = 4;
                return objColSett;
            }
            catch (Exception e)
            {
                objErr.SetError(-1,
                    "BLReportColumns", e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds the per-location summary layout: 17 columns with invoice and item counts, the
        /// first and last transaction number, and summed amounts.
        /// </summary>
        public BOColumnSettings ColumnLocationWiseSummary(int intReport)
        {
            BOColumnSettings objColSett = new BOColumnSettings();
            try
            {
                // The Date column's width depends on the report id: "100" by default, and "0" when
                // intReport is 132.
                string strWidth = "100";
                if(intReport==132)
                { 
                    strWidth = "0";
                }
                
                // strWidth is placed in the Date row here, so changing the report check above
                // changes only that column.
                string[,] strLocWiseSummCols = {
                    {"SlNumber","0","SlNo","50","","",""}
                    ,{"LocationName","1","Location","250","","",""}
                    ,{"LocationCode","2","Code","100","","",""}
                    ,{ "TransactionDate","3","Date",strWidth ,"","",""}
                    ,{ "CountOfHeadNumber","4","Inv.Count","100","","1",""}
                    ,{ "CountOfHeadNumberItem","5","ItemCount","100","","1",""}
                    ,{ "SeriesCode","6","Series","100","","",""}
                    ,{ "MinOfTransNumber","7","No.Start","100","","",""}
                    ,{ "MaxOfTransNumber","8","No.Stop","100","","",""}
                    ,{"SumOfItemQuantity","9","Quantity","100","1","1","0"}
                    ,{"SumOfGrossAmount","10","GrossAmount","100","1","1","1"}
                    ,{"SumOfItemDiscAmount","11","Discount","100","1","1","1"}
                    ,{"SumOfSpecialDiscAmount","12","Sp.Disc","100","1","1","1"}
                    ,{"SumOfItemNetAmount","13","NetAmount","100","1","1","1"}
                    ,{"SumOfSalesTaxAmount","14","TaxAmount","100","1","1","1"}
                    ,{"SumOfItemCessAmount","15","CessAmount","100","1","1","1"}
                    ,{"SumOfItemTotalAmount","16","TotalAmount","100","1","1","1"}
                };
                // 17 rows × 7 = 119 elements, and 119 / 7 gives 17 columns.
                objColSett.grdColsReport = BLReportGeneral.CreateReportColumns(strLocWiseSummCols, strLocWiseSummCols.Length / 7);                
                // Index 1 is Location, which receives the total-row caption.
                objColSett.TotalCaption = 1;
                return objColSett;
            }
            catch (Exception e)
            {
                // On failure the error is recorded on objErr and null is returned to the caller.
                objErr.SetError(-1,
                    "BLReportColumns", e.Message.ToString());
                return null;
            }
        }
    }
}
