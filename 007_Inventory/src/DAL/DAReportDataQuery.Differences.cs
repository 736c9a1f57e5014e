/*
 * Builds and runs the SQL for a set of inventory "difference" reports, each returning a DataTable
 * of rows where two records that should agree do not. The compared pairs are invoice totals
 * against their payment breakdown, stock value against transaction value, card invoices against
 * their card payments, line price types against the invoice price type, and a sales authentication
 * log. Every query method follows the same path. It concatenates SQL text with the report's start
 * and stop dates formatted as dd/MMM/yyyy and wrapped in chrDate, passes the text to
 * BLDataAccess.ExecuteDataQuery and returns the table. On any exception it records the error in
 * objErr and returns null. A private nested class maps an invoice-summary choice to the table and
 * column names used to group a summary.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BOL;
using BasicTools.BLL;
using GSPOnlineControl.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using Inventory.BOL;



namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Character placed on both sides of every date literal in the SQL text, read once from
        /// BLDataAccess.DateChar and shared by all instances. Dates are written with
        /// ToString("dd/MMM/yyyy") and no culture argument, so the month abbreviation follows the
        /// current culture.
        /// </summary>
        private static char chrDate = DataAccess.BLL.BLDataAccess.DateChar;


        /// <summary>
        /// Error holder shared by every method of the instance. On failure each method stores code
        /// -1, its own name (empty in the two filter builders) and the exception message here, then
        /// returns null, so a caller that gets null should read this object.
        /// </summary>
        public BOError objErr = new BOError();



        #region ShowInvoiceWiseCounterWiseDifference

        /// <summary>
        /// Lists sales invoices in the date range whose TransactionAmount differs from a
        /// per-invoice total built from their payments. An invoice with no sales-type card payment
        /// contributes its own amount once, so it always matches itself and drops out. An invoice
        /// with card payments contributes the sum of its card rows instead. Example: invoice 500
        /// with card rows 300 and 150 gives TotalAmount 450, so it is returned.
        /// </summary>
        public DataTable ShowInvoiceWiseCounterWiseDifference(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbl = new DataTable();

            try
            {
                strSQLCommand = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionAmount, CardTransaction.TotalAmount ";
                strSQLCommand += "FROM TransSalesHead ";
                strSQLCommand += "INNER JOIN (SELECT TransHeadNumber, SUM(TransactionAmount) AS TotalAmount ";
                strSQLCommand += "FROM (SELECT TransHeadNumber, AccountType, TransactionAmount ";
                strSQLCommand += "FROM TransSalesHead AS TransSalesHeadMain ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Invoices that have any sales card-payment row are excluded from this branch and
                // reach the total only through the card branch below, so no invoice adds both its
                // own amount and its card rows.
                strSQLCommand += "AND (NOT (TransHeadNumber IN (SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (byte)eTransTypes.Sales + ")))) ";
                // UNION ALL keeps duplicate rows, so two card payments of equal amount on one
                // invoice both count. A plain UNION would merge them and understate the total.
                strSQLCommand += "UNION ALL ";
                strSQLCommand += "SELECT TransSalesHeadCard.TransHeadNumber, MstrCreditCards.AccountType, TransCardPaymentSales.TransactionAmount ";
                // The inner join to MstrCreditCards drops any card payment whose CreditCardNumber
                // has no master row, so that amount is missing from TotalAmount and the invoice
                // can show as a difference.
                strSQLCommand += "FROM TransCardPayment AS TransCardPaymentSales INNER JOIN MstrCreditCards ON TransCardPaymentSales.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN TransSalesHead AS TransSalesHeadCard ON TransCardPaymentSales.TransHeadNumber = TransSalesHeadCard.TransHeadNumber ";
                strSQLCommand += "WHERE (TransSalesHeadCard.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQLCommand += "AND (TransCardPaymentSales.TransTypeNumber = " + (byte)eTransTypes.Sales + ") ";
                strSQLCommand += ") AS SalesTransaction ";
                strSQLCommand += "GROUP BY TransHeadNumber) AS CardTransaction ON TransSalesHead.TransHeadNumber = CardTransaction.TransHeadNumber ";
                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // In SQL a NULL on either side makes this comparison unknown, so an invoice with a
                // NULL amount is not listed.
                strSQLCommand += "AND TransSalesHead.TransactionAmount <> CardTransaction.TotalAmount ";
                strSQLCommand += "ORDER BY TransSalesHead.TransHeadNumber";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                // The DataTable created at the start is discarded and the caller gets null; objErr
                // carries the message.
                objErr.SetError(-1, "ShowInvoiceWiseCounterWiseDifference", ex.Message);
                return null;
            }

        }

        #endregion



        #region ShowLiabilityDifference

        /// <summary>
        /// Compares stock movements with transaction lines for the transaction type in
        /// ReportTypeNumber and picks one of two shapes by ReportKeyNumber. The date-wise summary
        /// gives one row per date with the stock value, the transaction value, the item discount
        /// and stock minus transaction. Every other key gives item-level rows whose sales price and
        /// stock net rate differ by more than 0.5.
        /// </summary>
        public DataTable ShowLiabilityDifference(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtbl = new DataTable();

            try
            {
                // Fills strTransHeadTable with the head table and strTransDetailsTable with the
                // detail table that match the report type. Every table name used below comes from
                // these two.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                if (boRptBasic.ReportKeyNumber == (byte)eRptDifferenceLiability.Date_Wise_Summary)
                {
                    strSQLCommand = "SELECT ItemStockTable.TransactionDate, ItemStockTable.ValueTransStock, TransactionTable.ValueTransaction, TransactionTable.TotalItemDiscount, ";
                    strSQLCommand += "(ItemStockTable.ValueTransStock - TransactionTable.ValueTransaction) AS ValueDifference ";

                    strSQLCommand += "FROM (SELECT TransactionDate, SUM(StockOutward * ItemSalesNetRate) AS ValueTransStock ";
                    strSQLCommand += "FROM TransItemStock ";
                    strSQLCommand += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // The same ReportTypeNumber chose the head and detail tables above, so the
                    // stock rows and the transaction rows belong to the same transaction type.
                    strSQLCommand += "AND (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") ";

                    // Location filters are added only when the global location is not the base
                    // location, so the base location sums every location and any other location
                    // sees only its own rows. The same test is repeated for each subquery so both
                    // sides are restricted alike.
                    if (BOGlobal.LocationNumber != (int)BOLLocation.BaseLocation)
                        strSQLCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                    strSQLCommand += "GROUP BY TransactionDate) AS ItemStockTable ";

                    strSQLCommand += "INNER JOIN (SELECT " + strTransHeadTable + ".TransactionDate, SUM(" + strTransDetailsTable + ".ItemSalesPrice * " + strTransDetailsTable + ".ItemQuantity) AS ValueTransaction, SUM(" +
                        strTransDetailsTable + ".ItemDiscAmount) AS TotalItemDiscount ";
                    strSQLCommand += "FROM " + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                    if (BOGlobal.LocationNumber != (int)BOLLocation.BaseLocation)
                        strSQLCommand += "WHERE (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strSQLCommand += "GROUP BY " + strTransHeadTable + ".TransactionDate ";
                    // The date range sits in HAVING on the grouped date column. That still removes
                    // whole dates outside the range, matching the WHERE range on the stock side.
                    strSQLCommand += "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                               + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // Inner join on date, so a date that has stock movement but no transaction
                    // lines, or the reverse, does not appear at all instead of showing a full
                    // difference.
                    strSQLCommand += ") AS TransactionTable ON ItemStockTable.TransactionDate = TransactionTable.TransactionDate ";
                    strSQLCommand += "ORDER BY ItemStockTable.TransactionDate ";

                }
                else
                {
                    strSQLCommand = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, " +
                        strTransDetailsTable + ".ItemSalesPrice, TransItemStock.TransTypeNumber, TransItemStock.ItemSalesNetRate, " + strTransDetailsTable + ".ItemDiscAmount, " +
                        "(" + strTransDetailsTable + ".ItemSalesPrice - TransItemStock.ItemSalesNetRate) AS PriceDifference ";
                    strSQLCommand += "FROM " + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                    // Stock rows are matched on both head number and item number. If one invoice
                    // holds the same item on several detail rows or several stock rows, every
                    // pairing produces its own output row.
                    strSQLCommand += "INNER JOIN TransItemStock ON " + strTransHeadTable + ".TransHeadNumber = TransItemStock.TransHeadNumber AND " + strTransDetailsTable + ".ItemNumber = TransItemStock.ItemNumber ";
                    strSQLCommand += "INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber ";
                    strSQLCommand += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                               + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") AND (TransItemStock.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") ";
                    if (BOGlobal.LocationNumber != (int)BOLLocation.BaseLocation)
                        strSQLCommand += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    // Both values are rounded to two places before the gap is tested, and only
                    // gaps above 0.5 are listed. Example: price 100.00 against rate 99.40 gives
                    // 0.60 and is listed, while 99.60 gives 0.40 and is not.
                    strSQLCommand += "AND (ABS(ROUND(" + strTransDetailsTable + ".ItemSalesPrice, 2) - ROUND(TransItemStock.ItemSalesNetRate, 2)) > 0.5) ";
                    strSQLCommand += "ORDER BY " + strTransHeadTable + ".TransactionDate ";
                }


                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                // On failure the method name is recorded and null returned, whichever of the two
                // query shapes was being built.
                objErr.SetError(-1, "ShowLiabilityDifference", ex.Message);
                return null;
            }

        }

        #endregion


        #region ShowCardPaymentDifference

        /// <summary>
        /// Lists card-account sales invoices whose amount differs from the sum of their sales-type
        /// card payment rows, with AmountDifference = invoice amount minus payment total. Example:
        /// invoice 1000 with payments 600 and 300 gives 100. The inner joins leave out card
        /// invoices with no payment rows and invoices whose SeriesNumber has no MstrSeries row.
        /// </summary>
        public DataTable ShowCardPaymentDifference(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbl = new DataTable();

            try
            {
                strSQLCommand = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.SeriesNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, ";
                strSQLCommand += "TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, SUM(TransCardPayment.TransactionAmount) AS PaymentTotalAmount, ";
                strSQLCommand += "(TransSalesHead.TransactionAmount - SUM(TransCardPayment.TransactionAmount)) AS AmountDifference ";
                strSQLCommand += "FROM TransSalesHead INNER JOIN TransCardPayment ON TransSalesHead.TransHeadNumber = TransCardPayment.TransHeadNumber ";
                strSQLCommand += "INNER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ";
                strSQLCommand += "WHERE (TransCardPayment.TransTypeNumber = " + (byte)eTransTypes.Sales + ") AND (TransSalesHead.AccountType = " + (byte)eAccTypeMain.Card + ") ";
                // Every selected non-aggregate column, including SeriesCode from the joined
                // series, must appear here for the SUM per invoice to be valid SQL.
                strSQLCommand += "GROUP BY TransSalesHead.TransHeadNumber, TransSalesHead.SeriesNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, ";
                strSQLCommand += "TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, MstrSeries.SeriesCode ";
                // The date filter and the amount test go in HAVING because the test compares
                // against SUM, which WHERE cannot use. The date column is a grouping key, so
                // filtering it here gives the same invoices as a WHERE would.
                strSQLCommand += "HAVING (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                          + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQLCommand += "AND (TransSalesHead.TransactionAmount <> SUM(TransCardPayment.TransactionAmount)) ";
                strSQLCommand += "ORDER BY TransSalesHead.TransHeadNumber ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowCardPaymentDifference", ex.Message);
                return null;
            }

        }

        #endregion


        #region ShowPriceTypeVariation

        /// <summary>
        /// Lists each sales line whose own price type differs from its invoice's price type in the
        /// date range, with item, amount and tax columns, ordered by date then invoice. The left
        /// joins keep lines whose item or series is not in the masters, with those name columns
        /// NULL.
        /// </summary>
        public DataTable ShowPriceTypeVariation(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbl = new DataTable();

            try
            {
                strSQLCommand = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionNumber, MstrSeries.SeriesCode, TransSalesHead.TransactionDate, ";
                strSQLCommand += "TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, TransSalesHead.PriceTypeNumber, TransSalesDetails.PriceTypeNumber AS ItemPriceType, ";
                strSQLCommand += "MstrItems.ItemName, MstrItems.ItemCode, TransSalesDetails.ItemUnitPrice, TransSalesDetails.ItemQuantity, TransSalesDetails.MaxRetailPrice, ";
                strSQLCommand += "TransSalesDetails.DiscQuantity, TransSalesDetails.GrossAmount, TransSalesDetails.ItemDiscAmount, TransSalesDetails.ItemNetAmount, ";
                strSQLCommand += "TransSalesDetails.SalesTaxAmount, TransSalesDetails.ItemTotalAmount, TransSalesDetails.ItemRemarks ";
                strSQLCommand += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                strSQLCommand += "LEFT OUTER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                strSQLCommand += "LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ";
                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                          + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Lines with price type 0 are never reported, even when the invoice carries a
                // nonzero price type.
                strSQLCommand += "AND (TransSalesDetails.PriceTypeNumber <> 0) " +
                                 " AND (TransSalesHead.PriceTypeNumber <> TransSalesDetails.PriceTypeNumber) ";
                strSQLCommand += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransHeadNumber ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowPriceTypeVariation", ex.Message);
                return null;
            }

        }

        #endregion


        #region ShowReportAuthentication

        /// <summary>
        /// Lists sales authentication entries for invoices in the date range, with the creating and
        /// authorising user names and the item. The left joins keep entries whose user or item
        /// number has no master row. After the query, a readable name for each AuthenticationType
        /// is filled in on the C# side.
        /// </summary>
        public DataTable ShowReportAuthentication(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbl = new DataTable();

            try
            {
                strSQLCommand = "SELECT TransAuthentication.TransHeadNumber, TransAuthentication.AuthenticationType, TransAuthentication.EnrtyDateTime, TransSalesHead.TransactionNumber, ";
                strSQLCommand += "TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, MstrItems.ItemName, MstrItems.ItemCode, ";
                // The empty literal creates the AuthenticateName string column in the result, so
                // the loop below has a column to write the enum name into.
                strSQLCommand += "UserCreated.UserName AS UserNameCreated, UserAuthentic.UserName AS UserNameAuthentic, TransAuthentication.ItemDefaultValue, '' AS AuthenticateName ";
                strSQLCommand += "FROM TransAuthentication INNER JOIN TransSalesHead ON TransAuthentication.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                strSQLCommand += "LEFT OUTER JOIN MstrUsers AS UserAuthentic ON TransAuthentication.UserNumberAuthentic = UserAuthentic.UserNumber ";
                strSQLCommand += "LEFT OUTER JOIN MstrUsers AS UserCreated ON TransAuthentication.UserNumberCreated = UserCreated.UserNumber ";
                strSQLCommand += "LEFT OUTER JOIN MstrItems ON TransAuthentication.ItemNumber = MstrItems.ItemNumber ";
                strSQLCommand += "WHERE (TransAuthentication.TransTypeNumber = " + (byte)eTransTypes.Sales + ") AND (TransSalesHead.TransactionDate BETWEEN " + chrDate +
                                                         boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                                         chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQLCommand += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransHeadNumber ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                #region Assign Authenticate

                // Runs over every returned row, turning the numeric authentication type into the
                // member name of eTransAutherize.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    int intCode = BLCommon.UnboxInteger(dtbl.Rows[i]["AuthenticationType"]);
                    // The value is cast to byte and then to the enum. Enum.ToString gives the
                    // member name, or the number as digits when no member has that value, so an
                    // unknown code still shows up rather than failing.
                    dtbl.Rows[i]["AuthenticateName"] = ((BOL.eTransAutherize)((byte)intCode)).ToString();
                }

                #endregion

                return dtbl;
            }
            catch (Exception ex)
            {
                // Any failure, in the query or in the naming loop, discards the partly filled
                // table and returns null.
                objErr.SetError(-1, "ShowReportAuthentication", ex.Message);
                return null;
            }

        }

        #endregion

        #region ShowReport_Sample

        /// <summary>
        /// Resolves the head and detail tables for ReportTypeNumber, then assembles a filter on
        /// TransSalesHead and TransSalesDetails for the date range and two optional keys, ordered
        /// by date then invoice, and runs the text as it stands.
        /// </summary>
        public DataTable ShowReport_Sample(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtbl = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                strSQLCommand = "";
                strSQLCommand = strSQLCommand ?? "";

                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                          + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A zero ReportTypeNumber means no ledger filter, and any other value is compared
                // with TransSalesHead.LedgerNumber.
                if (boRptBasic.ReportTypeNumber != 0)
                    strSQLCommand += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportTypeNumber + ") ";
                // A zero ReportKeyNumber means no item filter, and any other value is compared
                // with TransSalesDetails.ItemNumber.
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLCommand += "AND (TransSalesDetails.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strSQLCommand += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransHeadNumber ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                // Failures are recorded with an empty method name, so the error holder does not
                // tell which report failed.
                objErr.SetError(-1, "", ex.Message);
                return null;
            }

        }

        #endregion

        #region ShowReport_Template

        /// <summary>
        /// Assembles the same date, ledger and item filter clause as ShowReport_Sample without
        /// resolving report tables, and runs it with the same null-on-failure handling.
        /// </summary>
        public DataTable ShowReport_Template(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbl = new DataTable();

            try
            {
                strSQLCommand = "";
                strSQLCommand = strSQLCommand ?? "";

                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                                                          + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Zero in either ReportTypeNumber or ReportKeyNumber skips that filter, and any
                // other value narrows to that ledger or item.
                if (boRptBasic.ReportTypeNumber != 0)
                    strSQLCommand += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportTypeNumber + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLCommand += "AND (TransSalesDetails.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strSQLCommand += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransHeadNumber ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "", ex.Message);
                return null;
            }

        }

        #endregion


        #region SummaryDetails

        /// <summary>
        /// Holds the SQL pieces for grouping an invoice summary by one chosen attribute. For a
        /// MasterWise summary the four name fields give the master table, its key column, its
        /// display column and the matching column on the transaction table. For a FieldWise summary
        /// only TransFieldNumber is set, holding either a plain column name or a whole CASE
        /// expression, and the master fields stay null.
        /// </summary>
        private class SummaryDetails
        {
            public byte SummaryTypeNumber { get; set; }
            public string MasterFieldName { get; set; }
            public string MasterFieldNumber { get; set; }
            public string TransFieldNumber { get; set; }
            public string MasterTableName { get; set; }

            /// <summary>
            /// Fills and returns a new SummaryDetails rather than this instance, so callers must
            /// use the returned object. The values set on the instance the method is called on stay
            /// untouched.
            /// </summary>
            public SummaryDetails AssignDetails(byte bytSummary)
            {
                string strCommand = "";
                DAReportDataQuery.SummaryDetails objSum = new SummaryDetails();

                try
                {
                    switch (bytSummary)
                    {
                        case (byte)eInvoiceSummary.SeriesName:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrSeries.SeriesName";
                                objSum.MasterFieldNumber = "MstrSeries.SeriesNumber";
                                objSum.TransFieldNumber = "SeriesNumber";
                                objSum.MasterTableName = "MstrSeries";
                                break;
                            }
                        // Debtor groups by the invoice's LedgerNumber through MstrLedger, the same
                        // mapping the default case uses.
                        case (byte)eInvoiceSummary.Debtor:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrLedger.LedgerName";
                                objSum.MasterFieldNumber = "MstrLedger.LedgerNumber";
                                objSum.TransFieldNumber = "LedgerNumber";
                                objSum.MasterTableName = "MstrLedger";
                                break;
                            }
                        case (byte)eInvoiceSummary.StateCode:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrStateCode.StateName";
                                objSum.MasterFieldNumber = "MstrStateCode.StateNumber";
                                objSum.TransFieldNumber = "StateNumber";
                                objSum.MasterTableName = "MstrStateCode";
                                break;
                            }
                        case (byte)eInvoiceSummary.UserName:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrUsers.UserName";
                                objSum.MasterFieldNumber = "MstrUsers.UserNumber";
                                objSum.TransFieldNumber = "UserNumber";
                                objSum.MasterTableName = "MstrUsers";
                                break;
                            }
                        // AccountType 1 shows as Cash and 2 as Credit, and any other value,
                        // including NULL, falls to Card. Example: AccountType 3 becomes 'Card'.
                        case (byte)eInvoiceSummary.AccountType:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                objSum.TransFieldNumber = "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END";
                                break;
                            }
                        case (byte)eInvoiceSummary.PriceType:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                // Nested CASE that names price types 1 to 8, with every other
                                // value falling to 'Sales Price'. Example: 0 or 9 both become
                                // 'Sales Price'. Each opened CASE needs one END, hence eight ENDs
                                // on the last piece.
                                strCommand = "CASE WHEN PriceTypeNumber = 1 THEN 'Purchase Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 2 THEN 'Purchase Cost' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 3 THEN 'Max Retail Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 4 THEN 'Retail Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 5 THEN 'Member Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 6 THEN 'Dealer Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 7 THEN 'Branch Price' ELSE ";
                                strCommand += "CASE WHEN PriceTypeNumber = 8 THEN 'Min Operating Price' ELSE ";
                                strCommand += "'Sales Price' END END END END END END END END";
                                objSum.TransFieldNumber = strCommand;
                                break;
                            }
                        // Customer, GSTNumber, CounterName and InvoiceDate group directly on a
                        // transaction column with no master lookup.
                        case (byte)eInvoiceSummary.Customer:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                objSum.TransFieldNumber = "CustomerName";
                                break;
                            }
                        case (byte)eInvoiceSummary.GSTNumber:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                objSum.TransFieldNumber = "GSTNumber";
                                break;
                            }
                        case (byte)eInvoiceSummary.CounterName:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                objSum.TransFieldNumber = "CounterName";
                                break;
                            }
                        case (byte)eInvoiceSummary.InvoiceDate:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.FieldWise;
                                objSum.TransFieldNumber = "TransactionDate";
                                break;
                            }
                        // Agent, Salesman, Debtor and the default all use MstrLedger for the name
                        // and differ only in the transaction column matched to LedgerNumber.
                        case (byte)eInvoiceSummary.Agent:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrLedger.LedgerName";
                                objSum.MasterFieldNumber = "MstrLedger.LedgerNumber";
                                objSum.TransFieldNumber = "LedgerNumberAgent";
                                objSum.MasterTableName = "MstrLedger";
                                break;
                            }
                        case (byte)eInvoiceSummary.Member:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrMember.MemberName";
                                objSum.MasterFieldNumber = "MstrMember.MemberNumber";
                                objSum.TransFieldNumber = "MemberNumber";
                                objSum.MasterTableName = "MstrMember";
                                break;
                            }
                        case (byte)eInvoiceSummary.Salesman:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrLedger.LedgerName";
                                objSum.MasterFieldNumber = "MstrLedger.LedgerNumber";
                                objSum.TransFieldNumber = "LedgerNumberSalesman";
                                objSum.MasterTableName = "MstrLedger";
                                break;
                            }
                        case (byte)eInvoiceSummary.Location:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "ConfigComLocation.LocationName";
                                objSum.MasterFieldNumber = "ConfigComLocation.LocationNumber";
                                objSum.TransFieldNumber = "LocationNumber";
                                objSum.MasterTableName = "ConfigComLocation";
                                break;
                            }
                        // Any summary value not listed above falls back to grouping by the invoice
                        // ledger, so an unknown choice still yields a usable mapping instead of
                        // null.
                        default:
                            {
                                objSum.SummaryTypeNumber = (byte)BOLReportSummaryType.MasterWise;
                                objSum.MasterFieldName = "MstrLedger.LedgerName";
                                objSum.MasterFieldNumber = "MstrLedger.LedgerNumber";
                                objSum.TransFieldNumber = "LedgerNumber";
                                objSum.MasterTableName = "MstrLedger";
                                break;
                            }
                    }



                    return objSum;
                }
                catch (Exception)
                {
                    // Exceptions here yield null instead of an error record, so a caller must
                    // check for null before reading the fields.
                    return null;
                }
            }
        }
        #endregion




    }
}
