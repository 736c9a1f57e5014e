#region USING DIRECTIVES
//===========================================================================================
using System;
using System.Data;
using System.Windows.Forms;

using BasicTools.BOL;
using BLDataAccess = DataAccess.BLL.BLDataAccess;
//===========================================================================================
#endregion


namespace Inventory.DAL
{
    /// <summary>
    /// Dataccess class for the reports of DASalesTaxReturn
    /// </summary>
    public class DASalesTaxReturn
    {
        #region Class Members
        //=================================================================================
        public static BOError objErr = new BOError();
        //=================================================================================
        private int intB2CLimit = 250000;
        #endregion

        #region Properties
        //=================================================================================
        /// <summary>
        /// Item, Service -1, 2 Not in use Only Item
        /// </summary>
        public static byte SalesTypeNumber
        {
            // Static, so every instance and all report methods share it; 2 makes each line-level
            // report read TransSalesService, and any other value reads TransSalesDetails.
            get;
            set;
        }
        //=================================================================================
        /// <summary>
        /// Property to hold Report Start Date
        /// </summary>
        public static DateTime ReportStartDate
        {
            // Static and shared by all report methods, so set it before calling any of them; each
            // method formats it as dd/MMM/yyyy inside BLDataAccess.DateChar delimiters as the
            // lower, inclusive bound of a BETWEEN on TransactionDate, and if never set it holds
            // DateTime.MinValue.
            get;
            set;
        }
        //=================================================================================
        /// <summary>
        /// Property to hold Report Stop Date
        /// </summary>
        public static DateTime ReportStopDate
        {
            // Inclusive upper bound of the same BETWEEN, formatted and delimited the same way as
            // ReportStartDate.
            get;
            set;
        }
        #endregion


        #region Class Methods
        //=================================================================================
        public DataTable B2BInvoices()
        {
            // The query is built by appending in a fixed order: SELECT, FROM, WHERE, the optional
            // location AND, GROUP BY, HAVING, ORDER BY. The location clause must stay between
            // WHERE and GROUP BY or the SQL will not parse.
            string strCommandText = "";
            string TransTableName = "";
            // Delimiter written on both sides of each date literal; its value comes from
            // BLDataAccess, not from this class.
            char chDateChar = BLDataAccess.DateChar;

            // This empty table is replaced by the query result on success; on an exception null is
            // returned instead.
            DataTable dtbl = new DataTable();

            try
            {
                // Table choice drives every line-level column, join and group name below.
                TransTableName = "TransSalesDetails";
                if (SalesTypeNumber == 2) TransTableName = "TransSalesService";
                //Final B2BInvoices
                strCommandText = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.GSTNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, TransSalesHead.CustomerName, MstrStateCode.StateCode, TransSalesHead.TransactionAmount, " + TransTableName + ".SalesTaxRate, ";
                // IsSQLEngine selects SQL Server syntax; the other branch uses FORMAT. Both
                // produce dd-MMM-yyyy text.
                if (BLDataAccess.IsSQLEngine)
                {
                    // Style 106 gives day, abbreviated month and four-digit year separated by
                    // spaces; REPLACE turns the spaces into hyphens to match the FORMAT branch.
                    strCommandText += "REPLACE(CONVERT(NVARCHAR, TransSalesHead.TransactionDate, 106), ' ', '-') AS TransactionDate, ";
                }
                else
                {
                    strCommandText += "FORMAT(TransSalesHead.TransactionDate, 'dd-MMM-yyyy') AS TransactionDate, ";
                }
                // Because the query groups by invoice head and tax rate, these sums are per
                // invoice per rate. An invoice with lines at two rates yields two rows.
                strCommandText += "SUM(" + TransTableName + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + TransTableName + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + TransTableName + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + TransTableName + ".ItemTotalAmount) AS SumOfTotalAmount, SUM(" + TransTableName + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + TransTableName + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + TransTableName + ".SGSTAmount) AS SumOfSGSTAmount, ";
                strCommandText += "(MstrSeries.SeriesCode + ";
                // SQL Server would try to turn the series code into a number when adding it to an
                // integer, so the number is converted to varchar first. With code S and number 15,
                // InvoiceNumber is S15.
                if (BLDataAccess.IsSQLEngine)
                {
                    strCommandText += "CONVERT(varchar(50),TransSalesHead.TransactionNumber) ";
                }
                else
                {
                    strCommandText += "TransSalesHead.TransactionNumber";
                }
                // ReverseCharge and InvoiceType are constants on every row; PlaceOfSupply joins
                // state code and name with a hyphen.
                strCommandText += ") AS InvoiceNumber, 'N' AS ReverseCharge, 'Regular' AS InvoiceType, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS PlaceOfSupply ";
                strCommandText += "FROM (((TransSalesHead LEFT OUTER JOIN " + TransTableName + " ON TransSalesHead.TransHeadNumber = " + TransTableName + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON TransSalesHead.StateNumber = MstrStateCode.StateNumber) LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber) ";
                // Only heads whose GSTNumber has non-space text are treated as B2B.
                // Whitespace-only numbers count as blank and go to the B2C queries.
                strCommandText += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (LTRIM(RTRIM(TransSalesHead.GSTNumber)) <> '') ";
                // A LocationNumber of 0 leaves out the location filter, so all locations are
                // reported.
                if (BOGlobal.LocationNumber != 0) strCommandText += "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // TransactionAmount is grouped on, so the whole invoice amount repeats on each of
                // its rate rows rather than being split by rate.
                strCommandText += "GROUP BY TransSalesHead.TransHeadNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.GSTNumber, MstrStateCode.StateCode, MstrStateCode.StateName, TransSalesHead.TransactionAmount, " + TransTableName + ".SalesTaxRate ";
                // TransactionDate is a grouping column, so this HAVING filter drops whole invoice
                // groups outside the range.
                strCommandText += "HAVING (TransSalesHead.TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") ";
                strCommandText += "ORDER BY TransSalesHead.GSTNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, " + TransTableName + ".SalesTaxRate ";

                // ExecuteDataQuery runs the finished SQL. Its error state is then assigned to the
                // static objErr, so callers check DASalesTaxReturn.objErr after each call.
                dtbl = BLDataAccess.ExecuteDataQuery(strCommandText);
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                // Passes -1, the method name and the exception message to SetError; the null
                // return lets callers tell a failure from an empty result.
                objErr.SetError(-1, "B2BInvoices", ex.Message);
                return null;
            }
        }
        //===========================================================================================
        public DataTable B2CLarge()
        {
            string strCommandText = "";
            string TransTableName = "";
            char chDateChar = BLDataAccess.DateChar;
            DataTable dtbl = new DataTable();

            try
            {
                TransTableName = "TransSalesDetails";
                if (SalesTypeNumber == 2) TransTableName = "TransSalesService";

                //'Final B2C Large Invoices Only Line Data
                strCommandText = "SELECT TransSalesHead.TransHeadNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, TransSalesHead.TransactionAmount,  ";
                if (BLDataAccess.IsSQLEngine)
                {
                    strCommandText += "REPLACE(CONVERT(NVARCHAR, TransSalesHead.TransactionDate, 106), ' ', '-') AS TransactionDate, ";
                }
                else
                {
                    strCommandText += "FORMAT(TransSalesHead.TransactionDate, 'dd-MMM-yyyy') AS TransactionDate, ";

                }
                strCommandText += "SUM(" + TransTableName + ".ItemNetAmount) AS SumOfNetAmount, " + TransTableName + ".SalesTaxRate, SUM(" + TransTableName + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + TransTableName + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + TransTableName + ".ItemTotalAmount) AS SumOfTotalAmount, ";
                strCommandText += "(MstrSeries.SeriesCode + ";
                if (BLDataAccess.IsSQLEngine)
                {
                    strCommandText += "CONVERT(varchar(50),TransSalesHead.TransactionNumber) ";
                }
                else
                {
                    strCommandText += "TransSalesHead.TransactionNumber";
                }
                strCommandText += ") AS InvoiceNumber, MstrStateCode.StateCode + '-' + MstrStateCode.StateName AS PlaceOfSupply, MstrStateCode.StateCode ";
                strCommandText += "FROM (((TransSalesHead LEFT OUTER JOIN " + TransTableName + " ON TransSalesHead.TransHeadNumber = " + TransTableName + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON TransSalesHead.StateNumber = MstrStateCode.StateNumber) LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber) ";
                // Blank GST number means an unregistered buyer. Only heads whose state differs
                // from BOGlobal.StateNumber qualify here.
                strCommandText += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (LTRIM(RTRIM(TransSalesHead.GSTNumber)) = '') AND (TransSalesHead.StateNumber <> " + BOGlobal.StateNumber + ") ";
                if (BOGlobal.LocationNumber != 0) strCommandText += "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strCommandText += "GROUP BY TransSalesHead.TransHeadNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.GSTNumber, MstrStateCode.StateCode, MstrStateCode.StateName, " + TransTableName + ".SalesTaxRate, TransSalesHead.TransactionAmount ";
                // The limit is tested on each invoice-and-rate group's net sum and is strict. With
                // intB2CLimit 250000, a group summing 250000 stays in B2CSmall and one summing
                // 250001 comes here. An invoice with rate groups of 200000 and 300000 contributes
                // only the 300000 row.
                strCommandText += "HAVING (TransSalesHead.TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") AND (SUM(" + TransTableName + ".ItemNetAmount) > "+ intB2CLimit + ") ";
                strCommandText += "ORDER BY MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, " + TransTableName + ".SalesTaxRate ";

                dtbl = BLDataAccess.ExecuteDataQuery(strCommandText);
                // As in B2BInvoices, the caller reads the outcome from the static objErr.
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                // Error source is tagged B2CLarge so the report can be identified from objErr.
                objErr.SetError(-1, "B2CLarge", ex.Message);
                return null;
            }
        }
        //===========================================================================================
        public DataTable B2CSmall()
        {
            string strCommandText = "";
            string TransTableName = "";
            char chDateChar = BLDataAccess.DateChar;
            DataTable dtbl = new DataTable();

            try
            {
                TransTableName = "TransSalesDetails";
                if (SalesTypeNumber == 2) TransTableName = "TransSalesService";
                //Final B2C Small Invoices Only Line Summary
                strCommandText = "SELECT TransSalesHead.StateNumber, MstrStateCode.StateCode, SUM(" + TransTableName + ".ItemNetAmount) AS SumOfNetAmount, " + TransTableName + ".SalesTaxRate, SUM(" + TransTableName + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + TransTableName + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + TransTableName + ".ItemTotalAmount) AS SumOfTotalAmount, SUM(" + TransTableName + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + TransTableName + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + TransTableName + ".SGSTAmount) AS SumOfSGSTAmount, ";
                // InvoiceType is the constant OE for every summary row.
                strCommandText += "'OE' AS InvoiceType, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS PlaceOfSupply ";
                strCommandText += "FROM (((TransSalesHead LEFT OUTER JOIN " + TransTableName + " ON TransSalesHead.TransHeadNumber = " + TransTableName + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON TransSalesHead.StateNumber = MstrStateCode.StateNumber) LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber) ";
                // The date range is checked in WHERE here, per line, because TransactionDate is
                // not a grouping column. The correlated subquery recomputes B2CLarge's
                // per-invoice, per-rate net sum for the current line, and the NOT removes the
                // lines that B2CLarge takes on the same test.
                strCommandText += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (LTRIM(RTRIM(TransSalesHead.GSTNumber)) = '') " +
                    "AND (TransSalesHead.TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") " +
                    "AND NOT ((TransSalesHead.StateNumber <> " + BOGlobal.StateNumber + ") AND ((SELECT SUM(LineSum.ItemNetAmount) FROM " + TransTableName + " AS LineSum WHERE LineSum.TransHeadNumber = TransSalesHead.TransHeadNumber AND LineSum.SalesTaxRate = " + TransTableName + ".SalesTaxRate) > " + intB2CLimit + ")) ";
                // Zero location means every location, as in the other reports.
                if (BOGlobal.LocationNumber != 0) strCommandText += "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // All qualifying invoices for one state and rate collapse into one row. Two
                // invoices to the same state at the same rate sum together.
                strCommandText += "GROUP BY TransSalesHead.StateNumber, MstrStateCode.StateCode, MstrStateCode.StateName, " + TransTableName + ".SalesTaxRate ";
                // The limit applies per invoice and rate to other states only, in WHERE above;
                // every home-state line is kept, and out-of-state invoice rates above the limit
                // are left to B2CLarge.
                strCommandText += "ORDER BY TransSalesHead.StateNumber, " + TransTableName + ".SalesTaxRate ";

                // The result replaces the empty table; the static objErr receives the data layer's
                // error state.
                dtbl = BLDataAccess.ExecuteDataQuery(strCommandText);
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                // Null signals failure; details are in objErr under the name B2CSmall.
                objErr.SetError(-1, "B2CSmall", ex.Message);
                return null;
            }
        }
        //===========================================================================================
        public DataTable HSNSummary()
        {
            string strCommandText = "";
            string TransTableName = "";
            char chDateChar = BLDataAccess.DateChar;
            DataTable dtbl = new DataTable();

            try
            {
                TransTableName = "TransSalesDetails";
                if (SalesTypeNumber == 2) TransTableName = "TransSalesService";
                //HSN Invoices Only Line Summary
                strCommandText = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, MstrUnits.UnitCode, (MstrUnits.UnitCode + '-' + MstrUnits.UnitName) AS UnitDescription, " + TransTableName + ".SalesTaxRate, SUM(" + TransTableName + ".ItemQuantity) AS SumOfItemQuantity, ";
                // Quantity is summed within a single unit because the unit is a grouping column,
                // so units are never added to each other.
                strCommandText += "SUM(" + TransTableName + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + TransTableName + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + TransTableName + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + TransTableName + ".ItemTotalAmount) AS SumOfTotalAmount, SUM(" + TransTableName + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + TransTableName + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + TransTableName + ".SGSTAmount) AS SumOfSGSTAmount ";
                // Service lines take their HSN code through the service master, item lines
                // through the item master.
                strCommandText += "FROM (((((TransSalesHead INNER JOIN " + TransTableName + " ON TransSalesHead.TransHeadNumber = " + TransTableName + ".TransHeadNumber) LEFT JOIN " + (SalesTypeNumber == 2 ? "MstrService ON TransSalesService.ServiceNumber = MstrService.ServiceNumber" : "MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber") + ") LEFT JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber) LEFT JOIN MstrUnits ON " + TransTableName + ".UnitNumber = MstrUnits.UnitNumber) LEFT JOIN MstrHSNCode ON " + (SalesTypeNumber == 2 ? "MstrService" : "MstrItems") + ".HSNNumber = MstrHSNCode.HSNNumber) ";
                // Unlike the other reports, the detail table is joined with INNER JOIN, so heads
                // without lines add nothing here.
                strCommandText += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (TransSalesHead.TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") ";
                if (BOGlobal.LocationNumber != 0) strCommandText += "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // Grouping by HSN code, unit and rate means an HSN sold in two units, or at two
                // rates, gives separate rows. With no ORDER BY, row order is left to the engine.
                strCommandText += "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, MstrUnits.UnitCode, MstrUnits.UnitName, " + TransTableName + ".SalesTaxRate ";

                dtbl = BLDataAccess.ExecuteDataQuery(strCommandText);
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                // Returns null with the HSNSummary tag in objErr.
                objErr.SetError(-1, "HSNSummary", ex.Message);
                return null;
            }
        }
        //===========================================================================================
        public DataTable DocumentNumbers()
        {
            string strCommandText = "";
            char chDateChar = BLDataAccess.DateChar;
            DataTable dtbl = new DataTable();

            try
            {
                //All Document Numbers
                strCommandText = "SELECT MstrSeries.SeriesCode, MIN(TransSalesHead.TransactionNumber) AS MinOfTransNumber, MAX(TransSalesHead.TransactionNumber) AS MaxOfTransNumber, COUNT(TransSalesHead.TransHeadNumber) AS CountOfHeadNumber, COUNT(CancelledSales.TransHeadNumber) AS CancelledDocument ";
                strCommandText += "FROM ((TransSalesHead LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber) ";
                // DISTINCT keeps each head at most once in the subquery, so several trash rows for
                // one head cannot multiply its join rows or inflate the counts.
                strCommandText += "LEFT OUTER JOIN (SELECT DISTINCT TransHeadNumber ";
                strCommandText += "FROM TransactionTrash ";
                // The trash rows are filtered by their own TransactionDate over the same report
                // range, as well as by the fixed type numbers.
                strCommandText += "WHERE (TrashTypeNumber = 1) AND (TransTypeNumber = 102) AND (TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") ";
                strCommandText += ") AS CancelledSales ON TransSalesHead.TransHeadNumber = CancelledSales.TransHeadNumber) ";
                // Heads with no matching series fail this test and drop out, despite the LEFT
                // JOIN.
                strCommandText += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (TransSalesHead.TransactionDate BETWEEN " + chDateChar + ReportStartDate.ToString("dd/MMM/yyyy") + chDateChar + " AND " + chDateChar + ReportStopDate.ToString("dd/MMM/yyyy") + chDateChar + ") ";
                if (BOGlobal.LocationNumber != 0) strCommandText += "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // Grouping includes SeriesNumber, so two series sharing a code give separate rows.
                // For example, heads numbered 1 to 50 in one series, two of them in the trash
                // subquery, give min 1, max 50, count 50 and cancelled 2.
                strCommandText += "GROUP BY TransSalesHead.SeriesNumber, MstrSeries.SeriesCode";

                dtbl = BLDataAccess.ExecuteDataQuery(strCommandText);
                // Static objErr again carries the outcome to the caller.
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                // On an exception, objErr records the DocumentNumbers tag and the method returns
                // null.
                objErr.SetError(-1, "DocumentNumbers", ex.Message);
                return null;
            }
        }
        //===========================================================================================
        #endregion
    }
}
