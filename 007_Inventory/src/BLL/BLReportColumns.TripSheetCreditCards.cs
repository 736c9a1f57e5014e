/*
 * Builds the grid column layouts for a set of sales, route, trip sheet, credit card, stock and
 * member reports, as one part of the BLReportColumns class. Each method fills a two-dimensional
 * string table with one seven-field row per column. It hands that table and a column count to
 * BLReportGeneral.CreateReportColumns and stores the resulting DGVColumn array in a new
 * BOColumnSettings object. Some methods then change the alignment of particular columns or set
 * TotalCaption before returning. On any exception inside its try block, a method records the
 * message through the shared objErr field and returns null, so callers must test the result before
 * using grdColsReport.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using UserControls.UIL;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        #region ColumnSalesReports

        /// <summary>
        /// Layout for the item price change report. Every amount row sets the first and third flags
        /// to "1" and leaves the middle flag empty, while the text columns leave all three flags
        /// empty.
        /// </summary>
        public BOColumnSettings ColumnItemPriceTrash()
        {
            // colNumber must match the number of rows in the table below: 14 here, one per column
            // from SlNumber to MaxRetailPrice. If a row is added or removed, this count must
            // change with it.
            const Int32 colNumber = 14;
            // Each row holds, in order, the data field name, a position, the header caption, a
            // width, and then three flag strings that CreateReportColumns interprets.
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"UserName","2","UserName","120","","",""},
                    {"CounterNameTrash","3","CounterName","120","","",""},
                    {"TrashDateTime","4","ChangedDate","150","","",""},
                    {"ItemName","5","ItemName","200","","",""},
                    {"ItemCode","6","ItemCode","100","","",""},
                    {"TrashSource","7","Price Source","150","","",""},
                    {"ItemCostPrice","8","CostPrice","100","1","","1"},
                    {"MinOperatingPrice","9","MOP","100","1","","1"},
                    {"BranchSalesPrice","10","Branch","100","1","","1"},
                    {"DealerSalesPrice","11","Dealer","100","1","","1"},
                    {"MemberSalesPrice","12","Member","100","1","","1"},
                    {"RetailSalesPrice","13","Retail","100","1","","1"},
                    {"MaxRetailPrice","14","MRP","100","1","","1"} 
            };

            // The settings object is created before the try block but is returned only on success;
            // on failure it is discarded.
            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                // Any exception thrown while the columns are built or assigned lands in the catch
                // below, so this method never throws to its caller.
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                // The error is recorded with code -1 and the class name as its source, keeping
                // only the exception message. Null is returned so the caller can see that no
                // settings were produced; the same handling is repeated in every method here.
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Route statement layout with five columns. Both money columns, opening balance and sales
        /// amount, set all three flags to "1", unlike the price report above, where the middle flag
        /// is empty.
        /// </summary>
        public BOColumnSettings ColumnRouteStatement()
        {
            const Int32 colNumber = 5;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"LedgerName","2","LedgerName","250","","",""},
                    {"LedgerBalance","3","OpeningBalance","150","1","1","1"},
                    {"SalesItemName","4","SaleItems","250","","",""},
                    {"SumOfTransAmount","5","SalesAmount","150","1","1","1"}
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Loading sheet layout with nine columns. Quantity and Free set the first two flags and
        /// leave the third empty, whereas MRP and TotalAmount set all three.
        /// </summary>
        public BOColumnSettings ColumnLoadingSheet()
        {
            const Int32 colNumber = 9;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","0","SlNo","50","","",""},
                    {"AreaCodeName","1","Area","150","","",""},
                    {"LedgerName","2","Salesman","150","","",""},
                    {"ItemCode","3","ItemCode","100","","",""},
                    {"ItemName","4","ItemName","150","","",""},
                    {"MaxRetailPrice","5","MRP","100","1","1","1"},
                    {"ItemQuantity","6","Quantity","100","1","1",""},
                    {"DiscQuantity","7","Free","80","1","1",""},
                    {"ItemTotalAmount","8","TotalAmount","100","1","1","1"}    
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Trip sheet layout with eight columns. The three money columns, InvoiceAmount,
        /// OpeningBalance and TotalBalance, set all three flags.
        /// </summary>
        public BOColumnSettings ColumnTripSheet()
        {
            const Int32 colNumber = 8;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"AreaCodeName","2","AreaCodeName","200","","",""},
                    {"LedgerNameSalesman","3","Salesman","250","","",""},
                    {"CustomerName","4","CustomerName","250","","",""},
                    {"TransactionNumber","5","Invoice","100","","",""},
                    {"TransactionAmount","6","InvoiceAmount","150","1","1","1"},
                    {"LedgerBalance","7","OpeningBalance","150","1","1","1"},
                    {"TotalBalance","8","TotalBalance","150","1","1","1"}    
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Document date-wise layout with nine rows. The last row is TransHeadNumber, with a width
        /// of "0".
        /// </summary>
        public BOColumnSettings ColumnDocDateWise()
        {
            const Int32 colNumber = 9;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"TransactionNumber","2","Number","100","","",""},
                    {"TransactionDate","3","Date","150","","",""},
                    {"AccountType","4","A/c Type","100","","",""},
                    {"CustomerName","5","Customer","250","","",""},
                    {"DocumentNumber","6","Document","100","","",""},
                    {"DocumentDate","7","Document Date","150","","",""},
                    {"TransactionAmount","8","Total Amount","150","1","1","1"},
                    {"TransHeadNumber","9","TransHeadNumber","0","","",""}
            };

           
            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                // The two alignment lines below index into the returned array, so it must hold at
                // least two columns. With nine rows that holds; a shorter array would throw
                // IndexOutOfRangeException, which ends in the catch and returns null.
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                // Overrides whatever alignment the first two created columns had, which in row
                // order are SlNumber and TransactionNumber, setting both to MiddleLeft.
                clsGridCols[0].Align = DataGridViewContentAlignment.MiddleLeft;
                clsGridCols[1].Align = DataGridViewContentAlignment.MiddleLeft;
                objColsettings.grdColsReport = clsGridCols;
                // TotalCaption is an integer on the settings object. This method sets it to 4, as
                // do ColumnSalesCreditCards and ColumnMemberWiseItem, while the price, route,
                // loading, trip sheet, stock and profit and loss layouts never set it.
                objColsettings.TotalCaption = 4;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Credit card sales layout with four columns, in which only PaymentAmount carries flags.
        /// </summary>
        public BOColumnSettings ColumnSalesCreditCards()
        {
            const Int32 colNumber = 4;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"CreditCardName","2","CreditCard","300","","",""},
                    {"TransactionDate","3","Date","200","","",""},
                    {"PaymentAmount","4","Total Amount","150","1","1","1"}
                    
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                // Follows the same pattern as ColumnDocDateWise: the first two columns, SlNumber
                // and CreditCardName in row order, are forced to MiddleLeft and TotalCaption is
                // set to 4. With only four rows here, TotalCaption equals colNumber.
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                clsGridCols[0].Align = DataGridViewContentAlignment.MiddleLeft;
                clsGridCols[1].Align = DataGridViewContentAlignment.MiddleLeft;
                objColsettings.grdColsReport = clsGridCols;
                objColsettings.TotalCaption = 4;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Stock register layout with ten columns. OpeningStock, SumOfPurchase, SumOfSales and
        /// ClosingStock set only the first flag and leave the other two empty.
        /// </summary>
        public BOColumnSettings ColumnLegalMetroReport()
        {
            const Int32 colNumber = 10;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"TransactionDate","2","Date","150","","",""},
                    {"OpeningStock","3","Opening","100","1","",""},
                    {"SumOfPurchase","4","Purchase","100","1","",""},
                    {"Supplier","5","Supplier","200","","",""},
                    {"PurchaseInvoice","6","PurchInvoice","100","","",""},
                    {"Customer","7","Customer","200","","",""},
                    {"SalesInvoice","8","SaleInvoice","100","","",""},
                    {"SumOfSales","9","Sales","100","1","",""},
                    {"ClosingStock","10","Closing","100","1","",""}

            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Two-sided profit and loss layout: rows 1 to 4 describe the debit side and rows 5 to 8
        /// the credit side. Each side has its own serial number, ledger name, sub total and amount,
        /// so the captions "SlNo", "Ledger Name" and "Sub Total" each appear twice.
        /// </summary>
        public BOColumnSettings ColumnInventoryProfitLoss()
        {
            const Int32 colNumber = 8;
            // Unlike the other tables, this one uses an explicit "0" rather than an empty string
            // for an unset flag. The sub total and amount columns use "1","0","1".
            string[,] strVisibleCols = new string[,]{
                    {"DebitNumber","1","SlNo","50","0","0","0"},
                    {"DebitLedger","2","Ledger Name","300","0","0","0"},
                    {"DebitTotal","3","Sub Total","150","1","0","1"},
                    {"DebitAmount","4","Debit Amount","150","1","0","1"},
                    {"CreditNumber","5","SlNo","50","0","0","0"},
                    {"CreditLedger","6","Ledger Name","300","0","0","0"},
                    {"CreditTotal","7","Sub Total","150","1","0","1"},
                    {"CreditAmount","8","Credit Amount","150","1","0","1"}
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        /// <summary>
        /// Credit card detail layout with ten columns, in which ReconcileDate and TransHeadNumber
        /// both have width "0".
        /// </summary>
        public BOColumnSettings ColumnCreditCardDetails()
        {
            const Int32 colNumber = 10;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"TransactionNumber","2","Number","100","","",""},
                    {"TransactionDate","3","Date","100","","",""},
                    {"CustomerName","4","Customer","200","","",""},
                    {"CustomerPhone","5","Phone","100","","",""},
                    {"CreditCardName","6","Card Name","200","","",""},
                    {"PaymentReference","7","Reference","100","","",""},
                    {"ReconcileDate","8","Reconcile Date","0","","",""},
                    {"TransactionAmount","9","Amount","150","1","1","1"},
                    {"TransHeadNumber","10","TransHeadNumber","0","","",""}
            };

            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                // Index 8 is the ninth created column, the TransactionAmount row in row order,
                // which is set to MiddleRight. The index is in range with ten rows, but if fewer
                // than nine rows remained this line would throw and the method would return null.
                clsGridCols[8].Align = DataGridViewContentAlignment.MiddleRight;
                objColsettings.grdColsReport = clsGridCols;
                // TotalCaption is 3 here, unlike the 4 used by the document date-wise and card
                // sales layouts.
                objColsettings.TotalCaption = 3;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        //Member flow
        public BOColumnSettings ColumnMemberItemSummary()
        {
            // Member item summary layout with nine columns of aggregated values. SumOfItemQuantity
            // and SumOfItemTotalAmount set the first two flags and leave the third empty, while
            // average price, gross, discount, net and tax set all three.
            const Int32 colNumber = 9;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"ItemName","2","ItemName","250","","",""},
                    {"SumOfItemQuantity","3","Quantity","100","1","1",""},
                    {"AvgOfItemUnitPrice","4","AVG Price","100","1","1","1"},
                    {"SumOfGrossAmount","5","GrossAmount","100","1","1","1"},
                    {"SumOfItemDiscAmount","6","Discount","100","1","1","1"},
                    {"SumOfItemNetAmount","7","NetAmount","100","1","1","1"},
                    {"SumOfSalesTaxAmount","8","TaxAmount","100","1","1","1"},
                    {"SumOfItemTotalAmount","9","TotalAmount","120","1","1",""}                   
            };


            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                // TotalCaption is 2 for this layout, the lowest value set in this part of the
                // class.
                objColsettings.TotalCaption = 2;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }

        public BOColumnSettings ColumnMemberWiseItem()
        {
            // Member-wise item layout with ten columns. ItemDiscAmount carries all three flags yet
            // has width "0", and TransHeadNumber closes the table with width "0", as in the
            // document date-wise and card detail layouts.
            const Int32 colNumber = 10;
            string[,] strVisibleCols = new string[,]{
                    {"SlNumber","1","SlNo","50","","",""},
                    {"TransactionNumber","2","Number","100","","",""},
                    {"TransactionDate","3","Date","120","","",""},
                    {"MemberName","4","MemberName","200","","",""},
                    {"ItemName","5","ItemName","200","","",""},
                    {"ItemUnitPrice","6","UnitPrice","100","1","1","1"},
                    {"ItemQuantity","7","Quantity","100","1","1",""},
                    {"ItemDiscAmount","8","Discount","0","1","1","1"},
                    {"ItemTotalAmount","9","TotalAmount","120","1","1","1"},
                    {"TransHeadNumber","10","TransHeadNumber","0","","",""}
            };


            BOColumnSettings objColsettings = new BOColumnSettings();
            DGVColumn[] clsGridCols;
            try
            {
                clsGridCols = BLReportGeneral.CreateReportColumns(strVisibleCols, colNumber);
                objColsettings.grdColsReport = clsGridCols;
                // TotalCaption is 4 here but, unlike ColumnDocDateWise, no alignment override is
                // applied after the columns are created.
                objColsettings.TotalCaption = 4;
                return objColsettings;
            }
            catch (Exception rrException)
            {
                objErr.SetError(-1, "BLReportColumns", rrException.Message);
                return null;
            }
        }
        #endregion
    }
}
