using System;
using System.Data;

using TransTools.BLL;
using TransTools.BOL;
using TransTools.DAL;

using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// Report queries for item stock, yearly balances, unit prices and opening or closing stock,
    /// each wrapping one call on DAReportDataQuery.
    /// </summary>
    public class BLReportItemStock : BLReportExtended
    {
        /// <summary>
        /// Passing no batch number leaves it at 0, and the two middle arguments are always passed
        /// as 0.
        /// </summary>
        public double GetItemStock(long lngItemNumber, long lngBatchNumber = 0)
        {
            try
            {
                DAReportDataQuery objDA = new DAReportDataQuery();
                return objDA.GetItemStock(lngItemNumber, 0, 0, lngBatchNumber);
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "GetItemStock", ex.Message);
                // Any failure reports a stock of 0, so objErr has to be checked to tell a failure
                // from an empty stock.
                return 0;
            }
        }

        /// <summary>
        /// Find the sum of sale and sample quantity in the specified financial_year.
        /// </summary>
        /// <param name="bytYearNumber">Specify the year number in order to get data.</param>
        /// <returns></returns>
        public DataTable ItemYearBalance(byte bytYearNumber)
        {
            DataTable dtReturn = new DataTable();
            DAReportDataQuery objDA = new DAReportDataQuery();

            try
            {
                dtReturn = objDA.ItemYearBalance(bytYearNumber);
                // The data-access error object replaces this one, so a fault recorded below is
                // visible to the caller.
                objErr = objDA.objErr;
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "ItemYearBalance", ex.Message);
                // Null on failure rather than an empty table; check objErr before reading rows.
                return null;
            }
        }

        /// <summary>
        /// Display the item-last-purchased-rate.
        /// </summary>
        /// <param name="lngItemNumber">Specify the item-number in order to get rate.</param>
        /// <returns></returns>
        public double GetItemUnitPrice_01(long lngItemNumber)
        {
            try
            {
                DAReportDataQuery objDA = new DAReportDataQuery();
                return objDA.GetItemUnitPrice_01(lngItemNumber);
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "GetItemUnitPrice_01", ex.Message);
                // A failure returns a price of 0, the same as an item with no rate, so objErr has
                // to be checked to tell them apart.
                return 0;
            }
        }

        /// <summary>
        /// Find the opening-stock of the item on the specified date.
        /// </summary>
        /// <param name="lngItemNumber">Denotes the item-number for finding opening-stock.</param>
        /// <param name="dtStock">Stands for opening-date.</param>
        /// <returns></returns>
        public double CalculateItemOpeningStock(long lngItemNumber, DateTime dtStock)
        {
            double dblReturn = 0.0;
            DAReportDataQuery objDA = new DAReportDataQuery();
            try
            {
                dblReturn = objDA.CalculateItemOpeningStock(lngItemNumber, dtStock);
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "CalculateItemOpeningStock", ex.Message);
                // A failure gives 0.0, which cannot be told apart from a real zero opening stock
                // without objErr.
                return 0.0;
            }
        }

        /// <summary>
        /// Find the closing-stock using the opening-stock method.
        /// The opening-stock is calculated by using the specifid to-date + 1.
        /// </summary>
        /// <param name="lngItemNumber">Denotes the item-number for finding closing-stock.</param>
        /// <param name="dtStock">Stands for closing-date.</param>
        /// <returns></returns>
        public double CalculateItemClosingStock(long lngItemNumber, DateTime dtStock)
        {
            double dblReturn = 0.0;
            DAReportDataQuery objDA = new DAReportDataQuery();
            try
            {
                // Closing stock on a date equals opening stock on the next day, e.g. closing on 31
                // March is read as opening on 1 April. This assumes the opening query counts
                // movements before the given date only; changing either side breaks the other.
                dtStock = dtStock.AddDays(1);
                dblReturn = objDA.CalculateItemOpeningStock(lngItemNumber, dtStock);
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "CalculateItemClosingStock", ex.Message);
                return 0.0;
            }
        }

    }
}
