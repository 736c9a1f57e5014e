/*
 * Reads source transactions for an import, one DataTable per call, by building SQL text and
 * passing it to BLExtraAccess.ExecuteDataQuery. Every reader filters on the current
 * BOGlobal.YearNumber. The purchase, sales and return head readers also filter on the
 * ImportDateStart to ImportDateStop range, and they shift account numbers by AccIncrement inside
 * the query. Detail lines are fetched per head, either by ReadDetailsTransaction or, for the
 * item-series sales found by ReadDataSeriesItemSales, by ReadSeriesItemSalesDetails. Every method
 * returns null when anything throws, so callers must treat null as a failed read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.DAL;
using BasicTools.BOL;
using ExtraAccess.BLL;
using ExtraAccess.DAL;
using TransTools.DAL;
using TransTools.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Overrides the DAImportTransaction readers with queries against this source's table layout;
    /// of these, only ReadPurchaseTransaction consults DADataImport.ImportMethod.
    /// </summary>
    public class DAImportTransGarsatro : DAImportTransaction
    {
        #region ========= TransAccounts ==============

        //TransAccounts
        public override DataTable ReadTransAccounts(string strTransTypes = "")
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                // Journal rows come back as stored, with debit and credit in separate columns, and
                // unlike the trade head readers no AccIncrement shift is applied here.
                strQuery = "SELECT AccTransNumber, TransType, SeriesNumber, TransNumber, TransDate, ChqPassedDate, AccountNumber, BookNumber, Narration, DebitAmount, CreditAmount, ChequeNumber, ChequeDate ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ")";

                // strTransTypes picks the filter: an empty string takes the five types RV, PV, JR,
                // CED and CEW, "CE" takes only CED and CEW, and any other value is matched as one
                // exact type. A null argument falls to the last branch, where ?? turns it into an
                // empty literal, so it matches TransType = '' and not the default five.
                if (strTransTypes == "")
                {
                    strQuery += "AND (TransType IN ('RV', 'PV', 'JR', 'CED', 'CEW'))";
                }
                else if (strTransTypes == "CE")
                {
                    strQuery += "AND ((TransType = 'CED') OR (TransType = 'CEW'))";
                }
                else
                {
                    // Single quotes are doubled so that the value stays a single SQL literal; for
                    // example, O'K becomes 'O''K'.
                    strQuery = strQuery + "AND (TransType = '" + (strTransTypes ?? "").Replace("'", "''") + "')";
                }

                // Rows are grouped by type, then by date and document number, so the rows of one
                // voucher series come out in sequence.
                strQuery += "ORDER BY TransType, TransDate, SeriesNumber, TransNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        #endregion

        //ReadStockPhysical
        public override DataTable ReadStockPhysical()
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                strQuery = "SELECT TransHeadNumber, TransactionDate, SeriesNumber, TransactionNumber, ClientName, TransactionAmount ";
                strQuery += "FROM TransPhysicalStockHead ";
                // Only the year filter applies, so physical stock heads are not limited to the
                // import date range the way trade heads are.
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ")";
                strQuery += "ORDER BY TransHeadNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        //ReadPurchaseTransaction
        public override DataTable ReadPurchaseTransaction()
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                // The CASE turns TransactionType into AccountType: 1 when it equals CASH in any
                // letter case, and 2 for anything else, including NULL. AccountNumberClient is
                // shifted by AccIncrement; for example, with an increment of 1000 a client account
                // 25 reads back as 1025.
                strQuery = "SELECT TransHeadNumber, TransactionDate, DespatchDocNumber, DespatchDocDate, DeliveryTerms, SeriesNumber, TransactionNumber, CASE WHEN UPPER(TransactionType) = 'CASH' THEN 1 ELSE 2 END AS AccountType, TransPriceTypeNumber, (AccountNumberClient + " + AccIncrement + ") AS AccountNumberClient, ClientName, ClientAddress, AreaCodeNumber, TransGrossAmount, TransDiscRate, TransDiscAmount, TransSplDiscRate, TransSplDiscAmount, TransNetAmount, TransTotalAmount, TransFreightAmount, TransCoolyAmount, TransRoundOffAmount, TransactionAmount, ClientPhone, ClientPlace, GSTNumber, StateNumber ";
                strQuery += "FROM TransPurchaseHead ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                // Both dates are written in the dd/MMM/yyyy pattern, with the month abbreviation
                // from the current culture. BETWEEN includes both ends, so heads dated on
                // ImportDateStart or on ImportDateStop are read.
                strQuery += "AND (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";

                // Bridaro and Caltevia each limit the heads to two fixed series numbers; any other
                // ImportMethod adds no series filter, so every series in the date range is read.
                if (DADataImport.ImportMethod == eImportMethod.Bridaro) strQuery += "AND ((SeriesNumber = 17) OR (SeriesNumber = 11)) ";
                else if (DADataImport.ImportMethod == eImportMethod.Caltevia) strQuery += "AND ((SeriesNumber = 18) OR (SeriesNumber = 12)) ";

                strQuery += "ORDER BY TransHeadNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        //ReadPurchaseReturnTransaction
        public override DataTable ReadPurchaseReturnTransaction()
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                // Uses the same columns, AccountType CASE and client account shift as
                // ReadPurchaseTransaction, but has no series filter by import method.
                strQuery = "SELECT TransHeadNumber, TransactionDate, DespatchDocNumber, DespatchDocDate, DeliveryTerms, SeriesNumber, TransactionNumber, CASE WHEN UPPER(TransactionType) = 'CASH' THEN 1 ELSE 2 END AS AccountType, TransPriceTypeNumber, (AccountNumberClient + " + AccIncrement + ") AS AccountNumberClient, ClientName, ClientAddress, AreaCodeNumber, TransGrossAmount, TransDiscRate, TransDiscAmount, TransSplDiscRate, TransSplDiscAmount, TransNetAmount, TransTotalAmount, TransFreightAmount, TransCoolyAmount, TransRoundOffAmount, TransactionAmount, ClientPhone, ClientPlace, GSTNumber, StateNumber ";
                strQuery += "FROM TransPurchReturnHead ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                strQuery += "AND (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                strQuery += "ORDER BY TransHeadNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        //ReadSalesTransaction
        public override DataTable ReadSalesTransaction()
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                // Sales heads also carry salesman and agent accounts, and each is shifted by the
                // same AccIncrement as the client account so that all three stay in one numbering.
                strQuery = "SELECT TransHeadNumber, TransactionDate, DespatchDocNumber, DespatchDocDate, DeliveryTerms, SeriesNumber, TransactionNumber, CASE WHEN UPPER(TransactionType) = 'CASH' THEN 1 ELSE 2 END AS AccountType, TransPriceTypeNumber, AccountNumberClient + " + AccIncrement + " AS AccountNumberClient, ClientName, ClientAddress, (AccountNumberSalesman + " + AccIncrement + ") AS AccountNumberSalesman, (AccountNumberAgent + " + AccIncrement + ") AS AccountNumberAgent, AreaCodeNumber, TransGrossAmount, TransDiscRate, TransDiscAmount, TransSplDiscRate, TransSplDiscAmount, TransNetAmount, TransTotalAmount, TransFreightAmount, TransCoolyAmount, TransRoundOffAmount, TransactionAmount, ClientPhone, ClientPlace, GSTNumber, StateNumber ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                strQuery += "AND (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                strQuery += "ORDER BY TransHeadNumber ";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        //ReadSalesReturnTransaction
        public override DataTable ReadSalesReturnTransaction()
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                strQuery = "SELECT TransHeadNumber, TransactionDate, DespatchDocNumber, DespatchDocDate, DeliveryTerms, SeriesNumber, TransactionNumber, CASE WHEN UPPER(TransactionType) = 'CASH' THEN 1 ELSE 2 END AS AccountType, TransPriceTypeNumber, AccountNumberClient + " + AccIncrement + " AS AccountNumberClient, ClientName, ClientAddress, (AccountNumberSalesman + " + AccIncrement + ") AS AccountNumberSalesman, (AccountNumberAgent + " + AccIncrement + ") AS AccountNumberAgent, AreaCodeNumber, TransGrossAmount, TransDiscRate, TransDiscAmount, TransSplDiscRate, TransSplDiscAmount, TransNetAmount, TransTotalAmount, TransFreightAmount, TransCoolyAmount, TransRoundOffAmount, TransactionAmount, ClientPhone, ClientPlace, GSTNumber, StateNumber ";
                // Reads sales returns with the same column list and filters as
                // ReadSalesTransaction; only the source table differs.
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                strQuery += "AND (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                strQuery += "ORDER BY TransHeadNumber ";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        //ReadDetailsTransaction
        public override DataTable ReadDetailsTransaction(int intTransType, long lngHeadNumber)
        {
            string strQuery = "";
            string strTableName = "";
            DataTable dtbl = new DataTable();

            try
            {
                // Maps the eTransType value to its detail table, and the head number alone then
                // picks the lines, so the caller must pass the type the head was read under.
                switch (intTransType)
                {
                    case ((int)eTransType.PURCHASE):

                        strTableName = "TransPurchaseDetails";
                        break;

                    case ((int)eTransType.SALES):
                        strTableName = "TransSalesDetails";
                        break;

                    case ((int)eTransType.SALES_RETURN):
                        strTableName = "TransSalesReturnDetails";
                        break;

                    case ((int)eTransType.PURCHASE_RETURN):
                        strTableName = "TransPurchReturnDetails";
                        break;

                    case ((int)eTransType.STOCK_RETURN):
                        strTableName = "TransStockReturnDetails";
                        break;

                    case ((int)eTransType.STOCK_TRANSFER):
                        strTableName = "TransStockTransferDetails";
                        break;

                    case ((int)eTransType.STOCK_PHYSICAL):
                        strTableName = "TransPhysicalStockDetails";
                        break;

                    case ((int)eTransType.STOCK_ADJUST):
                        strTableName = "TransStockAdjustDetails";
                        break;

                    case ((int)eTransType.STOCK_DAMAGE):
                        strTableName = "TransDamageStockDetails";
                        break;
                }

                // Every column is qualified with the table name, so one column list serves all
                // nine detail tables, and all of them must share these column names.
                strQuery = "SELECT " + strTableName + ".TransHeadNumber, " + strTableName + ".TransDetailsNumberBatch, " + strTableName + ".ItemNumber, " + strTableName + ".ManufactureNumber, " + strTableName + ".ItemBatchNumber, " + strTableName + ".ItemExpiryDate, " + strTableName + ".ExpiryDateDetails, " + strTableName + ".MaxRetailPrice, " + strTableName + ".ItemUnitPrice, " + strTableName + ".ItemNetUnitPrice, " + strTableName + ".ItemQuantity, " + strTableName + ".DiscountQuantity, " + strTableName + ".ItemTotalQuantity, " + strTableName + ".ItemGrossAmount, " + strTableName + ".ItemDiscRate, " + strTableName + ".ItemDiscAmount, " + strTableName + ".SpecialDiscRate, " + strTableName + ".SpecialDiscAmount, " + strTableName + ".ItemNetAmount, " + strTableName + ".ItemSalesTaxRate, " + strTableName + ".ItemSalesTaxAmount, " + strTableName + ".ItemExciseDutyRate, " + strTableName + ".ItemExciseDutyAmount, " + strTableName + ".ItemTotalAmount, " + strTableName + ".ItemPurchCostAmount, ";
                strQuery += strTableName + ".IGSTRate, " + strTableName + ".IGSTAmount, " + strTableName + ".CGSTRate, " + strTableName + ".CGSTAmount, " + strTableName + ".SGSTRate, " + strTableName + ".SGSTAmount ";
                strQuery += "FROM " + strTableName + " ";
                // Returns only the lines of the single head given, and a head number with no lines
                // gives an empty table.
                strQuery += "WHERE (TransHeadNumber = " + lngHeadNumber + ")";
                // Lines come back in TransDetailsNumber order even though that column is not among
                // the selected ones.
                strQuery += "ORDER BY TransDetailsNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the sales heads in series 15 or 16, within the year and the import date range,
        /// that have at least one line for an item of series intItemSeries.
        /// </summary>
        public DataTable ReadDataSeriesItemSales(int intItemSeries)
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {

                strQuery = "SELECT TransHeadNumber, TransactionDate, DespatchDocNumber, DespatchDocDate, DeliveryTerms, SeriesNumber, TransactionNumber, CASE WHEN UPPER(TransactionType) = 'CASH' THEN 1 ELSE 2 END AS AccountType, TransPriceTypeNumber, AccountNumberClient + " + AccIncrement + " AS AccountNumberClient, ClientName, ClientAddress, (AccountNumberSalesman + " + AccIncrement + ") AS AccountNumberSalesman, (AccountNumberAgent + " + AccIncrement + ") AS AccountNumberAgent, AreaCodeNumber, TransGrossAmount, TransDiscRate, TransDiscAmount, TransSplDiscRate, TransSplDiscAmount, TransNetAmount, TransTotalAmount, TransFreightAmount, TransCoolyAmount, TransRoundOffAmount, TransactionAmount, ClientPhone, ClientPlace, GSTNumber, StateNumber ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") ";
                strQuery += "AND ((SeriesNumber = 15) OR (SeriesNumber = 16)) ";
                strQuery += "AND (TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
                // The DISTINCT subquery lists the head numbers that have a matching item through
                // the MstrItems join, so a head with several matching lines still appears once.
                // Heads in range with no matching item are left out.
                strQuery += "AND ((TransHeadNumber IN ";
                strQuery += "(SELECT DISTINCT TransSalesDetails.TransHeadNumber ";
                strQuery += "FROM TransSalesDetails INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                strQuery += "WHERE (MstrItems.SeriesNumber = " + intItemSeries + ")))) ";
                strQuery += "ORDER BY TransHeadNumber ";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;

            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the lines of one sales head whose item belongs to intItemSeries, using the same
        /// join condition as ReadDataSeriesItemSales. While the data is unchanged, a head read
        /// there for a series gives at least one line here for that series.
        /// </summary>
        public DataTable ReadSeriesItemSalesDetails(long lngHeadNumber, int intItemSeries)
        {
            string strQuery = "";
            DataTable dtbl = new DataTable();

            try
            {
                strQuery = "SELECT TransSalesDetails.TransHeadNumber, TransSalesDetails.TransDetailsNumberBatch, TransSalesDetails.ItemNumber, TransSalesDetails.ManufactureNumber, TransSalesDetails.ItemBatchNumber, TransSalesDetails.ItemExpiryDate, TransSalesDetails.ExpiryDateDetails, TransSalesDetails.MaxRetailPrice, TransSalesDetails.ItemUnitPrice, TransSalesDetails.ItemNetUnitPrice, TransSalesDetails.ItemQuantity, TransSalesDetails.DiscountQuantity, TransSalesDetails.ItemTotalQuantity, TransSalesDetails.ItemGrossAmount, TransSalesDetails.ItemDiscRate, TransSalesDetails.ItemDiscAmount, TransSalesDetails.SpecialDiscRate, TransSalesDetails.SpecialDiscAmount, TransSalesDetails.ItemNetAmount, TransSalesDetails.ItemSalesTaxRate, TransSalesDetails.ItemSalesTaxAmount, TransSalesDetails.ItemExciseDutyRate, TransSalesDetails.ItemExciseDutyAmount, TransSalesDetails.ItemTotalAmount, TransSalesDetails.ItemPurchCostAmount, ";
                strQuery += "TransSalesDetails.IGSTRate, TransSalesDetails.IGSTAmount, TransSalesDetails.CGSTRate, TransSalesDetails.CGSTAmount, TransSalesDetails.SGSTRate, TransSalesDetails.SGSTAmount ";
                strQuery += "FROM TransSalesDetails INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                strQuery += "WHERE (TransSalesDetails.TransHeadNumber = " + lngHeadNumber + ")";
                // Lines for items of other series in the same head are dropped, so sums over these
                // rows can differ from the head totals.
                strQuery += "AND (MstrItems.SeriesNumber = " + intItemSeries + ")";
                strQuery += "ORDER BY TransDetailsNumber";

                dtbl = BLExtraAccess.ExecuteDataQuery(strQuery);

                return dtbl;
            }
            catch (Exception )
            {
                // As in the other readers, any failure, including a query error, returns null
                // rather than an empty table.
                return null;
            }
        }
    }
}
