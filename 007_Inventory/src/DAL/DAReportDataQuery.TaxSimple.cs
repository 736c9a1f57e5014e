/*
 * Builds SQL text for sales tax reports over a date range, runs it through
 * BLDataAccess.ExecuteDataQuery and returns the resulting DataTable, or null when building or
 * running fails. ShowTaxWiseSimple picks a report builder by ReportKeyNumber and records an RDLC
 * file name on the same BOReportBasic. Each builder first gets the head, goods detail and service
 * detail table names from AssignReportTables. It then joins the head to MstrSeries, keeps only
 * SeriesTypeNumber 1, and applies the same location, GSTIN and state filters. The date-wise
 * splitup builder runs two queries: the first finds the distinct tax rates in the period, and
 * their count and values shape both the extra SQL columns of the second and the column layout
 * written back into boRptBasic.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;
using Accounts;

namespace Inventory.DAL
{
	public partial class DAReportDataQuery
	{
		/// <summary>
		/// Returns one row per series and transaction date with the first and last invoice number,
		/// totals for goods and service lines, and extra taxable and GST columns for each distinct
		/// rate found. When at least one rate exists it also sets DynamicColumns, ColumnCount and
		/// ColumnValues on boRptBasic. It returns null on the MDB engine or on any exception.
		/// </summary>
		private DataTable ReportTaxDateSplitupGoodsService(BOReportBasic boRptBasic)
		{
			string strQuery = "";
			string strQueryMain = "";
			string strQueryRates = "";
			double dblRate = 0;
			string strRate = "";
			// Number of fixed report columns; it must equal the row count of strValues below,
			// because the copy loop reads exactly that many rows.
			int intClmnIdx = 16;
			int intColumnIdx;
			string[,] strColumnValues;
			string strTaxColumn = "";
			string strGoodsQuery = "";
			string strServiceQuery = "";
			string strHeadTable = "";
			string strDetailsTable = "";
			string strServiceTable = "";
			string strGoodsRateColumns = "";
			string strServiceRateColumns = "";
			string strWhere = "";
			string strGroupByHaving = "";
			string strOrderBy = "";
			DataTable dtbMain = new DataTable();
			int intRowIdx;

			try
			{
				// strHeadTable is the header table, strDetailsTable the goods detail table and
				// strServiceTable the service detail table. Every query below is built from these
				// names.
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable,
					ref strDetailsTable, ref strServiceTable);

				// For services only both halves of the UNION read the same detail table, so the goods
				// half uses the service table as well.
				if(boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
				{
					strDetailsTable = strServiceTable;
				}


				// This builder has no MDB engine form: it returns null before any query runs and
				// before any column layout is written.
				if(BLDataAccess.IsMDBEngine == true)
				{
					return null;
				}

				// The rate query merges goods and service lines dated within the period and keeps
				// those whose series has SeriesTypeNumber 1. It returns each rate once in
				// ascending order, and that order fixes the order of every per-rate column built
				// below.
				strQueryRates = "SELECT DISTINCT SalesRates.SalesTaxRate ";
				strQueryRates += "FROM (SELECT TransHeadGoods.SeriesNumber, "
					+ strDetailsTable + ".SalesTaxRate " 
					+ "FROM " + strHeadTable + " AS TransHeadGoods "
					+ "INNER JOIN " + strDetailsTable + " ON "
					+ "TransHeadGoods.TransHeadNumber = " + strDetailsTable
					+ ".TransHeadNumber ";
				// Dates are written as dd/MMM/yyyy text with chrDate on both sides; every date
				// filter in this file uses this same form.
				strQueryRates += "WHERE (TransHeadGoods.TransactionDate "
					+ "BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate + " AND " + chrDate
					+ boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";
				strQueryRates += "UNION ALL ";
				strQueryRates += "SELECT TransHeadService.SeriesNumber, "
					+ strServiceTable + ".SalesTaxRate " 
					+ "FROM " + strHeadTable + " AS TransHeadService "
					+ "INNER JOIN " + strServiceTable + " ON "
					+ "TransHeadService.TransHeadNumber = "
					+ strServiceTable + ".TransHeadNumber ";
				strQueryRates += "WHERE (TransHeadService.TransactionDate "
					+ "BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate + " AND "
					+ chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ") ";
				// The merged lines must be aliased SalesRates, because the outer join and the
				// outer SELECT name their columns through that alias.
				strQueryRates += ") AS SalesRates "
					+ "INNER JOIN MstrSeries ON "
					+ "SalesRates.SeriesNumber = MstrSeries.SeriesNumber ";
				strQueryRates += "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				strQueryRates += "ORDER BY SalesTaxRate ";

				dtbMain = BLDataAccess.ExecuteDataQuery(strQueryRates);
				// If no rates are found, the layout stays as it was and strTaxColumn,
				// strGoodsRateColumns and strServiceRateColumns stay empty. The main query then returns only the fixed sums.
				if(dtbMain.Rows.Count > 0)
				{
					// Array size is the 16 fixed columns plus one, plus four per rate: with rates
					// 0, 5 and 12 it is 17 + 12 = 29. Rows are filled only as far as intRowIdx
					// reaches, so a zero rate, which adds one layout row instead of four, leaves
					// the last rows unset.
					intColumnIdx = intClmnIdx + 1;
					intColumnIdx += dtbMain.Rows.Count * 4;
					strColumnValues = new string[intColumnIdx,7];

					// These settings are written before the main query runs, so they stay set even
					// if that query later fails and null is returned.
					boRptBasic.DynamicColumns = true;
					boRptBasic.ColumnCount = intColumnIdx;
					// Each row holds seven values: the result column name, a position number, a
					// caption and four further settings. The first value must match an alias in
					// the main query's SELECT list.
					string[,] strValues = {
											  {"SlNumber", "1", "SlNo", "50", "", "", ""}, 
											  {"SeriesName", "2", "Series",
											  "100", "0", "0", "0"}, 
											  {"MinOfTransNumber", "3", "StartNumber",
											  "100", "0", "0", "0"}, 
											  {"MaxOfTransNumber", "4", "EndNumber",
											  "100", "0", "0", "0"}, 
											  {"TransactionDate", "5", "Date",
											  "100", "0", "0", "0"},
											  {"SalesTaxRate", "6", "GSTRate",
											  "100", "0", "0", "1"},
											  {"SumOfItemQuantity", "7", "Quantity",
											  "100", "1", "1", "0"},
											  {"SumOfItemNetAmount", "8", "Taxable",
											  "100", "1", "1", "1"},
											  {"SumOfSalesTaxAmount", "9", "GSTAmt",
											  "100", "1", "1", "1"},
											  {"SumOfCGSTAmount", "10", "CGSTAmt",
											  "70", "1", "1", "1"},
											  {"SumOfSGSTAmount", "11", "SGSTAmt",
											  "70", "1", "1", "1"},
											  {"SumOfIGSTAmount", "12", "IGSTAmt",
											  "70", "1", "1", "1"},
											  {"SumOfKFCAmount", "13", "KFCAmt",
											  "70", "1", "1", "1"},
											  {"SumOfCessAmount", "14", "CessAmt",
											  "70", "1", "1", "1"},
											  {"SumOfAddCessAmount", "15", "AddCess",
											  "70", "1", "1", "1"},
											  {"SumOfItemTotalAmount", "16",
											  "ItemAmount", "100",
											  "1", "1", "1"},
										  };
					// Copies the fixed rows into the larger array so that the per-rate rows can
					// follow them, starting at index 16.
					for(int intIdx = 0; intIdx < intClmnIdx; intIdx++)
					{
						for(int intIdx1 = 0; intIdx1 < 7; intIdx1++)
						{
							strColumnValues[intIdx, intIdx1] =
								strValues[intIdx, intIdx1];
						}
					}

					intRowIdx = intClmnIdx;
					// Calculate Tax Rates
					for(int intIdx = 0; intIdx < dtbMain.Rows.Count; intIdx++)
					{
						// Each rate adds four outer sums, four goods columns and four service
						// columns, always in the order taxable, CGST, SGST, IGST.
						dblRate = BLCommon.UnboxDouble(
							dtbMain.Rows[intIdx]["SalesTaxRate"].ToString());
						// The alias suffix is the rate in full with its point written as an
						// underscore, for example 2.5 gives "2_5", so no two rates share a name.
						strRate = dblRate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");

						#region Summary Query
						// These outer sums read the per-rate columns that strGoodsRateColumns and
						// strServiceRateColumns alias inside SalesDetails, so the names must match exactly.
						strTaxColumn += ", SUM(TaxableAmount" +
							strRate
							+ ") AS [SumOfTaxableAmount" + strRate
							+ "] ";
						strTaxColumn += ", SUM(CGSTAmount" +
							strRate
							+ ") AS [SumOfCGSTAmount" + strRate
							+ "] ";
						strTaxColumn += ", SUM(SGSTAmount" +
							strRate
							+ ") AS [SumOfSGSTAmount" + strRate
							+ "] ";
						strTaxColumn += ", SUM(IGSTAmount" +
							strRate
							+ ") AS [SumOfIGSTAmount" + strRate
							+ "] ";
						#endregion

						#region Query Part 1
						// Each rate column is a conditional sum: a line counts only when its
						// SalesTaxRate equals this rate, otherwise it adds 0. The raw rate is
						// written into the SQL, while the alias uses strRate.
						strGoodsRateColumns += ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strDetailsTable
							+ ".ItemNetAmount ELSE 0 END) AS [TaxableAmount"
							+ strRate + "] ";
						strGoodsRateColumns += ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strDetailsTable
							+ ".CGSTAmount ELSE 0 END) AS [CGSTAmount"
							+ strRate + "] ";
						strGoodsRateColumns += ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strDetailsTable
							+ ".SGSTAmount ELSE 0 END) AS [SGSTAmount"
							+ strRate + "] ";
						strGoodsRateColumns += ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strDetailsTable
							+ ".IGSTAmount ELSE 0 END) AS [IGSTAmount"
							+ strRate + "] ";
						#endregion

						#region Query Part 2
						// The service columns repeat the goods columns against strServiceTable in
						// the same order. Both halves of the UNION ALL must yield the same number
						// and order of columns, so these two strings have to be changed together.
						strServiceRateColumns += ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strServiceTable
							+ ".ItemNetAmount ELSE 0 END) AS [TaxableAmount"
							+ strRate + "] ";
						strServiceRateColumns += ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strServiceTable
							+ ".CGSTAmount ELSE 0 END) AS [CGSTAmount"
							+ strRate + "] ";
						strServiceRateColumns += ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strServiceTable
							+ ".SGSTAmount ELSE 0 END) AS [SGSTAmount"
							+ strRate + "] ";
						strServiceRateColumns += ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strServiceTable
							+ ".IGSTAmount ELSE 0 END) AS [IGSTAmount"
							+ strRate + "] ";
						#endregion

						// A zero rate gets only a taxable column in the layout, although its CGST,
						// SGST and IGST sums are still selected. A positive rate gets taxable,
						// CGST, SGST and IGST layout rows, and a negative rate adds SQL columns
						// but no layout rows.
						if(dblRate == 0)
						{
							strColumnValues[intRowIdx, 0] = "SumOfTaxableAmount"
								+ strRate;
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "Taxable "
								+ dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "100";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
						}
						else if(dblRate > 0)
						{
							strColumnValues[intRowIdx, 0] = "SumOfTaxableAmount" + strRate;
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							// The caption rounds the rate to a whole number, so 2.5 shows as
							// "Taxable 3%" while its field name keeps the suffix 2_5.
							strColumnValues[intRowIdx, 2] = "Taxable " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "100";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfCGSTAmount" + strRate;
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "CGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfSGSTAmount" + strRate;
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "SGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfIGSTAmount" + strRate;
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "IGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
						}
					}

					// The layout is stored only when rates were found; otherwise boRptBasic keeps
					// whatever column settings it already had.
					boRptBasic.ColumnValues = strColumnValues;
				}

				// The outer SELECT sums the per-invoice totals from SalesDetails again for each
				// series and date. MIN and MAX of TransactionNumber give the first and last
				// invoice number in each group.
				strQuery = "SELECT MstrSeries.SeriesName, MIN("
					+ strHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX("
					+ strHeadTable + ".TransactionNumber) AS MaxOfTransNumber, "
					+ strHeadTable + ".TransactionDate, "
					+ "SUM(SalesDetails.SumOfItemQuantity) "
					+ "AS SumOfItemQuantity, "
					+ "SUM(SalesDetails.SumOfItemNetAmount) "
					+ "AS SumOfItemNetAmount, "
					+ "SUM(SalesDetails.SumOfSalesTaxAmount) "
					+ "AS SumOfSalesTaxAmount, "
					+ "SUM(SalesDetails.SumOfKFCAmount) "
					+ "AS SumOfKFCAmount, "
					+ "SUM(SalesDetails.SumOfCessAmount) "
					+ "AS SumOfCessAmount, "
					+ "SUM(SalesDetails.SumOfAddCessAmount) "
					+ "AS SumOfAddCessAmount, "
					+ "SUM(SalesDetails.SumOfCGSTAmount) "
					+ "AS SumOfCGSTAmount, "
					+ "SUM(SalesDetails.SumOfIGSTAmount) "
					+ "AS SumOfIGSTAmount, "
					+ "SUM(SalesDetails.SumOfSGSTAmount) "
					+ "AS SumOfSGSTAmount, "
					+ "SUM(SalesDetails.SumOfItemTotalAmount) "
					+ "AS SumOfItemTotalAmount ";

				strQuery += strTaxColumn;

				// Main Query
				strQueryMain += "FROM ((" + strHeadTable + " INNER JOIN (";

				strGoodsQuery = "SELECT " + strHeadTable
					+ ".TransHeadNumber, SUM(" + strDetailsTable
					+ ".ItemQuantity) AS SumOfItemQuantity, SUM("
					+ strDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
					+ strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM("
					+ strDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM("
					+ strDetailsTable + ".ItemCessAmount) AS SumOfCessAmount, SUM("
					+ strDetailsTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM("
					+ strDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM("
					+ strDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM("
					+ strDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM("
					+ strDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				strGoodsQuery += strGoodsRateColumns;

				strGoodsQuery += " FROM " + strHeadTable + " INNER JOIN " + strDetailsTable
					+ " ON " + strHeadTable + ".TransHeadNumber = " + strDetailsTable
					+ ".TransHeadNumber ";

				// TransactionDate is grouped as well so that HAVING can filter on it; the date
				// range is checked inside each half and again on the outer query.
				strGoodsQuery += "GROUP BY " + strHeadTable + ".TransHeadNumber, "
					+ strHeadTable + ".TransactionDate ";
				strGoodsQuery += "HAVING (" + strHeadTable + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate
					+ " AND " + chrDate + boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";

				strServiceQuery = "UNION ALL ";
				strServiceQuery += "SELECT " + strHeadTable + ".TransHeadNumber, SUM("
					+ strServiceTable + ".ItemQuantity) AS SumOfItemQuantity, SUM("
					+ strServiceTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
					+ strServiceTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM("
					+ strServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM("
					+ strServiceTable + ".ItemCessAmount) AS SumOfCessAmount, SUM("
					+ strServiceTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM("
					+ strServiceTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM("
					+ strServiceTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM("
					+ strServiceTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM("
					+ strServiceTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				strServiceQuery += strServiceRateColumns;

				strServiceQuery += " FROM " + strHeadTable + " INNER JOIN " + strServiceTable
					+ " ON " + strHeadTable + ".TransHeadNumber = "
					+ strServiceTable + ".TransHeadNumber ";

				strServiceQuery += "GROUP BY " + strHeadTable + ".TransHeadNumber, "
					+ strHeadTable + ".TransactionDate ";
				strServiceQuery += "HAVING (" + strHeadTable + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate
					+ " AND " + chrDate + boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";

				strQueryMain += strGoodsQuery;
				strQueryMain += strServiceQuery;
				// The closing parentheses here and on the next line balance the two opened at the
				// start of strQueryMain.
				strQueryMain += ") AS SalesDetails ON " + strHeadTable + ".TransHeadNumber = SalesDetails.TransHeadNumber) ";
				strQueryMain += "INNER JOIN MstrSeries ON "	+ strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) ";

				// Where Clause

				strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				// A LocationNumber of 0 adds no location filter, so every location is included.
				if(BOGlobal.LocationNumber != 0)
				{
					strWhere += "AND (" + strHeadTable + ".LocationNumber = "
						+ BOGlobal.LocationNumber + ") ";
				}
				// B2B keeps invoices whose trimmed GSTNumber is not empty, and B2C keeps those
				// where it is empty. A NULL GSTNumber passes neither test, and any other
				// GroupTypeNumber adds no condition.
				if(boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
				{
					strWhere += "AND (LTRIM(RTRIM(" + strHeadTable
						+ ".GSTNumber)) <> '') ";
				}
				else if(boRptBasic.GroupTypeNumber ==
					(long)BOL.eTaxCategory.B2C_Non_GSTIN)
				{
					strWhere += "AND (LTRIM(RTRIM(" + strHeadTable
						+ ".GSTNumber)) = '') ";
				}

				// Intra-state keeps invoices whose StateNumber equals BOGlobal.StateNumber, and
				// inter-state keeps those where it differs. Any other GroupKeyNumber adds no state
				// condition.
				if(boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
				{
					strWhere += "AND (" + strHeadTable + ".StateNumber = "
						+ BOGlobal.StateNumber + ") ";
				}
				else if(boRptBasic.GroupKeyNumber ==
					(long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
				{
					strWhere += "AND (" + strHeadTable + ".StateNumber <> "
						+ BOGlobal.StateNumber + ") ";
				}

				// Grouping by series name and date gives one report row per series per day.
				strGroupByHaving = "GROUP BY MstrSeries.SeriesName, "
					+ strHeadTable + ".TransactionDate ";
				strGroupByHaving += "HAVING (" + strHeadTable + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
					+ chrDate + " AND " + chrDate 
					+ boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ")";

				strOrderBy = "ORDER BY MstrSeries.SeriesName, "
					+ strHeadTable + ".TransactionDate ";
				// Clause order is the SELECT list with the rate sums, FROM with SalesDetails,
				// WHERE, GROUP BY with HAVING, then ORDER BY.
				strQuery += strQueryMain + strWhere + strGroupByHaving + strOrderBy;

				dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);

				return dtbMain;
			}
			catch(Exception ex)
			{
				// Any exception is discarded and reported as null, the same result as the MDB
				// case, so callers cannot tell the two apart.
				ex.Equals(null);
				return null;
			}
		}

		/// <summary>
		/// Chooses the builder by ReportKeyNumber and sets the matching RDLC file name. An unknown
		/// key returns the empty DataTable created below and leaves RDLCFileName unchanged. A
		/// builder that fails returns null, and that null is passed through.
		/// </summary>
		public DataTable ShowTaxWiseSimple(BOReportBasic boRptBasic)
		{
			DataTable dtbInput = new DataTable();

			try
			{
				switch(boRptBasic.ReportKeyNumber)
				{
					case (long)BOL.eTaxWiseSimple.Invoice_Wise_General:
						dtbInput = ReportTaxInvoiceSimple(boRptBasic);
						boRptBasic.RDLCFileName = "TaxInvoiceWiseReport.rdlc";
						break;

					case (long)BOL.eTaxWiseSimple.Invoice_Wise_Tax_Splitup:

						// The tax splitup uses a separate builder only when both goods and
						// services are selected; both paths share the same RDLC file.
						if(boRptBasic.FilterKeyNumber ==
							(long)BOL.eItemEntry.Goods_And_Service_)
						{
							dtbInput = ReportTaxInvoiceSplitupGoodsService(
								boRptBasic);
						}
						else
						{
							dtbInput = ReportTaxSimpleSplitup(boRptBasic);
						}

						boRptBasic.RDLCFileName = "TaxInvoiceWiseSplitup.rdlc";
						break;

					case (long)BOL.eTaxWiseSimple.Invoice_Wise_Taxable_Splitup:

						dtbInput = ReportTaxSimpleTaxableSplitup(boRptBasic);

						boRptBasic.RDLCFileName = "TaxInvoiceWiseSplitup.rdlc";
						break;

				}

				return dtbInput;
			}
			catch(Exception ex)
			{
				ex.Equals(null);
				return null;
			}
		}

		/// <summary>
		/// Returns one row per invoice with its document number, date, customer, GSTIN, state,
		/// header amounts and summed line amounts. It uses the same series, location, GSTIN and
		/// state filters as the date-wise builder and returns null on any exception.
		/// </summary>
		private DataTable ReportTaxInvoiceSimple(BOReportBasic boRptBasic)
		{
			string strQueryStart = "";
			string strTCSColumn = "";
			string strDocColumn = "";
			string strQueryMain = "";
			string strQueryDS = "";
			string strQueryFilter = "";
			string strQueryGroup = "";
			string strHeadTable = "";
			string strDetailsTable = "";
			string strServiceTable = "";
			string strDateName = "TransactionDate";
			DataTable dtbInput = new DataTable();
			try
			{
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, 
					ref strDetailsTable, ref strServiceTable);

				if(boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
				{
					strDetailsTable = strServiceTable;
				}


				// Query Start Other than TCS
				strTCSColumn = "0 AS TCSAmount";
				// The document number joins the series name and the transaction number. SQL Server
				// needs the CAST to join text with a number, while the MDB engine uses the &
				// operator instead.
				strDocColumn = "(MstrSeries.SeriesName + '-' + CAST("
					+ strHeadTable + ".TransactionNumber AS varchar(20)))";
				if(BLDataAccess.IsMDBEngine == true)
				{
					strDocColumn = "(MstrSeries.SeriesName & '-' & "
						+ strHeadTable + ".TransactionNumber)";
				}

				// Report type 101 takes the number and date from DocumentNumber and DocumentDate.
				// strDateName also drives GROUP BY and the date filter, so all three stay in step.
				if(boRptBasic.ReportTypeNumber == 101)
				{
					strDocColumn = "DocumentNumber";
					strDateName = "DocumentDate";
				}

				// Override if TCS to be included in Doc Amount
				if(boRptBasic.ReportTypeNumber == 101
					|| boRptBasic.ReportTypeNumber == 104)
				{
					// Types 101 and 104 select the stored TCSAmount, which must then also appear
					// in GROUP BY below. Other types select a constant 0, so the TCSAmount column
					// is present for every report type.
					strTCSColumn = strHeadTable + ".TCSAmount";
				}

				// Every non-aggregated column here must be repeated in strQueryGroup. The state
				// comes from a LEFT OUTER JOIN, so invoices with no matching MstrStateCode row are
				// still listed.
				strQueryStart = "SELECT " + strHeadTable + ".TransHeadNumber, "
					+ strDocColumn + " AS InvoiceNumber, "
					+ strHeadTable + "." + strDateName + " AS TransactionDate, "
					+ strHeadTable + ".GSTNumber, "
					+ strHeadTable + ".CustomerName, "
					+ "(MstrStateCode.StateCode + '-' + MstrStateCode.StateName)"
					+ " AS CustomerState, "
					+ strHeadTable + ".DiscountAmount, "
					+ strHeadTable + ".RoundOffAmount, "
					+ strHeadTable + ".TransactionAmount, "
					+ strTCSColumn + ", "
					+ "SUM(" + strDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, "
					+ "SUM(" + strDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, "
					+ "SUM(" + strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, "
					+ "SUM(" + strDetailsTable + ".ItemCessAmount) AS SumOfCessAmount, "
					+ "SUM(" + strDetailsTable + ".AddCessAmount) AS SumOfAddCessAmount, "
					+ "SUM(" + strDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, "
					+ "SUM(" + strDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, "
					+ "SUM(" + strDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, "
					+ "SUM(" + strDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, "
					+ "SUM(" + strDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				// Query Main
				strQueryMain = "FROM (((" + strHeadTable + " INNER JOIN MstrSeries ON "
					+ strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) "
					+ "INNER JOIN " + strDetailsTable + " ON " + strHeadTable + ".TransHeadNumber = "
					+ strDetailsTable + ".TransHeadNumber) "
					+ "LEFT OUTER JOIN MstrStateCode ON "
					+ strHeadTable + ".StateNumber = MstrStateCode.StateNumber) ";

				// Query Where Clause
				strQueryFilter = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				if(BOGlobal.LocationNumber != 0)
				{
					strQueryFilter += "AND (" + strHeadTable + ".LocationNumber = "
						+ BOGlobal.LocationNumber + ") ";
				}
				if(boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
				{
					strQueryFilter += "AND (LTRIM(RTRIM(" + strHeadTable
						+ ".GSTNumber)) <> '') ";
				}
				else if(boRptBasic.GroupTypeNumber ==
					(long)BOL.eTaxCategory.B2C_Non_GSTIN)
				{
					strQueryFilter += "AND (LTRIM(RTRIM(" + strHeadTable
						+ ".GSTNumber)) = '') ";
				}

				if(boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
				{
					strQueryFilter += "AND (" + strHeadTable + ".StateNumber = "
						+ BOGlobal.StateNumber + ") ";
				}
				else if(boRptBasic.GroupKeyNumber ==
					(long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
				{
					strQueryFilter += "AND (" + strHeadTable + ".StateNumber <> "
						+ BOGlobal.StateNumber + ") ";
				}

				// Query Group By
				strQueryGroup = "GROUP BY " + strHeadTable + ".TransHeadNumber, "
					+ strDocColumn + ", "
					+ strHeadTable + "." + strDateName + ", "
					+ strHeadTable + ".GSTNumber, "
					+ strHeadTable + ".CustomerName, "
					+ "MstrStateCode.StateCode + '-' + MstrStateCode.StateName, "
					+ strHeadTable + ".DiscountAmount, "
					+ strHeadTable + ".RoundOffAmount, "
					+ strHeadTable + ".TransactionAmount ";

				// Override if TCS to be included in Doc Amount
				if(boRptBasic.ReportTypeNumber == 101
					|| boRptBasic.ReportTypeNumber == 104)
				{
					// The leading comma continues the GROUP BY list; without this column, the
					// selected TCSAmount would be neither grouped nor aggregated.
					strQueryGroup += ","
						+ strHeadTable + ".TCSAmount ";
				}

				// Query Date Range
				strQueryDS = "HAVING ("
					+ strHeadTable + "." + strDateName + " BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
					+ chrDate + " AND " + chrDate
					+ boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ")";

				// Rows come back ordered by TransHeadNumber.
				strQueryDS += " ORDER BY " + strHeadTable + ".TransHeadNumber";

				strQueryMain = strQueryStart + strQueryMain + strQueryFilter
					+ strQueryGroup + strQueryDS;

				dtbInput = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQueryMain);

				return dtbInput;
			}
			catch(Exception ex)
			{
				ex.Equals(null);
				return null;
			}
		}
	}
}
