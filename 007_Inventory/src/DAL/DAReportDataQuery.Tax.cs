/*
 * Builds and runs two GST sales reports over a transaction head table and detail table joined to
 * MstrSeries, limited to series type 1. AssignReportTables picks the tables from the report type,
 * then flags in BOReportBasic add location, registration and state filters and an inclusive date
 * range. The consolidated report yields one row per series, date and tax rate. The splitup report
 * yields one row per series and date: it first fetches the distinct rates, then adds four columns
 * per rate to the SQL and writes matching column metadata back into boRptBasic. Both return null
 * when anything throws.
 */
using System;
using System.Data;
using DataAccess.BLL;
using TransTools.BOL;
using TransTools.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;
using BasicTools.BOL;
using BasicTools.BLL;

namespace Inventory.DAL
{
	public partial class DAReportDataQuery
	{
		#region ReportTaxDateConsolidated

		/// <summary>
		/// Groups sales lines by series, transaction date and tax rate, giving the first and last
		/// transaction number and the summed quantity, amounts and tax parts for each group. With
		/// FilterKeyNumber 3 it also merges rows from the alternate detail table.
		/// </summary>
		private DataTable ReportTaxDateConsolidated(BOReportBasic boRptBasic)
		{
			string strSQL = "";

			string strFirstBranch = "";
			string strHeadTable = "";
			string strSecondBranch = "";

			string strMSSQLQueryMain = "";
			string strLineTable = "";
			string strLineTable2 = "";
			string strGroupBy = "";
			string strHaving = "";
			string strOrderBy = "";

			DataTable dtbReport = new DataTable();

			try
			{
				// Fills the head table and both detail table names from the report type; every
				// later piece of SQL is built from these three strings.
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);

				// Loading uses the alternate detail table in place of the default one; every later
				// reference to strLineTable follows this swap.
				if (boRptBasic.FilterKeyNumber == 2)
				{
					// Loading
					strLineTable = strLineTable2;
				}

				strMSSQLQueryMain = "SELECT MstrSeries.SeriesName, MIN(" + strHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strHeadTable + ".TransactionNumber) AS MaxOfTransNumber, " + strHeadTable + ".TransactionDate, " + strLineTable + ".SalesTaxRate, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
				strMSSQLQueryMain += "FROM ((";
				strMSSQLQueryMain += strHeadTable;
				strMSSQLQueryMain += " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
				strMSSQLQueryMain += "WHERE (MstrSeries.SeriesTypeNumber = 1) ";

				// A LocationNumber of 0 leaves the location unrestricted.
				if (BOGlobal.LocationNumber != 0)
				{
					strMSSQLQueryMain += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
				}

				// Registration is judged by whether the head's GSTNumber is blank after trimming;
				// a GroupTypeNumber other than 1 or 2 adds no filter.
				if (boRptBasic.GroupTypeNumber == 1)
				{
					//Registered
					strMSSQLQueryMain += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
				}
				else if (boRptBasic.GroupTypeNumber == 2)
				{
					//Unregistered
					strMSSQLQueryMain += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
				}

				// Local means the head's StateNumber equals BOGlobal.StateNumber; values other
				// than 1 or 2 add no state filter.
				if (boRptBasic.GroupKeyNumber == 1)
				{
					//Local
					strMSSQLQueryMain += "AND (" + strHeadTable + ".StateNumber = " + BOGlobal.StateNumber + ") ";
				}
				else if (boRptBasic.GroupKeyNumber == 2)
				{
					//Non-Local
					strMSSQLQueryMain += "AND (" + strHeadTable + ".StateNumber <> " + BOGlobal.StateNumber + ") ";
				}

				strGroupBy = "GROUP BY MstrSeries.SeriesName, " + strHeadTable + ".TransactionDate, " + strLineTable + ".SalesTaxRate ";
				// The date range sits in HAVING rather than WHERE, which works because
				// TransactionDate is a grouping key. BETWEEN keeps both end dates, written as
				// dd/MMM/yyyy between chrDate delimiters.
				strHaving = "HAVING (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

				if (boRptBasic.FilterKeyNumber == 3)
				{
					// Insurance
					strFirstBranch = strMSSQLQueryMain + strGroupBy + strHaving;

					strSQL = "SELECT SeriesName, TransactionDate, SalesTaxRate, ";
					// The outer query regroups the union on the same three keys, taking the MIN of
					// the minimums, the MAX of the maximums and the SUM of each sum. A series,
					// date and rate present in both tables therefore comes out as one row.
					strSQL += "MIN(MinOfTransNumber) AS MinOfTransNumber, MAX(MaxOfTransNumber) AS MaxOfTransNumber, SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
					strSQL += "FROM (";
					strSQL += strFirstBranch;
					strSQL += "UNION ALL ";

					// The second branch is the first branch's text with the detail table name
					// replaced by the alternate one, plus the MstrItems and .ItemNumber
					// replacements, so it carries the same filters, grouping and date range.
					strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
					strSecondBranch = strSecondBranch.Replace("MstrItems", "MstrService");
					strSecondBranch = strSecondBranch.Replace(".ItemNumber", ".ServiceNumber");

					strSQL += strSecondBranch;
					strSQL += ") AS InvoiceDetails ";
					strSQL += "GROUP BY SeriesName, TransactionDate, SalesTaxRate ";
					strSQL += "ORDER BY SeriesName, TransactionDate, SalesTaxRate ";

				}
				else
				{
					// Trading
					strOrderBy = "ORDER BY MstrSeries.SeriesName, " + strHeadTable + ".TransactionDate, " + strLineTable + ".SalesTaxRate";
					strSQL = strMSSQLQueryMain + strGroupBy + strHaving + strOrderBy;
				}
				dtbReport = BLDataAccess.ExecuteDataQuery(strSQL);

			}
			catch
			{
				// Any failure, from building the SQL or running it, reaches the caller as a null
				// table.
				dtbReport = null;
			}

			return dtbReport;
		}

		#endregion

		#region ReportTaxDateSplitup

		/// <summary>
		/// Produces one row per series and date, with overall totals followed by taxable, CGST,
		/// SGST and IGST sums for each rate found in the period. It returns null for
		/// FilterKeyNumber 3 and sets the dynamic column layout on boRptBasic.
		/// </summary>
		private DataTable ReportTaxDateSplitup(BOReportBasic boRptBasic)
		{
			string strMSSQLQuery = "";

			string strMSSQLQueryCTE = "";
			string strHeadTable = "";
			string strLineTable = "";
			string strRatesQuery = "";
			string strRatesOrderBy = "";

			string strMSSQLQueryMain = "";
			string strMSSQLQueryMain1 = "";
			string strGroupBy = "";
			string strHaving = "";
			string strOrderBy = "";

			double DecSalesTaxRate = 0;
			string strRate = "";

			int IntColumnCount = 0;

			// Count of fixed report columns; the rows of ArrColValues and the first per-rate
			// column position both depend on it.
			const int IntBeginColCount = 16;
			int IntColValueCounter = IntBeginColCount;

			string[,] ColValues = new string[0, 0];

			DataTable dtbReport = new DataTable();

			try
			{
				// The alternate detail table lands in strMSSQLQueryMain1, which is reused further
				// down for the WHERE text once the swap below is done.
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strMSSQLQueryMain1);

				if (boRptBasic.FilterKeyNumber == 2)
				{
					// Loading
					strLineTable = strMSSQLQueryMain1;
				}
				else if (boRptBasic.FilterKeyNumber == 3)
				{
					// Insurance
					return null;
				}

				// On the SQL engine the rate columns are conditional SUMs inside one grouped
				// SELECT. Otherwise an inner SELECT emits one row per detail line with IIF
				// columns, and this outer SELECT sums them.
				if (BLDataAccess.IsSQLEngine == true)
				{
					strMSSQLQueryCTE = "SELECT MstrSeries.SeriesName, MIN(" + strHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strHeadTable + ".TransactionNumber) AS MaxOfTransNumber, " + strHeadTable + ".TransactionDate, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
				}
				else
				{
					strMSSQLQueryCTE = "SELECT SeriesName, TransactionDate, ";
					strMSSQLQueryCTE += "MIN(TransactionNumber) AS MinOfTransNumber, MAX(TransactionNumber) AS MaxOfTransNumber, SUM(ItemQuantity) AS SumOfItemQuantity, SUM(ItemNetAmount) AS SumOfItemNetAmount, SUM(SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(ItemKFCAmount) AS SumOfKFCAmount, SUM(ItemCessAmount) AS SumOfCessAmount, SUM(AddCessAmount) AS SumOfAddCessAmount, SUM(CGSTAmount) AS SumOfCGSTAmount, SUM(IGSTAmount) AS SumOfIGSTAmount, SUM(SGSTAmount) AS SumOfSGSTAmount, SUM(ItemTotalAmount) AS SumOfItemTotalAmount ";
					// This opens the derived table; its FROM and WHERE come from strMSSQLQueryMain
					// and strMSSQLQueryMain1, and the ") AS TaxSplitup" at the start of strGroupBy
					// closes it.
					strMSSQLQuery = "FROM (" + "SELECT MstrSeries.SeriesName, " + strHeadTable + ".TransactionNumber, " + strHeadTable + ".TransactionDate, " + strLineTable + ".SalesTaxRate, " + strLineTable + ".ItemQuantity, " + strLineTable + ".ItemNetAmount, " + strLineTable + ".SalesTaxAmount, " + strLineTable + ".ItemKFCAmount, " + strLineTable + ".ItemCessAmount, " + strLineTable + ".AddCessAmount, " + strLineTable + ".CGSTAmount, " + strLineTable + ".IGSTAmount, " + strLineTable + ".SGSTAmount, " + strLineTable + ".ItemTotalAmount ";
				}
				strMSSQLQueryMain = "FROM ((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
				// From here strMSSQLQueryMain1 holds only the WHERE clause, because the swap above
				// has already used the alternate table name.
				strMSSQLQueryMain1 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";

				if (BOGlobal.LocationNumber != 0)
				{
					strMSSQLQueryMain1 += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
				}

				if (boRptBasic.GroupTypeNumber == 1)
				{
					//Registered
					strMSSQLQueryMain1 += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
				}
				else if (boRptBasic.GroupTypeNumber == 2)
				{
					//Unregistered
					strMSSQLQueryMain1 += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
				}

				if (boRptBasic.GroupKeyNumber == 1)
				{
					//Local
					strMSSQLQueryMain1 += "AND (" + strHeadTable + ".StateNumber = " + BOGlobal.StateNumber + ") ";
				}
				else if (boRptBasic.GroupKeyNumber == 2)
				{
					//Non-Local
					strMSSQLQueryMain1 += "AND (" + strHeadTable + ".StateNumber <> " + BOGlobal.StateNumber + ") ";
				}


				if (BLDataAccess.IsSQLEngine == true)
				{
					strGroupBy = "GROUP BY MstrSeries.SeriesName, " + strHeadTable + ".TransactionDate ";
					strHaving = "HAVING (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
					strOrderBy = "ORDER BY MstrSeries.SeriesName, " + strHeadTable + ".TransactionDate ";
				}
				else
				{
					// Closing the derived table here places the grouping, the date HAVING and the
					// ordering on the outer query, which uses unqualified column names.
					strGroupBy = ") AS TaxSplitup ";
					strGroupBy += "GROUP BY SeriesName, TransactionDate ";
					strHaving = "HAVING (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
					strOrderBy = "ORDER BY SeriesName, TransactionDate ";
				}

				// The rate list is filtered by series type, date range and location only, not by
				// the registration or state flags, so a listed rate can produce columns whose sums
				// are all zero.
				strRatesQuery = "SELECT DISTINCT " + strLineTable + ".SalesTaxRate ";
				strRatesQuery += "FROM ((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
				strRatesQuery += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

				if (BOGlobal.LocationNumber != 0)
				{
					strRatesQuery += " AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
				}

				strRatesOrderBy = "ORDER BY " + strLineTable + ".SalesTaxRate ";

				strRatesQuery = strRatesQuery + strRatesOrderBy;

				// dtbReport holds the rate list for now and is replaced by the report result
				// further down.
				dtbReport = BLDataAccess.ExecuteDataQuery(strRatesQuery);

				// When no rate is found, no rate columns are added and boRptBasic keeps its column
				// settings, but the main query still runs.
				if (dtbReport.Rows.Count > 0)
				{
					// Room for the fixed columns, one spare row and four rows per rate. With rates
					// 0, 5 and 12 this is 16 + 1 + 12 = 29 rows. Rate 0 fills one row and each
					// positive rate fills four, so 25 rows are filled and the rest stay null.
					IntColumnCount = IntBeginColCount + 1 + (dtbReport.Rows.Count) * 4;

					ColValues = new string[IntColumnCount, 7];
					boRptBasic.DynamicColumns = true;
					boRptBasic.ColumnCount = IntColumnCount;

					// Each row holds the result column name, its 1-based position, the header
					// text, the width and three flag strings. The names must match the aliases in
					// the SELECT.
					string[,] ArrColValues = {
												 {"SlNumber", "1", "SlNo", "50", "", "", ""},
												 {"SeriesName", "2", "Series", "100", "0", "0", "0"},
												 {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", "0"},
												 {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", "0"},
												 {"TransactionDate", "5", "Date", "100", "0", "0", "0"},
												 {"SalesTaxRate", "6", "GSTRate", "100", "0", "0", "1"},
												 {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "0"},
												 {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"},
												 {"SumOfSalesTaxAmount", "9", "GSTAmt", "100", "1", "1", "1"},
												 {"SumOfCGSTAmount", "10", "CGSTAmt", "70", "1", "1", "1"},
											     {"SumOfSGSTAmount", "11", "SGSTAmt", "70", "1", "1", "1"},
											     {"SumOfIGSTAmount", "12", "IGSTAmt", "70", "1", "1", "1"},
											     {"SumOfKFCAmount", "13", "KFCAmt", "70", "1", "1", "1"},
											     {"SumOfCessAmount", "14", "CessAmt", "70", "1", "1", "1"},
											     {"SumOfAddCessAmount", "15", "AddCess", "70", "1", "1", "1"},
											     {"SumOfItemTotalAmount", "16", "TotalAmount", "100", "1", "1", "1"},
											 };

					for (int IntI = 0; IntI < IntBeginColCount; IntI++)
					{
						for (int IntJ = 0; IntJ < 7; IntJ++)
						{
							ColValues[IntI, IntJ] = ArrColValues[IntI, IntJ];
						}
					}

					// Per-rate metadata starts just after the fixed columns, so the first one gets
					// position 17.
					IntColValueCounter = IntBeginColCount;

					for (int IntK = 0; IntK < dtbReport.Rows.Count; IntK++)
					{
						// The rate is read back through its string form and is used both in the
						// SQL comparison and to build the column aliases.
						DecSalesTaxRate = BLCommon.UnboxDouble(dtbReport.Rows[IntK]["SalesTaxRate"].ToString());
						// The alias suffix is the rate in full with its point written as an
						// underscore, for example 2.5 gives "2_5", so no two rates share a name.
						strRate = DecSalesTaxRate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");

						if (BLDataAccess.IsSQLEngine == true)
						{
							// Each rate becomes a conditional sum, so one row per series and date
							// carries every rate side by side under the alias made from strRate.
							strMSSQLQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + DecSalesTaxRate + " THEN " + strLineTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + strRate + "] ";
							strMSSQLQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + DecSalesTaxRate + " THEN " + strLineTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + strRate + "] ";
							strMSSQLQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + DecSalesTaxRate + " THEN " + strLineTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + strRate + "] ";
							strMSSQLQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + DecSalesTaxRate + " THEN " + strLineTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + strRate + "] ";
						}
						else
						{
							strMSSQLQuery += ", IIF((" + strLineTable + ".SalesTaxRate = " + DecSalesTaxRate + "), " + strLineTable + ".ItemNetAmount, 0) AS [TaxableAmount" + strRate + "] ";
							strMSSQLQuery += ", IIF((" + strLineTable + ".SalesTaxRate = " + DecSalesTaxRate + "), " + strLineTable + ".CGSTAmount, 0) AS [CGSTAmount" + strRate + "] ";
							strMSSQLQuery += ", IIF((" + strLineTable + ".SalesTaxRate = " + DecSalesTaxRate + "), " + strLineTable + ".SGSTAmount, 0) AS [SGSTAmount" + strRate + "] ";
							strMSSQLQuery += ", IIF((" + strLineTable + ".SalesTaxRate = " + DecSalesTaxRate + "), " + strLineTable + ".IGSTAmount, 0) AS [IGSTAmount" + strRate + "] ";
							// The outer SELECT sums each per-line IIF column under the same SumOf
							// alias the SQL engine path produces, so the metadata names fit either
							// engine.
							strMSSQLQueryCTE += ", SUM(TaxableAmount" + strRate + ") AS [SumOfTaxableAmount" + strRate + "]";
							strMSSQLQueryCTE += ", SUM(CGSTAmount" + strRate + ") AS [SumOfCGSTAmount" + strRate + "]";
							strMSSQLQueryCTE += ", SUM(SGSTAmount" + strRate + ") AS [SumOfSGSTAmount" + strRate + "]";
							strMSSQLQueryCTE += ", SUM(IGSTAmount" + strRate + ") AS [SumOfIGSTAmount" + strRate + "]";
						}

						// A zero rate carries no tax, so only its taxable column is described,
						// while the SQL still computes all four. A negative rate gets SQL columns
						// but no metadata. The header uses ToString("0"), for example 12 gives
						// "Taxable 12%".
						if (DecSalesTaxRate == 0)
						{
							ColValues[IntColValueCounter, 0] = "SumOfTaxableAmount" + strRate;
							ColValues[IntColValueCounter, 1] = (IntColValueCounter + 1).ToString();
							ColValues[IntColValueCounter, 2] = "Taxable " + DecSalesTaxRate.ToString("0") + "%";
							ColValues[IntColValueCounter, 3] = "100";
							ColValues[IntColValueCounter, 4] = "1";
							ColValues[IntColValueCounter, 5] = "1";
							ColValues[IntColValueCounter, 6] = "1";

							IntColValueCounter += 1;
						}
						else if (DecSalesTaxRate > 0)
						{
							ColValues[IntColValueCounter, 0] = "SumOfTaxableAmount" + strRate;
							ColValues[IntColValueCounter, 1] = (IntColValueCounter + 1).ToString();
							ColValues[IntColValueCounter, 2] = "Taxable " + DecSalesTaxRate.ToString("0") + "%";
							ColValues[IntColValueCounter, 3] = "100";
							ColValues[IntColValueCounter, 4] = "1";
							ColValues[IntColValueCounter, 5] = "1";
							ColValues[IntColValueCounter, 6] = "1";

							IntColValueCounter += 1;

							ColValues[IntColValueCounter, 0] = "SumOfCGSTAmount" + strRate;
							ColValues[IntColValueCounter, 1] = (IntColValueCounter + 1).ToString();
							ColValues[IntColValueCounter, 2] = "CGSTAmt " + DecSalesTaxRate.ToString("0") + "%";
							ColValues[IntColValueCounter, 3] = "70";
							ColValues[IntColValueCounter, 4] = "1";
							ColValues[IntColValueCounter, 5] = "1";
							ColValues[IntColValueCounter, 6] = "1";

							IntColValueCounter += 1;

							ColValues[IntColValueCounter, 0] = "SumOfSGSTAmount" + strRate;
							ColValues[IntColValueCounter, 1] = (IntColValueCounter + 1).ToString();
							ColValues[IntColValueCounter, 2] = "SGSTAmt " + DecSalesTaxRate.ToString("0") + "%";
							ColValues[IntColValueCounter, 3] = "70";
							ColValues[IntColValueCounter, 4] = "1";
							ColValues[IntColValueCounter, 5] = "1";
							ColValues[IntColValueCounter, 6] = "1";

							IntColValueCounter += 1;

							ColValues[IntColValueCounter, 0] = "SumOfIGSTAmount" + strRate;
							ColValues[IntColValueCounter, 1] = (IntColValueCounter + 1).ToString();
							ColValues[IntColValueCounter, 2] = "IGSTAmt " + DecSalesTaxRate.ToString("0") + "%";
							ColValues[IntColValueCounter, 3] = "70";
							ColValues[IntColValueCounter, 4] = "1";
							ColValues[IntColValueCounter, 5] = "1";
							ColValues[IntColValueCounter, 6] = "1";

							IntColValueCounter += 1;
						}
					}

					// The metadata is handed over only when at least one rate exists; ColumnCount
					// and DynamicColumns were set just above in the same case.
					boRptBasic.ColumnValues = ColValues;
				}

				// The order matters: select list, then rate columns, then FROM, WHERE, grouping,
				// HAVING and ordering. For the other engine the inner SELECT and its closing
				// parenthesis fall in the same sequence.
				strMSSQLQuery = strMSSQLQueryCTE + strMSSQLQuery + strMSSQLQueryMain + strMSSQLQueryMain1 + strGroupBy + strHaving + strOrderBy;

				dtbReport = BLDataAccess.ExecuteDataQuery(strMSSQLQuery);
			}
			catch
			{
				// Any failure, whether in the rate query, the metadata arrays or the main query,
				// reaches the caller as a null table, though boRptBasic may already have been
				// changed.
				dtbReport = null;
			}

			return dtbReport;
		}

		#endregion
	}
}
