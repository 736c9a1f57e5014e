/*
 * Builds the grid column layouts for a group of sales reports: e-invoice, e-way bill, customer
 * phone, salesman, payment, finance installment, store issue and invoice item split. Each public
 * method fills a string table with one row per column, holding a data name, an index, a caption, a
 * width and then flag entries. It passes that table and its row count to
 * BLReportGeneral.CreateReportColumns, then wraps the resulting columns in a new BOColumnSettings
 * along with a TotalCaption value. The methods share only the class's objErr, which gets the
 * exception message when building fails; the method then returns null, so callers must check for
 * null before using the settings.
 */
using System;
using Inventory.BLL;
using UserControls.UIL;
using Inventory.DAL;
using TransTools.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using System.Windows.Forms;
using TransTools.BOL;
using MasterTools.BLL;
using Inventory.BOL;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;

namespace Inventory.BLL

{
    public partial class BLReportColumns
    {
        #region eSales Invoice
        /// <summary>
        /// Returns the e-invoice report layout, with acknowledgement, reference and e-way bill
        /// columns following the invoice amount.
        /// </summary>
        public BOColumnSettings ColumnEInvoiceReport(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {

                // Each row reads, in order: data name, index, caption, width, then three flag
                // entries. The flags are "1" only on the amount row and empty elsewhere. The last
                // row, TransHeadNumber, is given a width of "0".
                string[,] strColumnsArray = new string[13, 7] { 
                {"SlNumber","0","SlNo","50","","",""},
                {"SeriesCode","1","Series","60","","",""},
                {"TransactionNumber","2","Number","80","","",""},
                {"TransactionDate","3","InvoiceDate","100","","",""},
                {"CustomerName","4","CustomerName","200","","",""},
                {"GSTNumber","5","GSTNumber","100","","",""},
                {"TransactionAmount","6","InvoiceAmount","120","1","1","1"},
                {"eInvAckNumber","7","eInvAckNumber","120","","",""},                
                {"eInvAckDate","8","eInvAckDate","100","","",""},
                {"InvRefNumber","9","IRNumber","100","","",""},
                {"EWBNumber","10","EWBNo","100","","",""},
                {"EWBDate","11","EWBDate","100","","",""},
                {"TransHeadNumber","12","TransHeadNumber","0","","",""}};
               
                // GetUpperBound(0) is the last row index, so adding 1 gives the row count: here 12
                // + 1 = 13, matching the thirteen rows declared.
                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                // TotalCaption is 2 here and in most methods below; only ColumnFinanceInstallment
                // (4) and ColumnInvoiceItemSplit (5) differ.
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                // The failure is recorded on objErr with code -1 and this class name, and null is
                // returned in place of settings rather than the exception propagating.
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion
        #region eWay Bill
        /// <summary>
        /// Returns the e-way bill report layout; it matches the e-invoice layout up to the amount
        /// column, then adds distance, bill number, date and validity.
        /// </summary>
        public BOColumnSettings ColumnEWayBillReport(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {



                // Twelve rows of seven entries each; as in the e-invoice table, only the amount
                // row carries "1" flags, and TransHeadNumber has width "0".
                string[,] strColumnsArray = new string[12, 7] { 
                {"SlNumber","0","SlNo","50","","",""},
                {"SeriesCode","1","Series","60","","",""},
                {"TransactionNumber","2","Number","80","","",""},
                {"TransactionDate","3","InvoiceDate","100","","",""},
                {"CustomerName","4","CustomerName","200","","",""},
                {"GSTNumber","5","GSTNumber","100","","",""},
                {"TransactionAmount","6","InvoiceAmount","120","1","1","1"},
                {"DeliveryDistance","7","Distance","120","","",""},
                {"EWBNumber","8","EWBNo","100","","",""},
                {"EWBDate","9","EWBDate","100","","",""},
                {"EWBValidity","10","Validity","100","","",""},
                {"TransHeadNumber","11","TransHeadNumber","0","","",""}};

                // The row count comes to 11 + 1 = 12, which keeps the count passed in line with
                // the table if rows are added or removed.
                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }



        #endregion
        #region Customer Phone No

        /// <summary>
        /// Returns the customer phone report layout: one row per customer with the last sale date,
        /// a sales count and a total amount.
        /// </summary>
        public BOColumnSettings ColumnCustomerPhone(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // Only six rows here; both the count column and the amount column carry "1" in all
                // three flag entries, and no TransHeadNumber row is included.
                string[,] strColumnsArray = new string[6, 7] { 
                {"SlNumber","0","SlNo","50","","",""},
                {"CustomerName","1","CustomerName","250","","",""},
                {"CustomerPhone","2","PhoneNumber","250","","",""},
                {"TransactionDate","3","LastSales","100","","",""},                
                {"TransHeadCount","4","SalesCount","100","1","1","1"},
                {"SalesTotalAmount","5","TotalAmount","120","1","1","1"}
                };


                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }

        #endregion
        #region Salesman Document Time
        /// <summary>
        /// Returns the salesman document report layout, listing each transaction with its customer,
        /// phone, amount, document number and salesman.
        /// </summary>
        public BOColumnSettings ColumnSalesmanDocument(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // Nine rows, with flags set only on TransactionAmount; TransHeadNumber again comes
                // last with width "0".
                string[,] strColumnsArray = new string[9, 7] { 
                {"SlNumber","0","SlNo","50","","",""},
                {"TransactionNumber","1","Number","100","","",""},
                {"TransactionDate","2","Date","100","","",""},
                {"CustomerName","3","Customer","250","","",""},
                {"CustomerPhone","4","Phone","150","","",""},
                {"TransactionAmount","5","TotalAmount","120","1","1","1"},
                {"DocumentNumber","6","Document","100","","",""},
                {"LedgerName","7","Salesman","200","","",""},
                {"TransHeadNumber","8","TransHeadNumber","0","","",""}};

                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion
        #region Salesman Profit
        /// <summary>
        /// Returns the salesman profit layout, per item, with quantities, amounts, cost and profit.
        /// </summary>
        public BOColumnSettings ColumnSalesmanProfit(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // This table has eight entries per row rather than seven. The fifth and sixth
                // entries are "1" on every quantity and amount row, while the seventh is "0" on
                // Quantity, CostAmount and UnitProfit and "1" on the rest. The eighth is "1" only
                // on the four amount rows. The Salesman row has width "0".
                string[,] strColumnsArray = new string[10, 8] { 
                {"SlNumber","0","SlNo","50","","","",""},
                {"LedgerName","1","Salesman","0","","","",""},
                {"ItemName","2","ItemName","250","","","",""},
                {"SumOfItemQuantity","3","Quantity","100","1","1","0",""},
                {"SumOfDiscQuantity","4","Free","100","1","1","1",""},
                {"SumOfTotalQuantity","5","Total","100","1","1","1",""},
                {"SumOfItemTotalAmount","6","TotalAmount","100","1","1","1","1"},
                {"ItemCostAmount","7","CostAmount","100","1","1","0","1"},
                {"TotalProfitAmount","8","TotalProfit","100","1","1","1","1"},
                {"UnitProfitAmount","9","UnitProfit","100","1","1","0","1"}};

                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion
        #region Invoice Payment Wise
        /// <summary>
        /// Returns the invoice payment-wise layout, splitting each invoice amount into cash,
        /// credit, card, counter and finance parts plus commission and incentive.
        /// </summary>
        public BOColumnSettings ColumnInvoicePaymentWise(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // All eight money rows carry "1" in every flag; SalesFinanceAmount is the only one
                // given width "0".
                string[,] strColumnsArray = new string[12, 7] { 
                {"SlNumber","0","SlNo","50","","",""},
                {"TransactionNumber","1","Number","70","","",""},
                {"TransactionDate","2","Date","100","","",""},
                {"CustomerName","3","Customer","250","","",""},
                {"InvoiceAmount","4","TotalAmount","120","1","1","1"},
                {"SalesCashAmount","5","CashAmount","100","1","1","1"},
                {"SalesCreditAmount","6","CreditAmount","100","1","1","1"},
                {"SalesCardAmount","7","CardAmount","100","1","1","1"},            
                {"SalesCounterAmount","8","CounterAmt","100","1","1","1"},            
                {"SalesFinanceAmount","9","FinanceAmount","0","1","1","1"},
                {"SalesCommission","10","Commission","100","1","1","1"},
                {"SalesIncentive","11","Incentive","100","1","1","1"}};


                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion

        #region Finance Installment Payment Report
        /// <summary>
        /// Returns the finance installment layout, pairing each installment with its finance name,
        /// account reference, brand and item.
        /// </summary>
        public BOColumnSettings ColumnFinanceInstallment(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // Eight entries per row. Installment and ItemTotal are the only rows with flags
                // set. TransHeadNumber has an empty width here rather than "0". The trailing comma
                // after the last row is allowed by C# array initializers and adds no row.
                string[,] strColumnsArray = new string[11, 8] { 
                {"SlNumber","0","SlNo","50","","","",""},
                {"TransactionNumber","1","Number","100","","","",""},
                {"TransactionDate","2","Date","120","","","",""},
                {"CustomerName","3","Customer","200","","","",""},                
                {"CreditCardName","4","Finance","150","","","",""},
                {"PaymentReference","5","Account","100","","","",""},
                {"InstallmentAmount","6","Installment","100","1","1","1","1"},
                {"BrandName","7","BrandName","150","","","",""},
                {"ItemName","8","ItemName","150","","","",""},
                {"ItemTotalAmount","9","ItemTotal","100","1","1","1","1"},                
                {"TransHeadNumber","10","TransHeadNumber","","","","",""},
               };


                // The row count is taken as Length / 8 instead of GetUpperBound. This only works
                // because every row has exactly eight entries: 88 / 8 = 11. Changing the column
                // width of the table means changing this divisor too.
                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.Length / 8);
                // TotalCaption is 4 here, unlike the value 2 used by most of the other layouts.
                objColSetColumn.TotalCaption = 4;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion
        #region Store Inventory
        /// <summary>
        /// Returns the store inventory layout, showing per salesman and item the quantity and
        /// amount issued, returned and left as balance.
        /// </summary>
        public BOColumnSettings ColumnStoreInventory(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // Nine rows of eight entries. The seventh entry is "0" only on ItemIssue, and the
                // eighth entry is empty on every row.
                string[,] strColumnsArray = new string[9, 8] { 
                {"SlNumber","0","SlNo","50","","","",""},
                {"LedgerName","1","Salesman","250","","","",""},
                {"ItemName","2","ItemName","250","","","",""},
                {"ItemIssue","3","ItemIssue","100","1","1","0",""},
                {"ItemReturn","4","ItemReturn","100","1","1","1",""},
                {"QuantityBalance","5","ItemBalance","100","1","1","1",""},                
                {"AmountIssue","6","AmountIssue","120","1","1","1",""},
                {"AmountReturn","7","AmountReturn","120","1","1","1",""},  
                {"AmountBalance","8","AmountBalance","120","1","1","1",""}
           };
                objColSetColumn.grdColsReport = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.GetUpperBound(0) + 1);
                objColSetColumn.TotalCaption = 2;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion
        #region Invoice Item Split
        /// <summary>
        /// Returns the invoice item split layout, adjusting the first two columns' alignment after
        /// they are built.
        /// </summary>
        public BOColumnSettings ColumnInvoiceItemSplit(int intReport)
        {

            BOColumnSettings objColSetColumn = new BOColumnSettings();
            try
            {
                // Only six entries per row, so there are no seventh or eighth flags. The indexes
                // in the second entry run from "1" to "11" instead of starting at "0". Expense,
                // Discount and TotalAmount are the rows with their two flags set.
                string[,] strColumnsArray = new string[11, 6] { 
                {"SlNumber","1","SlNo","50","",""},
                {"TransactionNumber","2","Number","80","",""},
                {"TransactionDate","3","Date","100","",""},
                {"EnrtyDateTime","4","Time","80","",""},
                {"AccountType","5","Type","60","",""},                
                {"CustomerName","6","Customer","150","",""},                
                {"TransactionRemarks","7","Remarks","150","",""},                
                {"TotalExpense","8","Expense","100","1","1"},                
                {"DiscountAmount","9","Discount","100","1","1"},                
                {"TransactionAmount","10","TotalAmount","120","1","1"},                
                {"TransHeadNumber","11","TransHeadNumber","0","",""}};

                // The row count is Length / 6, which gives 66 / 6 = 11; it relies on every row
                // having six entries, just as the finance method relies on eight.
                DGVColumn[] grdCol = BLReportGeneral.CreateReportColumns(strColumnsArray, strColumnsArray.Length / 6);
                // The SlNo and Number columns are set to MiddleLeft on the returned array before
                // it is stored, overriding whatever alignment CreateReportColumns gave them.
                grdCol[0].Align = DataGridViewContentAlignment.MiddleLeft;
                grdCol[1].Align = DataGridViewContentAlignment.MiddleLeft;
                objColSetColumn.grdColsReport = grdCol;
                // TotalCaption is 5 for this layout, the highest value in this group.
                objColSetColumn.TotalCaption = 5;

                return objColSetColumn;
            }
            catch (Exception eFunction)
            {
                this.objErr.SetError(-1, "BLReportColumns", eFunction.Message);
                return null;
            }
        }
        #endregion


    }
}
