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
		/// Builds the date-wise summary per series, with one taxable, CGST, SGST and IGST column
		/// group for each sales tax rate found in the period. It sets the dynamic column layout on
		/// boRptBasic and returns the data, or null on the MDB engine or on any exception.
		/// </summary>
		private DataTable ReportTaxDateSplitupGoodsService(BOReportBasic boRptBasic)
		{
			string strQuery = "";
			string strQueryMain = "";
			string strQueryRates = "";
			double dblRate = 0;
			int intClmnIdx = 16;
			int intColumnIdx;
			string[,] strColumnValues;
			string strTaxColumn = "";
			string strPart1 = "";
			string strPart2 = "";
			string strPartQ = "";
			string strPartR = "";
			string strPartS = "";
			string strPartV = "";
			string strPartW = "";
			string strPartX = "";
			string strPartY = "";
			string strPartZ = "";
			DataTable dtbMain = new DataTable();
			int intRowIdx;

			try
			{
				// strPartQ is the header table, strPartR the goods detail table and strPartS the
				// service detail table. Every query below is built from these names.
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strPartQ,
					ref strPartR, ref strPartS);

				// For services only both halves of the UNION read the same detail table, so the goods
				// half uses the service table as well.
				if(boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
				{
					strPartR = strPartS;
				}


				// This report has no MDB form, so the caller gets null and no column layout is
				// set.
				if(BLDataAccess.IsMDBEngine == true)
				{
					return null;
				}

				// The first query finds the distinct rates used in sales series (SeriesTypeNumber
				// 1) within the date range. These rates fix how many dynamic columns are added and
				// what they are called.
				strQueryRates = "SELECT DISTINCT SalesRates.SalesTaxRate ";
				strQueryRates += "FROM (SELECT TransHeadGoods.SeriesNumber, "
					+ strPartR + ".SalesTaxRate " 
					+ "FROM " + strPartQ + " AS TransHeadGoods "
					+ "INNER JOIN " + strPartR + " ON "
					+ "TransHeadGoods.TransHeadNumber = " + strPartR
					+ ".TransHeadNumber ";
				strQueryRates += "WHERE (TransHeadGoods.TransactionDate "
					+ "BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate + " AND " + chrDate
					+ boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";
				// UNION ALL keeps the goods rows and the service rows together. DISTINCT in the
				// outer select removes the duplicate rates.
				strQueryRates += "UNION ALL ";
				strQueryRates += "SELECT TransHeadService.SeriesNumber, "
					+ strPartS + ".SalesTaxRate " 
					+ "FROM " + strPartQ + " AS TransHeadService "
					+ "INNER JOIN " + strPartS + " ON "
					+ "TransHeadService.TransHeadNumber = "
					+ strPartS + ".TransHeadNumber ";
				strQueryRates += "WHERE (TransHeadService.TransactionDate "
					+ "BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate + " AND "
					+ chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ") ";
				strQueryRates += ") AS SalesRates "
					+ "INNER JOIN MstrSeries ON "
					+ "SalesRates.SeriesNumber = MstrSeries.SeriesNumber ";
				strQueryRates += "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				strQueryRates += "ORDER BY SalesTaxRate ";

				dtbMain = BLDataAccess.ExecuteDataQuery(strQueryRates);
				// If no rates are found, the layout stays as it was and strTaxColumn, strPartV and
				// strPartW stay empty. The main query then returns only the fixed sums.
				if(dtbMain.Rows.Count > 0)
				{
					// The array holds the 16 fixed columns, one spare row, and four rows for each
					// rate. For example, rates 0, 5, 12 and 18 give 17 + 4*4 = 33 rows.
					intColumnIdx = intClmnIdx + 1;
					intColumnIdx += dtbMain.Rows.Count * 4;
					strColumnValues = new string[intColumnIdx,7];

					boRptBasic.DynamicColumns = true;
					boRptBasic.ColumnCount = intColumnIdx;
					// Each row is field name, ordinal, caption, width, then three flags. The field
					// names must match the aliases in the main query.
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
					for(int intIdx = 0; intIdx < intClmnIdx; intIdx++)
					{
						for(int intIdx1 = 0; intIdx1 < 7; intIdx1++)
						{
							strColumnValues[intIdx, intIdx1] =
								strValues[intIdx, intIdx1];
						}
					}

					// Dynamic columns start right after the 16 fixed ones, so their ordinals
					// continue from 16.
					intRowIdx = intClmnIdx;
					// Calculate Tax Rates
					for(int intIdx = 0; intIdx < dtbMain.Rows.Count; intIdx++)
					{
						dblRate = BLCommon.UnboxDouble(
							dtbMain.Rows[intIdx]["SalesTaxRate"].ToString());

						#region Summary Query
						// These outer sums read the per-rate columns that strPartV and strPartW
						// alias inside SalesDetails, so the names must match exactly. The suffix
						// is the rate rounded to a whole number, for example 2.5 gives "3".
						strTaxColumn += ", SUM(TaxableAmount" +
							dblRate.ToString("0")
							+ ") AS [SumOfTaxableAmount" + dblRate.ToString("0")
							+ "] ";
						strTaxColumn += ", SUM(CGSTAmount" +
							dblRate.ToString("0")
							+ ") AS [SumOfCGSTAmount" + dblRate.ToString("0")
							+ "] ";
						strTaxColumn += ", SUM(SGSTAmount" +
							dblRate.ToString("0")
							+ ") AS [SumOfSGSTAmount" + dblRate.ToString("0")
							+ "] ";
						strTaxColumn += ", SUM(IGSTAmount" +
							dblRate.ToString("0")
							+ ") AS [SumOfIGSTAmount" + dblRate.ToString("0")
							+ "] ";
						#endregion

						#region Query Part 1
						// Each rate column is a conditional sum: a line counts only when its
						// SalesTaxRate equals this rate, otherwise it adds 0. The raw rate is
						// written into the SQL, while the alias uses the rounded text.
						strPartV += ", SUM(CASE " + strPartR + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartR
							+ ".ItemNetAmount ELSE 0 END) AS [TaxableAmount"
							+ dblRate.ToString("0") + "] ";
						strPartV += ", SUM(CASE " + strPartR + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartR
							+ ".CGSTAmount ELSE 0 END) AS [CGSTAmount"
							+ dblRate.ToString("0") + "] ";
						strPartV += ", SUM(CASE " + strPartR + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartR
							+ ".SGSTAmount ELSE 0 END) AS [SGSTAmount"
							+ dblRate.ToString("0") + "] ";
						strPartV += ", SUM(CASE " + strPartR + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartR
							+ ".IGSTAmount ELSE 0 END) AS [IGSTAmount"
							+ dblRate.ToString("0") + "] ";
						#endregion

						#region Query Part 2
						// The service half must output the same per-rate columns in the same order
						// as the goods half, or the UNION ALL will not line up.
						strPartW += ", SUM(CASE " + strPartS + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartS
							+ ".ItemNetAmount ELSE 0 END) AS [TaxableAmount"
							+ dblRate.ToString("0") + "] ";
						strPartW += ", SUM(CASE " + strPartS + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartS
							+ ".CGSTAmount ELSE 0 END) AS [CGSTAmount"
							+ dblRate.ToString("0") + "] ";
						strPartW += ", SUM(CASE " + strPartS + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartS
							+ ".SGSTAmount ELSE 0 END) AS [SGSTAmount"
							+ dblRate.ToString("0") + "] ";
						strPartW += ", SUM(CASE " + strPartS + ".SalesTaxRate WHEN "
							+ dblRate + " THEN " + strPartS
							+ ".IGSTAmount ELSE 0 END) AS [IGSTAmount"
							+ dblRate.ToString("0") + "] ";
						#endregion

						// A zero rate gets only a taxable column in the layout. Its CGST, SGST and
						// IGST sums are still selected in the query but have no layout column.
						if(dblRate == 0)
						{
							strColumnValues[intRowIdx, 0] = "SumOfTaxableAmount"
								+ dblRate.ToString("0");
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
							strColumnValues[intRowIdx, 0] = "SumOfTaxableAmount" + dblRate.ToString("0");
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "Taxable " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "100";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfCGSTAmount" + dblRate.ToString("0");
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "CGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfSGSTAmount" + dblRate.ToString("0");
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "SGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
							strColumnValues[intRowIdx, 0] = "SumOfIGSTAmount" + dblRate.ToString("0");
							strColumnValues[intRowIdx, 1] = (intRowIdx).ToString();
							strColumnValues[intRowIdx, 2] = "IGSTAmt " + dblRate.ToString("0") + "%";
							strColumnValues[intRowIdx, 3] = "70";
							strColumnValues[intRowIdx, 4] = "1";
							strColumnValues[intRowIdx, 5] = "1";
							strColumnValues[intRowIdx, 6] = "1";
							intRowIdx++;
						}
					}

					// The column layout is stored only when rates were found. The report form
					// reads it to build columns at runtime.
					boRptBasic.ColumnValues = strColumnValues;
				}

				strQuery = "SELECT MstrSeries.SeriesName, MIN("
					+ strPartQ + ".TransactionNumber) AS MinOfTransNumber, MAX("
					+ strPartQ + ".TransactionNumber) AS MaxOfTransNumber, "
					+ strPartQ + ".TransactionDate, "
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

				// The per-rate sums must come after the fixed sums and before FROM.
				strQuery += strTaxColumn;

				// Main Query
				strQueryMain += "FROM ((" + strPartQ + " INNER JOIN (";

				// The inner select totals each invoice's detail lines, so SalesDetails has one row
				// per header for each of goods and services. The outer query then sums these rows
				// per series and date.
				strPart1 = "SELECT " + strPartQ
					+ ".TransHeadNumber, SUM(" + strPartR
					+ ".ItemQuantity) AS SumOfItemQuantity, SUM("
					+ strPartR + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
					+ strPartR + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM("
					+ strPartR + ".ItemKFCAmount) AS SumOfKFCAmount, SUM("
					+ strPartR + ".ItemCessAmount) AS SumOfCessAmount, SUM("
					+ strPartR + ".AddCessAmount) AS SumOfAddCessAmount, SUM("
					+ strPartR + ".CGSTAmount) AS SumOfCGSTAmount, SUM("
					+ strPartR + ".IGSTAmount) AS SumOfIGSTAmount, SUM("
					+ strPartR + ".SGSTAmount) AS SumOfSGSTAmount, SUM("
					+ strPartR + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				strPart1 += strPartV;

				strPart1 += " FROM " + strPartQ + " INNER JOIN " + strPartR
					+ " ON " + strPartQ + ".TransHeadNumber = " + strPartR
					+ ".TransHeadNumber ";

				strPart1 += "GROUP BY " + strPartQ + ".TransHeadNumber, "
					+ strPartQ + ".TransactionDate ";
				// The date limit is applied here on the grouped header date. This cuts rows before
				// the outer grouping, which applies the same range again.
				strPart1 += "HAVING (" + strPartQ + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate
					+ " AND " + chrDate + boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";

				strPart2 = "UNION ALL ";
				strPart2 += "SELECT " + strPartQ + ".TransHeadNumber, SUM("
					+ strPartS + ".ItemQuantity) AS SumOfItemQuantity, SUM("
					+ strPartS + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
					+ strPartS + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM("
					+ strPartS + ".ItemKFCAmount) AS SumOfKFCAmount, SUM("
					+ strPartS + ".ItemCessAmount) AS SumOfCessAmount, SUM("
					+ strPartS + ".AddCessAmount) AS SumOfAddCessAmount, SUM("
					+ strPartS + ".CGSTAmount) AS SumOfCGSTAmount, SUM("
					+ strPartS + ".IGSTAmount) AS SumOfIGSTAmount, SUM("
					+ strPartS + ".SGSTAmount) AS SumOfSGSTAmount, SUM("
					+ strPartS + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				strPart2 += strPartW;

				strPart2 += " FROM " + strPartQ + " INNER JOIN " + strPartS
					+ " ON " + strPartQ + ".TransHeadNumber = "
					+ strPartS + ".TransHeadNumber ";

				strPart2 += "GROUP BY " + strPartQ + ".TransHeadNumber, "
					+ strPartQ + ".TransactionDate ";
				strPart2 += "HAVING (" + strPartQ + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString(
					"dd/MMM/yyyy") + chrDate
					+ " AND " + chrDate + boRptBasic.ReportStopDate.ToString(
					"dd/MMM/yyyy") + chrDate + ") ";

				strQueryMain += strPart1;
				strQueryMain += strPart2;
				// An invoice with both goods and services matches two SalesDetails rows. The outer
				// SUMs add them together.
				strQueryMain += ") AS SalesDetails ON " + strPartQ + ".TransHeadNumber = SalesDetails.TransHeadNumber) ";
				strQueryMain += "INNER JOIN MstrSeries ON "	+ strPartQ + ".SeriesNumber = MstrSeries.SeriesNumber) ";

				// Where Clause

				strPartX = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				// A LocationNumber of 0 means no location filter, so all locations are included.
				if(BOGlobal.LocationNumber != 0)
				{
					strPartX += "AND (" + strPartQ + ".LocationNumber = "
						+ BOGlobal.LocationNumber + ") ";
				}
				// Registered business means a GST number that is not blank after trimming.
				// Unregistered means a blank one. Any other group type applies no filter.
				if(boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
				{
					strPartX += "AND (LTRIM(RTRIM(" + strPartQ
						+ ".GSTNumber)) <> '') ";
				}
				else if(boRptBasic.GroupTypeNumber ==
					(long)BOL.eTaxCategory.B2C_Non_GSTIN)
				{
					strPartX += "AND (LTRIM(RTRIM(" + strPartQ
						+ ".GSTNumber)) = '') ";
				}

				// Home state compares the invoice state with the company state in
				// BOGlobal.StateNumber. Other state includes everything else.
				if(boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
				{
					strPartX += "AND (" + strPartQ + ".StateNumber = "
						+ BOGlobal.StateNumber + ") ";
				}
				else if(boRptBasic.GroupKeyNumber ==
					(long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
				{
					strPartX += "AND (" + strPartQ + ".StateNumber <> "
						+ BOGlobal.StateNumber + ") ";
				}

				// One output row per series and date. MIN and MAX of TransactionNumber give the
				// first and last invoice number in that group.
				strPartY = "GROUP BY MstrSeries.SeriesName, "
					+ strPartQ + ".TransactionDate ";
				strPartY += "HAVING (" + strPartQ + ".TransactionDate BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
					+ chrDate + " AND " + chrDate 
					+ boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ")";

				strPartZ = "ORDER BY MstrSeries.SeriesName, "
					+ strPartQ + ".TransactionDate ";
				strQuery += strQueryMain + strPartX + strPartY + strPartZ;

				dtbMain = BLDataAccess.ExecuteDataQuery(strQuery);

				return dtbMain;
			}
			catch(Exception ex)
			{
				ex.Equals(null);
				return null;
			}
		}

		/// <summary>
		/// Chooses the invoice-wise query and report file from ReportKeyNumber. An unknown key
		/// returns an empty table, and an exception returns null.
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

						// Goods and services together use the split query that unions both detail
						// tables. Any other filter uses the single-table split.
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
		/// Lists one row per invoice with header fields and summed detail tax amounts. Returns null
		/// on any exception.
		/// </summary>
		private DataTable ReportTaxInvoiceSimple(BOReportBasic boRptBasic)
		{
			string strQueryStart = "";
			string strPartTCS = "";
			string strPartDoc = "";
			string strQueryMain = "";
			string strQueryDS = "";
			string strQueryFilter = "";
			string strQueryGroup = "";
			string strPartQ = "";
			string strPartR = "";
			string strPartS = "";
			string strDateName = "TransactionDate";
			DataTable dtbInput = new DataTable();
			try
			{
				AssignReportTables(boRptBasic.ReportTypeNumber, ref strPartQ, 
					ref strPartR, ref strPartS);

				if(boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
				{
					strPartR = strPartS;
				}


				// Query Start Other than TCS
				strPartTCS = "0 AS TCSAmount";
				// On SQL Server the invoice number is built as series name, a hyphen, and the
				// number cast to text. The MDB form below uses & instead.
				strPartDoc = "(MstrSeries.SeriesName + '-' + CAST("
					+ strPartQ + ".TransactionNumber AS varchar(20)))";
				if(BLDataAccess.IsMDBEngine == true)
				{
					strPartDoc = "(MstrSeries.SeriesName & '-' & "
						+ strPartQ + ".TransactionNumber)";
				}

				// Type 101 shows its own document number and date in place of the series-based
				// number and transaction date.
				if(boRptBasic.ReportTypeNumber == 101)
				{
					strPartDoc = "DocumentNumber";
					strDateName = "DocumentDate";
				}

				// Override if TCS to be included in Doc Amount
				if(boRptBasic.ReportTypeNumber == 101
					|| boRptBasic.ReportTypeNumber == 104)
				{
					strPartTCS = strPartQ + ".TCSAmount";
				}

				// Header columns sit next to SUM aggregates, so each one must also appear in
				// strQueryGroup, or the query fails.
				strQueryStart = "SELECT " + strPartQ + ".TransHeadNumber, "
					+ strPartDoc + " AS InvoiceNumber, "
					+ strPartQ + "." + strDateName + " AS TransactionDate, "
					+ strPartQ + ".GSTNumber, "
					+ strPartQ + ".CustomerName, "
					+ "(MstrStateCode.StateCode + '-' + MstrStateCode.StateName)"
					+ " AS CustomerState, "
					+ strPartQ + ".DiscountAmount, "
					+ strPartQ + ".RoundOffAmount, "
					+ strPartQ + ".TransactionAmount, "
					+ strPartTCS + ", "
					+ "SUM(" + strPartR + ".ItemQuantity) AS SumOfItemQuantity, "
					+ "SUM(" + strPartR + ".ItemNetAmount) AS SumOfItemNetAmount, "
					+ "SUM(" + strPartR + ".SalesTaxAmount) AS SumOfSalesTaxAmount, "
					+ "SUM(" + strPartR + ".ItemCessAmount) AS SumOfCessAmount, "
					+ "SUM(" + strPartR + ".AddCessAmount) AS SumOfAddCessAmount, "
					+ "SUM(" + strPartR + ".ItemKFCAmount) AS SumOfKFCAmount, "
					+ "SUM(" + strPartR + ".CGSTAmount) AS SumOfCGSTAmount, "
					+ "SUM(" + strPartR + ".IGSTAmount) AS SumOfIGSTAmount, "
					+ "SUM(" + strPartR + ".SGSTAmount) AS SumOfSGSTAmount, "
					+ "SUM(" + strPartR + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

				// Query Main
				strQueryMain = "FROM (((" + strPartQ + " INNER JOIN MstrSeries ON "
					+ strPartQ + ".SeriesNumber = MstrSeries.SeriesNumber) "
					+ "INNER JOIN " + strPartR + " ON " + strPartQ + ".TransHeadNumber = "
					+ strPartR + ".TransHeadNumber) "
					+ "LEFT OUTER JOIN MstrStateCode ON "
					+ strPartQ + ".StateNumber = MstrStateCode.StateNumber) ";

				// Query Where Clause
				strQueryFilter = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
				if(BOGlobal.LocationNumber != 0)
				{
					strQueryFilter += "AND (" + strPartQ + ".LocationNumber = "
						+ BOGlobal.LocationNumber + ") ";
				}
				if(boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
				{
					strQueryFilter += "AND (LTRIM(RTRIM(" + strPartQ
						+ ".GSTNumber)) <> '') ";
				}
				else if(boRptBasic.GroupTypeNumber ==
					(long)BOL.eTaxCategory.B2C_Non_GSTIN)
				{
					strQueryFilter += "AND (LTRIM(RTRIM(" + strPartQ
						+ ".GSTNumber)) = '') ";
				}

				if(boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
				{
					strQueryFilter += "AND (" + strPartQ + ".StateNumber = "
						+ BOGlobal.StateNumber + ") ";
				}
				else if(boRptBasic.GroupKeyNumber ==
					(long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
				{
					strQueryFilter += "AND (" + strPartQ + ".StateNumber <> "
						+ BOGlobal.StateNumber + ") ";
				}

				// Query Group By
				strQueryGroup = "GROUP BY " + strPartQ + ".TransHeadNumber, "
					+ strPartDoc + ", "
					+ strPartQ + "." + strDateName + ", "
					+ strPartQ + ".GSTNumber, "
					+ strPartQ + ".CustomerName, "
					+ "MstrStateCode.StateCode + '-' + MstrStateCode.StateName, "
					+ strPartQ + ".DiscountAmount, "
					+ strPartQ + ".RoundOffAmount, "
					+ strPartQ + ".TransactionAmount ";

				// Override if TCS to be included in Doc Amount
				if(boRptBasic.ReportTypeNumber == 101
					|| boRptBasic.ReportTypeNumber == 104)
				{
					// TCSAmount is grouped only when it is selected, which keeps GROUP BY in step
					// with the select list above.
					strQueryGroup += ","
						+ strPartQ + ".TCSAmount ";
				}

				// Query Date Range
				strQueryDS = "HAVING ("
					+ strPartQ + "." + strDateName + " BETWEEN "
					+ chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
					+ chrDate + " AND " + chrDate
					+ boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
					+ chrDate + ")";

				strQueryDS += " ORDER BY " + strPartQ + ".TransHeadNumber";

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
