/*
 * Builds asset stock reports as DataTables by composing SQL text and running it through
 * BLDataAccess. The ledger totals stock per item or per asset class. The register lists one item's
 * movements with running balances that start from an opening figure. The valuation picks a FIFO,
 * latest-price or transaction-cost method and then filters rows by the sign of the stock. Stock
 * totals read TransAssetStock from BOGlobal.OpeningStock onward, with dates written as dd/MMM/yyyy
 * between chrDate delimiters, and the FIFO method empties and refills TempStockValuation on each
 * call. Failures are caught and returned as null; only ShowAssetItemList records the exception
 * text in objErr.
 */
using System;
using System.Linq;
using System.Data;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;

namespace Accounts.DAL
{
    public class DAReportAssetItem
    {
        /// <summary>
        /// Replaced by BLDataAccess.objErr after the ledger, register and item-list queries run, so
        /// it reflects the last of those queries rather than a history; the valuation methods leave
        /// it untouched.
        /// </summary>
        public BOError objErr = new BOError();

        public DAReportAssetItem()
        {
        }

        /// <summary>
        /// Returns inward, outward and current stock of active items from the opening-stock date up
        /// to ReportStopDate, either per item or, for report type 9 without a key, per asset class.
        /// The SQL is built from fragments: outer column list, FROM/joins, WHERE, GROUP BY, and
        /// ORDER BY; each branch below fills some of them.
        /// </summary>
        public DataTable ShowAssetLedger(BOReportBasic boRptBasic)
        {
            string sqlComm = "";
            // The outer query sums the per-item subtotals again, so each output row totals every
            // item that falls in its group.
            const string sqlComm1 = "SELECT SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(CurrentStock) AS CurrentStock, ";
            string sqlComm2 = "FROM ((MstrAssetItem LEFT OUTER JOIN ";
            string sqlComm4 = "";
            string sqlComm5 = "";
            string sqlComm6 = "";
            // Per-item movement totals; CurrentStock is inward minus outward, so items with no
            // movements get nulls from the left join instead of disappearing.
            sqlComm2 += "(SELECT AssetItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
            sqlComm2 += "FROM TransAssetStock ";
            sqlComm2 += "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
            sqlComm2 += "GROUP BY AssetItemNumber) AS ItemStock ON MstrAssetItem.AssetItemNumber = ItemStock.AssetItemNumber) ";
            // Limits the report to items whose AssetItemStatus is 1.
            string sqlComm3 = "WHERE (MstrAssetItem.AssetItemStatus = 1) ";
            // Type 9 groups by asset class; any other type lists individual items.
            switch (boRptBasic.ReportTypeNumber)
            {
                //By Class
                case 9:
                    {
                        if (boRptBasic.ReportKeyNumber != 0)
                        {
                            // The FROM clause opens two parentheses and the subquery join closes
                            // only one, so this closes the second when no further table is joined.
                            sqlComm2 += ")";
                            sqlComm3 += "AND (MstrAssetItem.AssetClassNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        }
                        else
                        {
                            // Class names are placed in the AssetItemName column and code and unit
                            // are blank, so class rows share the item report's column layout.
                            sqlComm += "MstrAssetClass.AssetClassName AS AssetItemName, '' AS AssetItemCode, '' AS UnitName ";
                            sqlComm2 += "LEFT OUTER JOIN MstrAssetClass ON MstrAssetItem.AssetClassNumber = MstrAssetClass.AssetClassNumber) ";
                            sqlComm4 = "GROUP BY MstrAssetClass.AssetClassName ";
                            sqlComm6 = "ORDER BY MstrAssetClass.AssetClassName ";
                        }
                    }
                    break;
                //By Items
                default:
                    {
                        // Item rows also carry MasterKeyNumber and the unit name from MstrUnits.
                        sqlComm += "MstrAssetItem.AssetItemNumber AS MasterKeyNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, MstrUnits.UnitName ";
                        sqlComm2 += "LEFT OUTER JOIN MstrUnits ON MstrAssetItem.UnitNumber = MstrUnits.UnitNumber) ";
                        sqlComm4 = "GROUP BY MstrAssetItem.AssetItemNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, UnitName ";
                        sqlComm6 = "ORDER BY MstrAssetItem.AssetItemName, UnitName ";
                    }
                    break;
            }
            // With a nonzero key this sets the per-item column list, grouping and ordering; in the
            // type 9 case it is the only source of them, since the switch added none there.
            if (boRptBasic.ReportKeyNumber != 0)
            {
                sqlComm += "MstrAssetItem.AssetItemNumber AS MasterKeyNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, '' AS UnitName ";
                sqlComm4 = "GROUP BY MstrAssetItem.AssetItemNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode ";
                sqlComm6 = "ORDER BY MstrAssetItem.AssetItemName ";
            }

			// The parts must be joined in this order to give SELECT, FROM, WHERE, GROUP BY, ORDER
			// BY.
			sqlComm = string.Concat(sqlComm1, sqlComm, sqlComm2, sqlComm3, sqlComm4, sqlComm5, sqlComm6);
			DataTable dtbl = new DataTable();
            try
            {
                dtbl = BLDataAccess.ExecuteDataQuery(sqlComm);
                objErr = BLDataAccess.objErr;
                return dtbl;
            }
            catch (Exception)
            {
                // Callers see null for any failure and get no error detail from this method.
                return null;
            }
        }

		/// <summary>
		/// Lists one item's movements (ReportKeyNumber) between ReportStartDate and ReportStopDate
		/// and adds OpeningStock, ClosingStock and ItemStockValue columns holding running totals.
		/// Stock moved before the start date is summed first so the first row starts from the
		/// correct balance.
		/// </summary>
		public DataTable ShowAssetRegister(BOReportBasic boRptBasic)
		{
			string sqlComm = "";

			double userItemStock = 0;
			double openItemStock = 0;
			double openItemValue = 0;
			double unitPrice = 0;
			double stockValue = 0;
			DataTable dtblFromDate = new DataTable();

			try
			{
				//---------------------------------
				//Opening Entry
				//---------------------------------

				TimeSpan opnDay = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
				// A start date before the opening-stock date is moved forward to it. TimeSpan.Days
				// counts whole days only, so a gap of under a day counts as zero and no opening
				// totals are queried.
				if (opnDay.Days < 0)
				{
					boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
				}

				// The opening figures cover OpeningStock inclusive up to the start date exclusive,
				// so the ledger query below, which starts on that date, counts no movement twice.
				if (opnDay.Days > 0)
				{
					//---------------------------------
					//Opening Entry (between dates)
					//---------------------------------

					sqlComm = "SELECT SUM(StockInward) - SUM(StockOutward) ";
					sqlComm += "FROM TransAssetStock ";
					sqlComm += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					sqlComm += "AND (AssetItemNumber = " + boRptBasic.ReportKeyNumber + ")";
					openItemStock = BLDataAccess.ExecuteScalarQuery(sqlComm);

					// The opening value prices each movement at its own ItemSalesPrice; the ledger
					// rows below use that same column as ItemUnitValue.
					sqlComm = "SELECT SUM(StockInward * TransAssetStock.ItemSalesPrice) - SUM(StockOutward * TransAssetStock.ItemSalesPrice) ";
					sqlComm += "FROM TransAssetStock ";
					sqlComm += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
					sqlComm += "AND (AssetItemNumber = " + boRptBasic.ReportKeyNumber + ")";
					openItemValue = BLDataAccess.ExecuteScalarQuery(sqlComm);
				}

				//---------------------------------
				//Ledger Entries
				//---------------------------------
				sqlComm = "SELECT TransAssetStock.TransTypeNumber, ConfigTransType.TransTypeName, TransAssetStock.TransHeadNumber,";
				sqlComm += "TransAssetStock.TransactionDate, TransAssetStock.AssetItemNumber, TransAssetStock.ItemCostPrice,";
				sqlComm += "TransAssetStock.ItemSalesPrice AS ItemUnitValue, TransAssetStock.StockInward, TransAssetStock.StockOutward ";
				sqlComm += "FROM TransAssetStock LEFT OUTER JOIN ConfigTransType ON TransAssetStock.TransTypeNumber = ConfigTransType.TransTypeNumber ";
				sqlComm += "WHERE (TransAssetStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") +
						   chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				sqlComm += "AND (TransAssetStock.AssetItemNumber = " + boRptBasic.ReportKeyNumber + ")";
				// Rows on the same date are ordered by the transaction type's stock direction and
				// sort order, which fixes the order in which the running balance is built.
				sqlComm += "ORDER BY TransAssetStock.TransactionDate, ConfigTransType.ItemStockDirection, ConfigTransType.TransTypeSortOrder ";
				dtblFromDate = BLDataAccess.ExecuteDataQuery(sqlComm);
				objErr = BLDataAccess.objErr;

				//---------------------------------
				//Summary Entries
				//---------------------------------
				dtblFromDate.Columns.Add("OpeningStock", typeof(double));
				dtblFromDate.Columns.Add("ClosingStock", typeof(double));
				dtblFromDate.Columns.Add("ItemStockValue", typeof(double));

				// The three columns are added after the query and filled here rather than in SQL.
				if (dtblFromDate.Rows.Count > 0)
				{
					// The first row opens at the pre-period stock. Example: opening 10, inward 5,
					// outward 0 gives closing 15.
					dtblFromDate.Rows[0]["OpeningStock"] = openItemStock; ;
					userItemStock = openItemStock + BLCommon.UnboxDouble(dtblFromDate.Rows[0]["StockInward"]);
					userItemStock -= BLCommon.UnboxDouble(dtblFromDate.Rows[0]["StockOutward"]);
					dtblFromDate.Rows[0]["ClosingStock"] = Math.Round(userItemStock, 4);

					// Value moves by quantity times that row's own unit value, added on top of the
					// opening value only once, at the first row.
					unitPrice = BLCommon.UnboxDouble(dtblFromDate.Rows[0]["ItemUnitValue"]);
					stockValue = openItemValue + BLCommon.UnboxDouble(dtblFromDate.Rows[0]["StockInward"]) * unitPrice;
					stockValue -= BLCommon.UnboxDouble(dtblFromDate.Rows[0]["StockOutward"]) * unitPrice;
					dtblFromDate.Rows[0]["ItemStockValue"] = Math.Round(stockValue, 4);

					// Each later row opens at the previous closing. Continuing the example: inward
					// 0, outward 3 gives opening 15 and closing 12. Balances and values are
					// rounded to 4 places when stored, but the running totals carry full
					// precision.
					for (int i = 1; i < dtblFromDate.Rows.Count; i++)
					{
						dtblFromDate.Rows[i]["OpeningStock"] = Math.Round(userItemStock, 4);
						userItemStock += BLCommon.UnboxDouble(dtblFromDate.Rows[i]["StockInward"]);
						userItemStock -= BLCommon.UnboxDouble(dtblFromDate.Rows[i]["StockOutward"]);
						dtblFromDate.Rows[i]["ClosingStock"] = Math.Round(userItemStock, 4);

						unitPrice = BLCommon.UnboxDouble(dtblFromDate.Rows[i]["ItemUnitValue"]);
						stockValue += BLCommon.UnboxDouble(dtblFromDate.Rows[i]["StockInward"]) * unitPrice;
						stockValue -= BLCommon.UnboxDouble(dtblFromDate.Rows[i]["StockOutward"]) * unitPrice;
						dtblFromDate.Rows[i]["ItemStockValue"] = Math.Round(stockValue, 4);
					}
				}
				else
				{
					// With no movements in the period, a single row is added (its first column,
					// TransTypeNumber, set to 1) showing the opening stock as both opening and
					// closing, so the report is never empty.
					dtblFromDate.Rows.Add(1);
					dtblFromDate.Rows[0]["OpeningStock"] = openItemStock;
					dtblFromDate.Rows[0]["ClosingStock"] = openItemStock;
					dtblFromDate.Rows[0]["TransTypeName"] = "Opening Stock Details";
					dtblFromDate.Rows[0]["ItemStockValue"] = BLCommon.AmountFormat(openItemValue);
				}

				return dtblFromDate;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Chooses the valuation method from ReportTypeNumber and then filters rows on ItemStock by
		/// FilterKeyNumber.
		/// </summary>
		public DataTable ShowAssetValuation(BOReportBasic boRptBasic)
		{
			DataView dvasv;
			DataTable dtbl = new DataTable();
			try
			{
				// Types 1 and 2 both use FIFO, type 3 uses the item's stored cost price, and type
				// 4 or any other value uses transaction cost prices.
				if (boRptBasic.ReportTypeNumber == 1)
				{
					dtbl = StockValuation_FIFO(boRptBasic);
				}
				else if (boRptBasic.ReportTypeNumber == 2)
				{
					dtbl = StockValuation_FIFO(boRptBasic);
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

				//---------------------------------
				//Filter Record
				//---------------------------------
				if (boRptBasic.FilterKeyNumber != 1)
				{
					// FilterKeyNumber 1 keeps every row; 2 keeps positive stock, 3 keeps negative
					// stock, and any other value keeps nonzero stock.
					dvasv = new DataView(dtbl);
					if (boRptBasic.FilterKeyNumber == 2)
					{
						dvasv.RowFilter = "ItemStock > 0";
					}
					else if (boRptBasic.FilterKeyNumber == 3)
					{
						dvasv.RowFilter = "ItemStock < 0";
					}
					else
					{
						dvasv.RowFilter = "ItemStock <> 0";
					}
					// ToTable copies only the rows that pass the filter into a new table, which
					// replaces the result.
					dtbl = dvasv.ToTable();
				}
				return dtbl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Values stock by giving each item's current stock to its inward batches in serial order
		/// and pricing each batch at its average cost. TempStockValuation holds one row per batch
		/// (item, date, type, head); BalanceQuantity starts at 0 and is set only on rows that
		/// receive stock, and the final query sums quantity and value per item.
		/// </summary>
		private DataTable StockValuation_FIFO(BOReportBasic boRptBasic)
		{
			string sqlComm = "";
			long serialNumber = 0;
			long assetItemNumber = 0;
			double inwardQuantity = 0;
			double stockBalance = 0;
			double stockQuantity = 0;
			DataTable dtblResults = new DataTable();
			DataTable dtblStatus = new DataTable();
			DataTable dtblItems = new DataTable();

			try
			{
				// Rows left in the scratch table by an earlier call are removed before it is
				// refilled.
				sqlComm = "DELETE FROM TempStockValuation;";
				BLDataAccess.ExecuteNonQuery(sqlComm);

				// SerialNumber fixes the batch order used by the allocation loop. The SQL engine
				// computes it with ROW_NUMBER; the other branch lets an auto-numbered column
				// assign it in insert order.
				if (BLDataAccess.IsSQLEngine)
				{
					sqlComm = "INSERT INTO TempStockValuation (SerialNumber, TransTypeNumber, TransHeadNumber, TransactionDate, AssetItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
					sqlComm += "SELECT ROW_NUMBER() OVER(ORDER BY AssetItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber DESC) AS SerialNumber, ";
				}
				else
				{
					// Changing the column to COUNTER and then COUNTER(1,1) restarts the numbering
					// at 1 on each call.
					sqlComm = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER";
					BLDataAccess.ExecuteNonQuery(sqlComm);
					sqlComm = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER(1,1)";
					BLDataAccess.ExecuteNonQuery(sqlComm);
					sqlComm = "INSERT INTO TempStockValuation (TransTypeNumber, TransHeadNumber, TransactionDate, AssetItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
					sqlComm += "SELECT ";
				}
				// Movements are grouped per transaction head, summing inward quantity and
				// averaging cost price; rows with no inward movement are still inserted with
				// InwardQuantity 0.
				sqlComm += "TransTypeNumber, TransHeadNumber, TransactionDate, AssetItemNumber, SUM(StockInward) AS InwardQuantity, AVG(ItemCostPrice) AS ItemCostAmount, 0 AS BalanceQuantity ";
				sqlComm += "FROM (";
				sqlComm += "SELECT TransAssetStock.TransTypeNumber, TransAssetStock.TransHeadNumber, TransAssetStock.TransactionDate, TransAssetStock.AssetItemNumber, TransAssetStock.StockInward, TransAssetStock.ItemCostPrice ";
				sqlComm += "FROM TransAssetStock ";
				// The item master is joined only when a group filter needs its columns.
				if (boRptBasic.GroupKeyNumber != 0)
				{
					sqlComm += "INNER JOIN MstrAssetItem ON TransAssetStock.AssetItemNumber = MstrAssetItem.AssetItemNumber ";
				}

				sqlComm += "WHERE ";
				sqlComm += "(TransAssetStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") +
					chrDate + " AND ";
				sqlComm += chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				// GroupTypeNumber 9 filters by asset class, 11 by HSN number and 10 by GST rate,
				// each compared with GroupKeyNumber.
				if (boRptBasic.GroupKeyNumber != 0)
				{
					if (boRptBasic.GroupTypeNumber == 9)
					{
						sqlComm += "AND (MstrAssetItem.AssetClassNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 11)
					{
						sqlComm += "AND (MstrAssetItem.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 10)
					{
						sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				else if (boRptBasic.GroupTypeNumber == 10)
				{
					sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
				}
				// The derived table needs an alias before it can be grouped.
				sqlComm += ") AS StockInward ";
				sqlComm += "GROUP BY TransHeadNumber, TransTypeNumber, TransactionDate, AssetItemNumber ";
				sqlComm += "ORDER BY AssetItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber";

				BLDataAccess.ExecuteNonQuery(sqlComm);

				// Net stock per item over the same date range is the quantity that will be
				// allocated to batches.
				sqlComm = "SELECT AssetItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
				sqlComm += "FROM TransAssetStock ";
				sqlComm += "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy")
					+ chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
				sqlComm += "GROUP BY AssetItemNumber ";
				// Items whose stock nets to zero are skipped, so none of their batches get a
				// balance.
				sqlComm += "HAVING ((SUM(StockInward)-SUM(StockOutward)) <> 0) ";
				sqlComm += "ORDER BY AssetItemNumber ";
				dtblStatus = BLDataAccess.ExecuteDataQuery(sqlComm);

				if (dtblStatus.Rows.Count > 0)
				{
					for (int i = 0; i < dtblStatus.Rows.Count; i++)
					{
						assetItemNumber = BLCommon.UnboxLongInt(dtblStatus.Rows[i]["AssetItemNumber"]);
						stockQuantity = BLCommon.UnboxDouble(dtblStatus.Rows[i]["CurrentStock"]);

						//Get stock details
						sqlComm = "SELECT SerialNumber, AssetItemNumber, InwardQuantity ";
						sqlComm += "FROM TempStockValuation ";
						// Only batches with inward stock can take a positive balance; they are
						// read in serial order.
						sqlComm += "WHERE ((AssetItemNumber = " + assetItemNumber + ") AND (InwardQuantity <> 0))";
						sqlComm += "ORDER BY SerialNumber";
						dtblItems = BLDataAccess.ExecuteDataQuery(sqlComm);

						if (dtblItems.Rows.Count > 0)
						{
							int r = 0;
							// A zero or negative stock is stored whole on the first inward batch,
							// so its value is that quantity times that batch's cost.
							if (stockQuantity <= 0)
							{
								serialNumber = BLCommon.UnboxLongInt(dtblItems.Rows[r]["SerialNumber"]);
								inwardQuantity = BLCommon.UnboxDouble(dtblItems.Rows[r]["InwardQuantity"]);
								sqlComm = "UPDATE TempStockValuation SET BalanceQuantity = " + stockQuantity + " WHERE (SerialNumber = " + serialNumber + ")";
								BLDataAccess.ExecuteNonQuery(sqlComm);
							}
							else
							{
								// Stock is handed out batch by batch, each taking at most its
								// inward quantity. Example: stock 12 with batches 5, 4, 6 stores
								// 5, 4 and 3.
								while (stockQuantity > 0)
								{
									if (r < dtblItems.Rows.Count)
									{
										serialNumber = BLCommon.UnboxLongInt(dtblItems.Rows[r]["SerialNumber"]);
										inwardQuantity = BLCommon.UnboxDouble(dtblItems.Rows[r]["InwardQuantity"]);
										if (inwardQuantity > stockQuantity)
										{
											inwardQuantity = stockQuantity;
										}
										sqlComm = "UPDATE TempStockValuation SET BalanceQuantity = " + inwardQuantity + " WHERE (SerialNumber = " + serialNumber + ")";
										BLDataAccess.ExecuteNonQuery(sqlComm);
										stockQuantity -= inwardQuantity;
									}
									else
									{
										// When batches run out, the remainder is added to the last
										// batch's stored share. Example: stock 12 with batches 5
										// and 4 stores 5, then 4 + 3 = 7 on the second.
										inwardQuantity += stockQuantity;
										sqlComm = "UPDATE TempStockValuation SET BalanceQuantity = " + inwardQuantity + " WHERE (SerialNumber = " + serialNumber + ")";
										BLDataAccess.ExecuteNonQuery(sqlComm);
										stockQuantity = 0;
									}
									r++;
								}
							}
						}
						else
						{
							// With no inward batches, the whole stock goes on the item's
							// highest-numbered row in the scratch table.
							sqlComm = "SELECT MAX(SerialNumber) AS MaxSerialNumber ";
							sqlComm += "FROM TempStockValuation ";
							sqlComm += "WHERE (AssetItemNumber = " + assetItemNumber + ")";
							serialNumber = BLDataAccess.ExecuteNonScalarQuery(sqlComm);

							sqlComm = "UPDATE TempStockValuation ";
							sqlComm += "SET BalanceQuantity = " + stockQuantity + " WHERE (SerialNumber = " + serialNumber + ")";
							BLDataAccess.ExecuteNonQuery(sqlComm);
						}
					}
				}

				// Per item, ItemStock sums the allocated quantities and StockValue sums cost times
				// quantity. Example: 5 at 10 and 3 at 12 give ItemStock 8 and StockValue 86.
				sqlComm = "SELECT TempStockValuation.AssetItemNumber AS MasterKeyNumber, MstrAssetItem.AssetItemCode, MstrAssetItem.GSTRate, ";
				sqlComm += "MstrAssetItem.AssetItemName AS MasterKeyName, SUM(TempStockValuation.BalanceQuantity) AS ItemStock, ";
				sqlComm += "SUM(TempStockValuation.ItemCostAmount * TempStockValuation.BalanceQuantity) AS StockValue ";
				// A VolumeQuantity of 0 is reported as 1; the two branches express this in each
				// engine's syntax.
				if (BLDataAccess.IsSQLEngine)
				{
					sqlComm += ", CASE WHEN MstrAssetItem.VolumeQuantity = 0 THEN 1 ";
					sqlComm += "ELSE MstrAssetItem.VolumeQuantity ";
					sqlComm += "END AS VolumeQuantity ";
				}
				else
				{
					sqlComm += ", IIF((MstrAssetItem.VolumeQuantity = 0), 1, MstrAssetItem.VolumeQuantity) AS VolumeQuantity ";
				}
				sqlComm += "FROM TempStockValuation INNER JOIN MstrAssetItem ON TempStockValuation.AssetItemNumber = MstrAssetItem.AssetItemNumber ";
				// Only batches that received a balance are counted.
				sqlComm += "WHERE (TempStockValuation.BalanceQuantity <> 0) ";
				sqlComm += "GROUP BY TempStockValuation.AssetItemNumber, MstrAssetItem.AssetItemCode, MstrAssetItem.AssetItemName, MstrAssetItem.GSTRate, MstrAssetItem.VolumeQuantity ";
				sqlComm += "ORDER BY MstrAssetItem.AssetItemName ";
				dtblResults = BLDataAccess.ExecuteDataQuery(sqlComm);

				// UnitValue is the average cost of the stock held, StockValue divided by
				// ItemStock; in the example above, 86 / 8 = 10.75.
				dtblResults.Columns.Add("UnitValue", typeof(double));
				dtblResults.Select().ToList().ForEach(rw =>
					{
						rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]);
					});

				return dtblResults;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Values each item's net stock at the cost price stored on the item master.
		/// </summary>
		private DataTable StockValuation_LATEST(BOReportBasic boRptBasic)
		{
			string sqlComm = "";
			string unitClause = "";

			DataTable dtbl = new DataTable();
			try
			{
				// This expression is used both in the select list and in the GROUP BY, because it
				// is not aggregated.
				unitClause = "MstrAssetItem.ItemCostPrice";

				sqlComm = "SELECT TransAssetStock.AssetItemNumber AS MasterKeyNumber, SUM(TransAssetStock.StockInward) - SUM(TransAssetStock.StockOutward) AS ItemStock, " + unitClause + " AS UnitValue, ";
				sqlComm += "MstrAssetItem.AssetItemName AS MasterKeyName, MstrAssetItem.AssetItemCode, MstrAssetItem.GSTRate ";
				sqlComm += "FROM ((TransAssetStock INNER JOIN MstrAssetItem ON TransAssetStock.AssetItemNumber = MstrAssetItem.AssetItemNumber)";
				// The inner join keeps only items that have a price row for their basic unit.
				sqlComm += " INNER JOIN MstrItemPrice ON MstrAssetItem.AssetItemNumber = MstrItemPrice.AssetItemNumber AND MstrAssetItem.UnitNumberBasic = MstrItemPrice.UnitNumber) ";
				sqlComm += "WHERE (TransAssetStock.TransactionDate BETWEEN " + chrDate +
					BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") +
					chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

				// The group filters match the FIFO method; with a key of 0 and type 10, only items
				// whose GSTRate is 0 are selected.
				if (boRptBasic.GroupKeyNumber != 0)
				{
					if (boRptBasic.GroupTypeNumber == 9)
					{
						sqlComm += "AND (MstrAssetItem.AssetClassNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 11)
					{
						sqlComm += "AND (MstrAssetItem.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 10)
					{
						sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				else if (boRptBasic.GroupTypeNumber == 10)
				{
					sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
				}
				sqlComm += "GROUP BY TransAssetStock.AssetItemNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, MstrAssetItem.GSTRate, " + unitClause + " ";
				// Items whose stock nets to zero are left out.
				sqlComm += "HAVING (SUM(TransAssetStock.StockInward) - SUM(TransAssetStock.StockOutward) <> 0) ";
				sqlComm += "ORDER BY MstrAssetItem.AssetItemName ";

				dtbl = BLDataAccess.ExecuteDataQuery(sqlComm);

				// StockValue is UnitValue times ItemStock rounded with AmountRound. Example: 8
				// units at 12.5 give 100.
				dtbl.Columns.Add("StockValue", typeof(double));
				dtbl.Select().ToList().ForEach(rw =>
					{
						rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"]));
					});

				return dtbl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Values stock from the cost price recorded on each transaction, so the value is the sum
		/// of inward costs minus the sum of outward costs.
		/// </summary>
		private DataTable StockValuation_REALTIME(BOReportBasic boRptBasic)
		{
			string sqlComm = "";
			string unitClause = "";

			DataTable dtbl = new DataTable();
			try
			{
				unitClause = "TransAssetStock.ItemCostPrice";

				sqlComm = "SELECT TransAssetStock.AssetItemNumber AS MasterKeyNumber, MstrAssetItem.AssetItemName AS MasterKeyName, MstrAssetItem.AssetItemCode, MstrAssetItem.GSTRate, ";
				// Each movement is priced at its own ItemCostPrice. Example: 10 inward at 5 and 4
				// outward at 6 give InwardValue 50, OutwardValue 24 and StockValue 26.
				sqlComm += "SUM(TransAssetStock.StockInward * " + unitClause + ") AS InwardValue, ";
				sqlComm += "SUM(TransAssetStock.StockOutward * " + unitClause + ") AS OutwardValue, ";
				sqlComm += "SUM(TransAssetStock.StockInward * " + unitClause + ") - SUM(TransAssetStock.StockOutward * " + unitClause + ") AS StockValue, ";
				sqlComm += "SUM(TransAssetStock.StockInward) AS StockInward, SUM(TransAssetStock.StockOutward) AS StockOutward, ";
				// ItemStock is rounded to 4 places in SQL, so it matches the other report columns'
				// precision.
				sqlComm += "ROUND((SUM(TransAssetStock.StockInward) - SUM(TransAssetStock.StockOutward)), 4) AS ItemStock ";
				sqlComm += "FROM (TransAssetStock INNER JOIN MstrAssetItem ON TransAssetStock.AssetItemNumber = MstrAssetItem.AssetItemNumber) ";
				sqlComm += "WHERE (TransAssetStock.TransactionDate BETWEEN " + chrDate +
					BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") +
					chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

				// The group filters match the other methods; the item master is always joined
				// here, so type 10 with a key of 0 selects items whose GSTRate is 0.
				if (boRptBasic.GroupKeyNumber != 0)
				{
					if (boRptBasic.GroupTypeNumber == 9)
					{
						sqlComm += "AND (MstrAssetItem.AssetClassNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 11)
					{
						sqlComm += "AND (MstrAssetItem.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
					}
					else if (boRptBasic.GroupTypeNumber == 10)
					{
						sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
					}
				}
				else if (boRptBasic.GroupTypeNumber == 10)
				{
					sqlComm += "AND (MstrAssetItem.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
				}

				sqlComm += "GROUP BY TransAssetStock.AssetItemNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, MstrAssetItem.GSTRate ";
				sqlComm += "HAVING (SUM(TransAssetStock.StockInward) - SUM(TransAssetStock.StockOutward) <> 0) ";
				sqlComm += "ORDER BY MstrAssetItem.AssetItemName ";

				dtbl = BLDataAccess.ExecuteDataQuery(sqlComm);

				// UnitValue is computed per row after the query; in the example above, 26 / 6
				// gives about 4.3333.
				dtbl.Columns.Add("UnitValue", typeof(double));
				dtbl.Select().ToList().ForEach(rw =>
					{
						rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]);
					});
				return dtbl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Lists every item in the master with its class, unit and HSN code names, ordered by item
		/// name.
		/// </summary>
		public DataTable ShowAssetItemList(BOReportBasic boRptBasic)
		{
			string sqlComm = "";
			DataTable dtbl = new DataTable();

			try
			{
				sqlComm = "SELECT MstrAssetItem.AssetItemNumber, MstrAssetItem.AssetItemName, MstrAssetItem.AssetItemCode, MstrAssetItem.AssetItemRemarks, MstrAssetItem.AssetClassNumber, MstrAssetClass.AssetClassName, MstrAssetItem.UnitNumber, MstrUnits.UnitName, MstrAssetItem.HSNNumber, MstrHSNCode.HSNCode, MstrAssetItem.PhysicalLocation, MstrAssetItem.YearDepreciation, MstrAssetItem.GSTRate, MstrAssetItem.PurchasePrice, MstrAssetItem.ItemCostPrice, MstrAssetItem.MaxRetailPrice ";
				// Left joins keep items that have no matching HSN code, unit or class; those name
				// columns come back null.
				sqlComm += "FROM (((MstrAssetItem LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber) LEFT OUTER JOIN MstrUnits ON MstrAssetItem.UnitNumber = MstrUnits.UnitNumber) LEFT OUTER JOIN MstrAssetClass ON MstrAssetItem.AssetClassNumber = MstrAssetClass.AssetClassNumber) ";

				sqlComm += "ORDER BY MstrAssetItem.AssetItemName ";
				dtbl = BLDataAccess.ExecuteDataQuery(sqlComm);
				objErr = BLDataAccess.objErr;
				return dtbl;
			}
			catch (Exception Ex)
			{
				// Unlike the other methods, this one keeps the failure text in objErr, tagged with
				// code -1 and the method name.
				objErr.SetError(-1, "ShowAssetItemList", Ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Delimiter placed before and after every date literal in the SQL built above; its value
		/// comes from BLDataAccess.DateChar.
		/// </summary>
		private static char chrDate = BLDataAccess.DateChar;
	}
}
