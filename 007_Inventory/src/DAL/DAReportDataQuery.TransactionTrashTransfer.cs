/*
 * Builds report queries over inventory transactions as SQL text and runs each through
 * BLDataAccess.ExecuteDataQuery, returning the resulting DataTable, or null when an exception is
 * caught. The liability and transfer reports call AssignReportTables first to turn a transaction
 * type number into the table names that are then spliced into the SQL. The item master and trash
 * reports use fixed tables and pick their filters from the report object's type, key and group
 * numbers. Most methods copy BLDataAccess.objErr into the shared objErr after running the query,
 * so callers read errors from objErr rather than from an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BOL;
using GeneralTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Summarises transactions in the date range in one of four layouts chosen by
        /// ReportKeyNumber: 1 gives one row per transaction header, 2 gives one row per detail
        /// line, 3 gives one row per date, and 4 gives one row per item name. Any other key leaves
        /// the command text empty before the order clause is appended. GroupTypeNumber above zero
        /// adds a master price column from MstrItemPrice. Without it, the price columns are the
        /// literal 0.
        /// </summary>
        public DataTable ShowTransactionLiability(BOReportBasic boRptBasic)
        {
            string strCmd = "";
            string strCmdOrder = "";
            // The defaults of "0" keep the SQL valid when no price type is chosen. SUM(0) and "0
            // AS ItemSalesPrice" then give zero instead of naming a MstrItemPrice column that is
            // not joined.
            string strPriceField = "0";
            string strPriceMultiply = "0";
            bool boolIncludePrice = false;
            string strTransHead = "";
            string strTransDetails = "";
            string strTransLiability = "";

            DataTable tblToSHow = new DataTable();
            try
            {
                // Fills the header, detail and third table names from the transaction type. Every
                // query below uses the first two as table prefixes, so they must be set before any
                // SQL is built.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetails, ref strTransLiability);

                if (boRptBasic.GroupTypeNumber > 0)
                {
                    boolIncludePrice = true;
                    // The price type number is narrowed to a byte and mapped to a MstrItemPrice
                    // column name. The product quantity × that column is the master-price value of
                    // a line. For example, 3 units at a master price of 10 gives 30.
                    strPriceField = BLL.BLConfigPriceTypes.PriceTypeMasterField((byte)boRptBasic.GroupTypeNumber);
                    strPriceMultiply = strTransDetails + ".ItemQuantity * MstrItemPrice." + strPriceField;
                }

                if (boRptBasic.ReportKeyNumber == 1)
                {
                    // Key 1 takes the header amount as SumOfTotalAmount and sums the detail lines
                    // under separate aliases. This lets the header total be compared with the line
                    // total SumOfTotalAmount_Item. Cost is quantity × unit cost per line, summed.
                    strCmd = "SELECT " + strTransHead + ".TransHeadNumber, " + strTransHead + ".TransactionNumber, " + strTransHead + ".TransactionDate, " + strTransHead + ".CustomerName AS ItemName, " +
                        strTransHead + ".TransactionAmount AS SumOfTotalAmount, SUM(" + strTransDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetails + ".GrossAmount) AS SumOfGrossAmount, " +
                        "SUM(" + strTransDetails + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransDetails + ".ItemTotalAmount) AS SumOfTotalAmount_Item, SUM(" + strTransDetails + ".ItemCostAmount * " + strTransDetails + ".ItemQuantity) AS PurchaseCostAmount, SUM(" + strPriceMultiply + ") AS SumOfMasterPrice ";
                    strCmd += "FROM (" + strTransHead + " INNER JOIN " + strTransDetails + " ON " +
                        strTransHead + ".TransHeadNumber = " + strTransDetails + ".TransHeadNumber) ";
                    // The join matches on item, unit and batch together. It is a left join, so
                    // lines with no price row are kept with a NULL price, and SUM skips those
                    // NULLs.
                    if (boolIncludePrice)
                        strCmd += "LEFT OUTER JOIN MstrItemPrice ON " + strTransDetails + ".ItemNumber = MstrItemPrice.ItemNumber " +
                            "AND " + strTransDetails + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetails + ".BatchNumber = MstrItemPrice.BatchNumber ";
                    // Every non-aggregated header column must appear in GROUP BY. Adding a
                    // selected header column requires adding it here too.
                    strCmd += "GROUP BY " + strTransHead + ".TransHeadNumber, " + strTransHead + ".TransactionNumber, " + strTransHead + ".TransactionDate, " +
                        strTransHead + ".CustomerName, " + strTransHead + ".TransactionAmount ";
                    // The date filter sits in HAVING because this query groups. TransactionDate is
                    // a grouping column, so it filters whole groups the same way a WHERE would.
                    // Dates are written as day/abbreviated month/year between chrDate characters.
                    // In .NET format strings the "/" and the month name come from the current
                    // culture.
                    strCmd += "HAVING (" + strTransHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate +
                        " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    strCmdOrder = "ORDER BY TransHeadNumber ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    // Key 2 has no grouping, so the "SumOf" aliases hold single-line values, kept
                    // under the same column names as the other layouts. When a price type is set,
                    // ItemSalesPrice is the MstrItemPrice column. Otherwise it is the literal 0.
                    strCmd = "SELECT " + strTransHead + ".TransHeadNumber, " + strTransHead + ".TransactionNumber, " + strTransHead + ".TransactionDate, MstrItems.ItemName, " +
                        strTransDetails + ".ItemUnitPrice, " + (boolIncludePrice ? "MstrItemPrice." : "") + strPriceField +
                        " AS ItemSalesPrice, " + strTransDetails + ".ItemQuantity AS SumOfItemQuantity, " + strTransDetails + ".GrossAmount AS SumOfGrossAmount, " +
                        strTransDetails + ".ItemNetAmount AS SumOfNetAmount, " + strTransDetails + ".ItemTotalAmount AS SumOfTotalAmount, " +
                        "(" + strTransDetails + ".ItemCostAmount * " + strTransDetails + ".ItemQuantity) AS PurchaseCostAmount, " + strPriceMultiply + " AS SumOfMasterPrice ";
                    // The inner join to MstrItems drops detail lines whose item number has no
                    // master item row.
                    strCmd += "FROM ((" + strTransHead + " INNER JOIN " + strTransDetails + " ON " +
                        strTransHead + ".TransHeadNumber = " + strTransDetails + ".TransHeadNumber) INNER JOIN MstrItems ON " +
                        strTransDetails + ".ItemNumber = MstrItems.ItemNumber) ";
                    if (boolIncludePrice)
                        strCmd += "LEFT OUTER JOIN MstrItemPrice ON " + strTransDetails + ".ItemNumber = MstrItemPrice.ItemNumber " +
                            "AND " + strTransDetails + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetails + ".BatchNumber = MstrItemPrice.BatchNumber ";
                    // Without grouping, the date range is applied in WHERE before any rows are
                    // returned.
                    strCmd += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate +
                        " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strCmdOrder = "ORDER BY TransHeadNumber, ItemName ";
                }
                else if (boRptBasic.ReportKeyNumber == 3)
                {
                    // Key 3 collapses all transactions of a date into one row, so per-transaction
                    // and per-item columns are left out of the select list.
                    strCmd = "SELECT " + strTransHead + ".TransactionDate, SUM(" + strTransDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetails + ".GrossAmount) AS SumOfGrossAmount, " +
                        "SUM(" + strTransDetails + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransDetails + ".ItemTotalAmount) AS SumOfTotalAmount, " +
                        "SUM(" + strTransDetails + ".ItemCostAmount * " + strTransDetails + ".ItemQuantity) AS PurchaseCostAmount, SUM(" + strPriceMultiply + ") AS SumOfMasterPrice ";
                    strCmd += "FROM " + strTransHead + " INNER JOIN " + strTransDetails + " ON " +
                        strTransHead + ".TransHeadNumber = " + strTransDetails + ".TransHeadNumber ";
                    if (boolIncludePrice)
                        strCmd += "LEFT OUTER JOIN MstrItemPrice ON " + strTransDetails + ".ItemNumber = MstrItemPrice.ItemNumber " +
                            "AND " + strTransDetails + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetails + ".BatchNumber = MstrItemPrice.BatchNumber ";
                    strCmd += "GROUP BY " + strTransHead + ".TransactionDate ";
                    strCmd += "HAVING (" + strTransHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate +
                        " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strCmdOrder = "ORDER BY TransactionDate ";
                }
                else if (boRptBasic.ReportKeyNumber == 4)
                {
                    // Key 4 totals by item name across the whole range. Two distinct items that
                    // share a name are merged into one row.
                    strCmd = "SELECT MstrItems.ItemName, SUM(" + strTransDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetails + ".GrossAmount) AS SumOfGrossAmount, " +
                        "SUM(" + strTransDetails + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransDetails + ".ItemTotalAmount) AS SumOfTotalAmount, " +
                        "SUM(" + strTransDetails + ".ItemCostAmount * " + strTransDetails + ".ItemQuantity) AS PurchaseCostAmount, SUM(" + strPriceMultiply + ") AS SumOfMasterPrice ";
                    strCmd += "FROM " + strTransHead + " INNER JOIN " + strTransDetails + " ON " +
                        strTransHead + ".TransHeadNumber = " + strTransDetails + ".TransHeadNumber INNER JOIN " +
                        "MstrItems ON " + strTransDetails + ".ItemNumber = MstrItems.ItemNumber ";
                    if (boolIncludePrice)
                        strCmd += "LEFT OUTER JOIN MstrItemPrice ON " + strTransDetails + ".ItemNumber = MstrItemPrice.ItemNumber " +
                            "AND " + strTransDetails + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetails + ".BatchNumber = MstrItemPrice.BatchNumber ";
                    // Here the date filter is in WHERE because TransactionDate is not a grouping
                    // column. It must run before grouping, and the SQL order WHERE, GROUP BY must
                    // be kept.
                    strCmd += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate +
                        " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strCmd += "GROUP BY MstrItems.ItemName ";
                    strCmdOrder = "ORDER BY ItemName ";
                }

                // Each branch sets its own ORDER BY. The ORDER BY is appended last so that it
                // follows any GROUP BY or HAVING clause.
                strCmd += strCmdOrder;
                tblToSHow = BLDataAccess.ExecuteDataQuery(strCmd);

                return tblToSHow;
            }
            catch (Exception e)
            {
                // On any exception the message is recorded in objErr with code -1, and null is
                // returned instead of a partial table.
                objErr.SetError(-1, "ShowPurchaseLiability", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists master items with their unit, HSN code, tax rates, category and group. The list
        /// can be narrowed by one attribute, chosen by ReportTypeNumber, and matched against
        /// ReportKeyNumber.
        /// </summary>
        public DataTable ShowItemMasterList(BOReportBasic boRptBasic)
        {
            string strCmd = "";
            string strSelect = "";
            string strFrom = "";
            string strWhere = "";
            DataTable tblItems = new DataTable();

            try
            {
                // Create Criteria
                strSelect = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName, MstrHSNCode.HSNCode, " +
                    "MstrItems.GSTRate, MstrItems.KFCRate, MstrCategory.CategoryName, MstrItemGroups.ItemGroupName ";

                // The joins are left joins, so an item that lacks a category, group, unit or HSN
                // row is still listed, with NULL in those columns.
                strFrom =
                    "FROM ((((MstrItems LEFT OUTER JOIN MstrCategory " +
                    "ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber) LEFT OUTER JOIN MstrItemGroups " +
                    "ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) LEFT OUTER JOIN MstrUnits " +
                    "ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) LEFT OUTER JOIN MstrHSNCode " +
                    "ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";

                // A key of 0 means no filter, and every item is returned. Type numbers other than
                // 1, 2, 4, 8 and 10 also add no filter.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    if (boRptBasic.ReportTypeNumber == 1)
                        strWhere = "WHERE (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ")";
                    else if (boRptBasic.ReportTypeNumber == 2)
                        strWhere = "WHERE (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ")";
                    else if (boRptBasic.ReportTypeNumber == 4)
                        strWhere = "WHERE (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ")";
                    else if (boRptBasic.ReportTypeNumber == 8)
                    {
                        // Manufacturer and supplier live in MstrItemDetails, which is joined only
                        // for these types. An item with more than one matching detail row appears
                        // once per row.
                        strFrom += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strWhere = "WHERE (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 10)
                    {
                        strFrom += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strWhere = "WHERE (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ")";
                    }
                }

                // strWhere is empty when no filter applies, so the text goes straight from FROM to
                // ORDER BY.
                strCmd = strSelect + strFrom + strWhere;

                strCmd += "ORDER BY MstrItems.ItemName";

                tblItems = BLDataAccess.ExecuteDataQuery(strCmd);
                // The data-access error object is copied so that callers can check objErr after a
                // run that returned no table.
                objErr = BLDataAccess.objErr;

                return tblItems;
            }
            catch (Exception)
            {
                // Exceptions here return null without recording anything in objErr.
                return null;
            }
        }

        /// <summary>
        /// Reads the trash tables at three levels chosen by GroupTypeNumber. Level 1 lists the
        /// trashed transactions of one trash type and transaction type in the date range. Level 2
        /// lists each trash event of one header number. Level 3 lists the item lines of one trash
        /// transaction. Any other value sets error 1 and returns null.
        /// </summary>
        public DataTable ReportTransactionTrash(BOReportBasic boRptBasic)
        {
            string strCmd = "";
            DataTable tblReport = new DataTable();
            try
            {
                // Level 1 groups by header, so TrashCount is the number of times that header
                // number was trashed. For example, a transaction trashed twice in the range shows
                // a count of 2.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strCmd = "SELECT TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, MstrSeries.SeriesName, " +
                        "TransactionTrashHead.TransactionNumber, COUNT(TransactionTrashHead.TransHeadNumber) AS TrashCount ";

                    strCmd += "FROM TransactionTrashHead LEFT OUTER JOIN MstrSeries ON TransactionTrashHead.SeriesNumber = MstrSeries.SeriesNumber ";

                    // The start is padded to 00:00 and the stop to 23:59, so that TrashDateTime
                    // values during the stop day fall inside the range.
                    strCmd += "WHERE (TransactionTrashHead.TrashDateTime BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy 00:00") + chrDate + " AND " +
                        chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy 23:59") + chrDate + ") ";
                    strCmd += "AND (TransactionTrashHead.TrashTypeNumber = " + boRptBasic.ReportKeyNumber + ") AND (TransactionTrashHead.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") ";
                    // A location number of 0 means all locations, so no location condition is
                    // added.
                    if (BOGlobal.LocationNumber != 0)
                        strCmd += "AND (TransactionTrashHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                    strCmd += "GROUP BY TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, MstrSeries.SeriesName, TransactionTrashHead.TransactionNumber ";

                    strCmd += "ORDER BY TransactionTrashHead.TransHeadNumber";

                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    // Level 2 uses GroupKeyNumber as the transaction header number. It has no date
                    // condition, so it returns every trash event of that header, including events
                    // outside the level 1 range.
                    strCmd = "SELECT TransactionTrashHead.TrashTransNumber, TransactionTrashHead.TrashTypeNumber, TransactionTrashHead.TrashDateTime, MstrUsers.UserName, TransactionTrashHead.CounterNameTrash, " +
                        "TransactionTrashHead.TransTypeNumber, TransactionTrashHead.TransHeadNumber, TransactionTrashHead.SeriesNumber, TransactionTrashHead.TransactionNumber, TransactionTrashHead.TransactionDate, " +
                        "TransactionTrashHead.CustomerName, TransactionTrashHead.TransactionAmount, TransactionTrashHead.TransactionRemarks ";

                    // The left join keeps trash rows whose user number has no MstrUsers entry,
                    // with a NULL user name.
                    strCmd += "FROM TransactionTrashHead LEFT OUTER JOIN MstrUsers ON TransactionTrashHead.UserNumberTrash = MstrUsers.UserNumber ";

                    strCmd += "WHERE (TransactionTrashHead.TrashTypeNumber = " + boRptBasic.ReportKeyNumber + ") AND (TransactionTrashHead.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") " +
                        "AND (TransactionTrashHead.TransHeadNumber = " + boRptBasic.GroupKeyNumber + ") ";

                    if (BOGlobal.LocationNumber != 0)
                        strCmd += "AND (TransactionTrashHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == 3)
                {
                    // Level 3 uses GroupKeyNumber as the trash transaction number, not a header
                    // number. The value must come from the TrashTransNumber column of a level 2
                    // row.
                    strCmd = "SELECT TransactionTrashDetails.TrashTransNumber, TransactionTrashDetails.TransHeadNumber, MstrItems.ItemName, MstrItems.ItemCode, TransactionTrashDetails.MaxRetailPrice, TransactionTrashDetails.ItemUnitPrice, " +
                        "TransactionTrashDetails.DiscQuantity, TransactionTrashDetails.ItemQuantity, TransactionTrashDetails.GrossAmount, TransactionTrashDetails.ItemDiscAmount, TransactionTrashDetails.SpecialDiscAmount, TransactionTrashDetails.ItemNetAmount, TransactionTrashDetails.SalesTaxRate, TransactionTrashDetails.SalesTaxAmount, TransactionTrashDetails.ItemTotalAmount ";
                    strCmd += "FROM TransactionTrashDetails LEFT OUTER JOIN MstrItems ON TransactionTrashDetails.ItemNumber = MstrItems.ItemNumber ";
                    // No location filter is applied at this level. The parent trash transaction
                    // was already filtered at level 2.
                    strCmd += "WHERE (TransactionTrashDetails.TrashTransNumber = " + boRptBasic.GroupKeyNumber + ")";
                }
                else
                {
                    objErr.SetError(1, "ReportTransactionTrash", "Invalid Report GroupTypeNumber");
                    return null;
                }

                // Every valid branch reaches this call. The invalid branch has already returned,
                // so strCmd is never empty here.
                tblReport = BLDataAccess.ExecuteDataQuery(strCmd);
                objErr = BLDataAccess.objErr;

                return tblReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "ReportTransactionTrash", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists transfers between two transaction types. Each row pairs a source header with its
        /// destination header and gives both dates, customers, amounts and location names.
        /// ReportTypeNumber is the source type and ReportKeyNumber the destination type.
        /// </summary>
        public DataTable ReportTransactionTransfer(BOReportBasic boRptBasic)
        {
            string strCmd = "";
            DataTable tblReport = new DataTable();
            string strTableSource = "";
            string strTableDestin = "";
            string strTableLiabilitySource = "";
            string strTableLiabilityDestin = "";

            try
            {
                // Both calls resolve a header table: the first for the source type, the second for
                // the destination type. The other two ref arguments are overwritten by the second
                // call.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTableSource, ref strTableLiabilitySource, ref strTableLiabilityDestin);
                AssignReportTables((int)boRptBasic.ReportKeyNumber, ref strTableDestin, ref strTableLiabilitySource, ref strTableLiabilityDestin);

                // Column aliases keep the two sides apart, because both header tables have the
                // same column names.
                strCmd = "SELECT " + strTableSource + ".TransactionDate AS SourceDate, " + strTableSource + ".CustomerName AS SourceCustomer, " + strTableSource + ".TransactionAmount AS SourceAmount, " +
                    strTableDestin + ".TransactionDate AS DestinationDate, " + strTableDestin + ".CustomerName AS DestinationCustomer, " + strTableDestin + ".TransactionAmount AS DestinationAmount, " +
                    "ConfigComSource.LocationName AS SourceLocation, ConfigComDestination.LocationName AS DestinationLocation ";
                // ConfigComLocation is joined twice under different aliases, once per side. The
                // joins are left joins, so a header whose location has no row keeps the transfer
                // with a NULL location name.
                strCmd += "FROM TransactionTransfer INNER JOIN " + strTableSource + " ON TransactionTransfer.TransHeadNumberSource = " + strTableSource + ".TransHeadNumber INNER JOIN " + strTableDestin + " " +
                    "ON TransactionTransfer.TransHeadNumberDestination = " + strTableDestin + ".TransHeadNumber LEFT OUTER JOIN ConfigComLocation AS ConfigComDestination ON " + strTableDestin + ".LocationNumber = ConfigComDestination.LocationNumber LEFT OUTER JOIN ConfigComLocation AS ConfigComSource ON " + strTableSource + ".LocationNumber = ConfigComSource.LocationNumber ";
                // The type numbers are checked again on TransactionTransfer because the same
                // header tables may hold transfers of other type pairs.
                strCmd += "WHERE (TransactionTransfer.TransTypeNumberSource = " + boRptBasic.ReportTypeNumber + ") AND (TransactionTransfer.TransTypeNumberDestination = " + boRptBasic.ReportKeyNumber + ")";
                // Only the destination date is tested. A transfer whose source falls before the
                // range is listed if its destination date is within it.
                strCmd += "AND (" + strTableDestin + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                        chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // When a location is set, a transfer is kept if either end is at that location. A
                // location therefore sees both what it sent and what it received.
                if (BOGlobal.LocationNumber != 0)
                {
                    strCmd += "AND ((" + strTableSource + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strCmd += "OR (" + strTableDestin + ".LocationNumber = " + BOGlobal.LocationNumber + ")) ";
                }

                // No ORDER BY is added, so the database decides the row order.
                tblReport = BLDataAccess.ExecuteDataQuery(strCmd);
                objErr = BLDataAccess.objErr;

                return tblReport;
            }
            catch (Exception ex)
            {
                // Unlike ShowTransactionLiability, failures here are recorded with code 1 before
                // null is returned.
                objErr.SetError(1, "ReportTransactionTransfer", ex.Message);
                return null;
            }
        }
    }
}
