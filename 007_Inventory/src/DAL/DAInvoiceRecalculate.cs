using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using DataAccess.BLL;
using TransTools.BOL;

namespace Inventory.DAL
{
    public class DAInvoiceRecalculate
    {
        /// <summary>
        /// Receives the message from any catch block in this class; callers check it after a null
        /// or false return.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Sums gross, net, tax, cess and total amounts over the same detail lines that
        /// InvoiceRecalculate would change for the same input, so a caller can see the figures
        /// before recalculating; returns null when any step throws.
        /// </summary>
        public BOInvoiceCurrentValue InvoiceCurrentValue(BOInvoiceRecalculate boStock)
        {
            string strSql = "";
            string strTableName = "";
            string strTransTable = "";

            try
            {
                // The transaction type chooses which header and detail tables are queried, so one
                // method serves every type AssignTransTypeObject resolves.
                BOTransInventoryHead boMain = new DATransInventoryHead().AssignTransTypeObject(boStock.TransTypeNumber);
                strTableName = boMain.TransactionTableName;
                strTransTable = boMain.TransDetailsTableName;

                // No GROUP BY, so the query yields one row of totals across all matching lines of
                // all matching invoices.
                strSql = "SELECT SUM(" + strTransTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransTable + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransTable + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + strTransTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strTransTable + ".ItemTotalAmount) AS SumOfTotalAmount ";
                strSql += "FROM " + strTableName + " INNER JOIN " + strTransTable + " ON " + strTableName + ".TransHeadNumber = " + strTransTable + ".TransHeadNumber INNER JOIN MstrItems ON " + strTransTable + ".ItemNumber = MstrItems.ItemNumber ";
                // Only lines whose SalesTaxRate equals GSTRate are counted, so one call covers one
                // tax slab; the header conditions keep one series, account types 1 or 4 and the
                // date range, whose BETWEEN bounds are both inclusive.
                strSql += "WHERE (" + strTableName + ".SeriesNumber = " + boStock.SeriesNumber + ") AND (" + strTransTable + ".SalesTaxRate = " + boStock.GSTRate + ") ";
                strSql += "AND ((" + strTableName + ".AccountType = 1) OR (" + strTableName + ".AccountType = 4)) ";
                strSql += "AND (" + strTableName + ".TransactionDate BETWEEN " + boStock.TransDateStart + " AND " + boStock.TransDateStop + ") ";

                // The group filter applies only when both numbers are nonzero: type 1 filters by
                // item group, 2 by category, 3 by price group, 4 by HSN number, and any other type
                // adds nothing. Keep this block in step with the one in InvoiceRecalculate so the
                // preview and the update see the same lines.
                if ((boStock.GroupTypeNumber != 0) && (boStock.GroupItemNumber != 0))
                {
                    if (boStock.GroupTypeNumber == 1)
                    {
                        strSql += "AND (MstrItems.ItemGroupNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 2)
                    {
                        strSql += "AND (MstrItems.CategoryNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 3)
                    {
                        strSql += "AND (MstrItems.PriceGroupNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 4)
                    {
                        strSql += "AND (MstrItems.HSNNumber = " + boStock.GroupItemNumber + ")";
                    }
                }

                DataTable dtbl = new DataTable();
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                BOInvoiceCurrentValue boValues = new BOInvoiceCurrentValue();
                // An aggregate without GROUP BY returns one row even when no line matches; the
                // sums in that row are then NULL and are handed to UnboxDouble as they are.
                if (dtbl.Rows.Count > 0)
                {
                    boValues.GrossAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["SumOfGrossAmount"]);
                    boValues.NetAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["SumOfNetAmount"]);
                    boValues.TaxAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["SumOfTaxAmount"]);
                    boValues.CessAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["SumOfCessAmount"]);
                    boValues.TotalAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["SumOfTotalAmount"]);
                }
                return boValues;
            }
            catch (Exception eX)
            {
                // The error is recorded and null returned instead of rethrowing, so callers must
                // test for null.
                objErr.SetError((sbyte)-1, "InvoiceCurrentValue", eX.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets one discount rate on the matching detail lines, recomputes their discount, net, GST
        /// and total amounts, rewrites the header total of every invoice touched and then calls
        /// SaveAccounts for each of those invoices. Returns the result of the last UPDATE, the
        /// header-total statement, or false if any step throws.
        /// </summary>
        public bool InvoiceRecalculate(BOInvoiceRecalculate boStock)
        {
            bool result = false;
            string strSql = "";
            string strCondn = "";
            string strFullCondn = "";
            string strTableName = "";
            string strTransTable = "";
            double dblDiscRate = 0;

            try
            {
                dblDiscRate = boStock.DiscountRate;

                BOTransInventoryHead boTrans = new DATransInventoryHead().AssignTransTypeObject(boStock.TransTypeNumber);
                strTableName = boTrans.TransactionTableName;
                strTransTable = boTrans.TransDetailsTableName;
                // The join and the conditions are kept as separate strings so they can follow each
                // UPDATE ... SET unchanged and also feed the sub-selects that pick the affected
                // headers.
                strFullCondn = "FROM " + strTableName + " INNER JOIN " + strTransTable + " ON " + strTableName + ".TransHeadNumber = " + strTransTable + ".TransHeadNumber INNER JOIN MstrItems ON " + strTransTable + ".ItemNumber = MstrItems.ItemNumber ";
                strCondn = "WHERE (" + strTableName + ".SeriesNumber = " + boStock.SeriesNumber + ") AND (" + strTransTable + ".SalesTaxRate = " + boStock.GSTRate + ") ";
                strCondn += "AND ((" + strTableName + ".AccountType = 1) OR (" + strTableName + ".AccountType = 4)) ";
                strCondn += "AND (" + strTableName + ".TransactionDate BETWEEN " + boStock.TransDateStart + " AND " + boStock.TransDateStop + ") ";

                // Same group filter as in InvoiceCurrentValue: both numbers must be nonzero, and
                // types 1 to 4 select item group, category, price group or HSN number.
                if ((boStock.GroupTypeNumber != 0) && (boStock.GroupItemNumber != 0))
                {
                    if (boStock.GroupTypeNumber == 1)
                    {
                        strCondn += "AND (MstrItems.ItemGroupNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 2)
                    {
                        strCondn += "AND (MstrItems.CategoryNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 3)
                    {
                        strCondn += "AND (MstrItems.PriceGroupNumber = " + boStock.GroupItemNumber + ")";
                    }
                    else if (boStock.GroupTypeNumber == 4)
                    {
                        strCondn += "AND (MstrItems.HSNNumber = " + boStock.GroupItemNumber + ")";
                    }
                }

                // Any rate already stored on the line is replaced. Example: DiscountRate 10 on
                // GrossAmount 250.00 gives ItemDiscRate 10 and ItemDiscAmount 25.00.
                strSql = "SET ItemDiscRate = " + dblDiscRate + ", ItemDiscAmount = ROUND(((GrossAmount * " + dblDiscRate + ")/100), 2) ";
                // UPDATE with a FROM join changes only the detail rows that survive the join and
                // the WHERE clause.
                strSql = "UPDATE " + strTransTable + " " + strSql + strFullCondn + strCondn;
                result = BLDataAccess.ExecuteNonQuery(strSql);

                // Each derived column gets its own UPDATE because all SET expressions in one
                // statement see the row as it was before that statement; merged, net would be
                // built from the old discount. Continuing the example, 250.00 - 25.00 gives
                // 225.00.
                strSql = "SET ItemNetAmount = ROUND((GrossAmount - ItemDiscAmount), 2) ";
                strSql = "UPDATE " + strTransTable + " " + strSql + strFullCondn + strCondn;
                result = BLDataAccess.ExecuteNonQuery(strSql);

                // GST parts are taken from the new net amount: with IGSTRate 18 and net 225.00,
                // IGSTAmount becomes 40.50, while CGST and SGST follow their own rates. Neither
                // cess column is recomputed here, so existing cess amounts stay on the line.
                strSql = "SET IGSTAmount = ROUND(((ItemNetAmount * IGSTRate)/100), 2), CGSTAmount = ROUND(((ItemNetAmount * CGSTRate)/100), 2), SGSTAmount = ROUND(((ItemNetAmount * SGSTRate)/100), 2) ";
                strSql = "UPDATE " + strTransTable + " " + strSql + strFullCondn + strCondn;
                result = BLDataAccess.ExecuteNonQuery(strSql);
                
                // Cess columns are included in this line total, as in the price recalculation
                // methods.
                strSql = "SET SalesTaxAmount = (IGSTAmount + CGSTAmount + SGSTAmount), ItemTotalAmount = (ItemNetAmount + IGSTAmount + CGSTAmount + SGSTAmount + ItemCessAmount + AddCessAmount) ";
                strSql = "UPDATE " + strTransTable + " " + strSql + strFullCondn + strCondn;
                result = BLDataAccess.ExecuteNonQuery(strSql);

                // The derived table TransUpdateRecords sums ItemTotalAmount over every detail line
                // of each affected header, including lines at other tax rates that this method did
                // not change, and the outer join writes that sum to TransactionAmount.
                strSql = "UPDATE " + strTableName + " ";
                strSql += "SET TransactionAmount = TransUpdateRecords.SumOfTotalAmount ";
                strSql += "FROM (";
                strSql += "SELECT SUM(" + strTransTable + ".ItemTotalAmount) AS SumOfTotalAmount, " + strTableName + "Sum.TransHeadNumber ";
                strSql += "FROM " + strTableName + " AS " + strTableName + "Sum INNER JOIN " + strTransTable + " ON " + strTableName + "Sum.TransHeadNumber = " + strTransTable + ".TransHeadNumber ";
                strSql += "GROUP BY " + strTableName + "Sum.TransactionAmount, " + strTableName + "Sum.TransHeadNumber ";
                // HAVING keeps only heads that have at least one line matching the same join and
                // conditions used by the line updates above.
                strSql += "HAVING (" + strTableName + "Sum.TransHeadNumber IN ";
                strSql += "(SELECT DISTINCT " + strTableName + ".TransHeadNumber " + strFullCondn + strCondn + ")";
                strSql += ")) AS TransUpdateRecords INNER JOIN " + strTableName + " ON TransUpdateRecords.TransHeadNumber = " + strTableName + ".TransHeadNumber ";
                result = BLDataAccess.ExecuteNonQuery(strSql);

                // Selects the same heads again, now to post each recalculated invoice; this runs
                // after the header totals are written.
                strSql = "SELECT DISTINCT " + strTableName + ".TransHeadNumber " + strFullCondn + strCondn;
                DataTable dtbl = new DataTable();
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                if (dtbl.Rows.Count != 0)
                {
                    for (int indx = 0; indx < dtbl.Rows.Count; indx++)
                    {
                        // boTrans is reused for every head and only TransHeadNumber changes; the
                        // value SaveAccounts returns is not used and does not affect result.
                        boTrans.TransHeadNumber = BLCommon.UnboxLongInt(dtbl.Rows[indx]["TransHeadNumber"]);
                        new BLTransInventoryHead().SaveAccounts(boTrans);
                    }
                }
                return result;
            }
            catch (Exception eX)
            {
                // Any failure, including one inside SaveAccounts, is recorded here and reported as
                // false.
                objErr.SetError((sbyte)-1, "InvoiceRecalculate", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists sales headers in the date range with their series name and adds constant SlNumber
        /// and UpdatePrice columns set to 0; SaveSalesPriceRecalculate later acts only on rows
        /// whose UpdatePrice has been set to 1. A SeriesNumber or AccountType of 0 means no filter
        /// on that column.
        /// </summary>
        public DataTable ShowSalesInvoices(BOInvoiceRecalculate boCalc)
        {
            string strSql = "";

            try
            {
                strSql = "SELECT TransSalesHead.TransHeadNumber, MstrSeries.SeriesName, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, TransSalesHead.TransactionRemarks, ";
                strSql += "0 AS SlNumber, 0 AS UpdatePrice ";
                // The LEFT OUTER JOIN keeps headers whose series has no MstrSeries row; their
                // SeriesName comes back NULL.
                strSql += "FROM TransSalesHead LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ";
                strSql += "WHERE (TransSalesHead.TransactionDate BETWEEN " + boCalc.TransDateStart + " AND " + boCalc.TransDateStop + ") ";
                if (boCalc.SeriesNumber != 0)
                {
                    strSql += "AND (TransSalesHead.SeriesNumber = " + boCalc.SeriesNumber + ") ";
                }
                if (boCalc.AccountType != 0)
                {
                    strSql += "AND (TransSalesHead.AccountType = " + boCalc.AccountType + ") ";
                }

                DataTable dtbl = new DataTable();
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbl;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "ShowSalesInvoices", eX.Message);
                // Returns null on failure, so callers must test for it before binding the table.
                return null;
            }
        }

        /// <summary>
        /// Same listing as ShowSalesInvoices but over TransPurchaseHead; its rows feed
        /// SavePurchasePriceRecalculate.
        /// </summary>
        public DataTable ShowPurchaseInvoices(BOInvoiceRecalculate boCalc)
        {
            string strSql = "";

            try
            {
                strSql = "SELECT TransPurchaseHead.TransHeadNumber, MstrSeries.SeriesName, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.CustomerName, TransPurchaseHead.TransactionAmount, TransPurchaseHead.TransactionRemarks, ";
                strSql += "0 AS SlNumber, 0 AS UpdatePrice ";
                strSql += "FROM TransPurchaseHead LEFT OUTER JOIN MstrSeries ON TransPurchaseHead.SeriesNumber = MstrSeries.SeriesNumber ";
                strSql += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + boCalc.TransDateStart + " AND " + boCalc.TransDateStop + ") ";
                if (boCalc.SeriesNumber != 0)
                {
                    strSql += "AND (TransPurchaseHead.SeriesNumber = " + boCalc.SeriesNumber + ") ";
                }
                if (boCalc.AccountType != 0)
                {
                    strSql += "AND (TransPurchaseHead.AccountType = " + boCalc.AccountType + ") ";
                }

                DataTable dtbl = new DataTable();
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbl;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "ShowPurchaseInvoices", eX.Message);
                return null;
            }
        }

        /// <summary>
        /// Reprices the detail lines of the sales invoices marked with UpdatePrice 1 in dtSales,
        /// either from a master price type (bytPriceType 1 to 7) or by cutting the current unit
        /// price by dblDiscRate. It then rebuilds every derived line amount and the header totals.
        /// Returns true whenever no step throws, whatever the individual statements reported.
        /// </summary>
        public bool SaveSalesPriceRecalculate(DataTable dtSales, byte bytPriceType, double dblDiscRate)
        {
            string strSql = "";
            bool bRes = false;
            string strTransTable = "";
            string strCondn = "";
            string strPriceField = "";
            int iTaxInclusive = 0;
            long lngHeadNumber = 0;

            try
            {
                // TempSalePriceReset is a regular table, created on first use and emptied on later
                // calls, that carries the selected heads into the WHERE clause of every update
                // below.
                bRes = BLDataAccess.CheckTableExists("TempSalePriceReset");
                if (bRes)
                {
                    strSql = "DELETE FROM TempSalePriceReset";
                }
                else
                {
                    strSql = "CREATE TABLE TempSalePriceReset (";
                    strSql += "[TransHeadNumber] [bigint] NULL, ";
                    strSql += "[UpdatePrice] [tinyint] NULL ";
                    strSql += ")";
                }
                BLDataAccess.ExecuteNonQuery(strSql);
                // Only rows marked 1 are copied; ShowSalesInvoices delivers every row at 0, so if
                // nothing is marked, the updates below match no lines.
                for (int indx = 0; indx < dtSales.Rows.Count; indx++)
                {
                    if (BLCommon.UnboxInteger(dtSales.Rows[indx]["UpdatePrice"]) == 1)
                    {
                        lngHeadNumber = BLCommon.UnboxLongInt(dtSales.Rows[indx]["TransHeadNumber"]);
                        strSql = "INSERT INTO TempSalePriceReset(TransHeadNumber, UpdatePrice)";
                        strSql += "VALUES (" + lngHeadNumber + ",1)";
                        BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }

                // Every later UPDATE is limited to lines belonging to the marked heads.
                strCondn = "WHERE (TransHeadNumber IN (SELECT TransHeadNumber FROM TempSalePriceReset WHERE (UpdatePrice = 1)))";
                // Price types 1 to 7 take the price from the MstrItemPrice column named by
                // PriceTypeMasterField, matched on item, unit and batch. Lines whose master price
                // is 0 are excluded from every step and keep all their old amounts.
                if ((bytPriceType >= 1) && (bytPriceType < 8))
                {
                    strPriceField = BLConfigPriceTypes.PriceTypeMasterField(bytPriceType);
                    strPriceField = "MstrItemPrice." + strPriceField;
                    strCondn += "AND (" + strPriceField + " <> 0) ";
                    // When option 6 of transaction type 102 holds 1, the master price is divided
                    // by one plus the line's tax rate: 118.00 at SalesTaxRate 18 becomes ROUND(118
                    // / 1.18, 4) = 100.0000.
                    strSql = "SELECT OptionValueEnable FROM ConfigOptionValues WHERE (OptionNumber = 6) AND (TransTypeNumber = 102)";
                    iTaxInclusive = (int)BLDataAccess.ExecuteNonScalarQuery(strSql);
                    if (iTaxInclusive == 1)
                    {
                        strPriceField = "ROUND(" + strPriceField + " / (1 + TransSalesDetails.SalesTaxRate / 100), 4)";
                    }
                    strTransTable = "FROM TransSalesDetails INNER JOIN MstrItemPrice ON TransSalesDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransSalesDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransSalesDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                }
                else if (dblDiscRate != 0)
                {
                    strPriceField = "ROUND(TransSalesDetails.ItemUnitPrice - (TransSalesDetails.ItemUnitPrice * " + dblDiscRate + " / 100), 4)";
                    strTransTable = "";
                }

                // The join string, when set, follows every UPDATE below, so all steps touch
                // exactly the same lines.
                strSql = "SET ItemUnitPrice = " + strPriceField + " ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // NetUnitPrice is copied from the new unit price, and GrossAmount is built from it
                // in the next step.
                strSql = "SET NetUnitPrice = ItemUnitPrice ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // Each amount has its own statement because SET expressions in one UPDATE see
                // pre-update values. Example: quantity 3 at 100.0000 gives GrossAmount 300.00.
                strSql = "SET GrossAmount = ROUND((ItemQuantity * NetUnitPrice), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // The stored discount and special discount rates are kept and reapplied to the new
                // gross: 300.00 at 10 and 2 gives 30.00 and 6.00, so ItemNetAmount becomes 264.00.
                strSql = "SET ItemDiscAmount = ROUND(((GrossAmount * ItemDiscRate)/100), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET SpecialDiscAmount = ROUND(((GrossAmount * SpecialDiscRate)/100), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET ItemNetAmount = ROUND((GrossAmount - ItemDiscAmount - SpecialDiscAmount), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // GST parts and the percentage cess that follows are both taken from the new net
                // amount.
                strSql = "SET IGSTAmount = ROUND(((ItemNetAmount * IGSTRate)/100), 2), CGSTAmount = ROUND(((ItemNetAmount * CGSTRate)/100), 2), SGSTAmount = ROUND(((ItemNetAmount * SGSTRate)/100), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET ItemCessAmount = ROUND(((ItemNetAmount * ItemCessRate)/100), 2) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // AddCessAmount is quantity times AddCessRate, not a percentage and not rounded: 3
                // units at 2.50 give 7.50.
                strSql = "SET AddCessAmount = (ItemQuantity * AddCessRate) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // The line total adds net, all three GST parts and both cess amounts.
                strSql = "SET SalesTaxAmount = (IGSTAmount + CGSTAmount + SGSTAmount), ItemTotalAmount = (ItemNetAmount + IGSTAmount + CGSTAmount + SGSTAmount + ItemCessAmount + AddCessAmount) ";
                strSql = "UPDATE TransSalesDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // Header totals are rebuilt from all detail lines of each marked head, including
                // lines skipped for a zero master price. Header discount and round-off are
                // cleared, so TransactionAmount equals the plain sum of line totals.
                strSql = "UPDATE TransSalesHead ";
                strSql += "SET TransactionAmount = TransUpdateRecords.SumOfTotalAmount, DiscountRate = 0, DiscountAmount = 0, RoundOffAmount = 0 ";
                strSql += "FROM (";
                strSql += "SELECT SUM(TransSalesDetails.ItemTotalAmount) AS SumOfTotalAmount, TransSalesHeadSum.TransHeadNumber ";
                strSql += "FROM TransSalesHead AS TransSalesHeadSum INNER JOIN TransSalesDetails ON TransSalesHeadSum.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                strSql += "GROUP BY TransSalesHeadSum.TransactionAmount, TransSalesHeadSum.TransHeadNumber ";
                strSql += "HAVING (TransSalesHeadSum.TransHeadNumber IN ";
                strSql += "(SELECT TransHeadNumber FROM TempSalePriceReset WHERE (UpdatePrice = 1))";
                strSql += ")) AS TransUpdateRecords INNER JOIN TransSalesHead ON TransUpdateRecords.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                bRes = BLDataAccess.ExecuteNonQuery(strSql);
                return true;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "SaveSalesPriceRecalculate", eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Purchase counterpart of SaveSalesPriceRecalculate, using TempPurchPriceReset,
        /// TransPurchaseDetails and option 6 of transaction type 101; dtSales here holds the
        /// purchase rows from ShowPurchaseInvoices.
        /// </summary>
        public bool SavePurchasePriceRecalculate(DataTable dtSales, byte bytPriceType, double dblDiscRate)
        {
            string strSql = "";
            bool bRes = false;
            string strTransTable = "";
            string strCondn = "";
            string strPriceField = "";
            int iTaxInclusive = 0;
            long lngHeadNumber = 0;

            try
            {
                bRes = BLDataAccess.CheckTableExists("TempPurchPriceReset");
                if (bRes)
                {
                    strSql = "DELETE FROM TempPurchPriceReset";
                }
                else
                {
                    strSql = "CREATE TABLE TempPurchPriceReset (";
                    strSql += "[TransHeadNumber] [bigint] NULL, ";
                    strSql += "[UpdatePrice] [tinyint] NULL ";
                    strSql += ")";
                }
                BLDataAccess.ExecuteNonQuery(strSql);
                for (int indx = 0; indx < dtSales.Rows.Count; indx++)
                {
                    // As on the sales side, only rows marked 1 reach the scratch table that limits
                    // every update below.
                    if (BLCommon.UnboxInteger(dtSales.Rows[indx]["UpdatePrice"]) == 1)
                    {
                        lngHeadNumber = BLCommon.UnboxLongInt(dtSales.Rows[indx]["TransHeadNumber"]);
                        strSql = "INSERT INTO TempPurchPriceReset(TransHeadNumber, UpdatePrice)";
                        strSql += "VALUES (" + lngHeadNumber + ",1)";
                        BLDataAccess.ExecuteNonQuery(strSql);
                    }
                }

                strCondn = "WHERE (TransHeadNumber IN (SELECT TransHeadNumber FROM TempPurchPriceReset WHERE (UpdatePrice = 1)))";
                // Master price path: lines with a zero price in the chosen column are left
                // untouched, and tax-inclusive prices are divided by one plus SalesTaxRate.
                if ((bytPriceType >= 1) && (bytPriceType < 8))
                {
                    strPriceField = BLConfigPriceTypes.PriceTypeMasterField(bytPriceType);
                    strPriceField = "MstrItemPrice." + strPriceField;
                    strCondn += "AND (" + strPriceField + " <> 0) ";
                    strSql = "SELECT OptionValueEnable FROM ConfigOptionValues WHERE (OptionNumber = 6) AND (TransTypeNumber = 101)";
                    iTaxInclusive = (int)BLDataAccess.ExecuteNonScalarQuery(strSql);
                    if (iTaxInclusive == 1)
                    {
                        strPriceField = "ROUND(" + strPriceField + " / (1 + TransPurchaseDetails.SalesTaxRate / 100), 4)";
                    }
                    strTransTable = "FROM TransPurchaseDetails INNER JOIN MstrItemPrice ON TransPurchaseDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                }
                else if (dblDiscRate != 0)
                {
                    strPriceField = "ROUND(TransPurchaseDetails.ItemUnitPrice - (TransPurchaseDetails.ItemUnitPrice * " + dblDiscRate + " / 100), 4)";
                    strTransTable = "";
                }

                strSql = "SET ItemUnitPrice = " + strPriceField + " ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // Unlike the sales path, no NetUnitPrice is written; GrossAmount is built straight
                // from ItemUnitPrice, so quantity 4 at 50.0000 gives 200.00.
                strSql = "SET GrossAmount = ROUND((ItemQuantity * ItemUnitPrice), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET ItemDiscAmount = ROUND(((GrossAmount * ItemDiscRate)/100), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET SpecialDiscAmount = ROUND(((GrossAmount * SpecialDiscRate)/100), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // Net is gross less both discounts, each recomputed just above from its stored
                // rate.
                strSql = "SET ItemNetAmount = ROUND((GrossAmount - ItemDiscAmount - SpecialDiscAmount), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET IGSTAmount = ROUND(((ItemNetAmount * IGSTRate)/100), 2), CGSTAmount = ROUND(((ItemNetAmount * CGSTRate)/100), 2), SGSTAmount = ROUND(((ItemNetAmount * SGSTRate)/100), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET ItemCessAmount = ROUND(((ItemNetAmount * ItemCessRate)/100), 2) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET AddCessAmount = (ItemQuantity * AddCessRate) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                strSql = "SET SalesTaxAmount = (IGSTAmount + CGSTAmount + SGSTAmount), ItemTotalAmount = (ItemNetAmount + IGSTAmount + CGSTAmount + SGSTAmount + ItemCessAmount + AddCessAmount) ";
                strSql = "UPDATE TransPurchaseDetails " + strSql + strTransTable + strCondn;
                bRes = BLDataAccess.ExecuteNonQuery(strSql);

                // Rewrites TransactionAmount of each marked purchase head from all its lines and
                // clears header discount and round-off.
                strSql = "UPDATE TransPurchaseHead ";
                strSql += "SET TransactionAmount = TransUpdateRecords.SumOfTotalAmount, DiscountRate = 0, DiscountAmount = 0, RoundOffAmount = 0 ";
                strSql += "FROM (";
                strSql += "SELECT SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount, TransPurchaseHeadSum.TransHeadNumber ";
                strSql += "FROM TransPurchaseHead AS TransPurchaseHeadSum INNER JOIN TransPurchaseDetails ON TransPurchaseHeadSum.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";
                strSql += "GROUP BY TransPurchaseHeadSum.TransactionAmount, TransPurchaseHeadSum.TransHeadNumber ";
                strSql += "HAVING (TransPurchaseHeadSum.TransHeadNumber IN ";
                strSql += "(SELECT TransHeadNumber FROM TempPurchPriceReset WHERE (UpdatePrice = 1))";
                strSql += ")) AS TransUpdateRecords INNER JOIN TransPurchaseHead ON TransUpdateRecords.TransHeadNumber = TransPurchaseHead.TransHeadNumber ";
                bRes = BLDataAccess.ExecuteNonQuery(strSql);
                return true;
            }
            catch (Exception eX)
            {
                objErr.SetError((sbyte)-1, "SavePurchasePriceRecalculate", eX.Message);
                return false;
            }
        }
    }
}
