/*
 * Reads transactions for import from a source database through BLExtraAccess, with one SQL query
 * per kind: account vouchers, physical stock heads, purchase, sales and quotation heads, and the
 * lines of a given head. Each query renames source columns to the names of the result set and adds
 * AccIncrement to every source account number. Where DateCondition is set, a query keeps only rows
 * between ImportDateStart and ImportDateStop. ReadDetailsTransaction takes a head number, like
 * those the head queries return, together with a type code. Any exception yields null.
 */
using BasicTools.BOL;
using ExtraAccess.BLL;
using System;
using System.Data;
namespace Inventory.DAL
{
	public class DAImportTransBranefen : DAImportTransaction
	{
		/// <summary>
		/// Combines two voucher kinds into one result. Rows with TransTypeNumber 22 are labelled
		/// 'RV' and rows with 23 are labelled 'PV', both with SeriesNumber 1 and an empty cheque
		/// number and cheque date.
		/// </summary>
		public override DataTable ReadTransAccounts(string strTransTypes = "")
		{
			string strQuery = "";
			try
			{
				strQuery = "SELECT AccTransNumber, TransType, SeriesNumber, TransNumber, Narration, TransDate, ChqPassedDate, AccountNumber, BookNumber, DebitAmount, CreditAmount, '' AS ChequeNumber, '' AS ChequeDate ";
				// For 'RV' rows the credit account becomes AccountNumber, the debit account
				// becomes BookNumber, and the amount goes to DebitAmount. With AccIncrement 1000,
				// credit account 5 would read as 1005.
				strQuery += "FROM (SELECT acc.TransAccHead.TransAccHeadNumber AS AccTransNumber, 'RV' AS TransType, 1 AS SeriesNumber, acc.TransAccHead.TransHeadNumber AS TransNumber, acc.TransAccDetails.DebitNarration AS Narration, acc.TransAccDetails.TransactionDate AS TransDate, acc.TransAccDetails.ReconciliationDate AS ChqPassedDate, (acc.TransAccDetails.AccHeadNumberCredit + " + AccIncrement + ") AS AccountNumber, (acc.TransAccDetails.AccHeadNumberDebit + " + AccIncrement + ") AS BookNumber, acc.TransAccDetails.TransAmount AS DebitAmount, 0 AS CreditAmount ";
				strQuery += "FROM acc.TransAccHead INNER JOIN acc.TransAccDetails ON acc.TransAccHead.TransAccHeadNumber = acc.TransAccDetails.TransAccHeadNumber ";
				strQuery += "WHERE (acc.TransAccHead.TransTypeNumber = 22) ";
				strQuery += "UNION ALL ";
				// 'PV' rows swap the roles: the debit account becomes AccountNumber, the credit
				// account becomes BookNumber, and the amount goes to CreditAmount. This keeps one
				// column layout for both sides of the UNION ALL.
				strQuery = strQuery + "SELECT acc.TransAccHead.TransAccHeadNumber AS AccTransNumber, 'PV' AS TransType, 1 AS SeriesNumber, acc.TransAccHead.TransHeadNumber AS TransNumber, acc.TransAccDetails.DebitNarration AS Narration, acc.TransAccDetails.TransactionDate AS TransDate, acc.TransAccDetails.ReconciliationDate AS ChqPassedDate, (acc.TransAccDetails.AccHeadNumberDebit + " + AccIncrement + ") AS AccountNumber, (acc.TransAccDetails.AccHeadNumberCredit + " + AccIncrement + ") AS BookNumber, 0 AS DebitAmount, acc.TransAccDetails.TransAmount AS CreditAmount ";
				strQuery += "FROM acc.TransAccHead INNER JOIN acc.TransAccDetails ON acc.TransAccHead.TransAccHeadNumber = acc.TransAccDetails.TransAccHeadNumber ";
				strQuery += "WHERE (acc.TransAccHead.TransTypeNumber = 23) ";
				// The union is wrapped as a derived table so that the date filter and ordering
				// below apply to both kinds at once, using the aliased TransDate.
				strQuery += ") AS TransAccounts ";
				if (DateCondition)
				{
					// BETWEEN includes both ends. The dates are written as text in day,
					// abbreviated month name, four-digit year form, and the month name comes from
					// the current culture, so the server has to be able to parse that text.
					strQuery = strQuery + "WHERE (TransDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				// Sorting by TransType puts all 'PV' rows before 'RV' rows, then orders by date
				// and number.
				strQuery += "ORDER BY TransType, TransDate, TransNumber ";
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Lists physical stock heads for the current BOGlobal.YearNumber only. Unlike the other
		/// head queries, it applies no date range and offsets no account number.
		/// </summary>
		public override DataTable ReadStockPhysical()
		{
			string strQuery = "";
			try
			{
				strQuery = "SELECT TransHeadNumber, TransactionDate, SeriesNumber, TransactionNumber, ClientName, TransactionAmount ";
				strQuery += "FROM TransPhysicalStockHead ";
				strQuery = strQuery + "WHERE (YearNumber = " + BOGlobal.YearNumber + ")";
				strQuery += "ORDER BY TransHeadNumber";
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Reads purchase heads. The LEFT OUTER JOIN keeps heads that have no reference row; for
		/// those heads, AccountNumberClient and AreaCodeNumber come back null, because adding
		/// AccIncrement to a SQL null stays null.
		/// </summary>
		public override DataTable ReadPurchaseTransaction()
		{
			string strQuery = "";
			try
			{
				strQuery = "SELECT inv.TransPurchaseHead.TransHeadNumber, inv.TransPurchaseHead.TransactionDate, inv.TransPurchaseHead.SeriesNumber, inv.TransPurchaseHead.TransactionNumber, inv.TransPurchaseHead.TransDiscRate, (inv.TransPurchaseHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransPurchaseHead.TransDiscAmount, inv.TransPurchaseHead.TransSplDiscRate, inv.TransPurchaseHead.TransSplDiscAmount, inv.TransPurchaseHead.TransactionAmount, inv.TransPurchaseHead.GSTNumber, inv.TransPurchaseHead.StateNumber, inv.TransPurchaseHead.AccountTypeNumber AS AccountType, inv.TransPurchaseHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				// Several columns are renamed for the result, for example TransOtherExpense as
				// TransCoolyAmount and DeliveryAddress as ClientPlace. DeliveryTerms is always an
				// empty string because no source column feeds it.
				strQuery += "inv.TransPurchaseHead.CustomerName AS ClientName, inv.TransPurchaseHead.CustomerAddress AS ClientAddress, inv.TransPurchaseHead.CustomerPhone AS ClientPhone, inv.TransPurchaseHead.DeliveryAddress AS ClientPlace, inv.TransPurchaseHead.RoundOffAmount AS TransRoundOffAmount, inv.TransPurchaseHead.DocumentNumber AS DespatchDocNumber, inv.TransPurchaseHead.DocumentDate AS DespatchDocDate, inv.TransPurchaseHead.TCSAmount, inv.TransPurchaseHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransPurchaseHead.TransFreightAmount, inv.TransPurchaseHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				strQuery += "FROM inv.TransPurchaseHead LEFT OUTER JOIN inv.TransPurchaseHeadRefrence ON inv.TransPurchaseHead.TransHeadNumber = inv.TransPurchaseHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					// Filters on the head's TransactionDate, inclusive at both ends, using the
					// same text date form as ReadTransAccounts.
					strQuery = strQuery + "WHERE (inv.TransPurchaseHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				strQuery += "ORDER BY inv.TransPurchaseHead.TransHeadNumber";
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Same column layout as ReadPurchaseTransaction, read from the sales head and its
		/// reference table, so both results have identical column names and order.
		/// </summary>
		public override DataTable ReadSalesTransaction()
		{
			string strQuery = "";
			try
			{
				strQuery = "SELECT inv.TransSalesHead.TransHeadNumber, inv.TransSalesHead.TransactionDate, inv.TransSalesHead.SeriesNumber, inv.TransSalesHead.TransactionNumber, inv.TransSalesHead.TransDiscRate, (inv.TransSalesHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransSalesHead.TransDiscAmount, inv.TransSalesHead.TransSplDiscRate, inv.TransSalesHead.TransSplDiscAmount, inv.TransSalesHead.TransactionAmount, inv.TransSalesHead.GSTNumber, inv.TransSalesHead.StateNumber, inv.TransSalesHead.AccountTypeNumber AS AccountType, inv.TransSalesHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				strQuery += "inv.TransSalesHead.CustomerName AS ClientName, inv.TransSalesHead.CustomerAddress AS ClientAddress, inv.TransSalesHead.CustomerPhone AS ClientPhone, inv.TransSalesHead.DeliveryAddress AS ClientPlace, inv.TransSalesHead.RoundOffAmount AS TransRoundOffAmount, inv.TransSalesHead.DocumentNumber AS DespatchDocNumber, inv.TransSalesHead.DocumentDate AS DespatchDocDate, inv.TransSalesHead.TCSAmount, inv.TransSalesHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransSalesHead.TransFreightAmount, inv.TransSalesHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				strQuery += "FROM inv.TransSalesHead LEFT OUTER JOIN inv.TransSalesHeadRefrence ON inv.TransSalesHead.TransHeadNumber = inv.TransSalesHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					strQuery = strQuery + "WHERE (inv.TransSalesHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				strQuery += "ORDER BY inv.TransSalesHead.TransHeadNumber";
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Same layout again for quotation heads and their reference rows. Heads with no reference
		/// row still appear, with a null client account and area.
		/// </summary>
		public override DataTable ReadQuotationTransaction()
		{
			string strQuery = "";
			try
			{
				strQuery = "SELECT inv.TransQuotationHead.TransHeadNumber, inv.TransQuotationHead.TransactionDate, inv.TransQuotationHead.SeriesNumber, inv.TransQuotationHead.TransactionNumber, inv.TransQuotationHead.TransDiscRate, (inv.TransQuotationHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransQuotationHead.TransDiscAmount, inv.TransQuotationHead.TransSplDiscRate, inv.TransQuotationHead.TransSplDiscAmount, inv.TransQuotationHead.TransactionAmount, inv.TransQuotationHead.GSTNumber, inv.TransQuotationHead.StateNumber, inv.TransQuotationHead.AccountTypeNumber AS AccountType, inv.TransQuotationHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				strQuery += "inv.TransQuotationHead.CustomerName AS ClientName, inv.TransQuotationHead.CustomerAddress AS ClientAddress, inv.TransQuotationHead.CustomerPhone AS ClientPhone, inv.TransQuotationHead.DeliveryAddress AS ClientPlace, inv.TransQuotationHead.RoundOffAmount AS TransRoundOffAmount, inv.TransQuotationHead.DocumentNumber AS DespatchDocNumber, inv.TransQuotationHead.DocumentDate AS DespatchDocDate, inv.TransQuotationHead.TCSAmount, inv.TransQuotationHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransQuotationHead.TransFreightAmount, inv.TransQuotationHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				strQuery += "FROM inv.TransQuotationHead LEFT OUTER JOIN inv.TransQuotationHeadRefrence ON inv.TransQuotationHead.TransHeadNumber = inv.TransQuotationHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					strQuery = strQuery + "WHERE (inv.TransQuotationHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				strQuery += "ORDER BY inv.TransQuotationHead.TransHeadNumber";
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Reads the lines of one transaction head. The type code picks the details table, and the
		/// joined batch master supplies the item number and the expiry fields.
		/// </summary>
		public override DataTable ReadDetailsTransaction(int intTransType, long lngHeadNumber)
		{
			string strQuery = "";
			string strTableName = "";
			try
			{
				// Codes map to tables; for example, 102 gives TransSalesDetails and 107 gives
				// TransPhysicalStockDetails. A code not listed, such as 109, leaves strTableName
				// empty, so the SQL built below refers to no real table.
				switch (intTransType)
				{
				case 101:
					strTableName = "TransPurchaseDetails";
					break;
				case 102:
					strTableName = "TransSalesDetails";
					break;
				case 103:
					strTableName = "TransSalesReturnDetails";
					break;
				case 104:
					strTableName = "TransPurchReturnDetails";
					break;
				case 105:
					strTableName = "TransStockReturnDetails";
					break;
				case 106:
					strTableName = "TransStockTransferDetails";
					break;
				case 107:
					strTableName = "TransPhysicalStockDetails";
					break;
				case 108:
					strTableName = "TransStockAdjustDetails";
					break;
				case 112:
					strTableName = "TransDamageStockDetails";
					break;
				case 113:
					strTableName = "TransQuotationDetails";
					break;
				}
				// ManufactureNumber and TransDetailsNumberBatch are the constant 0, and the flood
				// cess columns are returned under the ItemExciseDuty names.
				strQuery = "SELECT inv." + strTableName + ".TransHeadNumber, inv.MstrItemBatch.ItemNumber, 0 AS ManufactureNumber, 0 AS TransDetailsNumberBatch, inv." + strTableName + ".ItemBatchNumber, inv.MstrItemBatch.BatchExpiryDate AS ItemExpiryDate, inv.MstrItemBatch.ExpiryDateInfo AS ExpiryDateDetails, inv." + strTableName + ".MaxRetailPrice, inv." + strTableName + ".ItemUnitPrice, inv." + strTableName + ".ItemNetUnitPrice, inv." + strTableName + ".ItemQuantity, inv." + strTableName + ".DiscountQuantity, inv." + strTableName + ".ItemTotalQuantity, inv." + strTableName + ".ItemGrossAmount, inv." + strTableName + ".ItemDiscRate, inv." + strTableName + ".ItemDiscAmount, inv." + strTableName + ".SpecialDiscRate, inv." + strTableName + ".SpecialDiscAmount, inv." + strTableName + ".ItemNetAmount, inv." + strTableName + ".FloodCessRate AS ItemExciseDutyRate, inv." + strTableName + ".FloodCessAmount AS ItemExciseDutyAmount, inv." + strTableName + ".ItemTotalAmount, ";
				// GSTRate and GSTAmount are returned as ItemSalesTaxRate and ItemSalesTaxAmount,
				// and ItemCostPrice is returned as ItemPurchCostAmount.
				strQuery = string.Concat(strQuery, "inv." + strTableName + ".IGSTRate, inv.", strTableName, ".IGSTAmount, inv.", strTableName, ".CGSTRate, inv.", strTableName, ".CGSTAmount, inv.", strTableName, ".SGSTRate, inv.", strTableName, ".SGSTAmount, inv.", strTableName, ".GSTRate AS ItemSalesTaxRate, inv.", strTableName, ".GSTAmount AS ItemSalesTaxAmount, inv.", strTableName, ".ItemCessRate, inv.", strTableName, ".ItemCessAmount, inv.", strTableName, ".ItemCostPrice AS ItemPurchCostAmount ");
				// The INNER JOIN drops any detail line whose ItemBatchNumber has no row in
				// MstrItemBatch.
				strQuery = string.Concat(strQuery, "FROM inv.", strTableName, " INNER JOIN inv.MstrItemBatch ON inv.", strTableName, ".ItemBatchNumber = inv.MstrItemBatch.ItemBatchNumber ");
				// lngHeadNumber is written into the SQL as a plain number; with 42 the condition
				// reads TransHeadNumber = 42.
				strQuery = string.Concat(strQuery, "WHERE (inv.", strTableName, ".TransHeadNumber = ", lngHeadNumber, ")");
				// Lines come back in TransDetailsNumber order within the head.
				strQuery = string.Concat(strQuery, "ORDER BY inv.", strTableName, ".TransDetailsNumber");
				return BLExtraAccess.ExecuteDataQuery(strQuery);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
