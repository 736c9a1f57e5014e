/*
 * Builds the column layouts for the inventory stock, batch and movement reports. Each public
 * method fills a string table in which every row names a data field, followed by its settings as
 * strings such as a caption. It passes that table and a row count to
 * BLReportGeneral.CreateReportColumns, stores the result and a TotalCaption value in a new
 * BOColumnSettings, and returns it. The only shared state is objErr, which receives the message of
 * any exception; a method that fails returns null instead of throwing. ColumnItemMovement and
 * ColumnMovementSummary change their layout by argument, and the others give the same layout on
 * every call.
 */
using System;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.BLL;

namespace Inventory.BLL
{
    public partial class BLReportColumns
    {
        /// <summary>
        /// Every catch block in this class calls SetError on this field, so it must be assigned
        /// before any method runs; if it is null, a handled failure becomes a
        /// NullReferenceException thrown from inside the catch.
        /// </summary>
        public BOError objErr;

        /// <summary>
        /// Item-level valuation layout of 9 rows, with HSNCode between the item code and GST rate.
        /// The trailing MasterKeyNumber row has an empty string in its second field, where the
        /// batch version has "9".
        /// </summary>
        public BOColumnSettings ColumnStockValuation()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","300","1","0"},
                    {"MasterKeyName","2","ItemName","300","0","0",""},
                    {"ItemCode","3","ItemCode","150","0","0",""},
                    {"HSNCode","4","HSNCode","150","0","0",""},
                    {"GSTRate","5","GST%","100","1","0","1"},
                    {"ItemStock","6","ItemStock","150","1","1","1"},
                    {"UnitValue","7","UnitCost","150","1","","1"},
                    {"StockValue","8","StockValue","150","1","1","1"},
                    {"MasterKeyNumber","","ItemNumber","0","","",""}
                };
                // The second argument sets how many rows are read; here it equals the whole table,
                // so a row added above also needs this number raised, or it is left out.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 9);
                boCols.TotalCaption = 1;

                return boCols;
            }
            catch (Exception ex)
            {
                // Errors are recorded rather than rethrown, so callers must treat a null return as
                // "no layout built" and look at objErr for the reason.
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same shape and row count as ColumnStockValuation, except that BatchCode replaces
        /// HSNCode, the item name field is narrower (200 against 300) and the MasterKeyNumber row
        /// carries "9" in its second field.
        /// </summary>
        public BOColumnSettings ColumnBatchStockValuation()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","300","1","0"},
                    {"MasterKeyName","2","ItemName","200","0","0",""},
                    {"ItemCode","3","ItemCode","150","0","0",""},
                    {"BatchCode","4","BatchCode","150","0","0",""},
                    {"GSTRate","5","GST%","100","1","0","1"},
                    {"ItemStock","6","ItemStock","150","1","1","1"},
                    {"UnitValue","7","UnitCost","150","1","","1"},
                    {"StockValue","8","StockValue","150","1","1","1"},
                    {"MasterKeyNumber","9","ItemNumber","0","","",""}
                };
                // 9 matches the table's 9 rows, including the trailing MasterKeyNumber row.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 9);
                boCols.TotalCaption = 1;

                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Value-based layout that runs from an opening column through the purchase, return, sales,
        /// transfer and other movement columns to a closing column, with a MasterKeyNumber row at
        /// the end whose caption is empty.
        /// </summary>
        public BOColumnSettings ColumnStockLiability()
        {

            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","0","1","0"},
                    {"TransDescription","2","Date","100","0","0",""},
                    {"ValueOpening","3","Opening","120","1","0","1"},
                    {"ValuePurchase","4","Purchase","100","1","1","1"},
                    {"ValuePurchReturn","5","PurchReturn","100","1","1","1"},
                    {"ValueSales","6","Sales","100","1","1","1"},
                    {"ValueSalesReturn","7","SalesReturn","100","1","1","1"},
                    {"ValueTransInward","8","TransferIn","100","1","1","1"},
                    {"ValueTransOutward","9","TransferOut","100","1","1","1"},
                    {"ValueOtherInward","8","OtherInward","100","1","1","1"},
                    {"ValueOtherOutward","9","OtherOutward","120","1","1","1"},
                    {"ValueClosing","10","Closing","120","1","0","1"},
                    {"MasterKeyNumber","11","","0","","",""}
                };
                // 13 matches the 13 rows above. A shorter count would drop the closing column and
                // the key row first.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 13);
                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Quantity columns (opening, inward, outward, closing) come first, then their money
        /// counterparts. Unlike the valuation layouts, there is no trailing MasterKeyNumber row, so
        /// 12 rows are passed.
        /// </summary>
        public BOColumnSettings ColumnStockSummary()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","0","1","0"},
                    {"ItemName","2","ItemName","280","0","0",""},
                    {"ItemCode","3","Code","80","0","0",""},
                    {"UnitPrice","4","Price","80","1","0","1"},
                    {"StockOpening","5","OpeningStock","100","1","",""},
                    {"StockInward","6","StockInward","100","1","",""},
                    {"StockOutward","7","StockOutward","100","1","",""},
                    {"StockClosing","8","ClosingStock","100","1","",""},
                    {"PriceOpening","9","OpeningValue","110","1","1","1"},
                    {"PriceInward","10","InwardValue","110","1","1","1"},
                    {"PriceOutward","11","OutwardValue","110","1","1","1"},
                    {"StockValue","12","StockValue","110","1","1","1"}
                };
                // The count is 12, the full table, which ends at the StockValue row.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 12);
                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The smallest layout: a serial number, the transaction type name and the summed stock
        /// value, so three rows are passed.
        /// </summary>
        public BOColumnSettings ColumnStockValueSummary()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","0","0","0"},
                    {"TransTypeName","2","Transaction","300","0","0","0"},
                    {"SumOfStockValue","3","Amount","200","1","1","1"}
                };
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 3);
                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rows here hold six fields instead of seven, so CreateReportColumns is given tables of
        /// different widths across this class. The count passed is still the number of rows, 7.
        /// </summary>
        public BOColumnSettings ColumnBatchStock()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","",""},
                    {"ItemName","2","Item Name","400","",""},
                    {"BatchCode","3","Batch Code","200","",""},
                    {"ExpiryDateInfo","4","Expiry Date","100","",""},
                    {"StockInward","5","Stock Inward","120","1","1"},
                    {"StockOutward","6","Stock Outward","120","1","1"},
                    {"CurrentStock","7","Current Stock","150","1","1"}
                };
                // 7 is the row count. The field count per row is not passed.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 7);
                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Each quantity column is paired with a money column. Quantity rows leave the last field
        /// empty and money rows set it to "1", and the final Difference column comes from
        /// ProfitAmount.
        /// </summary>
        public BOColumnSettings ColumnBatchStockAmount()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","","",""},
                    {"ItemName","2","Item Name","250","","",""},
                    {"StockInward","3","Inward Stock","120","1","1",""},
                    {"InwardCost","4","Inward Cost","150","1","1","1"},
                    {"StockOutward","5","Outward Stock","120","1","1",""},
                    {"OutwardAmount","6","Outward Amount","150","1","1","1"},
                    {"CurrentStock","7","Balance Stock","120","1","1",""},
                    {"ProfitAmount","8","Difference","150","1","1","1"}
                };
                // 8 matches the eight rows, which run from SlNumber to ProfitAmount.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 8);
                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rows hold only five fields, and two rows share the caption ExpiryDate, one from
        /// ExpiryDateInfo and one from ItemExpiryDate.
        /// </summary>
        public BOColumnSettings ColumnBatchExpiry()
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50",""},
                    {"ItemName","2","ItemName","300",""},
                    {"BatchCode","3","BatchCode","200",""},
                    {"CurrentStock","4","CurrentStock","150","1"},
                    {"ExpiryDateInfo","5","ExpiryDate","150","0"},
                    {"ItemExpiryDate","6","ExpiryDate","150","0"}
                };
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 6);
                // This layout sets TotalCaption to 2 instead of 1; ColumnMovementSummary is the
                // only other method that does.
                boCols.TotalCaption = 2;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a bucketed layout: three fixed leading rows, one row per bucket, and a closing
        /// Total row. An intTypeValue of 2 gives seven weekday buckets and 1 gives 31 day-of-month
        /// buckets. Any other value, including 0 or negatives, gives 12 month buckets. For example,
        /// 2 yields rows 0 to 2 fixed, rows 3 to 9 for Day1 to Day7, and row 10 for TotalQuantity.
        /// </summary>
        public BOColumnSettings ColumnItemMovement(int intTypeValue)
        {
            int intBucket = 0;
            int intRowCount = 34;
            // The offset of 2 puts bucket 1 at row 3, directly after the fixed rows at 0, 1 and 2.
            int intBucketOffset = 2;
            string[,] grdCols;
            // Weekday and month captions are taken from this culture's DateTimeFormat, so the
            // caption text follows its names and not the machine's current culture.
            string cultureName = "en-IN";

            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                // Sized for the largest layout, the 31-day one: 3 fixed rows, 31 day rows and
                // Total make 35. Smaller layouts leave the trailing rows null, but only the first
                // intRowCount rows are passed on.
                grdCols = new string[35, 8];
                // The fixed rows set only fields 0 to 3. Fields 4 to 7 stay null here, while every
                // bucket row and the Total row fill all eight.
                grdCols[0, 0] = "SlNumber";
                grdCols[0, 1] = "1";
                grdCols[0, 2] = "SlNo";
                grdCols[0, 3] = "40";
                grdCols[1, 0] = "ItemName";
                grdCols[1, 1] = "2";
                grdCols[1, 2] = "Item Name";
                grdCols[1, 3] = "240";
                grdCols[2, 0] = "ItemCode";
                grdCols[2, 1] = "3";
                grdCols[2, 2] = "Code";
                grdCols[2, 3] = "100";
                if (intTypeValue == 2)
                {
                    for (intBucket = 1; intBucket <= 7; intBucket++)
                    {
                        grdCols[intBucket + intBucketOffset, 0] = "Day" + intBucket;
                        // The second field is the bucket number plus one as text: bucket 1 gets
                        // "2" and bucket 7 gets "8".
                        grdCols[intBucket + intBucketOffset, 1] = (intBucket + 1).ToString();
                        // intBucket - 1 maps bucket 1 to DayOfWeek.Sunday (0), so the week runs Sunday
                        // to Saturday. Day1 therefore means Sunday.
                        grdCols[intBucket + intBucketOffset, 2] = System.Globalization.CultureInfo.CreateSpecificCulture(cultureName).DateTimeFormat.GetDayName((DayOfWeek)(intBucket - 1));
                        grdCols[intBucket + intBucketOffset, 3] = "100";
                        grdCols[intBucket + intBucketOffset, 4] = "1";
                        grdCols[intBucket + intBucketOffset, 5] = "1";
                        grdCols[intBucket + intBucketOffset, 6] = "1";
                        grdCols[intBucket + intBucketOffset, 7] = "1";
                    }
                }
                else if (intTypeValue == 1)
                {
                    // All 31 day buckets are built whatever the month's length, so Date29 to
                    // Date31 exist even for shorter months.
                    for (intBucket = 1; intBucket <= 31; intBucket++)
                    {
                        grdCols[intBucket + intBucketOffset, 0] = "Date" + intBucket;
                        grdCols[intBucket + intBucketOffset, 1] = (intBucket + 1).ToString();
                        // Captions are just "D" plus the day number, for example "D15". Widths are
                        // 60 here, against 100 for weekdays and 80 for months.
                        grdCols[intBucket + intBucketOffset, 2] = "D" + intBucket;
                        grdCols[intBucket + intBucketOffset, 3] = "60";
                        grdCols[intBucket + intBucketOffset, 4] = "1";
                        grdCols[intBucket + intBucketOffset, 5] = "1";
                        grdCols[intBucket + intBucketOffset, 6] = "1";
                        grdCols[intBucket + intBucketOffset, 7] = "1";
                    }
                }
                else
                {
                    for (intBucket = 1; intBucket <= 12; intBucket++)
                    {
                        grdCols[intBucket + intBucketOffset, 0] = "Month" + intBucket;
                        // As in the other branches, the second field is intBucket + 1 as text, so
                        // Month12 gets "13".
                        grdCols[intBucket + intBucketOffset, 1] = (intBucket + 1).ToString();
                        // GetMonthName is 1-based, so intBucket passes straight through. Month1 is
                        // January.
                        grdCols[intBucket + intBucketOffset, 2] = System.Globalization.CultureInfo.CreateSpecificCulture(cultureName).DateTimeFormat.GetMonthName(intBucket);
                        grdCols[intBucket + intBucketOffset, 3] = "80";
                        grdCols[intBucket + intBucketOffset, 4] = "1";
                        grdCols[intBucket + intBucketOffset, 5] = "1";
                        grdCols[intBucket + intBucketOffset, 6] = "1";
                        grdCols[intBucket + intBucketOffset, 7] = "1";
                    }
                }
                // After the loop, intBucket is one past its limit (8, 32 or 13). The Total row therefore
                // lands at intBucket + 2, which is row 10, 34 or 15. The row count intRowCount is one more than
                // that: 11, 35 or 16.
                intRowCount = intBucket + intBucketOffset + 1;
                // This reuses the row just past the last bucket. It depends on intBucket keeping its
                // post-loop value, so the loop variable must stay declared outside the loops.
                grdCols[intBucket + intBucketOffset, 0] = "TotalQuantity";
                // Unlike the bucket rows, the Total row's second field is the constant "2" rather
                // than one derived from its position.
                grdCols[intBucket + intBucketOffset, 1] = "2";
                grdCols[intBucket + intBucketOffset, 2] = "Total";
                grdCols[intBucket + intBucketOffset, 3] = "100";
                grdCols[intBucket + intBucketOffset, 4] = "1";
                grdCols[intBucket + intBucketOffset, 5] = "1";
                grdCols[intBucket + intBucketOffset, 6] = "1";
                grdCols[intBucket + intBucketOffset, 7] = "1";

                // Passing intRowCount rather than 35 keeps the unfilled null rows at the end of
                // the array from being read for the weekly and monthly layouts.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, intRowCount);

                boCols.TotalCaption = 1;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Row 1 is relabelled by intKeyValue: 1 sets the caption to "Date" and the width to 120, 2
        /// sets it to "Week Day" and keeps the 250 width, and any other value keeps "Month". The
        /// field name stays MonthName in every case.
        /// </summary>
        public BOColumnSettings ColumnMovementSummary(int intKeyValue)
        {
            BOColumnSettings boCols = new BOColumnSettings();
            try
            {
                string[,] grdCols = new string[,]
                {
                    {"SlNumber","1","SlNo","50","","",""},
                    {"MonthName","2","Month","250","","",""},
                    {"SumOfInvoiceExpense","3","Expense","100","1","1","1"},
                    {"SumOfOtherCharges","4","Charges","100","1","1","1"},
                    {"SumOfIncentive","5","Incentive","100","1","1","1"},
                    {"SumOfCommission","6","Commission","100","1","1","1"},
                    {"SumOfSpDiscAmount","7","Spl.Discount","100","1","1","1"},
                    {"SumOfDiscAmount","8","Discount","100","1","1","1"},
                    {"SumOfRoundOff","9","R Off","80","1","1","1"},
                    {"SumOfTransAmount","10","Total Amount","150","1","1","1"},
                    {"SalesPerformance","11","Performance","120","1","","1"}
                };
                // The edits go to row 1 only, after the table is built and before it is passed on,
                // so they change that single column and no other row.
                if (intKeyValue == 1)
                {
                    grdCols[1, 2] = "Date";
                    grdCols[1, 3] = "120";
                }
                else if (intKeyValue == 2)
                {
                    grdCols[1, 2] = "Week Day";
                }
                // 11 matches the table's eleven rows, which end with SalesPerformance. Whatever
                // intKeyValue is, the row count stays the same.
                boCols.grdColsReport = BLReportGeneral.CreateReportColumns(grdCols, 11);
                boCols.TotalCaption = 2;
                return boCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportColumns", ex.Message);
                return null;
            }
        }
    }
}
