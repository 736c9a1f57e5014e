using BasicTools.BOL;
using ExtraAccess.BLL;
using System;
using System.Data;
namespace Inventory.DAL
{
	/// <summary>
	/// Reads vouchers, purchases, sales, quotations, physical stock and line items from the source
	/// database for import. Every read returns null on any failure, so callers must treat null
	/// differently from an empty table.
	/// </summary>
	public class DAImportTransBranefen : DAImportTransaction
	{
		/// <summary>
		/// strTransTypes is not used. Only transaction types 22 and 23 are read, as RV and PV rows,
		/// merged with UNION ALL.
		/// </summary>
		public override DataTable ReadTransAccounts(string strTransTypes = "")
		{
			string text = "";
			DataTable dataTable = new DataTable();
			try
			{
				// The cheque columns are empty literals so the row shape matches what the base
				// import expects, even though the source has no cheque data.
				text = "SELECT AccTransNumber, TransType, SeriesNumber, TransNumber, Narration, TransDate, ChqPassedDate, AccountNumber, BookNumber, DebitAmount, CreditAmount, '' AS ChequeNumber, '' AS ChequeDate ";
				// For RV rows the credit head becomes the account and the debit head becomes the
				// book, and the amount goes to DebitAmount. Both heads are shifted by
				// AccIncrement, so with an increment of 1000 a source head 5 becomes 1005.
				text += "FROM (SELECT acc.TransAccHead.TransAccHeadNumber AS AccTransNumber, 'RV' AS TransType, 1 AS SeriesNumber, acc.TransAccHead.TransHeadNumber AS TransNumber, acc.TransAccDetails.DebitNarration AS Narration, acc.TransAccDetails.TransactionDate AS TransDate, acc.TransAccDetails.ReconciliationDate AS ChqPassedDate, (acc.TransAccDetails.AccHeadNumberCredit + " + AccIncrement + ") AS AccountNumber, (acc.TransAccDetails.AccHeadNumberDebit + " + AccIncrement + ") AS BookNumber, acc.TransAccDetails.TransAmount AS DebitAmount, 0 AS CreditAmount ";
				text += "FROM acc.TransAccHead INNER JOIN acc.TransAccDetails ON acc.TransAccHead.TransAccHeadNumber = acc.TransAccDetails.TransAccHeadNumber ";
				text += "WHERE (acc.TransAccHead.TransTypeNumber = 22) ";
				text += "UNION ALL ";
				// PV mirrors RV. The debit head becomes the account, the credit head becomes the
				// book, and the amount goes to CreditAmount, so the two halves keep opposite
				// signs.
				text = text + "SELECT acc.TransAccHead.TransAccHeadNumber AS AccTransNumber, 'PV' AS TransType, 1 AS SeriesNumber, acc.TransAccHead.TransHeadNumber AS TransNumber, acc.TransAccDetails.DebitNarration AS Narration, acc.TransAccDetails.TransactionDate AS TransDate, acc.TransAccDetails.ReconciliationDate AS ChqPassedDate, (acc.TransAccDetails.AccHeadNumberDebit + " + AccIncrement + ") AS AccountNumber, (acc.TransAccDetails.AccHeadNumberCredit + " + AccIncrement + ") AS BookNumber, 0 AS DebitAmount, acc.TransAccDetails.TransAmount AS CreditAmount ";
				text += "FROM acc.TransAccHead INNER JOIN acc.TransAccDetails ON acc.TransAccHead.TransAccHeadNumber = acc.TransAccDetails.TransAccHeadNumber ";
				text += "WHERE (acc.TransAccHead.TransTypeNumber = 23) ";
				// Wrapping the union in a derived table lets a single date filter and ORDER BY
				// apply to both halves.
				text += ") AS TransAccounts ";
				if (DateCondition)
				{
					string text2 = text;
					// The dates are written as dd/MMM/yyyy text under the current culture, for
					// example 05/Mar/2021. BETWEEN includes both ends, so a stop date with no time
					// part drops rows stamped later that day.
					text = text2 + "WHERE (TransDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				// Sorting by type, then date, then number puts every RV before every PV, in
				// voucher order within each.
				text += "ORDER BY TransType, TransDate, TransNumber ";
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override DataTable ReadStockPhysical()
		{
			string text = "";
			DataTable dataTable = new DataTable();
			try
			{
				text = "SELECT TransHeadNumber, TransactionDate, SeriesNumber, TransactionNumber, ClientName, TransactionAmount ";
				text += "FROM TransPhysicalStockHead ";
				// Only the current BOGlobal.YearNumber is read, and no date range is applied here.
				// There is no space before ORDER BY, so the closing parenthesis is what separates
				// the two clauses.
				text = text + "WHERE (YearNumber = " + BOGlobal.YearNumber + ")";
				text += "ORDER BY TransHeadNumber";
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override DataTable ReadPurchaseTransaction()
		{
			string text = "";
			DataTable dataTable = new DataTable();
			try
			{
				// A LEFT OUTER JOIN keeps purchase heads that have no reference row. For those,
				// AccountNumberClient and AreaCodeNumber come back null, because null plus
				// AccIncrement is null.
				text = "SELECT inv.TransPurchaseHead.TransHeadNumber, inv.TransPurchaseHead.TransactionDate, inv.TransPurchaseHead.SeriesNumber, inv.TransPurchaseHead.TransactionNumber, inv.TransPurchaseHead.TransDiscRate, (inv.TransPurchaseHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransPurchaseHead.TransDiscAmount, inv.TransPurchaseHead.TransSplDiscRate, inv.TransPurchaseHead.TransSplDiscAmount, inv.TransPurchaseHead.TransactionAmount, inv.TransPurchaseHead.GSTNumber, inv.TransPurchaseHead.StateNumber, inv.TransPurchaseHead.AccountTypeNumber AS AccountType, inv.TransPurchaseHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				// Source column names are aliased to the names the importer expects. For example,
				// TransOtherExpense becomes TransCoolyAmount, and DeliveryTerms is always empty.
				text += "inv.TransPurchaseHead.CustomerName AS ClientName, inv.TransPurchaseHead.CustomerAddress AS ClientAddress, inv.TransPurchaseHead.CustomerPhone AS ClientPhone, inv.TransPurchaseHead.DeliveryAddress AS ClientPlace, inv.TransPurchaseHead.RoundOffAmount AS TransRoundOffAmount, inv.TransPurchaseHead.DocumentNumber AS DespatchDocNumber, inv.TransPurchaseHead.DocumentDate AS DespatchDocDate, inv.TransPurchaseHead.TCSAmount, inv.TransPurchaseHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransPurchaseHead.TransFreightAmount, inv.TransPurchaseHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				text += "FROM inv.TransPurchaseHead LEFT OUTER JOIN inv.TransPurchaseHeadRefrence ON inv.TransPurchaseHead.TransHeadNumber = inv.TransPurchaseHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					string text2 = text;
					text = text2 + "WHERE (inv.TransPurchaseHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				text += "ORDER BY inv.TransPurchaseHead.TransHeadNumber";
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override DataTable ReadSalesTransaction()
		{
			string text = "";
			DataTable dataTable = new DataTable();
			try
			{
				// Same shape and join rules as the purchase read, so the importer can handle both
				// tables the same way.
				text = "SELECT inv.TransSalesHead.TransHeadNumber, inv.TransSalesHead.TransactionDate, inv.TransSalesHead.SeriesNumber, inv.TransSalesHead.TransactionNumber, inv.TransSalesHead.TransDiscRate, (inv.TransSalesHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransSalesHead.TransDiscAmount, inv.TransSalesHead.TransSplDiscRate, inv.TransSalesHead.TransSplDiscAmount, inv.TransSalesHead.TransactionAmount, inv.TransSalesHead.GSTNumber, inv.TransSalesHead.StateNumber, inv.TransSalesHead.AccountTypeNumber AS AccountType, inv.TransSalesHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				text += "inv.TransSalesHead.CustomerName AS ClientName, inv.TransSalesHead.CustomerAddress AS ClientAddress, inv.TransSalesHead.CustomerPhone AS ClientPhone, inv.TransSalesHead.DeliveryAddress AS ClientPlace, inv.TransSalesHead.RoundOffAmount AS TransRoundOffAmount, inv.TransSalesHead.DocumentNumber AS DespatchDocNumber, inv.TransSalesHead.DocumentDate AS DespatchDocDate, inv.TransSalesHead.TCSAmount, inv.TransSalesHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransSalesHead.TransFreightAmount, inv.TransSalesHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				text += "FROM inv.TransSalesHead LEFT OUTER JOIN inv.TransSalesHeadRefrence ON inv.TransSalesHead.TransHeadNumber = inv.TransSalesHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					string text2 = text;
					text = text2 + "WHERE (inv.TransSalesHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				text += "ORDER BY inv.TransSalesHead.TransHeadNumber";
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override DataTable ReadQuotationTransaction()
		{
			string text = "";
			DataTable dataTable = new DataTable();
			try
			{
				// Same shape and join rules as the purchase read, applied to quotation heads.
				text = "SELECT inv.TransQuotationHead.TransHeadNumber, inv.TransQuotationHead.TransactionDate, inv.TransQuotationHead.SeriesNumber, inv.TransQuotationHead.TransactionNumber, inv.TransQuotationHead.TransDiscRate, (inv.TransQuotationHeadRefrence.AccHeadNumber + " + AccIncrement + ") AS AccountNumberClient, inv.TransQuotationHead.TransDiscAmount, inv.TransQuotationHead.TransSplDiscRate, inv.TransQuotationHead.TransSplDiscAmount, inv.TransQuotationHead.TransactionAmount, inv.TransQuotationHead.GSTNumber, inv.TransQuotationHead.StateNumber, inv.TransQuotationHead.AccountTypeNumber AS AccountType, inv.TransQuotationHead.PriceTypeNumber AS TransPriceTypeNumber, ";
				text += "inv.TransQuotationHead.CustomerName AS ClientName, inv.TransQuotationHead.CustomerAddress AS ClientAddress, inv.TransQuotationHead.CustomerPhone AS ClientPhone, inv.TransQuotationHead.DeliveryAddress AS ClientPlace, inv.TransQuotationHead.RoundOffAmount AS TransRoundOffAmount, inv.TransQuotationHead.DocumentNumber AS DespatchDocNumber, inv.TransQuotationHead.DocumentDate AS DespatchDocDate, inv.TransQuotationHead.TCSAmount, inv.TransQuotationHeadRefrence.AreaNumber AS AreaCodeNumber, inv.TransQuotationHead.TransFreightAmount, inv.TransQuotationHead.TransOtherExpense AS TransCoolyAmount, '' AS DeliveryTerms  ";
				text += "FROM inv.TransQuotationHead LEFT OUTER JOIN inv.TransQuotationHeadRefrence ON inv.TransQuotationHead.TransHeadNumber = inv.TransQuotationHeadRefrence.TransHeadNumber ";
				if (DateCondition)
				{
					string text2 = text;
					text = text2 + "WHERE (inv.TransQuotationHead.TransactionDate BETWEEN '" + ImportDateStart.ToString("dd/MMM/yyyy") + "' AND '" + ImportDateStop.ToString("dd/MMM/yyyy") + "') ";
				}
				text += "ORDER BY inv.TransQuotationHead.TransHeadNumber";
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override DataTable ReadDetailsTransaction(int intTransType, long lngHeadNumber)
		{
			string text = "";
			string text2 = "";
			DataTable dataTable = new DataTable();
			try
			{
				// The transaction type code picks the source details table. Codes 109 to 111 and
				// any other unlisted code leave the name empty, which gives invalid SQL and so a
				// null return.
				switch (intTransType)
				{
				case 101:
					text2 = "TransPurchaseDetails";
					break;
				case 102:
					text2 = "TransSalesDetails";
					break;
				case 103:
					text2 = "TransSalesReturnDetails";
					break;
				case 104:
					text2 = "TransPurchReturnDetails";
					break;
				case 105:
					text2 = "TransStockReturnDetails";
					break;
				case 106:
					text2 = "TransStockTransferDetails";
					break;
				case 107:
					text2 = "TransPhysicalStockDetails";
					break;
				case 108:
					text2 = "TransStockAdjustDetails";
					break;
				case 112:
					text2 = "TransDamageStockDetails";
					break;
				case 113:
					text2 = "TransQuotationDetails";
					break;
				}
				// An INNER JOIN on the item batch drops any line whose batch is missing from
				// MstrItemBatch. ManufactureNumber and TransDetailsNumberBatch are fixed at 0, and
				// the flood cess columns are renamed to the excise duty names.
				text = "SELECT inv." + text2 + ".TransHeadNumber, inv.MstrItemBatch.ItemNumber, 0 AS ManufactureNumber, 0 AS TransDetailsNumberBatch, inv." + text2 + ".ItemBatchNumber, inv.MstrItemBatch.BatchExpiryDate AS ItemExpiryDate, inv.MstrItemBatch.ExpiryDateInfo AS ExpiryDateDetails, inv." + text2 + ".MaxRetailPrice, inv." + text2 + ".ItemUnitPrice, inv." + text2 + ".ItemNetUnitPrice, inv." + text2 + ".ItemQuantity, inv." + text2 + ".DiscountQuantity, inv." + text2 + ".ItemTotalQuantity, inv." + text2 + ".ItemGrossAmount, inv." + text2 + ".ItemDiscRate, inv." + text2 + ".ItemDiscAmount, inv." + text2 + ".SpecialDiscRate, inv." + text2 + ".SpecialDiscAmount, inv." + text2 + ".ItemNetAmount, inv." + text2 + ".FloodCessRate AS ItemExciseDutyRate, inv." + text2 + ".FloodCessAmount AS ItemExciseDutyAmount, inv." + text2 + ".ItemTotalAmount, ";
				string text3 = text;
				object obj = text3;
				text = string.Concat(obj, "inv." + text2 + ".IGSTRate, inv.", text2, ".IGSTAmount, inv.", text2, ".CGSTRate, inv.", text2, ".CGSTAmount, inv.", text2, ".SGSTRate, inv.", text2, ".SGSTAmount, inv.", text2, ".GSTRate AS ItemSalesTaxRate, inv.", text2, ".GSTAmount AS ItemSalesTaxAmount, inv.", text2, ".ItemCessRate, inv.", text2, ".ItemCessAmount, inv.", text2, ".ItemCostPrice AS ItemPurchCostAmount ");
				string text4 = text;
				object obj2 = text4;
				text = string.Concat(obj2, "FROM inv.", text2, " INNER JOIN inv.MstrItemBatch ON inv.", text2, ".ItemBatchNumber = inv.MstrItemBatch.ItemBatchNumber ");
				object obj3 = text;
				// lngHeadNumber is a long, so putting it directly into the text cannot inject SQL.
				text = string.Concat(obj3, "WHERE (inv.", text2, ".TransHeadNumber = ", lngHeadNumber, ")");
				// Lines come back in TransDetailsNumber order, which is the order they were
				// entered.
				text = string.Concat(text, "ORDER BY inv.", text2, ".TransDetailsNumber");
				dataTable = BLExtraAccess.ExecuteDataQuery(text);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
