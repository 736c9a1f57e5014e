/*
 * Builds inventory stock reports as DataTables. It assembles SQL text against TransItemStock and
 * the master tables and runs it through BLDataAccess. ShowStockLedger totals inward, outward and
 * current stock per item or per grouping, and ShowStockRegister lists one item's movements with
 * running quantity and value balances. GetItemStock returns one item's net stock, and
 * ShowStockValuation picks a valuation routine and filters its rows by the sign of the stock.
 * Dates are written as dd/MMM/yyyy with chrDate on both sides, and after a query is run the
 * methods copy BLDataAccess.objErr into objErr.
 */
using System;

using System.Data;


using BasicTools.BLL;

using BasicTools.BOL;

using DataAccess.BLL;

using TransTools.BOL;



namespace Inventory.DAL

{
	public partial class DAReportItemStock

	{

		/// <summary>
		/// Totals stock from BOGlobal.OpeningStock to ReportStopDate. The SQL is built in pieces
		/// that are joined in this order: strSql1 holds the SELECT list, strSql2 the FROM clause
		/// with nested joins, strSql3 WHERE, strSql4 GROUP BY, strSql5 HAVING and strSql6 ORDER BY.
		/// ReportTypeNumber picks the grouping, and a non-zero ReportKeyNumber narrows the result
		/// to one group's items.
		/// </summary>
		public DataTable ShowStockLedger(BOReportBasic boRptBasic)

		{

			//Local Variable

			string strSql = ""; string strSql1 = "";

			string strSql2 = ""; string strSql3 = "";

			string strSql4 = ""; string strSql5 = "";

			string strSql6 = ""; 

			DataTable dtbl = new DataTable();



			try

			{

				//Read the Source

				strSql1 = "SELECT SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(CurrentStock) AS CurrentStock, ";



				// The FROM opens two parentheses. The first closes after the ItemStock join, and
				// each branch below closes the second, either with its next join or with a bare
				// ")". Any join added after that carries no parenthesis.
				strSql2 = "FROM ((MstrItems LEFT OUTER JOIN ";

				// Sums movements per item, so CurrentStock is inward minus outward; for example,
				// 40 in and 15 out gives 25. Items with no movement in the period still come
				// through the LEFT OUTER JOIN with null sums.
				strSql2 += "(SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";

				strSql2 += "FROM TransItemStock ";

				strSql2 += "WHERE (TransactionDate BETWEEN "

					+ chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND "

					+ chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

				strSql2 += "GROUP BY ItemNumber) AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber) ";



				//Item Group

				if (boRptBasic.ReportTypeNumber == 1)

				{

					// With a key, only that group's items are kept and the item-specific block
					// below supplies the columns. Without a key, rows are grouped by group name,
					// and ItemCode and UnitName are returned as empty strings so every report type
					// has the same column shape.
					if (boRptBasic.ReportKeyNumber != 0)

					{

						strSql2 += ")";

						strSql3 = "WHERE (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ")";

					}

					else

					{

						strSql1 += "MstrItemGroups.ItemGroupName AS ItemName, '' AS ItemCode, '' AS UnitName ";

						strSql2 += "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) ";

						strSql4 = "GROUP BY MstrItemGroups.ItemGroupName ";

						strSql6 = "ORDER BY MstrItemGroups.ItemGroupName ";

					}

				}

				//Item Category

				else if (boRptBasic.ReportTypeNumber == 2)

				{

					if (boRptBasic.ReportKeyNumber != 0)

					{

						strSql2 += ")";

						strSql3 = "WHERE (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ")";

					}

					else

					{

						strSql1 += "MstrCategory.CategoryName AS ItemName, '' AS ItemCode, '' AS UnitName ";

						strSql2 += "LEFT OUTER JOIN MstrCategory ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber) ";

						strSql4 = "GROUP BY MstrCategory.CategoryName ";

						strSql6 = "ORDER BY MstrCategory.CategoryName ";

					}

				}

				//Item HSN Code

				else if (boRptBasic.ReportTypeNumber == 4)

				{

					if (boRptBasic.ReportKeyNumber != 0)

					{

						strSql2 += ")";

						strSql3 = "WHERE (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ")";

					}

					else

					{

						strSql1 += "MstrHSNCode.HSNName AS ItemName, '' AS ItemCode, '' AS UnitName ";

						strSql2 += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";

						strSql4 = "GROUP BY MstrHSNCode.HSNName ";

						strSql6 = "ORDER BY MstrHSNCode.HSNName ";

					}

				}

				//Item Manufacture

				else if (boRptBasic.ReportTypeNumber == 8)

				{

					// Manufacturer and supplier are read from MstrItemDetails, so this join is
					// added whether or not a key is given, and it closes the second parenthesis
					// itself.
					strSql2 += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";

					if (boRptBasic.ReportKeyNumber != 0)

					{

						strSql3 = "WHERE (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ")";

					}

					else

					{

						strSql1 += "MstrManufacture.ManufactureName AS ItemName, '' AS ItemCode, '' AS UnitName ";

						// No parenthesis is needed here because both parentheses opened in the
						// FROM are already closed.
						strSql2 += "LEFT OUTER JOIN MstrManufacture ON MstrItemDetails.ManufactureNumber = MstrManufacture.ManufactureNumber ";

						strSql4 = "GROUP BY MstrManufacture.ManufactureName ";

						strSql6 = "ORDER BY MstrManufacture.ManufactureName ";

					}

				}

				//Item Supplier

				else if (boRptBasic.ReportTypeNumber == 10)

				{

					strSql2 += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";

					if (boRptBasic.ReportKeyNumber != 0)

					{

						strSql3 = "WHERE (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ")";

					}

					else

					{

						strSql1 += "MstrLedger.LedgerName AS ItemName, '' AS ItemCode, '' AS UnitName ";

						strSql2 += "LEFT OUTER JOIN MstrLedger ON MstrItemDetails.LedgerNumberSupplier = MstrLedger.LedgerNumber ";

						strSql4 = "GROUP BY MstrLedger.LedgerName ";

						strSql6 = "ORDER BY MstrLedger.LedgerName ";

					}

				}

				else

				{

					// Any other ReportTypeNumber lists single items with their basic unit name. If
					// a key is given, the GROUP BY and ORDER BY set here are replaced below.
					if (boRptBasic.ReportKeyNumber == 0)

					{

						strSql1 += "MstrItems.ItemNumber AS MasterKeyNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";

					}

					strSql2 += "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";

					strSql4 = "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, UnitName ";

					strSql6 = "ORDER BY MstrItems.ItemName, UnitName ";

				}



				//Item Specific

				if (boRptBasic.ReportKeyNumber != 0)

				{

					// Runs after whichever branch above when a key is given; for example,
					// ReportTypeNumber 1 with key 5 yields one row per item in group 5. The HAVING
					// clause drops items whose summed stock is zero or null, a filter the key-less
					// listings do not apply.
					strSql1 += "MstrItems.ItemNumber AS MasterKeyNumber, MstrItems.ItemName, MstrItems.ItemCode, '' AS UnitName ";

					strSql4 = "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";

					strSql5 = "HAVING (SUM(CurrentStock) <> 0) ";

					strSql6 = "ORDER BY MstrItems.ItemName ";

				}



				//Execute the Query

				strSql = strSql1 + strSql2 + strSql3 + strSql4 + strSql5 + strSql6;



				//Store data into data table

				dtbl = BLDataAccess.ExecuteDataQuery(strSql);

				// objErr takes whatever BLDataAccess recorded for this query, and the table is
				// returned whatever objErr holds.
				objErr = BLDataAccess.objErr;

				return dtbl;

			}

			catch (Exception exc)

			{

				// Any exception yields null rather than an empty table, so callers must check for
				// null.
				return null;

			}

		}



		//Read Stock Register

		public DataTable ShowStockRegister(BOReportBasic boRptBasic)

		{

			//Local Variable

			string strSql = ""; double dblOpeningStockQty = 0;

			// Quantity and value are tracked separately. The opening variables hold the balances
			// before ReportStartDate, and the balance variables carry the running totals from row
			// to row.
			double dblItemCostPrice = 0; double dblOpeningStockValue = 0;

			double dblBalanceStockQty = 0; double dblBalanceStockValue = 0;

			DataTable dtbl = new DataTable();



			//Try

			try

			{

				//If required start from starting date of transaction

				TimeSpan objSpan = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;

				// objSpan is taken before this clamp. A start date earlier than OpeningStock is
				// overwritten with OpeningStock, and no opening query runs, so the opening
				// balances stay at zero.
				if (objSpan.Days < 0)

				{

					boRptBasic.ReportStartDate = BOGlobal.OpeningStock;

				}



				//Get Opening Stockt Details

				if (objSpan.Days > 0)

				{

					// Movements before the start are summed only when the start falls at least one
					// whole day after OpeningStock. The range excludes the start date itself, so
					// movements on that date appear as listed rows instead.
					strSql += "SELECT SUM(StockInward) - SUM(StockOutward) ";

					strSql += "FROM TransItemStock ";

					strSql += "WHERE (TransactionDate >= "

						+ chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") "

						+ "AND (TransactionDate < "

						+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

					strSql += "AND (ItemNumber = " + boRptBasic.ReportKeyNumber + ")";

					dblOpeningStockQty = BLDataAccess.ExecuteScalarQuery(strSql);



					// The opening value prices each movement at its own ItemSalesPrice; for
					// example, 10 in at 12 and 4 out at 15 gives 120 - 60 = 60.
					strSql = "SELECT SUM(StockInward * TransItemStock.ItemSalesPrice) - SUM(StockOutward * TransItemStock.ItemSalesPrice) ";

					strSql += "FROM TransItemStock ";

					strSql += "WHERE (TransactionDate >= "

						+ chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") "

						+ "AND (TransactionDate < "

						+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

					strSql += "AND (ItemNumber = " + boRptBasic.ReportKeyNumber + ")";

					dblOpeningStockValue = BLDataAccess.ExecuteScalarQuery(strSql);

				}



				//Read all transaction

				strSql = "SELECT TransTypeNumber, ";

				// Both branches turn the numeric transaction type into a TransTypeName column,
				// using CASE for the SQL engine and nested IIF otherwise. Any code not listed in
				// the branch that runs reads 'Unknown'.
				if (DataAccess.BLL.BLDataAccess.IsSQLEngine)

				{

					strSql += "CASE ";

					strSql += "WHEN TransTypeNumber = 101 THEN 'Purchase' ";

					strSql += "WHEN TransTypeNumber = 102 THEN 'Sales'  ";

					strSql += "WHEN TransTypeNumber = 103 THEN 'Sales Return' ";

					strSql += "WHEN TransTypeNumber = 104 THEN 'Purchase Return' ";

					strSql += "WHEN TransTypeNumber = 105 THEN 'Transfer Inward' ";

					strSql += "WHEN TransTypeNumber = 106 THEN 'Transfer Outward' ";

					strSql += "WHEN TransTypeNumber = 107 THEN 'Physical Stock' ";

					strSql += "WHEN TransTypeNumber = 108 THEN 'Stock Adjust' ";

					strSql += "WHEN TransTypeNumber = 109 THEN 'Stock Convertion' ";

					strSql += "WHEN TransTypeNumber = 110 THEN 'Production' ";

					strSql += "WHEN TransTypeNumber = 112 THEN 'Damage Stock' ";

					strSql += "WHEN TransTypeNumber = 116 THEN 'Procurement' ";

					strSql += "WHEN TransTypeNumber = 117 THEN 'Procurement' ";

					strSql += "WHEN TransTypeNumber = 118 THEN 'Opening Stock' ";

					strSql += "WHEN TransTypeNumber = 172 THEN 'Store Issue' ";

					strSql += "WHEN TransTypeNumber = 173 THEN 'Store Return' ";

					strSql += "WHEN TransTypeNumber = 174 THEN 'Production Process' ";

					strSql += "WHEN TransTypeNumber = 175 THEN 'Product Packing' ";

					strSql += "WHEN TransTypeNumber = 771 THEN 'Agent Wise Purchase' ";

					strSql += "WHEN TransTypeNumber = 772 THEN 'Item Wise Sales' ";

					strSql += "WHEN TransTypeNumber = 773 THEN 'Agent Wise Sales' ";

					strSql += "WHEN TransTypeNumber = 774 THEN 'Item Wise Purchase' ";

					strSql += "ELSE 'Unknown' END ";

				}

				else

				{

					strSql += "IIF(TransTypeNumber = 101, 'Purchase', ";

					strSql += "IIF(TransTypeNumber = 102, 'Sales', ";

					strSql += "IIF(TransTypeNumber = 103, 'Sales Return', ";

					strSql += "IIF(TransTypeNumber = 104, 'Purchase Return', ";

					strSql += "IIF(TransTypeNumber = 105, 'Transfer Inward', ";

					strSql += "IIF(TransTypeNumber = 106, 'Transfer Outward', ";

					strSql += "IIF(TransTypeNumber = 107, 'Physical Stock', ";

					strSql += "IIF(TransTypeNumber = 108, 'Stock Adjust', ";

					strSql += "IIF(TransTypeNumber = 109, 'Stock Convertion', ";

					strSql += "IIF(TransTypeNumber = 110, 'Production', ";

					strSql += "IIF(TransTypeNumber = 112, 'Damage Stock', ";

					strSql += "IIF(TransTypeNumber = 118, 'Opening Stock', ";

					strSql += "'Unknown'))))))))))))";

				}

				strSql += "AS TransTypeName, ";

				// ItemSalesPrice is renamed ItemUnitValue, and that column, not ItemCostPrice,
				// prices each row's running value below.
				strSql += "TransHeadNumber, TransactionDate, ItemNumber, ItemCostPrice, ItemSalesPrice AS ItemUnitValue, StockInward, StockOutward ";

				strSql += "FROM TransItemStock ";

				strSql += "WHERE (TransactionDate BETWEEN ";

				strSql += chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "

					+ chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

				// Rows are sorted by date and then by type code, which sets the order in which the
				// running balances accumulate.
				strSql += "AND (ItemNumber = " + boRptBasic.ReportKeyNumber + ")";

				strSql += "ORDER BY TransactionDate, TransTypeNumber ";

				dtbl = BLDataAccess.ExecuteDataQuery(strSql);

				objErr = BLDataAccess.objErr;



				//Make Column For Calculation

				dtbl.Columns.Add("OpeningStock", typeof(Double));

				// These three columns are added after the query and filled in memory. OpeningStock
				// and ClosingStock hold quantities, and ItemStockValue holds the running value.
				dtbl.Columns.Add("ClosingStock", typeof(Double));

				dtbl.Columns.Add("ItemStockValue", typeof(Double));



				//Calculate balance

				if (dtbl.Rows.Count > 0)

				{

					//Start the record

					dtbl.Rows[0]["OpeningStock"] = dblOpeningStockQty;

					// The first row is seeded from the opening balances, and each later row opens
					// at the previous row's closing. For example, with an opening of 10, a first
					// row with 5 in closes at 15, and a next row with 3 out opens at 15 and closes
					// at 12.
					dblBalanceStockQty = dblOpeningStockQty

						+ BLCommon.UnboxDouble(dtbl.Rows[0]["StockInward"]);

					dblBalanceStockQty -= BLCommon.UnboxDouble(dtbl.Rows[0]["StockOutward"]);

					dtbl.Rows[0]["ClosingStock"] = Math.Round(dblBalanceStockQty, 4);



					// The value moves by quantity times that row's own unit value; for example, an
					// opening value of 100 plus 5 in at 12 gives 160.
					dblItemCostPrice = BLCommon.UnboxDouble(dtbl.Rows[0]["ItemUnitValue"]);

					dblBalanceStockValue = dblOpeningStockValue

						+ (BLCommon.UnboxDouble(dtbl.Rows[0]["StockInward"]) * dblItemCostPrice);

					dblBalanceStockValue -= (BLCommon.UnboxDouble(dtbl.Rows[0]["StockOutward"]) * dblItemCostPrice);

					dtbl.Rows[0]["ItemStockValue"] = Math.Round(dblBalanceStockValue, 4);



					//Run for all other rows

					for (int i = 1; i < dtbl.Rows.Count; i++)

					{

						// The balances stay unrounded from row to row, and only the stored figures
						// are rounded to four places, so rounding does not build up over many
						// rows.
						dtbl.Rows[i]["OpeningStock"] = Math.Round(dblBalanceStockQty, 4);

						dblBalanceStockQty += BLCommon.UnboxDouble(dtbl.Rows[i]["StockInward"]);

						dblBalanceStockQty -= BLCommon.UnboxDouble(dtbl.Rows[i]["StockOutward"]);

						dtbl.Rows[i]["ClosingStock"] = Math.Round(dblBalanceStockQty, 4);



						dblItemCostPrice = BLCommon.UnboxDouble(dtbl.Rows[i]["ItemUnitValue"]);

						dblBalanceStockValue += (BLCommon.UnboxDouble(dtbl.Rows[i]["StockInward"]) * dblItemCostPrice);

						dblBalanceStockValue -= (BLCommon.UnboxDouble(dtbl.Rows[i]["StockOutward"]) * dblItemCostPrice);

						dtbl.Rows[i]["ItemStockValue"] = Math.Round(dblBalanceStockValue, 4);

					}

				}

				else

				{

					// With no movements in the range, one placeholder row is added. Its first
					// column, TransTypeNumber, is set to 1, and it carries the opening quantity as
					// both opening and closing stock.
					dtbl.Rows.Add(1);

					dtbl.Rows[0]["OpeningStock"] = dblOpeningStockQty;

					dtbl.Rows[0]["ClosingStock"] = dblOpeningStockQty;

					dtbl.Rows[0]["TransTypeName"] = "Opening Stock Details";

					// The opening value goes through BLCommon.AmountFormat before it is stored in
					// the Double column.
					dtbl.Rows[0]["ItemStockValue"] = BLCommon.AmountFormat(dblOpeningStockValue);

				}



				//Return the value;

				return dtbl;

			}

			catch (Exception exc)

			{

				// Any exception returns null instead of a table.
				return null;

			}

		}



		//Get Stock

		public double GetItemStock(long lngItemNumber)

		{

			//Local Variable

			string strSql = ""; double dblStock = 0;



			//Try

			try

			{

				//Get Item Stock

				strSql += "SELECT SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";

				// Nets one item's stock from OpeningStock to DateYearStop, both dates included, so
				// it covers the whole working period rather than a report range.
				strSql += "FROM TransItemStock ";

				strSql += "WHERE (ItemNumber = " + lngItemNumber + ")";

				strSql += "AND (TransactionDate BETWEEN "

					+ chrDate + (BasicTools.BOL.BOGlobal.OpeningStock).ToString("dd/MMM/yyyy")

					+ chrDate + " AND "

					+ chrDate + (BasicTools.BOL.BOGlobal.DateYearStop).ToString("dd/MMM/yyyy")

					+ chrDate + ") ";



				//Execute the query

				dblStock = BLDataAccess.ExecuteScalarQuery(strSql);

				objErr = BLDataAccess.objErr;

				return dblStock;

			}

			catch (Exception exc)

			{

				// Unlike the table methods, a failure returns dblStock rather than null. That
				// value is 0 if the failure happened before the query result was assigned.
				return dblStock;

			}

		}



		//Show Stock Valuation

		public DataTable ShowStockValuation(BOReportBasic boRptBasic)

		{

			//Local Variable

			DataTable dtbl = new DataTable();



			//Try

			try

			{

				//Read 

				if (boRptBasic.ReportTypeNumber == 1)

				{

					// ReportTypeNumber 1, 2 and 3 select the FIFO, PRIOR and LATEST routines,
					// while 4 and any other number use REALTIME.
					dtbl = StockValuation_FIFO(boRptBasic);

				}

				else if (boRptBasic.ReportTypeNumber == 2)

				{

					dtbl = StockValuation_PRIOR(boRptBasic);

				}

				else if (boRptBasic.ReportTypeNumber == 3)

				{

					dtbl = StockValuation_LATEST(boRptBasic);

				}

				else if (boRptBasic.ReportTypeNumber == 4)

				{

					dtbl = StockValuation_REALTIME(boRptBasic);

				}

				else

				{

					dtbl = StockValuation_REALTIME(boRptBasic);

				}



				//Filter the Results

				if (boRptBasic.FilterKeyNumber != 1)

				{

					// FilterKeyNumber 1 keeps every row, 2 keeps positive ItemStock, 3 keeps
					// negative ItemStock, and any other value drops rows whose stock is zero. The
					// RowFilter needs the routine's table to have an ItemStock column.
					DataView dvInvoice = new DataView(dtbl);

					if (boRptBasic.FilterKeyNumber == 2)

					{

						dvInvoice.RowFilter = "ItemStock > 0";

					}

					else if (boRptBasic.FilterKeyNumber == 3)

					{

						dvInvoice.RowFilter = "ItemStock < 0";

					}

					else

					{

						dvInvoice.RowFilter = "ItemStock <> 0";

					}

					// ToTable copies the filtered rows into a new DataTable, which then replaces
					// the unfiltered one.
					dtbl = dvInvoice.ToTable();

				}

				return dtbl;

			}

			catch (Exception exc)

			{

				// Any exception, from either the valuation routine or the filter, returns null.
				return null;

			}

		}

	}

}
