/*
 * Builds report tables: a ledger statement for one cost centre, customer or member; a list of one
 * ledger's invoices for the year with what is still unpaid; and a fund flow listing of ledger
 * movements. Each method builds a SQL string from the BOReportBasic parameters and BOGlobal
 * settings and runs it through BLDataAccess.ExecuteDataQuery. Most of them then copy
 * BLDataAccess.objErr into the shared objErr field. The two ledger methods also add opening and
 * closing rows and a running balance column in memory. Dates are written as dd/MMM/yyyy between
 * chrDate delimiters, and every method returns null when it catches an exception.
 */
using System;
using System.Data;
using BasicTools;
using Accounts;
using GeneralTools;
using GeneralTools.BOL;
using DataAccess;
using DataAccess.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using Accounts.BOL;
using TransTools.BOL;
using System.Linq;
using System.Data.OleDb;
using System.Collections.Generic;
using BasicTools.BLL;

namespace Accounts.DAL
{
	public partial class DAReportAccounts
	{
		/// <summary>
		/// Builds a cost-centre ledger from AccTransaction, where rows booked to the cost centre
		/// are debits and rows headed to it are credits. It then adds opening and closing rows and
		/// a running BalanceAmount column, and returns null on any exception.
		/// </summary>
		DataTable ShowCostCentreLedger_Old(BOReportBasic boRptBasic)
		{
			int i;
			string sqlString = "";
			double debitOpening = 0;
			double creditOpening = 0;
			double balanceAmount = 0;
			string strBalanceAmount = "";
			long keyNumber = 0;
			string strDateField = "";
			DataRow xRow;
			DataTable dtbl = new DataTable();
			DataTable dtblOpening = new DataTable();

			try
			{
				keyNumber = boRptBasic.ReportKeyNumber;
				// The date used by every filter depends on settings: by default the reconcile date
				// falling back to the transaction date, only the transaction date on the MDB
				// engine, and only the reconcile date when bank reconciliation is on. The
				// BankReconcile check comes last, so it wins over the engine check.
				strDateField = "ISNULL(ReconcileDate, TransactionDate)";
				if (BLDataAccess.IsMDBEngine)
					strDateField = "TransactionDate";
				if (BOSettingAccounts.BankReconcile)
					strDateField = "ReconcileDate";

				// The summary report type skips the opening balance completely, so its table
				// starts straight at the first transaction.
				if (boRptBasic.ReportTypeNumber != (byte)eRptCostCentre.Cost_Centre_Summary)
				{
					TimeSpan tsOpening = boRptBasic.ReportStartDate - BOGlobal.DateYearStart;
					// Opening movement is only summed when the report starts after the year start;
					// otherwise both opening values stay 0 and the netting below yields a zero
					// opening row.
					if (tsOpening.Days > 0)
					{
						// An outer SUM with no GROUP BY returns exactly one row even when the
						// inner union is empty, which is why Rows[0] is read without a check.
						sqlString = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
						sqlString = sqlString + "FROM( ";
						sqlString = sqlString + "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
						sqlString = sqlString + "FROM AccTransaction ";
						sqlString = sqlString + "WHERE (CostCentreNumberBook = " + keyNumber + ") AND (" + strDateField + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDateField + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
						sqlString = sqlString + "GROUP BY CostCentreNumberBook ";
						sqlString = sqlString + "UNION ALL ";
						sqlString = sqlString + "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
						sqlString = sqlString + "FROM AccTransaction ";
						sqlString = sqlString + "WHERE (CostCentreNumberHead = " + keyNumber + ") AND (" + strDateField + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDateField + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
						sqlString = sqlString + "GROUP BY CostCentreNumberHead ";
						sqlString = sqlString + ") AS LedgerOpening; ";
						dtblOpening = BLDataAccess.ExecuteDataQuery(sqlString);
						objErr = BLDataAccess.objErr;
						debitOpening = BLCommon.UnboxDouble(dtblOpening.Rows[0]["DebitOpening"].ToString());
						creditOpening = BLCommon.UnboxDouble(dtblOpening.Rows[0]["CreditOpening"].ToString());
					}

					// Nets the two sides so only one carries a value: debit 500 and credit 200
					// become debit 300 and credit 0, and equal sides give 0 on both.
					if (debitOpening > creditOpening)
					{
						debitOpening = debitOpening - creditOpening;
						creditOpening = 0;
					}
					else
					{
						creditOpening = creditOpening - debitOpening;
						debitOpening = 0;
					}
				}

				sqlString = "SELECT LedgerTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, LedgerTransaction.TransDate, LedgerTransaction.LedgerNumber, MstrLedger.LedgerName AS LedgerName, LedgerTransaction.TransactionRemarks AS TransNarration, LedgerTransaction.DebitAmount, LedgerTransaction.CreditAmount ";
				sqlString = sqlString + "FROM ( ";
				sqlString = sqlString + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDateField + " AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
				sqlString = sqlString + "FROM AccTransaction ";
				sqlString = sqlString + "WHERE (CostCentreNumberBook = " + keyNumber + ") AND (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				sqlString = sqlString + "UNION ALL ";
				sqlString = sqlString + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDateField + " AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
				sqlString = sqlString + "FROM AccTransaction ";
				sqlString = sqlString + "WHERE (CostCentreNumberHead = " + keyNumber + ") AND (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				sqlString = sqlString + ") AS LedgerTransaction INNER JOIN MstrLedger ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber ";
				// Within one date and voucher, sorting by CreditAmount ascending puts the debit
				// legs (credit 0) before the credit legs.
				sqlString = sqlString + "ORDER BY LedgerTransaction.TransDate, LedgerTransaction.AccTransNumber, LedgerTransaction.CreditAmount ";
				dtbl = BLDataAccess.ExecuteDataQuery(sqlString);
				objErr = BLDataAccess.objErr;

				if (boRptBasic.ReportTypeNumber != (byte)eRptCostCentre.Cost_Centre_Summary)
				{
					// The opening row is dated at the year start even when the report starts
					// later, and it is inserted at position 0 so the running balance starts from
					// it.
					xRow = dtbl.NewRow();
					xRow["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
					xRow["LedgerName"] = "Opening Balance";
					xRow["CreditAmount"] = Math.Round(creditOpening, 4);
					xRow["DebitAmount"] = Math.Round(debitOpening, 4);
					dtbl.Rows.InsertAt(xRow, 0);
				}

				// The closing row goes on the opposite side of the net total so the debit and
				// credit columns balance. With opening debit 300, a debit of 100 and a credit of
				// 50, the sums are 400 and 50, so the closing row gets credit 350 and debit 0.
				debitOpening = BLCommon.UnboxDouble(dtbl.Compute("SUM(DebitAmount)", ""));
				creditOpening = BLCommon.UnboxDouble(dtbl.Compute("SUM(CreditAmount)", ""));
				if (debitOpening > creditOpening)
				{
					creditOpening = debitOpening - creditOpening;
					debitOpening = 0;
				}
				else
				{
					debitOpening = creditOpening - debitOpening;
					creditOpening = 0;
				}

				xRow = dtbl.NewRow();
				xRow["TransDate"] = boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy");
				xRow["LedgerName"] = "Closing Balance";
				xRow["CreditAmount"] = Math.Round(creditOpening, 4);
				xRow["DebitAmount"] = Math.Round(debitOpening, 4);
				dtbl.Rows.Add(xRow);

				// BalanceAmount is a text column. The first row gets a 0.00-formatted number,
				// middle rows get the rounded balance converted to text, and the last row gets a
				// Dr, Cr or Nil label.
				dtbl.Columns.Add("BalanceAmount", typeof(string));
				if (dtbl.Rows.Count > 0)
				{
					balanceAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["DebitAmount"]);
					balanceAmount = balanceAmount - BLCommon.UnboxDouble(dtbl.Rows[0]["CreditAmount"]);
					dtbl.Rows[0]["BalanceAmount"] = Math.Round(balanceAmount, 4).ToString("0.00");

					// The loop stops before the last row, which is the closing row just added, so
					// its amounts never enter the running balance. With the example above, the
					// balances run 300, 400, 350 and the last row reads 350.00 Dr.
					for (i = 1; i < dtbl.Rows.Count - 1; i++)
					{
						balanceAmount = balanceAmount + BLCommon.UnboxDouble(dtbl.Rows[i]["DebitAmount"]);
						balanceAmount = balanceAmount - BLCommon.UnboxDouble(dtbl.Rows[i]["CreditAmount"]);
						dtbl.Rows[i]["BalanceAmount"] = Math.Round(balanceAmount, 4);
					}

					strBalanceAmount = Math.Round(balanceAmount, 4).ToString("0.00");
					// A positive balance means the debits exceed the credits and a negative one
					// the reverse; the minus sign stays in the text, so -20 shows as -20.00 Cr.
					if (balanceAmount == 0)
						strBalanceAmount = "Nil";
					else if (balanceAmount > 0)
						strBalanceAmount = strBalanceAmount + " Dr";
					else
						strBalanceAmount = strBalanceAmount + " Cr";
					i = dtbl.Rows.Count - 1;
					dtbl.Rows[i]["BalanceAmount"] = strBalanceAmount;
				}
				return dtbl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Builds a ledger statement for a cost centre, customer or member, chosen by the report
		/// number, from AccTransDetails and the matching opening table. The opening, closing and
		/// running balance steps follow the same pattern as ShowCostCentreLedger_Old.
		/// </summary>
		DataTable ShowCostCentreLedger(BOReportBasic boRptBasic)
		{
			int i;
			byte reportNumber = 0;
			string sqlString = "";
			double debitOpening = 0;
			double creditOpening = 0;
			double balanceAmount = 0;
			string strBalanceAmount = "";
			long keyNumber = 0;
			string strDateField = "";
			DataRow xRow;
			DataTable dtbl = new DataTable();
			DataTable dtblOpening = new DataTable();

			try
			{
				reportNumber = (byte)boRptBasic.ReportNumber;
				keyNumber = boRptBasic.ReportKeyNumber;
				// A report number of 0 is treated as the cost-centre ledger, so a caller that only
				// sets ReportKeyNumber gets that report.
				if (reportNumber == 0)
					reportNumber = (byte)ReportNumbers.CostCentreLedger;
				// Same date-field choice as the older method, qualified with AccTransDetails
				// because the main query joins a master table.
				strDateField = "ISNULL(AccTransDetails.ReconcileDate, AccTransDetails.TransactionDate)";
				if (BLDataAccess.IsMDBEngine)
					strDateField = "AccTransDetails.TransactionDate";
				if (BOSettingAccounts.BankReconcile)
					strDateField = "AccTransDetails.ReconcileDate";

				if (boRptBasic.ReportTypeNumber != (byte)eRptCostCentre.Cost_Centre_Summary)
				{
					// The opening balance adds the stored year opening from the matching opening
					// table to the detail movement from the year start up to, but not including,
					// the report start date; that movement is only added when the report starts
					// after the year start.
					sqlString = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
					sqlString = sqlString + "FROM( ";
					sqlString = sqlString + "SELECT DebitAmount, CreditAmount ";
					if (reportNumber == (byte)ReportNumbers.CustomerLedger)
					{
						sqlString = sqlString + "FROM TransCustomerOpening ";
						sqlString = sqlString + "WHERE (CustomerNumber = " + keyNumber + ") ";
					}
					else if (reportNumber == (byte)ReportNumbers.MemberLedger)
					{
						sqlString = sqlString + "FROM TransMemberOpening ";
						sqlString = sqlString + "WHERE (MemberNumber = " + keyNumber + ") ";
					}
					else if (reportNumber == (byte)ReportNumbers.CostCentreLedger)
					{
						sqlString = sqlString + "FROM TransCostCentreOpening ";
						sqlString = sqlString + "WHERE (CostCentreNumber = " + keyNumber + ") ";
					}
					// The year filter always applies; the location filter applies only when a
					// location is selected, and a LocationNumber of 0 means all locations.
					sqlString = sqlString + "AND (YearNumber = " + BOGlobal.YearNumber + ") ";
					if (BOGlobal.LocationNumber != 0)
						sqlString = sqlString + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

					TimeSpan tsOpening = boRptBasic.ReportStartDate - BOGlobal.DateYearStart;
					if (tsOpening.Days > 0)
					{
						// The movement rows alias LedgerDebitAmount and LedgerCreditAmount to the
						// opening table's column names, so the outer SUMs cover both parts of the
						// union.
						sqlString = sqlString + "UNION ALL ";
						sqlString = sqlString + "SELECT LedgerDebitAmount AS DebitAmount, LedgerCreditAmount AS CreditAmount ";
						sqlString = sqlString + "FROM AccTransDetails ";
						sqlString = sqlString + "WHERE (" + strDateField + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDateField + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
						if (reportNumber == (byte)ReportNumbers.CustomerLedger)
							sqlString = sqlString + "AND (CustomerNumber = " + keyNumber + ") ";
						else if (reportNumber == (byte)ReportNumbers.MemberLedger)
							sqlString = sqlString + "AND (MemberNumber = " + keyNumber + ") ";
						else if (reportNumber == (byte)ReportNumbers.CostCentreLedger)
							sqlString = sqlString + "AND (CostCentreNumber = " + keyNumber + ") ";
					}
					sqlString = sqlString + ")AS LedgerOpening; ";
					dtblOpening = BLDataAccess.ExecuteDataQuery(sqlString);
					objErr = BLDataAccess.objErr;
					debitOpening = BLCommon.UnboxDouble(dtblOpening.Rows[0]["DebitOpening"].ToString());
					creditOpening = BLCommon.UnboxDouble(dtblOpening.Rows[0]["CreditOpening"].ToString());

					// Unlike the older method, the netting runs for every non-summary report,
					// because the stored opening is read even when the report starts on the year
					// start day.
					if (debitOpening > creditOpening)
					{
						debitOpening = debitOpening - creditOpening;
						creditOpening = 0;
					}
					else
					{
						creditOpening = creditOpening - debitOpening;
						debitOpening = 0;
					}
				}

				sqlString = "SELECT AccTransDetails.AccTransNumber, AccTransDetails.TransHeadNumber, AccTransDetails.TransTypeNumber, " + strDateField + " AS TransDate, AccTransDetails.TransactionRemarks AS TransNarration, AccTransDetails.LedgerDebitAmount AS DebitAmount, AccTransDetails.LedgerCreditAmount AS CreditAmount, ";
				// Each report number joins its own master table to supply LedgerName, and the
				// INNER JOIN drops detail rows whose key has no master record.
				if (reportNumber == (byte)ReportNumbers.CostCentreLedger)
				{
					sqlString = sqlString + "MstrCostCentres.CostCentreName AS LedgerName ";
					sqlString = sqlString + "FROM AccTransDetails INNER JOIN MstrCostCentres ON AccTransDetails.CostCentreNumber = MstrCostCentres.CostCentreNumber ";
					sqlString = sqlString + "WHERE (AccTransDetails.CostCentreNumber = " + keyNumber + ") ";
				}
				else if (reportNumber == (byte)ReportNumbers.CustomerLedger)
				{
					sqlString = sqlString + "MstrCustomer.CustomerName AS LedgerName ";
					sqlString = sqlString + "FROM AccTransDetails INNER JOIN MstrCustomer ON AccTransDetails.CustomerNumber = MstrCustomer.CustomerNumber ";
					sqlString = sqlString + "WHERE (AccTransDetails.CustomerNumber = " + keyNumber + ") ";
				}
				else if (reportNumber == (byte)ReportNumbers.MemberLedger)
				{
					sqlString = sqlString + "MstrMember.MemberName AS LedgerName ";
					sqlString = sqlString + "FROM AccTransDetails INNER JOIN MstrMember ON AccTransDetails.MemberNumber = MstrMember.MemberNumber ";
					sqlString = sqlString + "WHERE (AccTransDetails.MemberNumber = " + keyNumber + ") ";
				}
				sqlString = sqlString + "AND (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				// Sorts by transaction date, voucher number and then credit amount, so debit lines
				// come before credit lines within one voucher.
				sqlString = sqlString + "ORDER BY AccTransDetails.TransactionDate, AccTransDetails.AccTransNumber, AccTransDetails.LedgerCreditAmount ";
				dtbl = BLDataAccess.ExecuteDataQuery(sqlString);
				objErr = BLDataAccess.objErr;

				if (boRptBasic.ReportTypeNumber != (byte)eRptCostCentre.Cost_Centre_Summary)
				{
					xRow = dtbl.NewRow();
					xRow["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
					xRow["LedgerName"] = "Opening Balance";
					xRow["CreditAmount"] = Math.Round(creditOpening, 4);
					xRow["DebitAmount"] = Math.Round(debitOpening, 4);
					dtbl.Rows.InsertAt(xRow, 0);
				}

				// As in the older method, the closing row goes on the opposite side of the net
				// total so the two columns balance.
				debitOpening = BLCommon.UnboxDouble(dtbl.Compute("SUM(DebitAmount)", ""));
				creditOpening = BLCommon.UnboxDouble(dtbl.Compute("SUM(CreditAmount)", ""));
				if (debitOpening > creditOpening)
				{
					creditOpening = debitOpening - creditOpening;
					debitOpening = 0;
				}
				else
				{
					debitOpening = creditOpening - debitOpening;
					creditOpening = 0;
				}

				xRow = dtbl.NewRow();
				xRow["TransDate"] = boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy");
				xRow["LedgerName"] = "Closing Balance";
				xRow["CreditAmount"] = Math.Round(creditOpening, 4);
				xRow["DebitAmount"] = Math.Round(debitOpening, 4);
				dtbl.Rows.Add(xRow);

				dtbl.Columns.Add("BalanceAmount", typeof(string));
				if (dtbl.Rows.Count > 0)
				{
					balanceAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["DebitAmount"]);
					balanceAmount = balanceAmount - BLCommon.UnboxDouble(dtbl.Rows[0]["CreditAmount"]);
					dtbl.Rows[0]["BalanceAmount"] = Math.Round(balanceAmount, 4).ToString("0.00");

					// The running balance skips the closing row, and the last row receives the
					// final balance as text with Dr, Cr or Nil.
					for (i = 1; i < dtbl.Rows.Count - 1; i++)
					{
						balanceAmount = balanceAmount + BLCommon.UnboxDouble(dtbl.Rows[i]["DebitAmount"]);
						balanceAmount = balanceAmount - BLCommon.UnboxDouble(dtbl.Rows[i]["CreditAmount"]);
						dtbl.Rows[i]["BalanceAmount"] = Math.Round(balanceAmount, 4);
					}

					strBalanceAmount = Math.Round(balanceAmount, 4).ToString("0.00");
					if (balanceAmount == 0)
						strBalanceAmount = "Nil";
					else if (balanceAmount > 0)
						strBalanceAmount = strBalanceAmount + " Dr";
					else
						strBalanceAmount = strBalanceAmount + " Cr";
					i = dtbl.Rows.Count - 1;
					dtbl.Rows[i]["BalanceAmount"] = strBalanceAmount;
				}
				return dtbl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Lists a ledger's invoices for the current financial year with their amount, the total
		/// already matched against each one and the remaining balance, numbered in date order. On
		/// failure it records a system error and returns null.
		/// </summary>
		DataTable ShowInvoicePending(BOReportBasic boRptBasic)
		{
			string sqlCommand = "";
			int yearNumber = 0;
			int slNumber = 1;
			int transTypeNumber = 0;
			string amountField = "";
			string ledgerField = "";
			DataTable dtbl = new DataTable();

			try
			{
				// The opening balance row is given the Sales transaction type so that it can be
				// matched like a sales invoice.
				transTypeNumber = (int)eTransTypes.Sales;
				yearNumber = BOGlobal.YearNumber;
				// For receipt entries the ledger is looked up on the head side and the opening
				// credit is used; for any other type, the book side and the opening debit are
				// used. So a ReportTypeNumber equal to ReceiptEntry reads CreditAmount from
				// TransLedgerOpening and filters AccTransaction on LedgerNumberHead.
				if (boRptBasic.ReportTypeNumber == (int)eTransTypes.ReceiptEntry)
				{
					amountField = "CreditAmount";
					ledgerField = "LedgerNumberHead";
				}
				else
				{
					amountField = "DebitAmount";
					ledgerField = "LedgerNumberBook";
				}

				sqlCommand = "SELECT 1 AS SlNumber, AccTransMatching.TransHeadNumber, AccTransMatching.TransTypeNumber, AccTransMatching.TransactionDate, AccTransMatching.LedgerNumber, AccTransMatching.TransactionRemarks, AccTransMatching.TransactionAmount, AccTransDetails.PaidAmountPrevious, ";
				// Both engine branches replace a missing paid amount with 0, so an unmatched
				// transaction shows its full amount as the balance.
				if (BLDataAccess.IsSQLEngine)
					sqlCommand = sqlCommand + "(AccTransMatching.TransactionAmount - ISNULL(AccTransDetails.PaidAmountPrevious, 0)) AS BalanceAmount ";
				else
					sqlCommand = sqlCommand + "(AccTransMatching.TransactionAmount - IIF(AccTransDetails.PaidAmountPrevious IS NULL, 0, AccTransDetails.PaidAmountPrevious)) AS BalanceAmount ";
				sqlCommand = sqlCommand + "FROM (";
				// The year's opening balance becomes a pseudo-transaction dated at the year start,
				// with the ledger number as its TransHeadNumber, so matches recorded against that
				// ledger number and the Sales type reduce it.
				sqlCommand = sqlCommand + "SELECT LedgerNumber AS TransHeadNumber, " + transTypeNumber + " AS TransTypeNumber, " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AS TransactionDate, LedgerNumber, 'Opening Balance' AS TransactionRemarks,0 AS CostCentreNumberBook, " + amountField + " AS TransactionAmount ";
				sqlCommand = sqlCommand + "FROM TransLedgerOpening ";
				sqlCommand = sqlCommand + "WHERE (YearNumber = " + yearNumber + ") AND (LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
				if (BOGlobal.LocationNumber != 0)
					sqlCommand = sqlCommand + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
				sqlCommand = sqlCommand + "UNION ALL ";
				sqlCommand = sqlCommand + "SELECT TransHeadNumber, TransTypeNumber, TransactionDate, " + ledgerField + " AS LedgerNumber, TransactionRemarks, CostCentreNumberBook, TransactionAmount ";
				sqlCommand = sqlCommand + "FROM AccTransaction ";
				// Transactions are limited to the whole financial year, not to the report dates.
				sqlCommand = sqlCommand + "WHERE (" + ledgerField + " = " + boRptBasic.ReportKeyNumber + ") AND (TransactionDate BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + chrDate + ") ";
				sqlCommand = sqlCommand + ") AS AccTransMatching ";
				// Matching amounts are summed per head number and type before the join. Several
				// partial payments against one invoice therefore give a single PaidAmountPrevious
				// and do not repeat the invoice row.
				sqlCommand = sqlCommand + "LEFT OUTER JOIN (SELECT TransHeadNumberMatch, TransTypeNumberMatch, SUM(TransactionAmount) AS PaidAmountPrevious ";
				sqlCommand = sqlCommand + "FROM TransAccMatching ";
				sqlCommand = sqlCommand + "GROUP BY TransHeadNumberMatch, TransTypeNumberMatch ";
				sqlCommand = sqlCommand + ") AS AccTransDetails ON AccTransMatching.TransTypeNumber = AccTransDetails.TransTypeNumberMatch AND AccTransMatching.TransHeadNumber = AccTransDetails.TransHeadNumberMatch ";
				// A nonzero GroupTypeNumber keeps only rows with that book-side cost centre, and
				// the opening row carries cost centre 0, so it drops out whenever this filter
				// applies.
				if (boRptBasic.GroupTypeNumber != 0)
					sqlCommand = sqlCommand + "WHERE (AccTransMatching.CostCentreNumberBook = " + boRptBasic.GroupTypeNumber + ")";
				sqlCommand = sqlCommand + "ORDER BY AccTransMatching.TransactionDate ";
				dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);

				// The query returns SlNumber as 1 on every row, and this rewrites it as 1, 2, 3 in
				// the date order returned.
				List<DataRow> listRow = dtbl.Select().ToList();
				listRow.ForEach(delegate(DataRow xRow)
				{
					xRow["SlNumber"] = slNumber;
					slNumber++;
				});

				return dtbl;
			}
			catch (Exception Ex)
			{
				// Records the failure as ERROR_SYSTEM with the exception message; the null return
				// tells the caller that no table was built.
				objErr.SetError(BOError.ERROR_SYSTEM, "DAAccTransMatching : ShowVoucherMatching", Ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Lists movements between the report dates for ledgers in groups 11 and 12, with ledger
		/// and type names attached. Each transaction appears as a debit on its book ledger and as a
		/// credit on its head ledger.
		/// </summary>
		DataTable ShowFundFlow(BOReportBasic boRptBasic)
		{
			string sqlCommand = "";
			string strDateField = "";
			DataTable dtbl = new DataTable();
			
			try
			{
				// Same date-field selection rule as the ledger reports.
				strDateField = "ISNULL(AccTransaction.ReconcileDate, AccTransaction.TransactionDate)";
				if (BLDataAccess.IsMDBEngine)
					strDateField = "AccTransaction.TransactionDate";
				if (BOSettingAccounts.BankReconcile)
					strDateField = "AccTransaction.ReconcileDate";

				sqlCommand = "SELECT AccountBook.TransTypeNumber, AccountBook.TransHeadNumber, ConfigTransType.TransTypeName, AccountBook.TransactionDate, AccountBook.LedgerBook, MstrLedger.LedgerName AS LedgerNameBook, AccountBook.LedgerHead, MstrLedgerHead.LedgerName AS LedgerNameHead, AccountBook.TransactionRemarks, AccountBook.DebitAmount, AccountBook.CreditAmount ";
				sqlCommand = sqlCommand + "FROM ((((";
				// This first half emits the debit leg keyed on the book ledger. The second half
				// swaps book and head so the credit leg is keyed on the head ledger, and the outer
				// query treats LedgerBook as the ledger being reported.
				sqlCommand = sqlCommand + "SELECT TransTypeNumber, TransHeadNumber, TransactionDate, LedgerNumberBook AS LedgerBook, LedgerNumberHead AS LedgerHead, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
				sqlCommand = sqlCommand + "FROM AccTransaction ";
				sqlCommand = sqlCommand + "WHERE (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BOGlobal.LocationNumber != 0)
					sqlCommand = sqlCommand + "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") ";
				sqlCommand = sqlCommand + "UNION ALL ";
				sqlCommand = sqlCommand + "SELECT TransTypeNumber, TransHeadNumber, TransactionDate, LedgerNumberHead AS LedgerBook, LedgerNumberBook AS LedgerHead, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
				sqlCommand = sqlCommand + "FROM AccTransaction ";
				sqlCommand = sqlCommand + "WHERE (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BOGlobal.LocationNumber != 0)
					sqlCommand = sqlCommand + "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") ";
				// Each join sits in its own parentheses, the form the MDB engine needs for several
				// joins. The inner join on MstrLedger drops legs whose ledger has no master
				// record, while a missing type name or head ledger only leaves a null.
				sqlCommand = sqlCommand + ") AS AccountBook INNER JOIN MstrLedger ON AccountBook.LedgerBook = MstrLedger.LedgerNumber) LEFT OUTER JOIN ConfigTransType ON AccountBook.TransTypeNumber = ConfigTransType.TransTypeNumber) LEFT OUTER JOIN MstrLedger AS MstrLedgerHead ON AccountBook.LedgerHead = MstrLedgerHead.LedgerNumber) ";
				// Contra entries are left out, and only legs whose reported ledger belongs to
				// group 11 or 12 remain.
				sqlCommand = sqlCommand + "WHERE (AccountBook.TransTypeNumber <> " + (int)eTransTypes.ContraEntry + ") AND ((MstrLedger.LedgerGroupNumber = 11) OR (MstrLedger.LedgerGroupNumber = 12)) ";
				// Here ReportTypeNumber picks a single book ledger and ReportKeyNumber a single
				// counter ledger; 0 in either means no filter.
				if (boRptBasic.ReportTypeNumber != 0)
					sqlCommand = sqlCommand + "AND (AccountBook.LedgerBook = " + boRptBasic.ReportTypeNumber + ")";
				if (boRptBasic.ReportKeyNumber != 0)
					sqlCommand = sqlCommand + "AND (AccountBook.LedgerHead = " + boRptBasic.ReportKeyNumber + ")";
				// Within one date, credit legs (debit 0) sort before debit legs.
				sqlCommand = sqlCommand + "ORDER BY AccountBook.TransactionDate, AccountBook.DebitAmount";
				dtbl = BLDataAccess.ExecuteDataQuery(sqlCommand);
				objErr = BLDataAccess.objErr;
				return dtbl;
			}
			catch (Exception Ex)
			{
				objErr.SetError(BOError.ERROR_SYSTEM, "ShowFundFlow", Ex.Message);
				return null;
			}
		}
	}
}
