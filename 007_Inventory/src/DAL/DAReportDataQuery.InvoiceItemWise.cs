namespace Inventory.DAL
{
    using System;
    using BasicTools.BOL;
    using Inventory.BLL;
    using System.Data;
    using DataAccess.BLL;
    using Inventory.BOL;
    using GeneralTools.BOL;
    using TransTools.BOL;
    using BasicTools.BLL;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;

    public partial class DAReportDataQuery
    {
        public DataTable ShowPurchaseRegister(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            DataTable row = new DataTable();
            int reportTypeNumber = 0;
            bool flag = false;
            // Stays "0" when no price type is chosen. The master price columns then hold the
            // constant 0, and MstrItemPrice is neither selected from nor joined.
            string str6 = "0";
            double masterSalesPrice = 0.0;
            double num3 = 0.0;
            double costPrice = 0.0;
            try
            {
                reportTypeNumber = boRptBasic.ReportTypeNumber;
                // Report type 0 falls back to 0x65, so the table names handed back by
                // AssignReportTables are never taken from type 0.
                if (reportTypeNumber == 0)
                {
                    reportTypeNumber = 0x65;
                }
                this.AssignReportTables(reportTypeNumber, ref str3, ref str4, ref str5);
                // A positive ReportKeyNumber picks a price type, whose master field is read from
                // MstrItemPrice. It is cast to byte, so only values up to 255 survive the cast
                // unchanged.
                if (boRptBasic.ReportKeyNumber > 0L)
                {
                    flag = true;
                    str6 = BLConfigPriceTypes.PriceTypeMasterField((byte) boRptBasic.ReportKeyNumber);
                    str6 = "MstrItemPrice." + str6;
                }
                str = "SELECT " + str3 + ".TransHeadNumber, " + str3 + ".TransactionNumber, " + str4 +
                      ".TransSerialNumber, " + str3 + ".TransactionDate, " + str3 +
                      ".LedgerNumber, MstrLedger.LedgerName, " + str3 + ".CustomerName, " + str3 + ".CustomerAddress, " +
                      str4 + ".ItemNumber, MstrItems.ItemName, " + str4 + ".ItemQuantity, " + str4 +
                      ".MaxRetailPrice, " + str4 + ".ItemUnitPrice, " + str4 + ".GrossAmount, " + str4 +
                      ".DiscQuantity, " + str4 + ".ItemDiscAmount, " + str4 + ".SalesTaxAmount, " + str4 +
                      ".ItemKFCAmount, " + str4 + ".ItemTotalAmount, ";
                // CostPriceRate is selected as the constant 0 only to create the column. It is
                // filled in after the query runs, and stays 0 wherever the margin cannot be worked
                // out.
                str = str + str3 + ".DocumentNumber, " + str3 + ".DocumentDate, " + str3 + ".DocumentAmount, " + str4 +
                      ".ItemCostAmount, " + str4 + ".ItemSalesPrice, 0 AS CostPriceRate, (" + str6 +
                      ") AS MasterSalesPrice, (" + str6 + " * " + str4 + ".ItemQuantity) AS MasterSalesPriceTotal, (" +
                      str4 + ".ItemSalesPrice * " + str4 +
                      ".ItemQuantity) AS TransSalesPriceTotal, (" + str4 + ".ItemSalesPrice * " + str4 +
                      ".ItemQuantity) AS SalesPriceTotal ";
                str = str + "FROM (((" + str3 + " INNER JOIN " + str4 + " ON " + str3 + ".TransHeadNumber = " + str4 +
                      ".TransHeadNumber) LEFT OUTER JOIN MstrLedger ON " + str3 + ".LedgerNumber = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrItems ON " +
                      str4 + ".ItemNumber = MstrItems.ItemNumber) ";
                // The join must match item, unit and batch, so each line finds at most the price
                // row for its own unit and batch.
                if (flag)
                {
                    str = str + "LEFT OUTER JOIN MstrItemPrice ON " + str4 + ".ItemNumber = MstrItemPrice.ItemNumber AND " +
                          str4 + ".UnitNumber = MstrItemPrice.UnitNumber AND " + str4 +
                          ".BatchNumber = MstrItemPrice.BatchNumber ";
                }
                // MstrItemDetails has to be joined whenever the filter is on, because the item
                // filter appended below may refer to its columns.
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    str = str + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                }
                // Dates are written as dd/MMM/yyyy between chrDate delimiters, which avoids
                // day/month order mix-ups across engines. BETWEEN includes both the start and the
                // stop date.
                str = str + "WHERE (" + str3 + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                // A LocationNumber of 0 turns off the location restriction, so every location is
                // included.
                if (BOGlobal.LocationNumber != 0)
                {
                    str = str + "AND (" + str3 + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // In the purchase register GroupTypeNumber, not GroupKeyNumber, selects the
                // ledger. GroupKeyNumber selects the item.
                if (boRptBasic.GroupTypeNumber != 0)
                {
                    str = str + "AND (" + str3 + ".LedgerNumber = " + boRptBasic.GroupTypeNumber + ") ";
                }
                if (boRptBasic.GroupKeyNumber != 0L)
                {
                    str = str + "AND (" + str4 + ".ItemNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    str2 = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, str3);
                    str2 = str2 + this.ReportFilterQueryItem(boRptBasic.boReportFilter, str4);
                    str = str + str2;
                }
                // Ordering by head and then serial number keeps each invoice's lines together and
                // in their entry order.
                str = str + "ORDER BY " + str3 + ".TransHeadNumber, " + str4 + ".TransSerialNumber ";
                row = BLDataAccess.ExecuteDataQuery(str);
                str6 = "ItemSalesPrice";
                if (flag)
                {
                    str6 = "MasterSalesPrice";
                }
                for (int i = 0; i < row.Rows.Count; i++)
                {
                    // The margin uses the master price when a price type was chosen, otherwise the
                    // price stored on the transaction line. Example: price 120 and cost 100 give
                    // (120 - 100) / 100 * 100 = 20.00.
                    masterSalesPrice = BLCommon.UnboxDouble(row.Rows[i][str6]);
                    costPrice = BLCommon.UnboxDouble(row.Rows[i]["ItemCostAmount"]);
                    // Rows with a zero price or zero cost keep the CostPriceRate of 0 set in the
                    // SELECT. A zero cost would otherwise divide by zero. A price missing from
                    // MstrItemPrice comes through the outer join as NULL and is skipped here like
                    // zero, assuming UnboxDouble reads NULL as 0.
                    if ((masterSalesPrice != 0.0) && (costPrice != 0.0))
                    {
                        num3 = masterSalesPrice - costPrice;
                        row.Rows[i]["CostPriceRate"] = Math.Round((double) ((num3 / costPrice) * 100.0), 2);
                    }
                }
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowPurchaseRegister", exception.Message);
                // Every method here records the error through objErr and returns null instead of
                // throwing, so callers must check for null before using the table.
                return null;
            }
        }

        public DataTable ShowReportInvoiceWise(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            DataTable row = new DataTable();
            bool flag = false;
            try
            {
                if (boRptBasic.boReportFilter != null)
                {
                    flag = boRptBasic.boReportFilter.FilterEnabled;
                }
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str3, ref str4, ref str5);
                str = "SELECT " + str3 + ".TransHeadNumber, " + str3 + ".TransactionNumber, " + str3 +
                      ".TransactionDate, MstrSeries.SeriesCode, ";
                // Report types 0x6b, 0x6c, 0x70 and 0x6d leave out the entry time, account type,
                // customer contact and expense columns, so their queries select only series, name,
                // remarks and amount. Adding a column here means adding it for every other report
                // type too.
                if (((boRptBasic.ReportTypeNumber != 0x6b) && (boRptBasic.ReportTypeNumber != 0x6c)) &&
                    ((boRptBasic.ReportTypeNumber != 0x70) && (boRptBasic.ReportTypeNumber != 0x6d)))
                {
                    if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    {
                        // On the SQL engine, style 108 cuts the entry time down to hh:mm:ss. An
                        // AccountType outside 1 to 4 falls through the CASE and comes back as
                        // NULL.
                        str = str + "CONVERT(VARCHAR, " + str3 + ".EnrtyDateTime, 108) AS EnrtyDateTime, CASE " + str3 +
                              ".AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END ";
                    }
                    else
                    {
                        // Outside the SQL engine this IIF chain gives the same labels as the SQL
                        // engine's CASE, with NULL for any other AccountType. Both branches must
                        // end without the AS, because the shared AS AccountType is appended right
                        // after.
                        str = str + str3 + ".EnrtyDateTime, IIF(" + str3 +
                              ".AccountType = 1, 'Cash',IIF(" + str3 + ".AccountType = 2, 'Credit',IIF(" + str3 +
                              ".AccountType = 3, 'Card',IIF(" + str3 + ".AccountType = 4, 'Counter',NULL))))";
                    }
                    // The leading "AS AccountType" completes the expression built by either engine
                    // branch. The trailing comma is needed because CustomerName always follows.
                    str = str + "AS AccountType, " + str3 + ".CustomerAddress, " + str3 + ".CustomerPlace, " + str3 +
                          ".CustomerPhone, " + str3 + ".GSTNumber, (" + str3 + ".InvoiceExpense + " + str3 +
                          ".OtherCharges) AS TotalExpense, " + str3 + ".DiscountAmount, " + str3 + ".RoundOffAmount, ";
                }
                str = str + str3 + ".CustomerName, " + str3 + ".TransactionRemarks, " + str3 + ".TransactionAmount ";
                str = str + "FROM " + str3 + " LEFT OUTER JOIN MstrSeries ON " + str3 + ".SeriesNumber = MstrSeries.SeriesNumber ";
                // MstrLedgerDetails is joined only when the filter is enabled and an area code is
                // set, because only that filter condition reads it.
                if (flag && (boRptBasic.boReportFilter.TRN_AreaCodeNumber != 0))
                {
                    str = str + "LEFT OUTER JOIN MstrLedgerDetails ON " + str3 + ".LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                }
                str = str + "WHERE (" + str3 + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    str = str + "AND (" + str3 + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // In the invoice-wise listing ReportKeyNumber filters on the account type (1 Cash,
                // 2 Credit and so on). GroupKeyNumber filters on the ledger.
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    str = str + "AND (" + str3 + ".AccountType = " + boRptBasic.ReportKeyNumber + ") ";
                }
                if (boRptBasic.GroupKeyNumber != 0L)
                {
                    str = str + "AND (" + str3 + ".LedgerNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                if (flag)
                {
                    str2 = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, str3);
                    str = str + str2;
                }
                str = str + "ORDER BY " + str3 + ".TransactionDate, MstrSeries.SeriesCode, " + str3 +
                      ".TransactionNumber ";
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceWise", exception.Message);
                return null;
            }
        }

        public DataTable ShowReportItemWise(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable row = new DataTable();
            bool flag = false;
            try
            {
                if (boRptBasic.boReportFilter != null)
                {
                    flag = boRptBasic.boReportFilter.FilterEnabled;
                }
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                str = "SELECT " + str4 + ".TransHeadNumber, " + str4 + ".TransactionNumber, " + str5 +
                      ".ItemUnitPrice, " + str5 + ".ItemQuantity, " + str5 + ".SalesTaxRate, ";
                // Report types 0x6b, 0x6c and 0x70 select no discount, tax, cess or total columns,
                // and no batch code either. Unlike the invoice-wise listing, 0x6d is not excluded
                // here.
                if (((boRptBasic.ReportTypeNumber != 0x6b) && (boRptBasic.ReportTypeNumber != 0x6c)) &&
                    (boRptBasic.ReportTypeNumber != 0x70))
                {
                    str = str + str5 + ".ItemDiscAmount, " + str5 + ".SalesTaxAmount, " + str5 + ".ItemCessAmount, " +
                          str5 + ".ItemKFCAmount, " + str5 + ".ItemTotalAmount, ";
                    // The batch code column and the MstrItemBatch join are controlled by the same
                    // condition further down. They must stay in step, or the selected column will
                    // have no table behind it.
                    if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                    {
                        str = str + "MstrItemBatch.BatchCode, ";
                    }
                }
                str = str + "MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";
                str = str + "FROM (((" + str4 + " INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 +
                      ".TransHeadNumber) INNER JOIN MstrItems ON " + str5 + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrUnits ON " +
                      str5 + ".UnitNumber = MstrUnits.UnitNumber) ";
                if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                {
                    str = str + "LEFT OUTER JOIN MstrItemBatch ON " + str5 + ".BatchNumber = MstrItemBatch.BatchNumber ";
                }
                str2 = "WHERE (" + str4 + ".TransactionDate BETWEEN " + chrDate.ToString() +
                       boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                       boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    str2 = str2 + "AND (" + str4 + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    str2 = str2 + "AND (" + str5 + ".ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The item-details join is added after the batch join but before the WHERE clause.
                // That works only because the WHERE text is built separately in str2 and appended
                // afterwards.
                if (flag)
                {
                    str = str + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    str3 = this.ReportFilterQueryItem(boRptBasic.boReportFilter, str5);
                    str2 = str2 + str3;
                }
                str = str + str2;
                str = str + "ORDER BY MstrItems.ItemName ";
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemWise", exception.Message);
                return null;
            }
        }

        public DataTable ShowReportInvoiceWiseTotal(BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            DataTable row = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str2, ref str3, ref str4);
                str = "SELECT " + str2 + ".TransHeadNumber, MstrSeries.SeriesCode, " + str2 +
                      ".TransactionNumber, " + str2 + ".TransactionDate, " + str2 + ".CustomerName, " + str2 +
                      ".TransactionAmount, " + str2 + ".InvoiceExpense, " + str2 + ".OtherCharges, " + str2 +
                      ".DiscountAmount, " + str2 + ".SpecialDiscAmount, " + str2 + ".RoundOffAmount, " + str2 +
                      ".IncentiveAmount, " + str2 + ".CommissionAmount, ";
                // Each invoice is grouped on all of its header columns, so the line totals add up
                // per invoice while the header amounts appear once.
                str = str + "SUM(" + str3 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str3 +
                      ".DiscQuantity) AS SumOfDiscQuantity, SUM(" + str3 + ".GrossAmount) AS SumOfGrossAmount, SUM(" +
                      str3 + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + str3 +
                      ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str3 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" +
                      str3 + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + str3 +
                      ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str3 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                str = str + "FROM " + str2 + " INNER JOIN MstrSeries ON " + str2 + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " +
                      str3 + " ON " + str2 + ".TransHeadNumber = " + str3 + ".TransHeadNumber ";
                // With stock consolidated, every location is listed even when one is set. This is
                // the only query here that checks StockConsolidated.
                if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                {
                    str = str + "WHERE (" + str2 + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                str = str + "GROUP BY " + str2 + ".TransHeadNumber, MstrSeries.SeriesCode, " + str2 +
                      ".TransactionNumber, " + str2 + ".TransactionDate, " + str2 + ".CustomerName, " + str2 +
                      ".TransactionAmount, " + str2 + ".InvoiceExpense, " + str2 + ".OtherCharges, " + str2 +
                      ".DiscountAmount, " + str2 + ".SpecialDiscAmount, " + str2 + ".RoundOffAmount, " + str2 +
                      ".IncentiveAmount, " + str2 + ".CommissionAmount ";
                // The date range sits in HAVING rather than WHERE. It still works because
                // TransactionDate is one of the grouped columns.
                str = str + "HAVING (" + str2 + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                str = str + "ORDER BY MstrSeries.SeriesCode, " + str2 + ".TransactionNumber ";
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceWiseTotal", exception.Message);
                return null;
            }
        }

        public DataTable ShowReportItemSplit(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            DataTable row = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str3, ref str4, ref str5);
                str = "SELECT " + str4 + ".TransHeadNumber, " + str4 + ".ItemUnitPrice, " + str4 + ".ItemQuantity, " +
                      str4 + ".SalesTaxRate, ";
                if (((boRptBasic.ReportTypeNumber != 0x6b) && (boRptBasic.ReportTypeNumber != 0x6c)) &&
                    (boRptBasic.ReportTypeNumber != 0x70))
                {
                    str = str + str4 + ".ItemDiscAmount, " + str4 + ".SalesTaxAmount, " + str4 + ".ItemCessAmount, " +
                          str4 + ".ItemKFCAmount, " + str4 + ".ItemTotalAmount, ";
                    if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                    {
                        str = str + "MstrItemBatch.BatchCode, ";
                    }
                }
                str = str + "MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";
                str = str + "FROM ((" + str4 + " INNER JOIN MstrItems ON " + str4 + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrUnits ON " +
                      str4 + ".UnitNumber = MstrUnits.UnitNumber) ";
                if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                {
                    str = str + "LEFT OUTER JOIN MstrItemBatch ON " + str4 + ".BatchNumber = MstrItemBatch.BatchNumber ";
                }
                // ReportKeyNumber here is a TransHeadNumber. No date or location filter is
                // applied, so every line of that one invoice is returned.
                str2 = "WHERE (" + str4 + ".TransHeadNumber = " + boRptBasic.ReportKeyNumber + ") ";
                str = str + str2;
                str = str + "ORDER BY MstrItems.ItemName ";
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemSplit", exception.Message);
                return null;
            }
        }

        public DataTable ShowReportInvoiceSummary(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            DataTable row = new DataTable();
            SummaryDetails details = new SummaryDetails();
            try
            {
                // ReportKeyNumber selects the summary layout and must fit in a byte, or
                // Convert.ToByte throws and the method returns null.
                details = details.AssignDetails(Convert.ToByte(boRptBasic.ReportKeyNumber));
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str3, ref str4, ref str5);
                // Type 1 wraps the grouped totals in a derived table named InvoiceSummary, then
                // joins the master table to show names. Other types group straight on the
                // transaction field. The opening "FROM (SELECT" written here is closed after the
                // GROUP BY.
                if (details.SummaryTypeNumber == 1)
                {
                    str = "SELECT " + details.MasterFieldName +
                          " AS MasterKeyName, InvoiceSummary.InvoiceExpense, InvoiceSummary.OtherCharges, InvoiceSummary.DiscountAmount, InvoiceSummary.SpecialDiscAmount,InvoiceSummary.RoundOffAmount, InvoiceSummary.IncentiveAmount, InvoiceSummary.CommissionAmount, InvoiceSummary.TransactionAmount ";
                    str = str + "FROM (SELECT " + details.TransFieldNumber + ", ";
                }
                else
                {
                    str = str + "SELECT " + details.TransFieldNumber + " AS MasterKeyName, ";
                }
                str = str + "SUM(InvoiceExpense) AS InvoiceExpense, SUM(OtherCharges) AS OtherCharges, SUM(DiscountAmount) AS DiscountAmount, SUM(SpecialDiscAmount) AS SpecialDiscAmount, SUM(RoundOffAmount) AS RoundOffAmount, SUM(IncentiveAmount) AS IncentiveAmount, SUM(CommissionAmount) AS CommissionAmount, SUM(TransactionAmount) AS TransactionAmount ";
                str = str + "FROM " + str3 + " ";
                str = str + "WHERE (TransactionDate BETWEEN " + chrDate.ToString() +
                       boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                       boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                // Summary key 0x18 always ignores the current location.
                if ((boRptBasic.ReportKeyNumber != 0x18L) && (BOGlobal.LocationNumber != 0))
                {
                    str = str + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    str2 = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, str3);
                    str = str + str2;
                }
                str = str + "GROUP BY " + details.TransFieldNumber + " ";
                if (details.SummaryTypeNumber == 1)
                {
                    str = str + ") AS InvoiceSummary LEFT OUTER JOIN " + details.MasterTableName + " ON InvoiceSummary." +
                          details.TransFieldNumber + " = " + details.MasterFieldNumber + " ";
                    str = str + "ORDER BY " + details.MasterFieldName;
                }
                else if (details.SummaryTypeNumber == 2)
                {
                    str = str + "ORDER BY " + details.TransFieldNumber;
                }
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceSummary", exception.Message);
                return null;
            }
        }

        public DataTable ShowReportItemSummary(BOReportGeneral boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            DataTable row = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str3, ref str4, ref str5);
                str = "SELECT MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode AS MasterKeyCode, " + str4 +
                      ".ItemNumber AS MasterKeyNumber, AVG(" + str4 + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" +
                      str4 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str4 + ".DiscQuantity) AS SumOfDiscQuantity, " +
                      str4 + ".SalesTaxRate, SUM(" + str4 + ".GrossAmount) AS SumOfGrossAmount ";
                // Type 0x6b has no net, discount, tax, cess or KFC amounts. They are returned as
                // 0, and the total is taken from GrossAmount so the columns match the other types.
                if (boRptBasic.ReportTypeNumber == 0x6b)
                {
                    str = str + ", 0 AS SumOfItemNetAmount, 0 AS SumOfItemDiscAmount, 0 AS SumOfSalesTaxAmount, 0 AS SumOfItemCessAmount, 0 AS SumOfKFCAmount, SUM(" +
                          str4 + ".GrossAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    str = str + ", SUM(" + str4 + ".ItemNetAmount) AS SumOfItemNetAmount , SUM(" + str4 +
                          ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + str4 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" +
                          str4 + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + str4 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" +
                          str4 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                str = str + "FROM ((" + str3 + " INNER JOIN " + str4 + " ON " + str3 + ".TransHeadNumber = " + str4 +
                      ".TransHeadNumber) INNER JOIN MstrItems ON " + str4 + ".ItemNumber = MstrItems.ItemNumber) ";
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    str = str + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    // The filter text is built here but added only after the WHERE clause, because
                    // it must follow the date and location conditions.
                    str2 = this.ReportFilterQuery(boRptBasic.boReportFilter, str3, str4);
                }
                str = str + "WHERE (" + str3 + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    str = str + "AND (" + str3 + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    str = str + "AND (" + str3 + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                str = str + str2;
                // SalesTaxRate is part of the grouping, so an item sold at two tax rates shows up
                // as two rows.
                str = str + "GROUP BY MstrItems.ItemName, MstrItems.ItemCode, " + str4 + ".ItemNumber, " + str4 +
                      ".SalesTaxRate ";
                str = str + "ORDER BY MstrItems.ItemName";
                row = BLDataAccess.ExecuteDataQuery(str);
                return row;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemSummary", exception.Message);
                return null;
            }
        }
    }
}
