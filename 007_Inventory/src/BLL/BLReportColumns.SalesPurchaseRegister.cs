/*
 * Defines the grid column layouts for the sales register and purchase register reports. Each
 * method fills a table with one row of seven strings per column. It hands that table and its row
 * count to BLReportGeneral.CreateReportColumns and wraps the result, with TotalCaption set to 2,
 * in a BOColumnSettings. On any exception the message goes to objErr with code -1 and the method
 * returns null, so callers must check for null before using the settings.
 */
using System;

using BasicTools.BOL;
using TransTools.BOL;
using TransTools.BLL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Builds the sales register layout. Unlike the purchase layout, it has series, code,
        /// batch, net amount and KFC columns, and no cost, price-comparison or profit columns.
        /// </summary>
        public BOColumnSettings ColumnSalesRegister()
        {
            try
            {
                // Each row holds, in order, the data field name, a zero-based position, the
                // caption and a width, then three strings that are either empty or "1". Positions
                // run from 0 to 20 with no gaps, one per row.
                string[,] strColProp =
                      {
                        {"SlNumber","0","SlNo","40","","",""},
                        {"SeriesCode","1","Series","50","","",""},
                        {"TransactionNumber","2","Number","70","","",""},
                        {"TransactionDate","3","Date","100","","",""},
                        {"CustomerName","4","CustomerName","150","","",""},
                        {"LedgerName","5","Debtor","0","","",""},
                        {"ItemName","6","ItemName","120","","",""},
                        {"ItemCode","7","Code","80","","",""},
                        {"BatchCode","8","Batch","80","","",""},
                        {"MaxRetailPrice","9","MRP","80","1","","1"},
                        {"ItemUnitPrice","10","UnitRate","80","1","",""},
                        {"ItemQuantity","11","Quantity","80","1","1",""},
                        {"DiscQuantity","12","Free","40","1","1",""},
                        {"GrossAmount","13","Gross","100","1","1","1"},
                        {"ItemDiscAmount","14","Discount","80","1","1","1"},
                        {"ItemNetAmount","15","NetAmt","100","1","1","1"},
                        {"SalesTaxAmount","16","Tax","80","1","1","1"},
                        {"ItemKFCAmount","17","KFC","0","1","1",""},
                        {"ItemTotalAmount","18","Total","100","1","1","1"},
                        {"ItemRemarks","19","Remarks","100","","",""},
                        {"TransHeadNumber","20","DefaultDataValue","0","","",""}
                      };

                // The count 21 matches the 21 rows above, so adding or removing a row means
                // changing this number and renumbering the positions too.
                return new BOColumnSettings
                {
                    grdColsReport = BLReportGeneral.CreateReportColumns(strColProp, 21),
                    TotalCaption = 2
                };
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the caller sees null and must read objErr
                // for the cause.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the purchase register layout. It adds customer address, cost, master and
        /// transaction sales prices with their totals, and a Profit% column.
        /// </summary>
        public BOColumnSettings ColumnPurchaseRegister()
        {
            try
            {
                // As in the sales layout, the last row maps TransHeadNumber under the caption
                // DefaultDataValue with a width of 0.
                string[,] strColProp =
                      {
                        {"SlNumber","0","SlNo","40","","",""},
                        {"TransactionNumber","1","Number","70","","",""},
                        {"TransactionDate","2","Date","100","","",""},
                        {"CustomerName","3","CustomerName","150","","",""},
                        {"CustomerAddress","4","Address","150","","",""},
                        {"ItemName","5","ItemName","150","","",""},
                        {"MaxRetailPrice","6","MRP","60","1","","1"},
                        {"ItemUnitPrice","7","UnitPrice","80","1","",""},
                        {"ItemQuantity","8","Quantity","70","1","1",""},
                        {"DiscQuantity","9","Free","0","1","1",""},
                        {"GrossAmount","10","Gross","0","1","1","1"},
                        {"ItemDiscAmount","11","Disc","60","1","1","1"},
                        {"SalesTaxAmount","12","Tax","70","1","1","1"},
                        {"ItemTotalAmount","13","Total","100","1","1","1"},
                        {"ItemCostAmount","14","Cost","80","1","","1"},
                        {"MasterSalesPrice","15","ItemPrice","80","1","","1"},
                        {"MasterSalesPriceTotal","16","MasterTotal","100","1","1","1"},
                        {"ItemSalesPrice","17","SalesPrice","80","1","","1"},
                        {"TransSalesPriceTotal","18","SalesTotal","100","1","1","1"},
                        {"CostPriceRate","19","Profit%","60","1","","1"},
                        {"TransHeadNumber","20","DefaultDataValue","0","","",""}
                      };

                // The 21 here must be kept in step with this method's own row count, which also
                // happens to be 21.
                return new BOColumnSettings
                {
                    grdColsReport = BLReportGeneral.CreateReportColumns(strColProp, 21),
                    TotalCaption = 2
                };
            }
            catch (Exception ex)
            {
                // Same handling as the sales layout: the error is recorded under the class name
                // and null is returned.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
