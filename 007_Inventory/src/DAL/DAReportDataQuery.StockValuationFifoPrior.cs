/*
 * Builds stock valuation report tables in two ways and returns one row per item with
 * MasterKeyNumber, ItemStock, UnitValue and StockValue columns. The FIFO path refills the
 * TempStockValuation table with one row per inward transaction, spreads each item's net stock over
 * those rows in serial order into BalanceQuantity, then sums cost times balance per item. The FIFO
 * steps share state only through TempStockValuation, so the delete, insert, allocation and final
 * select must run in the order shown. The PRIOR path prices each item's net stock at one unit
 * price taken from the latest sales, purchase or physical-stock line up to the report stop date,
 * or from the item price master. Both methods report any exception through objErr and return null.
 */
using System.Data;
using System.Linq;

namespace Inventory.DAL
{
	/// Data service which retrieves data for stock valuation and inventory reports
	public partial class DAReportDataQuery
	{
		#region StockValuation
	
		/// <summary>
		/// Computes per-item stock and value from remaining receipt quantities, using
		/// TempStockValuation as working storage.
		/// </summary>
		private System.Data.DataTable StockValuation_FIFO(TransTools.BOL.BOReportBasic boRptBasic)
		{
			string strCommand = "";
			// nSerialNumberNext holds the item number being processed in the loop below, and
			// nSerialNumber holds the SerialNumber of the TempStockValuation row being updated.
			long nSerialNumber = 0, nSerialNumberNext = 0;
			// sQuantity is the item's net stock still to be placed on receipt rows, and cQuantity
			// is the part of it written to one row.
			double sQuantity = 0, cQuantity = 0;
			System.Data.DataTable dtbRptData = new System.Data.DataTable();
			System.Data.DataTable dtbStockData = new System.Data.DataTable();
			System.Data.DataTable dtbCurrentData = new System.Data.DataTable();
	
			try
			{
				// Emptying the table first keeps rows from an earlier run out of the allocation
				// and the final sums.
				strCommand = "DELETE FROM TempStockValuation;";
				DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
				// On the SQL engine, SerialNumber is produced by ROW_NUMBER in item, date, type
				// and descending head order. On the other engine, the column is an auto-number
				// that is assigned as rows are inserted.
				if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
				{
					strCommand = "INSERT INTO TempStockValuation (SerialNumber, TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
					strCommand += "SELECT ROW_NUMBER() OVER(ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber DESC) AS SerialNumber, ";
				}
				else
				{
					// Declaring SerialNumber as COUNTER and then as COUNTER(1,1) makes the
					// auto-number start at 1 with step 1 for the insert that follows.
					strCommand = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER";
					DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
					strCommand = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER(1,1)";
					DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
					strCommand = "INSERT INTO TempStockValuation (TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
					strCommand += "SELECT ";
				}
				// Groups stock lines into one row per transaction head, type, date and item, with
				// summed inward quantity and averaged cost price. BalanceQuantity starts at 0 and
				// only the allocation loop sets it.
				strCommand += "TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, SUM(StockInward) AS InwardQuantity, AVG(ItemCostPrice) AS ItemCostAmount, 0 AS BalanceQuantity ";
				strCommand += "FROM (";
				strCommand += "SELECT TransItemStock.TransTypeNumber, TransItemStock.TransHeadNumber, TransItemStock.TransactionDate, TransItemStock.ItemNumber, TransItemStock.StockInward, TransItemStock.ItemCostPrice ";
				strCommand += "FROM TransItemStock ";
				// MstrItems is joined only when a filter needs its columns. Type 31 needs it even
				// with a zero key, because it then filters on GSTRate = 0.
				if (boRptBasic.GroupKeyNumber != 0 || boRptBasic.GroupTypeNumber == 31)
				{
					strCommand += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
					// Group types 10 and 8 filter on supplier ledger and manufacture columns of
					// MstrItemDetails. The join is outer, so items without a details row are still
					// read by the join.
					if (boRptBasic.GroupTypeNumber == 10 || boRptBasic.GroupTypeNumber == 8)
					{
						strCommand += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
	
					}
				}
				strCommand += "WHERE ";
				// BETWEEN is inclusive, so lines dated on the opening-stock date and on the report
				// stop date are both counted. The dates are formatted dd/MMM/yyyy inside chrDate
				// delimiters.
				strCommand += "(TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				// The location filter applies only when a location is selected and stock is not
				// consolidated. Otherwise all locations are included.
				if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
				{
					strCommand += "AND (TransItemStock.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
				}
				if (boRptBasic.GroupKeyNumber != 0)
				{
					if (boRptBasic.GroupTypeNumber == 1)
					{
						strCommand += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 2)
					{
						strCommand += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 4)
					{
						strCommand += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 31)
					{
						strCommand += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 10)
					{
						strCommand += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 8)
					{
						strCommand += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					
				}
				else
				{
					// With a zero key, group type 31 is the only type that still filters, and it
					// keeps rows with GSTRate = 0. Any other type with a zero key keeps all items.
					if (boRptBasic.GroupTypeNumber == 31)
					{
						strCommand += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				strCommand += ") AS StockInward ";
				strCommand += "GROUP BY TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber ";
				strCommand += "ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber";
				DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
				
				// Net stock per item over the same dates and location. This query has no group
				// filter, and HAVING drops items whose inward and outward quantities cancel to
				// zero.
				strCommand = "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
				strCommand += "FROM TransItemStock ";
				strCommand += "WHERE (TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
				{
					strCommand += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
				}
				strCommand += "GROUP BY ItemNumber ";
				strCommand += "HAVING ((SUM(StockInward)-SUM(StockOutward)) <> 0) ";
				strCommand += "ORDER BY ItemNumber ";
				dtbStockData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);
				if (dtbStockData.Rows.Count > 0)
				{
					for (int nStockIndex = 0; nStockIndex < dtbStockData.Rows.Count; nStockIndex++)
					{
						nSerialNumberNext = BasicTools.BLL.BLCommon.UnboxLongInt(dtbStockData.Rows[nStockIndex]["ItemNumber"]);
						sQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtbStockData.Rows[nStockIndex]["CurrentStock"]);
						strCommand = "SELECT SerialNumber, ItemNumber, InwardQuantity ";
						strCommand += "FROM TempStockValuation ";
						// Only receipt rows with a nonzero inward quantity can take a balance.
						// They are read in SerialNumber order, so allocation follows the numbering
						// made by the insert.
						strCommand += "WHERE ((ItemNumber = " + nSerialNumberNext + ") AND (InwardQuantity <> 0))";
						strCommand += "ORDER BY SerialNumber";
						dtbCurrentData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);
						if (dtbCurrentData.Rows.Count > 0)
						{
							int nCurrentIndex = 0;
							// A zero net stock is already removed by HAVING, so this branch
							// handles a negative net stock. The whole amount is written to the
							// first receipt row, for example -5 on the lowest serial, and the
							// while loop is skipped.
							if (sQuantity <= 0)
							{
								nSerialNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbCurrentData.Rows[nCurrentIndex]["SerialNumber"]);
								cQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtbCurrentData.Rows[nCurrentIndex]["InwardQuantity"]);
								strCommand = "UPDATE TempStockValuation SET BalanceQuantity = " + sQuantity + " WHERE (SerialNumber = " + nSerialNumber + ")";
								DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
							}
							// Example: receipts of 10, 4 and 6 with a net stock of 12. Row one
							// gets 10, leaving 2. Row two is capped to 2, leaving 0. Row three
							// keeps BalanceQuantity 0.
							while (sQuantity > 0)
							{
								if (nCurrentIndex < dtbCurrentData.Rows.Count)
								{
									nSerialNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbCurrentData.Rows[nCurrentIndex]["SerialNumber"]);
									cQuantity = BasicTools.BLL.BLCommon.UnboxDouble(dtbCurrentData.Rows[nCurrentIndex]["InwardQuantity"]);
									if (cQuantity > sQuantity)
									{
										cQuantity = sQuantity;
									}
									strCommand = "UPDATE TempStockValuation SET BalanceQuantity = " + cQuantity + " WHERE (SerialNumber = " + nSerialNumber + ")";
									DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
									sQuantity = sQuantity - cQuantity;
								}
								else
								{
									// If the receipts run out first, the leftover is added to the
									// last row written. For example, receipts of 10 and 4 with a
									// net stock of 20 leave 6, and row two is rewritten as 4 + 6 =
									// 10.
									cQuantity = cQuantity + sQuantity;
									strCommand = "UPDATE TempStockValuation SET BalanceQuantity = " + cQuantity + " WHERE (SerialNumber = " + nSerialNumber + ")";
									DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
									sQuantity = 0;
								}
								// The index also advances after the overflow branch, but setting
								// sQuantity to 0 there ends the loop.
								nCurrentIndex += 1;
							}
						}
						else
						{
							// If the item has no receipt rows with nonzero inward quantity, its
							// whole net stock is written to the item's highest SerialNumber row.
							strCommand = "SELECT MAX(SerialNumber) AS MaxSerialNumber ";
							strCommand += "FROM TempStockValuation ";
							strCommand += "WHERE (ItemNumber = " + nSerialNumberNext + ")";
							nSerialNumber = DataAccess.BLL.BLDataAccess.ExecuteNonScalarQuery(strCommand);
							strCommand = "UPDATE TempStockValuation ";
							strCommand += "SET BalanceQuantity = " + sQuantity + " WHERE (SerialNumber = " + nSerialNumber + ")";
							DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
						}
					}
				}
				// Sums the balances per item and values each receipt row at its averaged cost.
				// VolumeQuantity 0 becomes 1, through CASE on the SQL engine and IIF on the other
				// engine, so the later multiplication never zeroes a value.
				strCommand = "SELECT TempStockValuation.ItemNumber AS MasterKeyNumber, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.GSTRate, MstrItems.ItemName AS MasterKeyName, SUM(TempStockValuation.BalanceQuantity) AS ItemStock, SUM(TempStockValuation.ItemCostAmount * TempStockValuation.BalanceQuantity) AS StockValue ";
				if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
				{
					strCommand += ", CASE WHEN MstrItems.VolumeQuantity = 0 THEN 1 ELSE MstrItems.VolumeQuantity END AS VolumeQuantity ";
				}
				else
				{
					strCommand += ", IIF((MstrItems.VolumeQuantity = 0), 1, MstrItems.VolumeQuantity) AS VolumeQuantity ";
				}
				strCommand += "FROM ((TempStockValuation INNER JOIN MstrItems ON TempStockValuation.ItemNumber = MstrItems.ItemNumber)LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber ) ";
				// Receipt rows left at zero balance add nothing to either sum, so they are
				// excluded here.
				strCommand += "WHERE (TempStockValuation.BalanceQuantity <> 0) ";
				strCommand += "GROUP BY TempStockValuation.ItemNumber, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.ItemName, MstrItems.GSTRate, MstrItems.VolumeQuantity ";
				strCommand += "ORDER BY MstrItems.ItemName ";
				dtbRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);
				// With volume-based pricing, StockValue is scaled by the item's volume quantity.
				// This happens before UnitValue is derived, so UnitValue is scaled too.
				if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice)
				{
					dtbRptData.Select().ToList().ForEach(rw => rw["StockValue"] = BasicTools.BLL.BLCommon.UnboxDouble(rw["StockValue"]) * BasicTools.BLL.BLCommon.UnboxDouble(rw["VolumeQuantity"]));
				}
				dtbRptData.Columns.Add("UnitValue", typeof(double));
				// Example: 10 units left at 5 and 2 at 6 give StockValue 62 and ItemStock 12, so
				// UnitValue is about 5.1667. Because this is double division, an ItemStock of 0
				// gives an infinite or NaN value instead of an exception.
				dtbRptData.Select().ToList().ForEach(rw => rw["UnitValue"] = BasicTools.BLL.BLCommon.UnboxDouble(rw["StockValue"]) / BasicTools.BLL.BLCommon.UnboxDouble(rw["ItemStock"]));
				return dtbRptData;
			}
			catch (System.Exception ex)
			{
				// The error is recorded with code -1 and the method name, and the caller gets
				// null.
				this.objErr.SetError(-1, "StockValuation_FIFO", ex.Message);
				return null;
			}
		}
	
		/// <summary>
		/// Values each item's net stock at a single unit price, chosen by ReportKeyNumber.
		/// </summary>
		private System.Data.DataTable StockValuation_PRIOR(TransTools.BOL.BOReportBasic boRptBasic)
		{
			string strCommand = "";
			string strExcuteQuery = "";
			string strPriceField = "";
			System.Data.DataTable dtbRptData = new System.Data.DataTable();
	
			try
			{
				// Chooses the master price column: RetailSalesPrice for key 4, PurchasePrice for
				// key 1, and ItemCostPrice otherwise. It is the fallback price on the SQL engine
				// and also appears in the GROUP BY.
				if (boRptBasic.ReportKeyNumber == 4)
				{
					strPriceField = "MstrItemPrice.RetailSalesPrice";
				}
				else if (boRptBasic.ReportKeyNumber == 1)
				{
					strPriceField = "MstrItemPrice.PurchasePrice";
				}
				else
				{
					strPriceField = "MstrItemPrice.ItemCostPrice";
				}
				strCommand = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, ";
				if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
				{
					// ISNULL falls back to the master price when no transaction line supplied one.
					// The other engine has no fallback, so UnitValue can be null there.
					strCommand += "ISNULL(ItemTransaction.ItemUnitPrice, " + strPriceField + ") AS UnitValue, ";
				}
				else
				{
					strCommand += "ItemTransaction.ItemUnitPrice AS UnitValue, ";
				}
				strCommand += "MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.GSTRate, MstrItems.VolumeQuantity ";
				// MstrItemPrice is inner joined on the item's basic unit, so only items with a
				// price row for that unit appear. The trailing LEFT OUTER JOIN is completed by the
				// derived table chosen below.
				strCommand += "FROM (((((TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber)LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) LEFT OUTER JOIN ";
				if (boRptBasic.ReportKeyNumber == 3)
				{
					// This UPDATE writes to TransSalesDetails itself. Zero BasicQuantity values
					// therefore remain 1 after the report, and the division below cannot divide by
					// zero.
					strExcuteQuery = "UPDATE TransSalesDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
					DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strExcuteQuery);
					// The price is per basic unit, rounded to 4 places. For example, 120 over a
					// BasicQuantity of 12 gives 10.
					strCommand += "(SELECT LastSalesDetails.ItemNumber, ROUND(ItemSalesDetails.ItemUnitPrice / ItemSalesDetails.BasicQuantity, 4) AS ItemUnitPrice ";
					// Each MAX is taken separately per item and batch. The inner join then finds a
					// line only where one detail row holds that head, serial and batch together.
					strCommand += "FROM (SELECT MAX(TransSalesDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransSalesDetails.TransSerialNumber) AS TransSerialNumber, TransSalesDetails.ItemNumber, MAX(TransSalesDetails.BatchNumber) AS BatchNumber ";
					strCommand += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
					strCommand += "WHERE (TransSalesHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
					{
						strCommand += "AND (TransSalesHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
					}
					strCommand += "GROUP BY ItemNumber, BatchNumber ";
					strCommand += ") AS LastSalesDetails INNER JOIN TransSalesDetails AS ItemSalesDetails ON LastSalesDetails.TransHeadNumber = ItemSalesDetails.TransHeadNumber AND LastSalesDetails.TransSerialNumber = ItemSalesDetails.TransSerialNumber AND LastSalesDetails.ItemNumber = ItemSalesDetails.ItemNumber AND LastSalesDetails.BatchNumber = ItemSalesDetails.BatchNumber ";
				}
				else if (boRptBasic.ReportKeyNumber == 1 || boRptBasic.ReportKeyNumber == 2)
				{
					// Rewrites zero BasicQuantity values in TransPurchaseDetails to 1 for the same
					// reason as the sales branch.
					strExcuteQuery = "UPDATE TransPurchaseDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
					DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strExcuteQuery);
					// Key 1 divides the line's ItemUnitPrice and key 2 divides its ItemCostAmount,
					// each by BasicQuantity.
					if (boRptBasic.ReportKeyNumber == 1)
					{
						strCommand += "(SELECT LastPurchaseDetails.ItemNumber, ROUND(ItemPurchaseDetails.ItemUnitPrice / ItemPurchaseDetails.BasicQuantity, 4) AS ItemUnitPrice ";
					}
					else
					{
						strCommand += "(SELECT LastPurchaseDetails.ItemNumber, ROUND(ItemPurchaseDetails.ItemCostAmount / ItemPurchaseDetails.BasicQuantity, 4) AS ItemUnitPrice ";
					}
					strCommand += "FROM (SELECT MAX(TransPurchaseDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransPurchaseDetails.TransSerialNumber) AS TransSerialNumber, MAX(TransPurchaseDetails.BatchNumber)AS BatchNumber, TransPurchaseDetails.ItemNumber ";
					strCommand += "FROM TransPurchaseDetails INNER JOIN TransPurchaseHead ON TransPurchaseDetails.TransHeadNumber = TransPurchaseHead.TransHeadNumber ";
					strCommand += "WHERE (TransPurchaseHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
					{
						strCommand += "AND (TransPurchaseHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
					}
					// Purchase lines are grouped by item only, so at most one latest line is
					// chosen per item. Sales and physical-stock lines are grouped by item and
					// batch.
					strCommand += "GROUP BY ItemNumber ";
					strCommand += ") AS LastPurchaseDetails INNER JOIN TransPurchaseDetails AS ItemPurchaseDetails ON LastPurchaseDetails.TransHeadNumber = ItemPurchaseDetails.TransHeadNumber AND LastPurchaseDetails.TransSerialNumber = ItemPurchaseDetails.TransSerialNumber AND LastPurchaseDetails.ItemNumber = ItemPurchaseDetails.ItemNumber AND LastPurchaseDetails.BatchNumber = ItemPurchaseDetails.BatchNumber ";
				}
				else if (boRptBasic.ReportKeyNumber == 4)
				{
					// Key 4 takes the price from the latest physical stock count line, after the
					// same BasicQuantity rewrite on TransPhysicalStockDetails.
					strExcuteQuery = "UPDATE TransPhysicalStockDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
					DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strExcuteQuery);
					strCommand += "(SELECT LastPhysicalDetails.ItemNumber, ROUND(ItemPhysicalDetails.ItemUnitPrice / ItemPhysicalDetails.BasicQuantity, 4) AS ItemUnitPrice ";
					strCommand += "FROM (SELECT MAX(TransPhysicalStockDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransPhysicalStockDetails.TransSerialNumber) AS TransSerialNumber, TransPhysicalStockDetails.ItemNumber, MAX(TransPhysicalStockDetails.BatchNumber) AS BatchNumber ";
					strCommand += "FROM TransPhysicalStockDetails INNER JOIN TransPhysicalStockHead ON TransPhysicalStockDetails.TransHeadNumber = TransPhysicalStockHead.TransHeadNumber ";
					strCommand += "WHERE (TransPhysicalStockHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
					{
						strCommand += "AND (TransPhysicalStockHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
					}
					strCommand += "GROUP BY ItemNumber, BatchNumber ";
					strCommand += ") AS LastPhysicalDetails INNER JOIN TransPhysicalStockDetails AS ItemPhysicalDetails ON LastPhysicalDetails.TransHeadNumber = ItemPhysicalDetails.TransHeadNumber AND LastPhysicalDetails.TransSerialNumber = ItemPhysicalDetails.TransSerialNumber AND LastPhysicalDetails.ItemNumber = ItemPhysicalDetails.ItemNumber AND LastPhysicalDetails.BatchNumber = ItemPhysicalDetails.BatchNumber ";
				}
				// Closes the derived table and joins it to stock lines by item. Because the join
				// is outer, stock lines without a matching transaction price remain.
				strCommand += ") AS ItemTransaction ON TransItemStock.ItemNumber = ItemTransaction.ItemNumber) ";
				// Each branch closes the outermost parenthesis opened in the FROM clause.
				// MstrItemDetails is added only for group types 10 and 8, which filter on its
				// columns.
				if (boRptBasic.GroupTypeNumber == 10 || boRptBasic.GroupTypeNumber == 8)
				{
					strCommand += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
				}
				else
				{
					strCommand += ") ";
				}
				strCommand += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				if (BasicTools.BOL.BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
				{
					strCommand += "AND (TransItemStock.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
				}
				if (boRptBasic.GroupKeyNumber != 0)
				{
					if (boRptBasic.GroupTypeNumber == 1)
					{
						strCommand += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 2)
					{
						strCommand += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 4)
					{
						strCommand += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 31)
					{
						strCommand += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 10)
					{
						strCommand += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 8)
					{
						strCommand += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				else
				{
					if (boRptBasic.GroupTypeNumber == 31)
					{
						strCommand += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				// Grouping by the price column and ItemUnitPrice lets the ISNULL expression stand
				// in the select list beside the SUM aggregates.
				strCommand += "GROUP BY TransItemStock.ItemNumber, ItemTransaction.ItemUnitPrice, MstrItems.ItemName, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.GSTRate, " + strPriceField + ", MstrItems.VolumeQuantity ";
				// Items whose net stock over the range is zero are left out of the report.
				strCommand += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";
				strCommand += "ORDER BY MstrItems.ItemName ";
				dtbRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strCommand);
				if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice)
				{
					// Replaces a VolumeQuantity of 0 with 1 so the price is not zeroed. ToList
					// forces the lazy Select to run, because the assignment happens inside it.
					dtbRptData.AsEnumerable().Where(row => row.Field<double>("VolumeQuantity") == 0).Select(b => b["VolumeQuantity"] = 1).ToList();
					// UnitValue is multiplied by VolumeQuantity and rounded with AmountRound
					// before StockValue is computed from it.
					dtbRptData.Select().ToList().ForEach(rw => rw["UnitValue"] = BasicTools.BLL.BLCommon.AmountRound(BasicTools.BLL.BLCommon.UnboxDouble(rw["UnitValue"]) * BasicTools.BLL.BLCommon.UnboxDouble(rw["VolumeQuantity"])));
				}
				dtbRptData.Columns.Add("StockValue", typeof(double));
				// StockValue is UnitValue times ItemStock, rounded. For example, 12 units at 10.5
				// give 126.
				dtbRptData.Select().ToList().ForEach(rw => rw["StockValue"] = BasicTools.BLL.BLCommon.AmountRound(BasicTools.BLL.BLCommon.UnboxDouble(rw["UnitValue"]) * BasicTools.BLL.BLCommon.UnboxDouble(rw["ItemStock"])));
				return dtbRptData; 
			}
			catch (System.Exception ex)
			{
				// The error is recorded with code -1 and the method name, and the caller gets null
				// in place of a table.
				this.objErr.SetError(-1, "StockValuation_PRIOR", ex.Message);
				return null;
			}
		}
	
		#endregion

	}
}
