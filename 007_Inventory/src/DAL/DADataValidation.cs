/*
 * Checks item, price, account and sales tables for inconsistent rows and repairs some of them.
 * ExecuteDataValidation calls eight check methods in a fixed order and turns each boolean into a
 * Valid or Invalid row. Each check queries for offending rows through BLDataAccess, hands them
 * back through its ref DataTable, and returns true only when none came back. A caller runs the
 * Update and Delete repairs separately; two of them clear the rows their matching checks flag, and
 * UpdateItemStockPrice rewrites sales prices in TransItemStock. Check failures are recorded in the
 * shared objErr field and come back as false.
 */
using System;
using System.Data;
using DataAccess.BLL;
using BasicTools.BLL;
using BasicTools.BOL;



namespace Inventory.DAL
{
    public class DADataValidation
    {
        /// <summary>
        /// Shared by every check. Each catch passes -1, a method name and the exception message to
        /// SetError, then returns false.
        /// </summary>
        private BOError objErr = new BOError();
        /// <summary>
        /// Builds a two-column table, ValidName and ValidResult, with one row per check in the
        /// order called below. Valid means the check's query found no rows. Each check catches its
        /// own exceptions, so a failing query shows up as Invalid rather than as a null table. Null
        /// comes back only if building this table itself throws.
        /// </summary>
        public DataTable ExecuteDataValidation()
        {
            try
            {
                DataRow dr;
                bool blnFlag = false; 
                string strCalculation = "";
                // Passed by ref to every check, so each call replaces it. After the last check it
                // holds the duplicate price rows, and the rows found by earlier checks are gone.
                DataTable dtItem  = new DataTable();

                DataTable dtValidation = new DataTable();
                dtValidation.Columns.Add("ValidName");
                dtValidation.Columns.Add("ValidResult");

                dr = dtValidation.NewRow();
                blnFlag = CheckItemWithoutBasicUnit(ref dtItem);
                dr["ValidName"] = "Item Without BasicUnit";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckSameMultipleAndBasicUnit(ref dtItem);
                dr["ValidName"] = "Item With Same Basic And Multiple Unit";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckItemWithSameMultipleUnits(ref dtItem);
                dr["ValidName"] = "Item With Same Multiple Units";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckAccTransWithoutLedgerMaster(ref dtItem);
                dr["ValidName"] = "Account Transaction Without Ledger Master";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckSalesLedgerNumberZero(ref dtItem);
                dr["ValidName"] = "Account Transaction With LedgerNumber Zero";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckItemVolumnQuantityZero(ref dtItem);
                dr["ValidName"] = "Item Master VolumnQuantity Zero";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                // This row's label comes from the check itself. It is the name of the first sales
                // calculation step that failed, or a generic name when all of them passed.
                blnFlag = CheckSalesItemCalculations(ref dtItem, ref strCalculation);
                dr["ValidName"] = strCalculation;
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                dr = dtValidation.NewRow();
                blnFlag = CheckItemBatchPriceDuplication(ref dtItem);
                dr["ValidName"] = "Item Batch Price Duplication";
                dr["ValidResult"] = blnFlag ? "Valid" : "Invalid";
                dtValidation.Rows.Add(dr);

                return(dtValidation);

            }
            catch (Exception)
            {
                return (null);
            }
        }

        /// <summary>
        /// Flags MstrItems rows whose UnitNumberBasic is 0 or NULL and returns their number, name
        /// and code in dtItems. An exception is recorded and also gives false, just as finding bad
        /// rows does.
        /// </summary>
        public bool CheckItemWithoutBasicUnit(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false; 
            try
            {
                strCommand = "SELECT ItemNumber, ItemName, ItemCode ";
                strCommand += "FROM MstrItems ";
                strCommand += "WHERE ((UnitNumberBasic = 0) OR (UnitNumberBasic IS NULL))";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);


                // blnFlag starts false, so only an empty result counts as valid. Any returned row
                // gives false.
                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckItemWithoutBasicUnit", e.Message);
                return (false);
            }
        }

        /// <summary>
        /// The join matches only when an item's basic unit also appears among its MstrItemUnits
        /// rows, and every such item is flagged. Example: item 10 with basic unit 3 and unit rows 3
        /// and 5 comes back once, from the unit-3 row. Results are sorted by item name.
        /// </summary>
        public bool CheckSameMultipleAndBasicUnit(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
                strCommand += "FROM MstrItems INNER JOIN MstrItemUnits ";
                strCommand += "ON MstrItems.ItemNumber = MstrItemUnits.ItemNumber ";
                strCommand += "AND MstrItems.UnitNumberBasic = MstrItemUnits.UnitNumber ";
                strCommand += "ORDER BY MstrItems.ItemName";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckSameMultipleAndBasicUnit", e.Message);
                return (false);
            }
        }

        /// <summary>
        /// Grouping by item and unit counts how many MstrItemUnits rows name the same unit for one
        /// item, and a count above 1 is a duplicate. An item with two units each listed twice comes
        /// back twice, once per unit, with CountItemUnit giving the number of copies.
        /// </summary>
        public bool CheckItemWithSameMultipleUnits(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, COUNT(MstrItemUnits.ItemUnitNumber) AS CountItemUnit ";
                strCommand += "FROM MstrItemUnits INNER JOIN MstrItems ON MstrItemUnits.ItemNumber = MstrItems.ItemNumber ";
                strCommand += "GROUP BY MstrItemUnits.ItemNumber, MstrItemUnits.UnitNumber, MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
                strCommand += "HAVING (COUNT(MstrItemUnits.ItemUnitNumber) > 1)";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckItemWithSameMultipleUnits", e.Message);
                return (false);
            }
        }
        public bool CheckItemCalculations()
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                // Invoice calculations
                strCommand = "SELECT COUNT(TransSalesHead.TransHeadNumber) AS HeadCount ";
                strCommand += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                strCommand += "GROUP BY TransSalesDetails.TransHeadNumber, TransSalesHead.TransactionAmount, TransSalesHead.DiscountAmount, TransSalesHead.RoundOffAmount ";
                strCommand += "HAVING (ABS(ROUND((SUM(TransSalesDetails.ItemTotalAmount) - TransSalesHead.DiscountAmount) - (TransSalesHead.TransactionAmount - TransSalesHead.RoundOffAmount), 2)) > 0.01)";

                //Validate item calculation
                //Item Gross amount calucaltion 
                strCommand = "SELECT COUNT(ItemNumber) AS ItemCount ";
                strCommand += "FROM TransSalesDetails ";
                strCommand += "WHERE (ABS(ROUND((GrossAmount - (ItemUnitPrice * ItemQuantity)), 2)) > 0.01)";

                //Item Gross discount calucaltion 
                strCommand = "WHERE (ABS(ROUND((ItemDiscAmount - (GrossAmount * ItemDiscRate / 100)), 2)) > 0.01)";

                //Item Net amount calucaltion 
                strCommand = "WHERE (ABS(ROUND((GrossAmount - ItemDiscAmount - ItemNetAmount), 2)) > 0.01)";

                //ItemSale tax calucaltion 
                strCommand = "WHERE (ABS(ROUND(SalesTaxAmount - (ItemNetAmount * SalesTaxRate / 100),2)) > 0.01)";

                //Item KFC calucaltion 
                strCommand = "WHERE (ABS(ROUND(ItemKFCAmount - (ItemNetAmount * ItemKFCRate / 100), 2)) > 0.01)";

                //Item Total amount calucaltion 
                strCommand = "WHERE (ABS(ROUND(ItemTotalAmount - (ItemNetAmount + SalesTaxAmount + ItemKFCAmount + ItemCessAmount), 2)) > 0.01)";

                //Item MRP comparison
                strCommand = "WHERE ((ItemTotalAmount / ItemQuantity) > MaxRetailPrice) AND (MaxRetailPrice > 0) AND (ItemQuantity > 0)";

                //Item Cost Comparison
                strCommand = "WHERE ((ItemTotalAmount / ItemQuantity) < ItemCostAmount) AND (ItemCostAmount > 0) AND (ItemQuantity > 0)";

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckItemWithSameMultipleUnits", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Sets ItemSalesPrice on type 102 rows from their ItemUnitPrice, then copies those prices
        /// onto type 101 rows of the same item. Items are split by how many distinct unit, batch
        /// and price groups their priced 102 rows form. One group gives a single price for every
        /// 101 row. More than one gives date ranges, each priced from one 102 group.
        /// </summary>
        public bool UpdateItemStockPrice()
        {
            string strCommand = "";
            bool blnFlag = false;
            long lngItemNumber = 0;
            double dblPriceAmount = 0;
            string strStartDate = "";
            string strEndDate = "";
            DataTable dtItemPriceChanges = new DataTable();
            DataTable dtItemStockPrices = new DataTable();
            try
            {
                // This must run first, because every query below reads ItemSalesPrice from the 102
                // rows.
                strCommand = "UPDATE TransItemStock ";
                strCommand += "SET ItemSalesPrice = ItemUnitPrice ";
                strCommand += "WHERE (TransTypeNumber = 102) ";

                blnFlag = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                //Get ItemTransaction GRN Price Changes
                strCommand = "SELECT ItemNumber, COUNT(ItemNumber) AS PriceChanges ";
                // The inner query yields one row per distinct item, unit, batch and price among
                // 102 rows with a positive price. The outer count per item is therefore its number
                // of such groups, and HAVING = 1 keeps items with exactly one. Example: item 7
                // bought twice in batch 2 at 50 forms one group. A second batch at 55 would make
                // two groups and move the item to the later pass.
                strCommand += "FROM (SELECT MIN(TransactionDate) AS TransStartDate, ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice ";
                strCommand += "FROM TransItemStock ";
                strCommand += "WHERE (TransTypeNumber = 102) AND (ItemNumber > 0) AND (ItemSalesPrice > 0) ";
                strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice) AS ItemPriceChanges ";
                strCommand += "GROUP BY ItemNumber ";
                strCommand += "HAVING (COUNT(ItemNumber) = 1) ";
                strCommand += "ORDER BY ItemNumber ";

                dtItemPriceChanges = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItemPriceChanges.Rows.Count != 0)
                {
                    for (int i = 0; i <= dtItemPriceChanges.Rows.Count - 1; i++)
                    {
                        lngItemNumber = BLCommon.UnboxLongInt(dtItemPriceChanges.Rows[i]["ItemNumber"]);

                        // TOP 1 has no ORDER BY; with a single distinct price per item, any 102
                        // row with a positive price gives the same value. Rows with a zero price
                        // are excluded here.
                        strCommand = "SELECT TOP 1 ItemSalesPrice ";
                        strCommand += "FROM TransItemStock ";
                        strCommand += "WHERE (TransTypeNumber = 102) AND (ItemNumber = " + lngItemNumber + ") AND (ItemSalesPrice > 0)";

                        dblPriceAmount = BLDataAccess.ExecuteScalarQuery(strCommand);

                        //Single Price update all previous transaction
                        strCommand = "UPDATE TransItemStock ";
                        strCommand += "SET ItemSalesPrice = " + dblPriceAmount + " ";
                        // There is only one price, so every 101 row of the item takes it, whatever
                        // its date.
                        strCommand += "WHERE (TransTypeNumber = 101) AND (ItemNumber = " + lngItemNumber + ")";

                        blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
                    }
                }

                //Get List of Item Price changes - Items in multiple previous batches
                strCommand = "SELECT ItemNumber, COUNT(ItemNumber) AS PriceChanges ";
                strCommand += "FROM (SELECT MIN(TransactionDate) AS TransStartDate, ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice ";
                strCommand += "FROM TransItemStock ";
                strCommand += "WHERE (TransTypeNumber = 102) AND (ItemNumber > 0) AND (ItemSalesPrice > 0) ";
                strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice) AS ItemPriceChanges ";
                strCommand += "GROUP BY ItemNumber ";
                // This uses the same grouping as the first pass but keeps items with more than one
                // group, which get date-ranged prices below.
                strCommand += "HAVING (COUNT(ItemNumber) > 1) ";
                strCommand += "ORDER BY ItemNumber ";

                dtItemPriceChanges = BLDataAccess.ExecuteDataQuery(strCommand);

                //Get List Of Item Price Listing For Multiple Stocks
                if (dtItemPriceChanges.Rows.Count != 0)
                {
                    for (int i = 0; i <= dtItemPriceChanges.Rows.Count - 1; i++)
                    {
                        lngItemNumber = BLCommon.UnboxLongInt(dtItemPriceChanges.Rows[i]["ItemNumber"]);

                        //Get multiple TransStock Price GRN History List
                        strCommand = "SELECT MIN(TransactionDate) AS TransStartDate, ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice ";
                        strCommand += "FROM TransItemStock ";
                        strCommand += "WHERE (TransTypeNumber = 102) AND (ItemNumber = " + lngItemNumber + ") AND (ItemSalesPrice > 0) ";
                        strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber, ItemSalesPrice ";
                        // Groups are sorted newest first by their earliest 102 date, so row 0
                        // holds the latest price and the last row the oldest. The j loop depends
                        // on this order to use the previous row's start as each range's end.
                        strCommand += "ORDER BY TransStartDate DESC, ItemNumber, UnitNumber, BatchNumber ";

                        dtItemStockPrices = BLDataAccess.ExecuteDataQuery(strCommand);

                        //GRN TransStock Multiple price update sales
                        if (dtItemStockPrices.Rows.Count != 0)
                        {
                            //Fetch first GRN Price
                            dblPriceAmount = BLCommon.UnboxDouble(dtItemStockPrices.Rows[0]["ItemSalesPrice"]);
                            // This is kept as a date string, then parsed back and written as
                            // dd/MMM/yyyy for each SQL date comparison.
                            strStartDate = BLCommon.DateDataBoxing(dtItemStockPrices.Rows[0]["TransStartDate"]);

                            //Last GRN Single Price update all later transaction
                            strCommand = "UPDATE TransItemStock ";
                            strCommand += "SET ItemSalesPrice = " + dblPriceAmount + " ";
                            // The comparison is strictly after the latest start date. 101 rows on
                            // or before that date are left to the ranges below.
                            strCommand += "WHERE (TransTypeNumber = 101) AND (ItemNumber = " + lngItemNumber + ") AND (TransactionDate > '" + Convert.ToDateTime(strStartDate).ToString("dd/MMM/yyyy") + "') ";

                            BLDataAccess.ExecuteNonQuery(strCommand);

                            //Loop Through all GRN Transactions For updates
                            for (int j = 1; j <= dtItemStockPrices.Rows.Count - 1; j++)
                            {
                                strEndDate = strStartDate;
                                dblPriceAmount = BLCommon.UnboxDouble(dtItemStockPrices.Rows[j]["ItemSalesPrice"]);
                                strStartDate = BLCommon.DateDataBoxing(dtItemStockPrices.Rows[j]["TransStartDate"]);

                                strCommand = "UPDATE TransItemStock ";
                                strCommand += "SET ItemSalesPrice = " + dblPriceAmount + " ";
                                strCommand += "WHERE (TransTypeNumber = 101) AND (ItemNumber = " + lngItemNumber + ") AND (TransactionDate BETWEEN '" + Convert.ToDateTime(strStartDate).ToString("dd/MMM/yyyy") + "' AND '" + Convert.ToDateTime(strEndDate).ToString("dd/MMM/yyyy") + "') ";

                                blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
                            }

                            //First GRN Single Price update all previous transaction
                            strCommand = "UPDATE TransItemStock ";
                            strCommand += "SET ItemSalesPrice = " + dblPriceAmount + " ";
                            strCommand += "WHERE (TransTypeNumber = 101) AND (ItemNumber = " + lngItemNumber + ") AND (TransactionDate < '" + Convert.ToDateTime(strStartDate).ToString("dd/MMM/yyyy") + "') ";

                            blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                    }
                }
                // The flag reflects only the most recently stored update result, not every
                // statement that ran.
                return (blnFlag);
            }
            catch (Exception)
            {
                // Any exception, including a date that Convert.ToDateTime cannot parse, stops the
                // remaining updates and returns false without a call to objErr.
                return (false);
            }
        }
        /// <summary>
        /// Returns AccTransaction rows whose LedgerNumberBook or LedgerNumberHead has no MstrLedger
        /// match, with the unmatched column renamed LedgerNumber. UNION ALL keeps duplicates, so a
        /// transaction missing both ledgers comes back twice, once per column.
        /// </summary>
        public bool CheckAccTransWithoutLedgerMaster(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT AccTransNumber, TransTypeNumber, TransHeadNumber, TransactionDate, LedgerNumberBook AS LedgerNumber, TransactionAmount, TransactionRemarks ";
                strCommand += "FROM AccTransaction ";
                strCommand += "WHERE (LedgerNumberBook NOT IN (SELECT LedgerNumber FROM MstrLedger)) ";
                strCommand += "UNION ALL ";
                strCommand += "SELECT AccTransNumber, TransTypeNumber, TransHeadNumber, TransactionDate, LedgerNumberHead AS LedgerNumber, TransactionAmount, TransactionRemarks ";
                strCommand += "FROM AccTransaction ";
                strCommand += "WHERE (LedgerNumberHead NOT IN (SELECT LedgerNumber FROM MstrLedger))";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckTransactionWithoutLedgerMaster", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Flags AccTransaction rows where either ledger column equals 0, and returns both columns
        /// so the zero side is visible. NULL ledgers do not satisfy = 0 and are not flagged.
        /// </summary>
        public bool CheckSalesLedgerNumberZero(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT AccTransNumber, TransTypeNumber, TransHeadNumber, TransactionDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks ";
                strCommand += "FROM AccTransaction ";
                strCommand += "WHERE (LedgerNumberBook = 0) OR (LedgerNumberHead = 0) ";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckSalesLedgerNumberZero", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Flags items whose VolumeQuantity is 0 or NULL. UpdateItemVolumnQuantityZero uses the
        /// same condition, so once it succeeds this check finds no rows.
        /// </summary>
        public bool CheckItemVolumnQuantityZero(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT ItemNumber, ItemName, ItemCode, VolumeQuantity ";
                strCommand += "FROM MstrItems ";
                strCommand += "WHERE (VolumeQuantity = 0) OR (VolumeQuantity IS NULL)";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckItemVolumnQuantityZero", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Sets VolumeQuantity to 1 on the rows CheckItemVolumnQuantityZero flags. It returns
        /// BLDataAccess's result, or false with objErr set on an exception.
        /// </summary>
        public bool UpdateItemVolumnQuantityZero()
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "UPDATE MstrItems  ";
                strCommand += "SET VolumeQuantity = 1 ";
                strCommand += "WHERE (VolumeQuantity = 0) OR (VolumeQuantity IS NULL)";

                blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "UpdateItemVolumnQuantityZero", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Runs five sales checks in order and stops at the first that finds rows: item gross, item
        /// net after discount, item total with taxes, head transaction amount, then AccountType 2
        /// heads with LedgerNumber 0. Each step sets strCalculation before its query. On false,
        /// strCalculation names the failing step and dtItems holds that step's rows. An exception
        /// leaves strCalculation at the step that was running.
        /// </summary>
        public bool CheckSalesItemCalculations(ref DataTable dtItems, ref string strCalculation)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                //Validate item calculation
                //Item Gross amount calucaltion 
                strCalculation = "Sales - ItemGrossAmount - Calculation";
                strCommand = "SELECT TransHeadNumber, NetUnitPrice, ItemQuantity, ROUND((NetUnitPrice * ItemQuantity),2) AS ItemGross, ROUND(GrossAmount,2) AS GrossAmount ";
                strCommand += "FROM TransSalesDetails ";
                // Compares NetUnitPrice × ItemQuantity with GrossAmount, both rounded to 2 places,
                // with a tolerance of 0.1. Example: 12.50 × 3 = 37.50, so a GrossAmount of 37.45
                // passes (0.05) and 37.30 fails (0.20).
                strCommand += "WHERE (ABS(ROUND((NetUnitPrice * ItemQuantity),2) - ROUND(GrossAmount,2)) > 0.1) ";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }
                else
                {
                    blnFlag = false;
                }

                //Item Gross discount calucaltion 
                if (blnFlag)
                {
                    strCalculation = "Sales - ItemNetAmount - Calculation";
                    strCommand = "SELECT TransHeadNumber, GrossAmount, (ItemDiscRate + SpecialDiscRate) AS DiscRate, ROUND((GrossAmount * (ItemDiscRate + SpecialDiscRate)/ 100),2) AS DiscAmount,";
                    strCommand += "ROUND((ItemDiscAmount + SpecialDiscAmount),2) AS ItemDiscount, ROUND(GrossAmount - (GrossAmount * (ItemDiscRate + SpecialDiscRate)/100),2) AS NetAmount, ROUND(ItemNetAmount,2) AS ItemNetAmount ";
                    strCommand += "FROM TransSalesDetails ";
                    // Applies ItemDiscRate plus SpecialDiscRate to GrossAmount and compares the
                    // result with ItemNetAmount. Example: gross 200 at 5 + 2 = 7 percent gives
                    // 186, so an ItemNetAmount outside 185.9 to 186.1 is flagged. The stored
                    // discount amounts are returned for display but not tested.
                    strCommand += "WHERE (ABS(ROUND(GrossAmount - (GrossAmount * (ItemDiscRate + SpecialDiscRate)/100),2) - ROUND(ItemNetAmount,2)) > 0.1) ";
                    //Item Net amount calucaltion 
                    dtItems = BLDataAccess.ExecuteDataQuery(strCommand);
                 

                    if (dtItems.Rows.Count == 0)
                    {
                        blnFlag = true;
                    }
                    else
                    {
                        blnFlag = false;
                    }
                }

                //Calculate Total Tax
                //ItemSale tax calucaltion 
                if (blnFlag)
                {
                    strCalculation = "Sales - ItemTotalAmount - Calculation";
                    strCommand = "SELECT TransHeadNumber, ItemNetAmount, SalesTaxRate, TotalTaxAmount, (ItemNetAmount + TotalTaxAmount) AS ItemTotal, ItemTotalAmount ";
                    strCommand += "FROM (";
                    // Tax is recomputed from ItemNetAmount and each rate (IGST, CGST, SGST, cess,
                    // KFC), plus the flat AddCessAmount, rounded to 2 places. The stored tax
                    // amount columns play no part in the test. Example: net 100 with CGST 9, SGST
                    // 9, cess 1 and AddCessAmount 2 gives 21, so ItemTotalAmount must be within
                    // 0.1 of 121.
                    strCommand += "SELECT TransHeadNumber, ItemNetAmount, SalesTaxRate, ROUND(((ItemNetAmount * IGSTRate / 100)+(ItemNetAmount * CGSTRate / 100)+(ItemNetAmount * SGSTRate / 100)+(ItemNetAmount * ItemCessRate / 100)+(ItemNetAmount * ItemKFCRate / 100)+(AddCessAmount)),2) AS TotalTaxAmount, ItemCessAmount, ItemKFCAmount, ItemTotalAmount ";
                    strCommand += "FROM TransSalesDetails) AS SalesDetails ";
                    strCommand += "WHERE (ABS(ROUND(((ItemNetAmount + SalesDetails.TotalTaxAmount) - ItemTotalAmount), 2)) > 0.1) ";

                    dtItems = BLDataAccess.ExecuteDataQuery(strCommand);
                   

                    if (dtItems.Rows.Count == 0)
                    {
                        blnFlag = true;
                    }
                    else
                    {
                        blnFlag = false;
                    }
                }

                if (blnFlag)
                {
                    strCalculation = "Sales - TransactionAmount - Calculation";
                    strCommand = "SELECT TransHeadNumber, TransactionNumber, InvoiceExpense, OtherCharges, DiscountAmount, TransactionAmount, ISNULL(SumOfTotalAmount, 0) AS TotalAmount, ISNULL(SumOfServiceAmount, 0) AS ServiceAmount, OtherAmount, (ISNULL(SumOfTotalAmount, 0) + ISNULL(SumOfServiceAmount, 0) + ISNULL(OtherAmount, 0)) AS CalcTotalAmount ";
                    strCommand += "FROM (";
                    strCommand += "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionDate, TransSalesHead.TransactionNumber, TransSalesHead.IncentiveAmount, TransSalesHead.CommissionAmount, TransSalesHead.InvoiceExpense, TransSalesHead.OtherCharges, TransSalesHead.DiscountAmount, TransSalesHead.TransactionAmount, TransSalesHead.InvoiceExpense + TransSalesHead.OtherCharges - TransSalesHead.DiscountAmount AS OtherAmount, TransItemDetails.SumOfTotalAmount, TransServiceDetails.SumOfServiceAmount ";
                    strCommand += "FROM TransSalesHead ";
                    // Both sums are grouped per head before the LEFT JOINs, so a head with no item
                    // or no service lines still appears, and ISNULL treats its missing sum as 0.
                    strCommand += "LEFT OUTER JOIN (SELECT TransHeadNumber, SUM(ItemTotalAmount) AS SumOfTotalAmount FROM TransSalesDetails GROUP BY TransHeadNumber) AS TransItemDetails ON TransSalesHead.TransHeadNumber = TransItemDetails.TransHeadNumber ";
                    strCommand += "LEFT OUTER JOIN (SELECT TransHeadNumber, SUM(ItemTotalAmount) AS SumOfServiceAmount FROM TransSalesService GROUP BY TransHeadNumber) AS TransServiceDetails ON TransSalesHead.TransHeadNumber = TransServiceDetails.TransHeadNumber ";
                    strCommand += "GROUP BY TransSalesHead.TransHeadNumber, TransSalesHead.TransactionDate, TransSalesHead.TransactionNumber, TransSalesHead.IncentiveAmount, TransSalesHead.CommissionAmount, TransSalesHead.InvoiceExpense, TransSalesHead.OtherCharges, TransSalesHead.DiscountAmount, TransSalesHead.TransactionAmount, TransItemDetails.SumOfTotalAmount, TransServiceDetails.SumOfServiceAmount";
                    strCommand += ") AS SalesItemTotal ";
                    // Expects TransactionAmount to equal items plus services plus InvoiceExpense
                    // plus OtherCharges minus DiscountAmount, within a looser tolerance of 1.
                    // Example: items 500, services 100, expense 20, charges 10 and discount 30
                    // give 600, so 600.80 passes and 601.50 fails.
                    strCommand += "WHERE (ABS(ROUND((TransactionAmount - (ISNULL(SumOfTotalAmount, 0) + ISNULL(SumOfServiceAmount, 0) + ISNULL(OtherAmount, 0))), 2)) > 1)";

                    dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                    if (dtItems.Rows.Count == 0)
                    {
                        blnFlag = true;
                    }
                    else
                    {
                        blnFlag = false;
                    }
                }

                if (blnFlag)
                {
                    strCalculation = "Credit sales with LedgerNumber zero";
                    strCommand = "SELECT TransHeadNumber, TransactionNumber, AccountType, LedgerNumber ";
                    strCommand += "FROM TransSalesHead ";
                    // Only heads with AccountType 2 are tested for a zero ledger; other account
                    // types pass this step.
                    strCommand += "WHERE ((AccountType = 2) AND (LedgerNumber = 0))";

                    dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                    if (dtItems.Rows.Count == 0)
                    {
                        blnFlag = true;
                    }
                    else
                    {
                        blnFlag = false;
                    }
                }
                // This is reached only when every step passed. The generic name replaces the last
                // step's label, and dtItems keeps that step's empty result.
                if(blnFlag == true)
                {
                    strCalculation = "Check Sales Item Calculations";

                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckSalesItemCalculations", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Flags any item, unit and batch combination with more than one MstrItemPrice row,
        /// returning the key and PriceCount. DeleteItemBatchPriceDuplication removes the extra
        /// rows.
        /// </summary>
        public bool CheckItemBatchPriceDuplication(ref DataTable dtItems)
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "SELECT ItemNumber, UnitNumber, BatchNumber, COUNT(PriceNumber) AS PriceCount ";
                strCommand += "FROM MstrItemPrice ";
                strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber ";
                strCommand += "HAVING (COUNT(PriceNumber) > 1)";

                dtItems = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtItems.Rows.Count == 0)
                {
                    blnFlag = true;
                }

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "CheckItemBatchPriceDuplication", e.Message);
                return (false);
            }
        }
        /// <summary>
        /// Keeps the highest PriceNumber in each duplicated item, unit and batch group and deletes
        /// the rest. Example: a group holding PriceNumbers 5, 9 and 12 loses 5 and 9. Groups with a
        /// single row do not join ItemPriceDuplicate and stay untouched.
        /// </summary>
        public bool DeleteItemBatchPriceDuplication()
        {
            string strCommand = "";
            bool blnFlag = false;
            try
            {
                strCommand = "DELETE FROM MstrItemPrice ";
                strCommand += "WHERE (PriceNumber ";
                strCommand += "IN (SELECT MstrItemPrice_2.PriceNumber ";
                strCommand += "FROM MstrItemPrice AS MstrItemPrice_2 INNER JOIN ";
                strCommand += "(SELECT ItemNumber, UnitNumber, BatchNumber, MAX(PriceNumber) AS PriceNumber ";
                strCommand += "FROM MstrItemPrice AS MstrItemPrice_1 ";
                strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber ";
                strCommand += "HAVING (COUNT(PriceNumber) > 1)) AS ItemPriceDuplicate ";
                strCommand += "ON MstrItemPrice_2.ItemNumber = ItemPriceDuplicate.ItemNumber ";
                strCommand += "AND MstrItemPrice_2.UnitNumber = ItemPriceDuplicate.UnitNumber ";
                strCommand += "AND MstrItemPrice_2.BatchNumber = ItemPriceDuplicate.BatchNumber ";
                strCommand += "WHERE (NOT (MstrItemPrice_2.PriceNumber ";
                strCommand += "IN (SELECT MAX(PriceNumber) AS PriceNumber ";
                strCommand += "FROM MstrItemPrice AS MstrItemPrice_1 ";
                strCommand += "GROUP BY ItemNumber, UnitNumber, BatchNumber ";
                strCommand += "HAVING (COUNT(PriceNumber) > 1)))))) ";

                blnFlag = BLDataAccess.ExecuteNonQuery(strCommand);

                return (blnFlag);
            }
            catch (Exception e)
            {
                objErr.SetError((sbyte)-1, "DeleteItemBatchPriceDuplication", e.Message);
                return (false);
            }
        }
    }
}
