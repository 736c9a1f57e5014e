/*
 * Builds SQL text for stock reports over TransItemStock and the item masters, runs it through
 * BLDataAccess, and returns DataTables or a single stock figure. Every query limits transactions
 * to dates from BOGlobal.OpeningStock onward, written as dd/MMM/yyyy between chrDate delimiters.
 * Every query also filters on BOGlobal.LocationNumber when a location is set and
 * BOGeneralOption.StockConsolidated is off. After a query the methods copy BLDataAccess.objErr
 * into objErr, and on an exception they record it in objErr instead. ShowStockValuation picks a
 * StockValuation_ method by report type and can then filter its rows by the sign of the stock.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
		/// <summary>
		/// Returns stock totals per item, or per group when no key is given. The query is assembled
		/// from five parts (columns, FROM/joins, WHERE, GROUP BY, ORDER BY), and the
		/// ReportTypeNumber and ReportKeyNumber branches below each append to them.
		/// </summary>
		public DataTable ShowStockLedger(BOReportBasic boRptBasic)
		{
			string strSQLQuery = "";
			string strColumns = "";
			string strCondition = "";
			string strGroupBy = "";
			string strOrderBy = "";
			string strReportTitle = "";
			DataTable tblStockLedger = new DataTable();

			try
			{
				// The outer query sums the subquery's per-item figures a second time, so that
				// grouping by group, category, HSN, manufacturer or supplier adds up all the items
				// inside each group.
				strColumns = "SELECT SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(CurrentStock) AS CurrentStock, ";

				// Report 113 gives stock in volume units: each item's totals are multiplied by its
				// VolumeQuantity. For example, 5 in and 2 out with VolumeQuantity 12 gives 60 in,
				// 24 out and 36 current.
				if (boRptBasic.ReportNumber == 113)
				{
					// Two parentheses are opened here. The ItemStock join closes one, and each
					// ReportTypeNumber branch below closes the other with a ")" or a join that
					// ends in one.
					strSQLQuery = "FROM ((MstrItems INNER JOIN ";
					strSQLQuery += "(SELECT TransItemStock.ItemNumber, (SUM(TransItemStock.StockInward) * MstrItems.VolumeQuantity) AS StockInward, (SUM(TransItemStock.StockOutward) * MstrItems.VolumeQuantity) AS StockOutward, (SUM(TransItemStock.StockInward) * MstrItems.VolumeQuantity) - (SUM(TransItemStock.StockOutward) * MstrItems.VolumeQuantity) AS CurrentStock ";
					strSQLQuery += "FROM TransItemStock INNER JOIN MstrItems ON MstrItems.ItemNumber = TransItemStock.ItemNumber ";
					// The range runs from the opening stock date through the report stop date, and
					// BETWEEN includes both ends.
					strSQLQuery += "WHERE(TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strSQLQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
					// Type 112 limits the transactions to the stock point whose number is passed
					// in ReportKeyNumber.
					if (boRptBasic.ReportTypeNumber == 112) strSQLQuery += "AND (TransItemStock.StockPointNumber = " + boRptBasic.ReportKeyNumber + ") ";
					strSQLQuery += "GROUP BY TransItemStock.ItemNumber, MstrItems.VolumeQuantity ";
					// Items with VolumeQuantity of 1 or less are dropped here, and the INNER JOIN
					// then drops them from the report entirely.
					strSQLQuery += "HAVING(MstrItems.VolumeQuantity > 1) ";
					strSQLQuery += ") AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber) ";
				}
				else
				{
					// The LEFT OUTER JOIN keeps active items that have no movement in the range;
					// their stock columns come back NULL.
					strSQLQuery = "FROM ((MstrItems LEFT OUTER JOIN ";
					strSQLQuery += "(SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
					strSQLQuery += "FROM TransItemStock ";
					strSQLQuery += "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strSQLQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
					if (boRptBasic.ReportTypeNumber == 112) strSQLQuery += "AND (TransItemStock.StockPointNumber = " + boRptBasic.ReportKeyNumber + ") ";
					strSQLQuery += "GROUP BY ItemNumber ";
					strSQLQuery += ") AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber) ";
				}
				// Only items with ItemStatus 1 are reported.
				strCondition = "WHERE (MstrItems.ItemStatus = 1) ";
				// For types 1, 2 and 4, a nonzero ReportKeyNumber restricts the report to that
				// group, category or HSN and lists its items. A zero key instead groups all items
				// by that master's name, with blank code and unit. For example, type 2 with key 7
				// lists the items of category 7.
				if (boRptBasic.ReportTypeNumber == 1)
				{
					if (boRptBasic.ReportKeyNumber != 0)
					{
						// No extra join is needed here, so only the second parenthesis is closed.
						strSQLQuery += ")";
						strCondition += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ") ";
					}
					else
					{
						strColumns += "MstrItemGroups.ItemGroupName AS ItemName, '' AS ItemCode, '' AS UnitName ";
						strSQLQuery += "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) ";
						strGroupBy = "GROUP BY MstrItemGroups.ItemGroupName ";
						strOrderBy = "ORDER BY MstrItemGroups.ItemGroupName ";
					}
				}
				else if (boRptBasic.ReportTypeNumber == 2)
				{
					if (boRptBasic.ReportKeyNumber != 0)
					{
						strSQLQuery += ")";
						strCondition += "AND (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ") ";
					}
					else
					{
						strColumns += "MstrCategory.CategoryName AS ItemName, '' AS ItemCode, '' AS UnitName ";
						strSQLQuery += "LEFT OUTER JOIN MstrCategory ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber) ";
						strGroupBy = "GROUP BY MstrCategory.CategoryName ";
						strOrderBy = "ORDER BY MstrCategory.CategoryName ";
					}
				}
				else if (boRptBasic.ReportTypeNumber == 4)
				{
					if (boRptBasic.ReportKeyNumber != 0)
					{
						strSQLQuery += ")";
						strCondition += "AND (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ") ";
					}
					else
					{
						strColumns += "MstrHSNCode.HSNName AS ItemName, '' AS ItemCode, '' AS UnitName ";
						strSQLQuery += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
						strGroupBy = "GROUP BY MstrHSNCode.HSNName ";
						strOrderBy = "ORDER BY MstrHSNCode.HSNName ";
					}
				}
				else if (boRptBasic.ReportTypeNumber == 8)
				{
					// Manufacturer and supplier live in MstrItemDetails, so that join is always
					// added and it closes the second parenthesis.
					strSQLQuery += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
					if (boRptBasic.ReportKeyNumber != 0)
					{
						strCondition += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ") ";
					}
					else
					{
						strColumns += "MstrManufacture.ManufactureName AS ItemName, '' AS ItemCode, '' AS UnitName ";
						strSQLQuery += "LEFT OUTER JOIN MstrManufacture ON MstrItemDetails.ManufactureNumber = MstrManufacture.ManufactureNumber ";
						if (boRptBasic.ReportKeyNumber != 0) strCondition += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ")";
						strGroupBy = "GROUP BY MstrManufacture.ManufactureName ";
						strOrderBy = "ORDER BY MstrManufacture.ManufactureName ";
					}
				}
				else if (boRptBasic.ReportTypeNumber == 10)
				{
					strSQLQuery += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
					if (boRptBasic.ReportKeyNumber != 0)
					{
						strCondition += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
					}
					else
					{
						strColumns += "MstrLedger.LedgerName AS ItemName, '' AS ItemCode, '' AS UnitName ";
						strSQLQuery += "LEFT OUTER JOIN MstrLedger ON MstrItemDetails.LedgerNumberSupplier = MstrLedger.LedgerNumber ";
						strGroupBy = "GROUP BY MstrLedger.LedgerName ";
						strOrderBy = "ORDER BY MstrLedger.LedgerName ";
					}
				}
				else if (boRptBasic.ReportTypeNumber == 31)
				{
					strSQLQuery += ")";
					// Type 31 filters by GST rate, which is read from ReportKeyName rather than
					// ReportKeyNumber, and always lists individual items.
					strCondition += "AND (MstrItems.GSTRate = " + BLCommon.UnboxInteger(boRptBasic.ReportKeyName) + ") ";
				}
				else
				{
					// Every other type, including 112 and 113, lists individual items with their
					// basic unit name.
					strColumns += "MstrItems.ItemNumber AS MasterKeyNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";
					strSQLQuery += "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
					strGroupBy = "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, UnitName ";
					strOrderBy = "ORDER BY MstrItems.ItemName, UnitName ";
				}

				// When a key or GST rate narrows the report, item-level columns and grouping
				// replace the ones set above. Stock point reports (112) are skipped here.
				if (boRptBasic.ReportTypeNumber != 112)
				{
					if ((boRptBasic.ReportKeyNumber != 0) || (boRptBasic.ReportTypeNumber == 31))
					{
						strColumns += "MstrItems.ItemNumber AS MasterKeyNumber, MstrItems.ItemName, MstrItems.ItemCode, '' AS UnitName ";
						strGroupBy = "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
						strOrderBy = "ORDER BY MstrItems.ItemName ";
					}
				}

				// strReportTitle is empty, so the parts join in standard SELECT … FROM … WHERE …
				// GROUP BY … ORDER BY order.
				strSQLQuery = strColumns + strSQLQuery + strCondition + strGroupBy + strReportTitle + strOrderBy;
				tblStockLedger = BLDataAccess.ExecuteDataQuery(strSQLQuery);
				objErr = BLDataAccess.objErr;
				return tblStockLedger;
			}
			catch (Exception ex)
			{
				// On an exception the error is recorded in objErr and null is returned, so callers
				// must check for null.
				objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.SystemErrors.ExceptionError, "ShowStockLedger", ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Lists the movements of the item in ReportKeyNumber between the start and stop dates.
		/// Each row gets a running opening stock, closing stock and stock value, and the figures
		/// brought forward from before the start date are the first row's opening.
		/// </summary>
		public DataTable ShowStockRegister(BOReportBasic boRptBasic)
		{
			string strQuery = "";
			double db_ItemRate = 0;
			double db_Opening = 0;
			double db_Closing = 0;
			double db_OpenValue = 0;
			double db_Value = 0;
			DataTable tblReport = new DataTable();

			try
			{
				// A start date before the opening stock date is moved up to it. When the start
				// date is later, the stock and value before it are computed first; on the same day
				// there is nothing to bring forward.
				TimeSpan Duration = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
				if (Duration.Days < 0) boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
				if (Duration.Days > 0)
				{
					strQuery = "SELECT SUM(StockInward) - SUM(StockOutward) ";
					strQuery += "FROM TransItemStock ";
					strQuery += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
					// The strict "<" ends the brought-forward total just before the start date, so
					// none of it overlaps the BETWEEN range of the main query.
					strQuery += "AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
					strQuery += "AND (ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
					db_Opening = BLDataAccess.ExecuteScalarQuery(strQuery);

					// The opening value prices each earlier movement at its own ItemSalesPrice.
					strQuery = "SELECT SUM(StockInward * TransItemStock.ItemSalesPrice) - SUM(StockOutward * TransItemStock.ItemSalesPrice) ";
					strQuery += "FROM TransItemStock ";
					strQuery += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
					strQuery += "AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
					strQuery += "AND (ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
					db_OpenValue = BLDataAccess.ExecuteScalarQuery(strQuery);
				}

				strQuery = "SELECT TransTypeNumber, ";

                if (BLDataAccess.IsSQLEngine)
                {
                    strQuery += "CASE ";
                    strQuery += "WHEN TransTypeNumber = 101 THEN 'Purchase' ";
                    strQuery += "WHEN TransTypeNumber = 102 THEN 'Sales'  ";
                    strQuery += "WHEN TransTypeNumber = 103 THEN 'Sales Return' ";
                    strQuery += "WHEN TransTypeNumber = 104 THEN 'Purchase Return' ";
                    strQuery += "WHEN TransTypeNumber = 105 THEN 'Transfer Inward' ";
                    strQuery += "WHEN TransTypeNumber = 106 THEN 'Transfer Outward' ";
                    strQuery += "WHEN TransTypeNumber = 107 THEN 'Physical Stock' ";
                    strQuery += "WHEN TransTypeNumber = 108 THEN 'Stock Adjust' ";
                    strQuery += "WHEN TransTypeNumber = 109 THEN 'Stock Convertion' ";
                    strQuery += "WHEN TransTypeNumber = 110 THEN 'Production' ";
                    strQuery += "WHEN TransTypeNumber = 112 THEN 'Damage Stock' ";
                    strQuery += "WHEN TransTypeNumber = 116 THEN 'Procurement Home' ";
                    strQuery += "WHEN TransTypeNumber = 117 THEN 'Procurement Centre' ";
                    strQuery += "WHEN TransTypeNumber = 118 THEN 'Opening Stock' ";
                    strQuery += "WHEN TransTypeNumber = 172 THEN 'Store Issue' ";
                    strQuery += "WHEN TransTypeNumber = 173 THEN 'Store Return' ";
                    strQuery += "WHEN TransTypeNumber = 174 THEN 'Production Process' ";
                    strQuery += "WHEN TransTypeNumber = 175 THEN 'Product Packing' ";
					strQuery += "WHEN TransTypeNumber = 771 THEN 'Agent Wise Purchase' ";
					strQuery += "WHEN TransTypeNumber = 772 THEN 'Item Wise Sales' ";
					strQuery += "WHEN TransTypeNumber = 773 THEN 'Agent Wise Sales' ";
					strQuery += "WHEN TransTypeNumber = 774 THEN 'Item Wise Purchase' ";
                    strQuery += "ELSE 'Unknown' END ";
                }
                else
                {
                    strQuery += "IIF(TransTypeNumber = 101, 'Purchase', ";
                    strQuery += "IIF(TransTypeNumber = 102, 'Sales', ";
                    strQuery += "IIF(TransTypeNumber = 103, 'Sales Return', ";
                    strQuery += "IIF(TransTypeNumber = 104, 'Purchase Return', ";
                    strQuery += "IIF(TransTypeNumber = 105, 'Transfer Inward', ";
                    strQuery += "IIF(TransTypeNumber = 106, 'Transfer Outward', ";
                    strQuery += "IIF(TransTypeNumber = 107, 'Physical Stock', ";
                    strQuery += "IIF(TransTypeNumber = 108, 'Stock Adjust', ";
                    strQuery += "IIF(TransTypeNumber = 109, 'Stock Convertion', ";
                    strQuery += "IIF(TransTypeNumber = 110, 'Production', ";
                    strQuery += "IIF(TransTypeNumber = 112, 'Damage Stock', ";
                    strQuery += "IIF(TransTypeNumber = 118, 'Opening Stock', ";
                    strQuery += "'Unknown'))))))))))))";
                }

				// Transaction names come from ConfigTransType through a LEFT OUTER JOIN, so a type
				// with no entry there still appears, with a NULL name.
				strQuery = "SELECT TransItemStock.TransTypeNumber, ConfigTransType.TransTypeName, TransItemStock.TransHeadNumber, TransItemStock.TransactionDate, TransItemStock.ItemNumber, TransItemStock.ItemCostPrice, TransItemStock.ItemSalesPrice AS ItemUnitValue, TransItemStock.StockInward, TransItemStock.StockOutward ";
				strQuery += "FROM TransItemStock LEFT OUTER JOIN ConfigTransType ON TransItemStock.TransTypeNumber = ConfigTransType.TransTypeNumber ";
				strQuery += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
				strQuery += "AND (TransItemStock.ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
				// The running balances below depend on this order: by date, then by the configured
				// sort order and stock direction within a day.
				strQuery += "ORDER BY TransItemStock.TransactionDate, ConfigTransType.TransTypeSortOrder, ConfigTransType.ItemStockDirection ";
				tblReport = BLDataAccess.ExecuteDataQuery(strQuery);
				objErr = BLDataAccess.objErr;

				// These columns are filled in code, not by the query.
				tblReport.Columns.Add("OpeningStock", typeof(double));
				tblReport.Columns.Add("ClosingStock", typeof(double));
				tblReport.Columns.Add("ItemStockValue", typeof(double));

				// Each row's closing is its opening plus inward minus outward, and its value
				// changes by the quantity times that row's ItemUnitValue. For example, opening 10
				// and value 20, then 5 in at rate 2, gives closing 15 and value 30; then 3 out at
				// rate 2.5 gives closing 12 and value 22.5.
				if (tblReport.Rows.Count > 0)
				{
					tblReport.Rows[0]["OpeningStock"] = db_Opening;
					db_Closing = db_Opening + BLCommon.UnboxDouble(tblReport.Rows[0]["StockInward"]);
					db_Closing = db_Closing - BLCommon.UnboxDouble(tblReport.Rows[0]["StockOutward"]);
					tblReport.Rows[0]["ClosingStock"] = Math.Round(db_Closing, 4);
					db_ItemRate = BLCommon.UnboxDouble(tblReport.Rows[0]["ItemUnitValue"]);
					db_Value = db_OpenValue + BLCommon.UnboxDouble(tblReport.Rows[0]["StockInward"]) * db_ItemRate;
					db_Value = db_Value - BLCommon.UnboxDouble(tblReport.Rows[0]["StockOutward"]) * db_ItemRate;
					tblReport.Rows[0]["ItemStockValue"] = Math.Round(db_Value, 4);

                    // The running totals carry over unrounded, and only the stored figures are
                    // rounded to 4 places, so rounding does not build up from row to row.
                    for (int intRowIndex = 1; intRowIndex < tblReport.Rows.Count; intRowIndex++)
					{
						tblReport.Rows[intRowIndex]["OpeningStock"] = Math.Round(db_Closing, 4);
						db_Closing = db_Closing + BLCommon.UnboxDouble(tblReport.Rows[intRowIndex]["StockInward"]);
						db_Closing = db_Closing - BLCommon.UnboxDouble(tblReport.Rows[intRowIndex]["StockOutward"]);
						tblReport.Rows[intRowIndex]["ClosingStock"] = Math.Round(db_Closing, 4);
						db_ItemRate = BLCommon.UnboxDouble(tblReport.Rows[intRowIndex]["ItemUnitValue"]);
						db_Value = db_Value + BLCommon.UnboxDouble(tblReport.Rows[intRowIndex]["StockInward"]) * db_ItemRate;
						db_Value = db_Value - BLCommon.UnboxDouble(tblReport.Rows[intRowIndex]["StockOutward"]) * db_ItemRate;
						tblReport.Rows[intRowIndex]["ItemStockValue"] = Math.Round(db_Value, 4);
					}
				}
				else
				{
					// With no movements, a single row shows the brought-forward stock as both
					// opening and closing. Rows.Add(1) puts 1 in the first column,
					// TransTypeNumber.
					tblReport.Rows.Add(1);
					tblReport.Rows[0]["OpeningStock"] = db_Opening;
					tblReport.Rows[0]["ClosingStock"] = db_Opening;
					tblReport.Rows[0]["TransTypeName"] = "Opening Stock Details";
					tblReport.Rows[0]["ItemStockValue"] = BLCommon.AmountFormat(db_OpenValue);
				}
				return tblReport;
			}
			catch (Exception exErr)
			{
				objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.SystemErrors.ExceptionError, "ShowStockRegister", exErr.Message);
				return null;
			}
		}

		/// <summary>
		/// ---------------------------------------------------------
		/// Purpose		: Query the Item Stock
		/// Parameters	: ItemNumber, Exceptional Type & Heading
		/// ---------------------------------------------------------
		/// </summary>
		/// <param name="lngItemNumber"></param>
		/// <param name="intTypeExcept"></param>
		/// <param name="lngHeadExcept"></param>
		/// <returns></returns>
		public double GetItemStock(Int64 lngItemNumber, Int32 intTypeExcept, Int64 lngHeadExcept, Int64 lngBatchNumber)
		{
			string strQuery = "";
			double db_ClosingStock = 0;

			try
			{
				// The sum covers the whole span from the opening stock date to the year stop date,
				// not a report range.
				strQuery += "SELECT SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
				strQuery += "FROM TransItemStock ";
				strQuery += "WHERE (ItemNumber = " + lngItemNumber + ")";
				// A batch number of 0 counts every batch of the item.
				if (lngBatchNumber != 0) strQuery += "AND (BatchNumber = " + lngBatchNumber + ")";
				strQuery += "AND (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
				// A nonzero intTypeExcept leaves out the movements of the one transaction
				// identified by that type and lngHeadExcept, so that document's own lines are not
				// counted.
				if (intTypeExcept != 0) strQuery += "AND NOT ((TransTypeNumber = " + intTypeExcept + ") AND (TransHeadNumber = " + lngHeadExcept + "))";
				db_ClosingStock = BLDataAccess.ExecuteScalarQuery(strQuery);
				objErr = BLDataAccess.objErr;
				return db_ClosingStock;
			}
			catch (Exception exErr)
			{
				// On an exception the method still returns a number, 0 unless the query had
				// already run, so callers cannot tell a failure from zero stock without checking
				// objErr.
				objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.SystemErrors.ExceptionError, "GetItemStock", exErr.Message);
				return db_ClosingStock;
			}
		}

		/// <summary>
		/// Returns a stock valuation table using the method chosen by ReportTypeNumber, optionally
		/// limited to positive, negative or nonzero stock by FilterKeyNumber.
		/// </summary>
		public DataTable ShowStockValuation(BOReportBasic boRptBasic)
		{
			DataTable tblReport = new DataTable();
			DataView dvwTemp;
			string strQuery = "";

			try
			{
				#region Set Volume Quantity if null
				// This writes to the item master on every run while VolumeBasedPrice is on: a zero
				// or NULL VolumeQuantity is stored as 1.
				if (BOGeneralOption.VolumeBasedPrice)
				{
					strQuery = "UPDATE MstrItems ";
					strQuery += "SET VolumeQuantity = 1 ";
					strQuery += "WHERE (VolumeQuantity = 0) OR (VolumeQuantity IS NULL) ";
					BLDataAccess.ExecuteNonQuery(strQuery);
				}
				#endregion

				// 1 is FIFO, 2 PRIOR, 3 LATEST; 4 and any other value use REALTIME.
				if (boRptBasic.ReportTypeNumber == 1)
				{
					tblReport = StockValuation_FIFO(boRptBasic);
				}
				else if (boRptBasic.ReportTypeNumber == 2)
				{
					tblReport = StockValuation_PRIOR(boRptBasic);
				}
				else if (boRptBasic.ReportTypeNumber == 3)
				{
					tblReport = StockValuation_LATEST(boRptBasic);
				}
				else if (boRptBasic.ReportTypeNumber == 4)
				{
					tblReport = StockValuation_REALTIME(boRptBasic);
				}
				else
				{
					tblReport = StockValuation_REALTIME(boRptBasic);
				}

				#region Item Wise Sorting
				// The filter needs the table to have an ItemStock column. If it does not, setting
				// RowFilter throws and the method returns null. Any FilterKeyNumber other than the
				// positive and negative choices keeps the nonzero rows.
				if (boRptBasic.FilterKeyNumber != (long)BOGlobal.ReportStockSelect.AllItems)
				{
					dvwTemp = new DataView(tblReport);
					if (boRptBasic.FilterKeyNumber == (long)BOGlobal.ReportStockSelect.PositiveStock)
						dvwTemp.RowFilter = "ItemStock > 0";
					else if (boRptBasic.FilterKeyNumber == (long)BOGlobal.ReportStockSelect.NegativeStock)
						dvwTemp.RowFilter = "ItemStock < 0";
					else
						dvwTemp.RowFilter = "ItemStock <> 0";

					// ToTable copies only the rows that pass the filter into a new table, which
					// replaces the result.
					tblReport = dvwTemp.ToTable();
				}
				#endregion

				return tblReport;
			}
			catch (Exception exErr)
			{
				// Errors are recorded in objErr and null is returned, the same as in the other
				// table-returning methods.
				objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.SystemErrors.ExceptionError, "ShowStockValuation", exErr.Message);
				return null;
			}
		}
	}
}
