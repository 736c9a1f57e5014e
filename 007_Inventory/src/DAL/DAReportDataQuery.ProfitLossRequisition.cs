/*
 * Builds three report tables from database queries for the inventory reports. The profit and loss
 * method queries per-ledger net balances and lays them out with the stock groups as a two-sided
 * debit/credit statement. It uses two DataTables with one schema, balances each with carried-down
 * gross and net figures, and merges them into one table. The requisition method sums item sales
 * over the report period and turns them into a daily average and a suggested order quantity. The
 * card method lists card payments joined to the head table of the chosen transaction type. Each
 * method returns null when anything inside it throws.
 */
namespace Inventory.DAL
{
    using BasicTools.BOL;
    using Accounts.BOL;
    using BasicTools.BLL;
    using DataAccess.BLL;
    using GeneralTools.BOL;
    using Inventory.BOL;
    using System;
    using System.Data;
    using System.Linq;
    using TransTools.BOL;

    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns a table whose rows hold a debit entry and a credit entry side by side. The
        /// trading section holds stock, purchase and sales groups and closes with a gross profit or
        /// loss line and a total. A second section holds the other expense and income ledgers and
        /// closes with net profit or loss and a total. ReportTypeNumber 0 or 1 adds the year's
        /// ledger opening balances to the ledger query.
        /// </summary>
        public DataTable ShowReportInventoryProfitLoss(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";
            DataRow drwData;
            // Running DebitNumber across the opening and inward stock rows, so inward rows
            // continue the opening numbering.
            short shtSerial = 0;
            // Row index in tblStockDebit where the next credit entry is written beside an existing
            // debit entry.
            short shtDebit = 0;
            // Running CreditNumber for outward rows, set to start after the closing stock serials.
            short shtCredit = 0;
            // Count of income ledgers seen so far; it also serves as the row index in
            // tblStockDebitConcat where the next income is paired.
            short shtLoss = 0;
            // Counter shared by expense DebitNumbers and unpaired income CreditNumbers.
            short shtCommon = 0;

            short shtReportType;
            string strDateField = "";
            double dblAmount = 0;
            double dblTotalDebit = 0;
            double dblTotalCredit = 0;

            DataTable tblOptimum = new DataTable();
            DataTable tblStockDebit = new DataTable();
            DataTable tblStockDebitConcat = new DataTable();
            DataTable tblOpeningStock = new DataTable();
            DataTable tblClosingStock = new DataTable();
            DataTable tblInwardStock = new DataTable();
            DataTable tblOutwardStock = new DataTable();
            DataTable tblResult;

            try
            {
                shtReportType = (short)boRptBasic.ReportTypeNumber;

                // Date used to filter AccTransaction: the reconcile date when set, else the
                // transaction date. The MDB engine uses only TransactionDate, and the
                // BankReconcile setting, checked last, overrides both engines with ReconcileDate.
                strDateField = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine)
                    strDateField = "TransactionDate";
                if (BOSettingAccounts.BankReconcile)
                    strDateField = "ReconcileDate";

                // Each runs only when its accounts setting is on, and both run before any query in
                // this method.
                if (BOSettingAccounts.OpeningStock)
                    CalculateOpeningStockValue();
                if (BOSettingAccounts.ClosingStock)
                    CalculateClosingStockValue(boRptBasic);

                // Nets each ledger's summed debits and credits onto one side: debit 500 and credit
                // 200 gives DebitAmount 300 and CreditAmount 0.
                strSQLQuery = "SELECT LedgerBalance.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupNumberParent AS ParentGroup, ";
                if (BLDataAccess.IsSQLEngine)
                {
                    strSQLQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    strSQLQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    // Access SWITCH has no else branch, so the smaller side comes back Null rather
                    // than 0; both sides are read through UnboxDouble below.
                    strSQLQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    strSQLQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }
                strSQLQuery += "FROM ((MstrLedgerGroup RIGHT OUTER JOIN MstrLedger ON MstrLedgerGroup.LedgerGroupNumber = MstrLedger.LedgerGroupNumber) ";
                strSQLQuery += "RIGHT OUTER JOIN (";
                // Report types 0 and 1 add this year's opening balance rows, limited to the
                // location when one is set, ahead of the period's transactions.
                if (shtReportType == 0 || shtReportType == 1)
                {
                    strSQLQuery += "SELECT LedgerNumber, ";
                    if (BLDataAccess.IsSQLEngine)
                        strSQLQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                    else
                        strSQLQuery += "DebitAmount, CreditAmount ";
                    strSQLQuery += "FROM TransLedgerOpening ";
                    strSQLQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                        strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strSQLQuery += "UNION ALL ";
                }
                // Each transaction counts as a credit to LedgerNumberHead here and as a debit to
                // LedgerNumberBook in the next branch, both over the report period and location.
                strSQLQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                strSQLQuery += "FROM AccTransaction ";
                strSQLQuery += "WHERE (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strSQLQuery += "GROUP BY LedgerNumberHead ";
                strSQLQuery += "UNION ALL ";
                strSQLQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                strSQLQuery += "FROM AccTransaction ";
                strSQLQuery += "WHERE (" + strDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strSQLQuery += "GROUP BY LedgerNumberBook) AS LedgerBalance ON MstrLedger.LedgerNumber = LedgerBalance.LedgerNumber) ";
                // Keeps ledgers whose parent group is in the listed set and drops the closing
                // stock ledger. Ordering by parent group keeps each group's ledgers together for
                // the split loop below.
                strSQLQuery += "WHERE (MstrLedgerGroup.LedgerGroupNumberParent IN (5, 6)) AND (LedgerBalance.LedgerNumber <> " + (short)Accounts.BOL.eAccLedgers.ClosingStock + ") ";
                strSQLQuery += "GROUP BY LedgerBalance.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupNumberParent ";
                strSQLQuery += "ORDER BY MstrLedgerGroup.LedgerGroupNumberParent, MstrLedger.LedgerName ";
                tblOptimum = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Debit and credit columns sit side by side so one row can carry an entry for each
                // side. Number columns hold a serial, Total columns hold subtotals, and Amount
                // columns hold the figures summed for balancing.
                tblStockDebit.Columns.Add("DebitNumber", typeof(Int16));
                tblStockDebit.Columns.Add("DebitLedger", typeof(string));
                tblStockDebit.Columns.Add("DebitTotal", typeof(double));
                tblStockDebit.Columns.Add("DebitAmount", typeof(double));
                tblStockDebit.Columns.Add("CreditNumber", typeof(Int16));
                tblStockDebit.Columns.Add("CreditLedger", typeof(string));
                tblStockDebit.Columns.Add("CreditTotal", typeof(double));
                tblStockDebit.Columns.Add("CreditAmount", typeof(double));
                // Copied while still empty, so the second section gets the same columns and no
                // rows.
                tblStockDebitConcat = tblStockDebit.Copy();

                // Row 0 of each table is a section heading with no amounts.
                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Trading Expense";
                drwData["CreditLedger"] = "Trading Income";
                tblStockDebit.Rows.InsertAt(drwData, 0);

                drwData = tblStockDebitConcat.NewRow();
                drwData["DebitLedger"] = "Other Expense";
                drwData["CreditLedger"] = "Other Income";
                tblStockDebitConcat.Rows.InsertAt(drwData, 0);

                // Inserted at index 1, so stock entries start at index 2.
                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Opening Stock";
                drwData["CreditLedger"] = "Closing Stock";
                tblStockDebit.Rows.InsertAt(drwData, 1);

                tblOpeningStock = GroupOpeningStock(boRptBasic.ReportStartDate);
                tblInwardStock = GroupInwardStock(boRptBasic);
                tblClosingStock = GroupClosingStock(boRptBasic.ReportStopDate);
                tblOutwardStock = GroupOutwardStock(boRptBasic);

                shtSerial = 1;
                // Opening stock fills the debit side from index 2 onward, numbered from 1.
                for (int iCount = 0; iCount < tblOpeningStock.Rows.Count; iCount++)
                {
                    drwData = tblStockDebit.NewRow();
                    drwData["DebitNumber"] = shtSerial++;
                    drwData["DebitLedger"] = tblOpeningStock.Rows[iCount]["DebitLedger"].ToString();
                    drwData["DebitAmount"] = tblOpeningStock.Rows[iCount]["DebitAmount"];
                    tblStockDebit.Rows.Add(drwData);
                }
                // Closing stock fills the credit side of rows already holding opening stock and
                // adds credit-only rows for any surplus. With 3 opening and 5 closing groups, rows
                // 2 to 4 get closing 1 to 3, and two new rows get closing 4 and 5.
                shtDebit = 2;
                for (int iCount = 0; iCount < tblClosingStock.Rows.Count; iCount++)
                {
                    if (iCount < tblOpeningStock.Rows.Count)
                    {
                        tblStockDebit.Rows[shtDebit]["CreditNumber"] = iCount + 1;
                        tblStockDebit.Rows[shtDebit]["CreditLedger"] = tblClosingStock.Rows[iCount]["CreditLedger"].ToString();
                        tblStockDebit.Rows[shtDebit]["CreditAmount"] = tblClosingStock.Rows[iCount]["CreditAmount"].UnboxDouble();
                        shtDebit++;
                    }
                    else
                    {
                        drwData = tblStockDebit.NewRow();
                        drwData["CreditNumber"] = iCount + 1;
                        drwData["CreditLedger"] = tblClosingStock.Rows[iCount]["CreditLedger"].ToString();
                        drwData["CreditAmount"] = tblClosingStock.Rows[iCount]["CreditAmount"].UnboxDouble();
                        tblStockDebit.Rows.Add(drwData);
                    }
                }

                dblTotalDebit = tblOpeningStock.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblClosingStock.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();

                // Subtotals go in the Total columns, not the Amount columns, so the later
                // SUM(DebitAmount) and SUM(CreditAmount) balancing does not count them twice.
                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Sub Total (Opening Stock)";
                drwData["DebitTotal"] = dblTotalDebit.ToString("0.00");
                drwData["CreditLedger"] = "Sub Total (Closing Stock)";
                drwData["CreditTotal"] = dblTotalCredit.ToString("0.00");
                tblStockDebit.Rows.Add(drwData);

                // Empty spacer row between the opening/closing block and the purchase/sales block.
                tblStockDebit.Rows.Add(new object[] { });

                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Purchase Expense";
                drwData["CreditLedger"] = "Sales Income";
                tblStockDebit.Rows.Add(drwData);

                // Index of the first inward stock row, where outward entries start pairing.
                shtDebit = (short)tblStockDebit.Rows.Count;
                for (int iCount = 0; iCount < tblInwardStock.Rows.Count; iCount++)
                {
                    drwData = tblStockDebit.NewRow();
                    drwData["DebitNumber"] = shtSerial++;
                    drwData["DebitLedger"] = tblInwardStock.Rows[iCount]["DebitLedger"].ToString();
                    drwData["DebitAmount"] = tblInwardStock.Rows[iCount]["DebitAmount"];
                    tblStockDebit.Rows.Add(drwData);
                }
                // Outward CreditNumbers continue after the closing stock serials.
                shtCredit = (short)(tblClosingStock.Rows.Count + 1);
                // Outward groups pair with inward rows by position, as closing stock did with
                // opening stock; extra outward groups get credit-only rows.
                for (int iCount = 0; iCount < tblOutwardStock.Rows.Count; iCount++)
                {
                    if (iCount < tblInwardStock.Rows.Count)
                    {
                        tblStockDebit.Rows[shtDebit]["CreditNumber"] = shtCredit++;
                        tblStockDebit.Rows[shtDebit]["CreditLedger"] = tblOutwardStock.Rows[iCount]["CreditLedger"].ToString();
                        tblStockDebit.Rows[shtDebit]["CreditAmount"] = tblOutwardStock.Rows[iCount]["CreditAmount"].UnboxDouble();
                        shtDebit++;
                    }
                    else
                    {
                        drwData = tblStockDebit.NewRow();
                        drwData["CreditNumber"] = shtCredit++;
                        drwData["CreditLedger"] = tblOutwardStock.Rows[iCount]["CreditLedger"].ToString();
                        drwData["CreditAmount"] = tblOutwardStock.Rows[iCount]["CreditAmount"].UnboxDouble();
                        tblStockDebit.Rows.Add(drwData);
                    }
                }

                dblTotalDebit = tblInwardStock.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblOutwardStock.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();

                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Sub Total (Purchase Expense)";
                drwData["DebitTotal"] = dblTotalDebit.ToString("0.00");
                drwData["CreditLedger"] = "Sub Total (Sales Income)";
                drwData["CreditTotal"] = dblTotalCredit.ToString("0.00");
                tblStockDebit.Rows.Add(drwData);

                // Splits ledger balances by parent group: expenses become debit rows and income
                // fills credit sides, while rows of any other parent group are skipped.
                for (int iCount = 0; iCount < tblOptimum.Rows.Count; iCount++)
                {
                    if (Convert.ToInt16(tblOptimum.Rows[iCount]["ParentGroup"].ToString()) == (short)GroupTypeNumber.pdgExpenses)
                    {
                        drwData = tblStockDebitConcat.NewRow();
                        // shtCommon += 1 yields the incremented value, so the first expense is
                        // numbered 1.
                        drwData["DebitNumber"] = shtCommon += 1;
                        drwData["DebitLedger"] = tblOptimum.Rows[iCount]["LedgerName"].ToString();
                        // Signed net, so a ledger whose credits exceed its debits shows as a
                        // negative expense amount.
                        dblAmount = tblOptimum.Rows[iCount]["DebitAmount"].UnboxDouble() - tblOptimum.Rows[iCount]["CreditAmount"].UnboxDouble();
                        drwData["DebitAmount"] = dblAmount;
                        tblStockDebitConcat.Rows.Add(drwData);
                    }
                    else if (Convert.ToInt16(tblOptimum.Rows[iCount]["ParentGroup"].ToString()) == (short)GroupTypeNumber.pdgIncome)
                    {
                        // Row 0 is the heading, so the first income ledger targets row 1. When an
                        // expense row already sits there, the income lines up beside it; otherwise
                        // it takes a new credit-only row numbered from the shared counter. With 2
                        // expenses then 3 incomes, incomes 1 and 2 go to rows 1 and 2, and income
                        // 3 becomes a new row numbered 3.
                        shtLoss++;
                        dblAmount = tblOptimum.Rows[iCount]["CreditAmount"].UnboxDouble() - tblOptimum.Rows[iCount]["DebitAmount"].UnboxDouble();
                        if (shtLoss < tblStockDebitConcat.Rows.Count)
                        {
                            tblStockDebitConcat.Rows[shtLoss]["CreditLedger"] = tblOptimum.Rows[iCount]["LedgerName"].ToString();
                            tblStockDebitConcat.Rows[shtLoss]["CreditAmount"] = dblAmount;
                            tblStockDebitConcat.Rows[shtLoss]["CreditNumber"] = shtLoss;
                        }
                        else
                        {
                            drwData = tblStockDebitConcat.NewRow();
                            drwData["CreditNumber"] = shtCommon += 1;
                            drwData["CreditLedger"] = tblOptimum.Rows[iCount]["LedgerName"].ToString();
                            drwData["CreditAmount"] = dblAmount;
                            tblStockDebitConcat.Rows.Add(drwData);
                        }
                    }
                }

                // Trading balance is credit stock and sales amounts minus debit stock and purchase
                // amounts; headings, spacers and subtotals add nothing because their Amount
                // columns are empty.
                dblTotalDebit = tblStockDebit.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblStockDebit.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();
                dblAmount = dblTotalCredit - dblTotalDebit;

                // Credit 1200 against debit 1000 gives 200. Gross Profit (C/D) 200 on the debit
                // side brings both trading totals to 1200, and the same 200 is brought down on the
                // credit side of the second section under its heading. A zero or negative result
                // takes the loss branch, with the entries on the opposite sides.
                if (dblAmount > 0)
                {
                    drwData = tblStockDebit.NewRow();
                    drwData["DebitLedger"] = "Gross Profit (C/D)";
                    drwData["DebitAmount"] = dblAmount;
                    tblStockDebit.Rows.Add(drwData);
                    drwData = tblStockDebitConcat.NewRow();
                    drwData["CreditLedger"] = "Gross Profit (B/D)";
                    drwData["CreditAmount"] = Math.Abs(dblAmount);
                    // Inserting at index 1 pushes the expense and income rows down by one; pairing
                    // is already done, so their sides stay matched.
                    tblStockDebitConcat.Rows.InsertAt(drwData, 1);
                }
                else
                {
                    drwData = tblStockDebit.NewRow();
                    drwData["CreditLedger"] = "Gross Loss (C/D)";
                    drwData["CreditAmount"] = Math.Abs(dblAmount);
                    tblStockDebit.Rows.Add(drwData);
                    drwData = tblStockDebitConcat.NewRow();
                    drwData["DebitLedger"] = "Gross Loss (B/D)";
                    drwData["DebitAmount"] = Math.Abs(dblAmount);
                    tblStockDebitConcat.Rows.InsertAt(drwData, 1);
                }

                // Recomputed after the carried-down line, so both totals show the balanced figure.
                dblTotalDebit = tblStockDebit.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblStockDebit.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();

                drwData = tblStockDebit.NewRow();
                drwData["DebitLedger"] = "Total";
                drwData["DebitAmount"] = dblTotalDebit;
                drwData["CreditLedger"] = "Total";
                drwData["CreditAmount"] = dblTotalCredit;
                tblStockDebit.Rows.Add(drwData);

                // Spacer row between the trading section and the second section.
                tblStockDebit.Rows.Add(new object[] { });

                // Net result of the second section, including the gross figure brought down on its
                // side.
                dblTotalDebit = tblStockDebitConcat.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblStockDebitConcat.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();
                dblAmount = dblTotalCredit - dblTotalDebit;

                // A profit balances on the debit side and a loss on the credit side; exactly zero
                // takes the loss branch as Net Loss 0.
                if (dblAmount > 0)
                {
                    drwData = tblStockDebitConcat.NewRow();
                    drwData["DebitLedger"] = "Net Profit";
                    drwData["DebitAmount"] = dblAmount;
                    tblStockDebitConcat.Rows.Add(drwData);
                }
                else
                {
                    drwData = tblStockDebitConcat.NewRow();
                    drwData["CreditLedger"] = "Net Loss";
                    drwData["CreditAmount"] = Math.Abs(dblAmount);
                    tblStockDebitConcat.Rows.Add(drwData);
                }

                dblTotalDebit = tblStockDebitConcat.Compute("SUM(DebitAmount)", "").ToString().UnboxDouble();
                dblTotalCredit = tblStockDebitConcat.Compute("SUM(CreditAmount)", "").ToString().UnboxDouble();

                drwData = tblStockDebitConcat.NewRow();
                drwData["DebitLedger"] = "Total";
                drwData["DebitAmount"] = dblTotalDebit;
                drwData["CreditLedger"] = "Total";
                drwData["CreditAmount"] = dblTotalCredit;
                tblStockDebitConcat.Rows.Add(drwData);

                // Neither table has a primary key, so Merge appends the second section's rows
                // after the trading section.
                tblStockDebit.Merge(tblStockDebitConcat);

                tblResult = tblStockDebit;
            }
            catch (Exception e)
            {
                // The error is recorded through objErr, and null is returned in place of a partial
                // table.
                objErr.SetError(-1, "ShowReportInventoryProfitLoss", e.Message);
                tblResult = null;
            }
            return tblResult;
        }

        /// <summary>
        /// Returns one row per item sold in the period with total quantity, average daily sales and
        /// a suggested order quantity. ReportTypeNumber filters by item group and ReportKeyNumber
        /// by supplier, each only when nonzero. GroupTypeNumber gives the days of stock to order
        /// for, and GroupKeyNumber gives an extra percentage.
        /// </summary>
        public DataTable ShowReportPurchaseRequisition(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";
            double dblIntervel = 1;
            double dblOrderDays = 1;
            double dblOrderExtra = 0;

            DataTable tblOptimum = new DataTable();
            DataTable tblResult;

            try
            {
                // SalesAvarage and OrderQuantity start as 0.0 placeholders so the table already
                // has the columns filled below.
                strSQLQuery = "SELECT MstrItems.ItemName, MstrItems.ItemCode, SUM(TransSalesDetails.ItemQuantity) AS SalesQuantity, 0.0 AS SalesAvarage, 0.0 AS OrderQuantity ";
                strSQLQuery += "FROM ((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) ";
                // Item details are joined only when filtering by supplier, since that filter reads
                // LedgerNumberSupplier.
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLQuery += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                strSQLQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.ReportTypeNumber != 0)
                    strSQLQuery += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.ReportTypeNumber + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLQuery += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
                strSQLQuery += "GROUP BY MstrItems.ItemName, MstrItems.ItemCode ";
                strSQLQuery += "ORDER BY MstrItems.ItemName, MstrItems.ItemCode ";
                tblOptimum = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Inclusive day count: the 1st to the 30th of a month gives 29 + 1 = 30. It is
                // zero only when the stop is exactly one day before the start, and resetting it to
                // 1 keeps the division below from being by zero.
                dblIntervel = (boRptBasic.ReportStopDate - boRptBasic.ReportStartDate).TotalDays + 1;
                if (dblIntervel == 0)
                    dblIntervel = 1;
                // Zero days falls back to 1, making the order quantity one day's average.
                dblOrderDays = boRptBasic.GroupTypeNumber * 1.0;
                if (dblOrderDays == 0)
                    dblOrderDays = 1;
                dblOrderExtra = boRptBasic.GroupKeyNumber * 1.0;

                // The three passes run in order because each reads what the pass before wrote. 300
                // sold over 30 days gives an average of 10; times 7 order days gives 70; an extra
                // 10 percent gives 77, with each step rounded by AmountRound.
                tblOptimum.Select().ToList().ForEach(rw => rw["SalesAvarage"] = (rw["SalesQuantity"].UnboxDouble() / dblIntervel.UnboxDouble()).AmountRound());
                tblOptimum.Select().ToList().ForEach(rw => rw["OrderQuantity"] = ((rw["SalesAvarage"].UnboxDouble()) * dblOrderDays.UnboxDouble()).AmountRound());
                if (dblOrderExtra != 0)
                    tblOptimum.Select().ToList().ForEach(rw => rw["OrderQuantity"] = ((rw["OrderQuantity"].UnboxDouble()) + (rw["OrderQuantity"].UnboxDouble()) * dblOrderExtra.UnboxDouble() / 100).AmountRound());

                tblResult = tblOptimum;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "ShowReportPurchaseRequisition", e.Message);
                tblResult = null;
            }
            return tblResult;
        }

        /// <summary>
        /// Returns card payments of one transaction type in the period with transaction number,
        /// date, customer and card details, ordered by transaction number. A nonzero
        /// ReportKeyNumber limits the list to one card.
        /// </summary>
        public DataTable ShowReportCreditCardDetails(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";
            string strTransactionTable = "TransSalesHead";

            DataTable tblOptimum = new DataTable();

            DataTable tblResult;

            try
            {
                // ReportTypeNumber both picks the head table joined for number, date and customer
                // and filters TransCardPayment.TransTypeNumber. Any type other than delivery note
                // or collection uses the sales head table.
                if (boRptBasic.ReportTypeNumber == (short)BOGlobal.TransactionType.DeliveryNote)
                    strTransactionTable = "TransDeliveryNoteHead";
                if (boRptBasic.ReportTypeNumber == (short)BOGlobal.TransactionType.Collection)
                    strTransactionTable = "TransCollectionHead";

                strSQLQuery = "SELECT TransCardPayment.TransHeadNumber, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".CustomerPhone, TransCardPayment.CreditCardNumber, MstrCreditCards.CreditCardName, TransCardPayment.PaymentReference, TransCardPayment.ReconcileDate, TransCardPayment.TransactionAmount ";
                // The AccountType condition in the WHERE clause is not true for a null, so
                // payments with no matching MstrCreditCards row drop out despite the outer join.
                strSQLQuery += "FROM TransCardPayment LEFT OUTER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strSQLQuery += "INNER JOIN " + strTransactionTable + " ON TransCardPayment.TransHeadNumber = " + strTransactionTable + ".TransHeadNumber ";
                // Dates here are wrapped directly in single quotes rather than in chrDate.
                strSQLQuery += "WHERE (" + strTransactionTable + ".TransactionDate BETWEEN '" + Convert.ToDateTime(boRptBasic.ReportStartDate).ToString("dd/MMM/yyyy");
                strSQLQuery += "' AND '" + Convert.ToDateTime(boRptBasic.ReportStopDate).ToString("dd/MMM/yyyy") + "') ";
                // Leaves out the financier accounts, which the finance reports list.
                strSQLQuery += "AND (MstrCreditCards.AccountType <> " + (short)eAccTypeFin.Finance + ")";
                strSQLQuery += "AND (TransCardPayment.TransTypeNumber = " + boRptBasic.ReportTypeNumber + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLQuery += "AND (TransCardPayment.CreditCardNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strSQLQuery += "ORDER BY " + strTransactionTable + ".TransactionNumber ";
                tblOptimum = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                tblResult = tblOptimum;
            }
            catch (Exception)
            {
                // Unlike the other two methods, no error is recorded here, so the caller only sees
                // null.
                tblResult = null;
            }
            return tblResult;
        }
    }
}
