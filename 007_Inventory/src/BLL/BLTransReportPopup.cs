/*
 * Builds the column layouts and data tables shown in small popup reports for inventory
 * transactions: similar items, previous transactions, a transaction summary, item profit, tax
 * totals, HSN (tax code) summaries and credit-card sales. Callers pass a report number to
 * ColumnSettingsPopup for the grid layout and to ShowReportPopup for the rows, and both switch on
 * the same numbers (1–6 and 61) so that the column names line up with the table columns. Most data
 * comes from DATransReportPopup or DAReportInventory. Profit and tax rows are instead computed
 * here from a table the caller supplies. Most methods catch every exception and return null, so
 * callers must check for null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TransTools.BLL;
using TransTools.BOL;
using BOReportDate = TransTools.BOL.BOReportBasic;
using BasicTools.BLL;
using GeneralTools.BOL;
using Inventory.DAL;
using UserControls.UIL;


namespace Inventory.BLL
{
    public class BLTransReportPopup : BLReportGeneral
    {
        #region "Columns"
        /// <summary>
        /// Maps a report number to its grid layout by calling one private builder per report. An
        /// unmatched number returns the empty BOColumnSettings created here, not null. Null means a
        /// builder or the switch threw.
        /// </summary>
        public override BOColumnSettings ColumnSettingsPopup(int intReport)
        {
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case 1:
                        // Each builder passes a string table to CreateReportColumns along with a
                        // count equal to its number of rows, so adding a column means updating
                        // both.
                        boColSettings = ColumnPopupResembling();
                        break;
                    case 2:
                        boColSettings = ColumnPopupPrevious();
                        break;
                    case 3:
                        boColSettings = ColumnPopupSummary();
                        break;
                    case 4:
                        boColSettings = ColumnPopupItemProfit();
                        break;
                    case 5:
                        boColSettings = ColumnPopupTaxTotal();
                        break;
                    case 6:
                        boColSettings = ColumnPopupHSNSummary();
                        break;
                    // Report 61 uses a number outside the 1–6 run. ShowReportPopup must use the
                    // same number so the layout and the data match.
                    case 61:
                        boColSettings = ColumnSalesCreditCards();
                        break;
                }
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 1. The names in the first field of each row must match the columns of
        /// the table that ShowItemResembling returns.
        /// </summary>
        private BOColumnSettings ColumnPopupResembling()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","50","0","1","0"},
                                        {"ItemName","2","ItemName","250","0","0",""},  
                                        {"ItemCode","3","ItemCode","100","0","0",""}, 
                                        {"ItemStock","4","ItemStock","0","1","0",""}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                // The row count of 4 passed here matches the four rows of strColHeads above.
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 4);
                // Every builder sets TotalCaption to 1.
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 2. Its twelve names must match the columns returned by
        /// ShowPreviousTransaction.
        /// </summary>
        private BOColumnSettings ColumnPopupPrevious()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","50","300","1","0"},
                                        {"TransactionNumber","2","Number","80","0","0",""}, 
                                        {"TransactionDate","3","Date","100","0","0",""}, 
                                        {"CustomerName","4","Customer","180","0","0",""}, 
                                        {"ItemQuantity","5","Quantity","70","1","1",""}, 
                                        {"ItemUnitPrice","6","UnitPrice","70","1","","1"}, 
                                        {"UnitPriceIncl","7","PriceIncl","70","1","1","1",}, 
                                        {"ItemDiscAmount","8","Discount","70","1","1","1"}, 
                                        {"SalesTaxRate","9","Tax%","0","1","","1"}, 
                                        {"SalesTaxAmount","10","TaxAmt","70","1","1","1"}, 
                                        {"ItemTotalAmount","11","TotalAmount","100","1","1","1"}, 
                                        {"ItemCostAmount","12","Cost","70","1","","1"}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 12);
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 3, matching the inward and outward totals and the average prices from
        /// ShowSummaryTransaction.
        /// </summary>
        private BOColumnSettings ColumnPopupSummary()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","50","0","1","0"},
                                        {"TransTypeName","2","TransactionType","200","0","0",""}, 
                                        {"TotalInward","3","Inward Quantity","100","1","1",""}, 
                                        {"TotalOutward","4","Outward Quantity","100","1","1",""}, 
                                        {"AgvCostPrice","5","Cost (Avg)","100","1","0","1"}, 
                                        {"AvgSalesPrice","6","Price (Avg)","100","1","","1"}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 6);
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 4. MRPMargin, MRPRate, PriceMargin and PriceRate are not read from the
        /// database. ShowItemProfits adds them to the caller's table, so these names must stay in
        /// step with that method.
        /// </summary>
        private BOColumnSettings ColumnPopupItemProfit()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","40","0","1","0"},
                                        {"ItemName","2","ItemName","150","0","0",""},  
                                        {"MRPrice","3","MRP","70","1","",""}, 
                                        {"SalesPrice","4","Price","70","1","","1"},
                                        {"CostPrice","5","Cost","70","1","","1"},
                                        {"MRPMargin","6","Margin","70","1","1","1"},
                                        {"MRPRate","7","Margin%","70","1","","1"},
                                        {"PriceMargin","8","Profit","70","1","1","1"},
                                        {"PriceRate","9","Profit%","60","1","","1"}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 9);
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Layout for report 5. Its names match the table ShowTaxSummary builds: one distinct
        /// GSTRate column plus three summed amount columns.
        /// </summary>
        private BOColumnSettings ColumnPopupTaxTotal()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","50","0","1","0"},
                                        {"GSTRate","2","GST%","100","0","0","1"}, 
                                        {"GSTAmount","3","GST Amount","150","1","1","1"}, 
                                        {"CGSTAmount","4","CGST Amount","150","1","1","1"}, 
                                        {"SGSTAmount","5","SGST Amount","150","1","1","1"}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 5);
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 6, matching the HSN summary returned by ShowHSNUnitSummary. ItemName
        /// and Description have width "0".
        /// </summary>
        BOColumnSettings ColumnPopupHSNSummary()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","No","40","0","1","0"},
                                        {"ItemName","2","ItemName","0","","",""},  
                                        {"Description","3","Description","0","","",""},  
                                        {"HSNCode","4","HSNCode","80","","",""}, 
                                        {"HSNName","5","HSNName","100","","",""}, 
                                        {"UnitName","6","Unit","50","","",""}, 
                                        {"TaxableValue","7","TaxableValue","100","1","1",""}, 
                                        {"CGSTRate","8","CGST%","80","1","1","1"}, 
                                        {"SGSTRate","9","SGST%","80","1","1","1"}, 
                                        {"IGSTRate","10","IGST%","80","1","1","1"}, 
                                        {"ItemCessRate","11","Cess%","60","1","1","1"}
                                    };
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                boColSettings.grdColsReport = BLReportGeneral.CreateReportColumns(strColHeads, 11);
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Layout for report 61. After CreateReportColumns runs, the first two columns are set to
        /// left alignment, overriding whatever alignment the string table produced.
        /// </summary>
        BOColumnSettings ColumnSalesCreditCards()
        {
            //0-Column Name, 1-Column Index, 2-Column Caption, 3-Column Width, 4-Editable, 5-Align Right
            string[,] strColHeads = {
                                        {"SlNumber","1","SlNo","50","","",""},
                                        {"CreditCardName","2","CreditCard","300","","",""},
                                        {"PaymentAmount","2","Total Amount","150","1","1","1"}
                                    };
            DGVColumn[] grdColHeadsTransReg;
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                grdColHeadsTransReg = BLReportGeneral.CreateReportColumns(strColHeads, 3);
                // Index 0 is SlNumber and index 1 is CreditCardName, following the row order of
                // strColHeads.
                grdColHeadsTransReg[0].Align = DataGridViewContentAlignment.MiddleLeft;
                grdColHeadsTransReg[1].Align = DataGridViewContentAlignment.MiddleLeft;
                boColSettings.grdColsReport = grdColHeadsTransReg;
                boColSettings.TotalCaption = 1;
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Produces the rows for the popup chosen by ReportNumber. The runtime type of boRptBasic
        /// has to suit the branch: branches 2 and 6 cast to BOReportSource, and branches 4, 5 and
        /// 61 cast to BOReportGeneral. A wrong type throws InvalidCastException, which is caught
        /// and returned as null. An unmatched number returns an empty table with no columns.
        /// </summary>
        public override DataTable ShowReportPopup(BOReportBasic boRptBasic)
        {
            DataTable dtSource = new DataTable();
            BOReportGeneral boReport;
            int intSlNo = 1;
            try
            {
                switch (((BOReportDate)boRptBasic).ReportNumber)
                {
                    case 1:
                        dtSource = ShowItemResembling(((BOReportDate)boRptBasic).ReportTypeNumber, ((BOReportDate)boRptBasic).ReportKeyNumber);
                        break;
                    case 2:
                        // ReportTypeNumber is passed on as the ledger number and ReportKeyNumber
                        // as the item number.
                        dtSource = ShowPreviousTransaction(((BOReportDate)boRptBasic).ReportTypeNumber, ((BOReportDate)boRptBasic).ReportKeyNumber, ((BOReportSource)boRptBasic).GroupTypeNumber);
                        break;
                    case 3:
                        dtSource = ShowSummaryTransaction(((BOReportDate)boRptBasic).ReportTypeNumber, ((BOReportDate)boRptBasic).ReportKeyNumber);
                        break;
                    case 4:
                        // Reports 4 and 5 query nothing. They work on ReportData, a table the
                        // caller has already filled.
                        dtSource = ShowItemProfits(((BOReportGeneral)boRptBasic).ReportData);
                        break;
                    case 5:
                        dtSource = ShowTaxSummary(((BOReportGeneral)boRptBasic).ReportData);
                        break;
                    case 6:
                        dtSource = ShowHSNUnitSummary(((BOReportSource)boRptBasic).TransTypeNumber, ((BOReportSource)boRptBasic).TransHeadNumber);
                        break;
                    case 61:
                        // This new object is replaced at once by the cast on the next line, so the
                        // call works on the caller's own object.
                        boReport = new BOReportGeneral();
                        boReport = (BOReportGeneral)boRptBasic;
                        dtSource = new DAReportInventory().ShowReport(boReport);
                        // The DAReportInventory result has no serial column, so one is added and
                        // moved to position 0, making it the first column as the report 61 layout
                        // expects.
                        dtSource.Columns.Add("SlNumber", typeof(Int32)).SetOrdinal(0);
                        // Select() with no filter returns every row in table order. The lambda
                        // captures intSlNo and post-increments it, numbering rows 1, 2, 3 and so
                        // on.
                        dtSource.Select().ToList().ForEach(rw =>
                        {
                            rw["SlNumber"] = intSlNo++;
                        });
                        break;
                }
                return dtSource;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches the rows for report 1 and numbers them. When the item number is 0, no query runs
        /// and an empty table with no columns is returned.
        /// </summary>
        DataTable ShowItemResembling(int intGroupType, long lngItemNumber)
        {
            DataTable dtSource = new DataTable();
            int intSlNo = 1;
            try
            {
                if (lngItemNumber != 0)
                {
                    dtSource = new DATransReportPopup().ShowItemResembling(intGroupType, lngItemNumber);
                    // Writing to SlNumber requires the data layer's table to already contain that
                    // column. If it does not, the indexer throws and the method returns null.
                    dtSource.Select().ToList().ForEach(rw =>
                    {
                        rw["SlNumber"] = intSlNo++;
                    });
                }
                return dtSource;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches previous transactions for a ledger and item, filtered by transaction type, then
        /// numbers the rows from 1. Unlike ShowItemResembling, this runs even when the item number
        /// is 0.
        /// </summary>
        DataTable ShowPreviousTransaction(int intLedgerNumber, long lngItemNumber, int intTransTypeNumber)
        {
            DataTable dtSource = new DataTable();
            int intSlNo = 1;
            try
            {
                dtSource = new DATransReportPopup().ShowPreviousTransaction(intLedgerNumber, lngItemNumber, intTransTypeNumber);
                // As in the other popups, the SlNumber column must come from the query, and
                // numbering follows the row order the query returns.
                dtSource.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });
                return dtSource;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Fetches the per-transaction-type summary for a ledger and item, then writes serial
        /// numbers 1..n into its SlNumber column.
        /// </summary>
        DataTable ShowSummaryTransaction(int intLedgerNumber, long lngItemNumber)
        {
            DataTable dtSource = new DataTable();
            int intSlNo = 1;
            try
            {
                dtSource = new DATransReportPopup().ShowSummaryTransaction(intLedgerNumber, lngItemNumber);
                dtSource.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });
                return dtSource;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Adds four computed columns to the caller's table and returns that same table, not a
        /// copy. Calling it twice on one table tries to add columns that already exist. That throws
        /// DuplicateNameException, and the method returns null.
        /// </summary>
        DataTable ShowItemProfits(DataTable dtItems)
        {
            double dblMargin = 0, dblProfit = 0, dblMarginRate = 0, dblProfitRate = 0, dblMRP = 0, dblSlsPrice = 0;
            double dblCostPrice = 0;
            try
            {
                dtItems.Columns.Add("MRPMargin", typeof(Double));
                dtItems.Columns.Add("MRPRate", typeof(Double));
                dtItems.Columns.Add("PriceMargin", typeof(Double));
                dtItems.Columns.Add("PriceRate", typeof(Double));
                // For each row: margin is MRP minus cost and profit is sales price minus cost,
                // each also expressed as a percentage of MRP and sales price. For example, MRP
                // 120, price 100 and cost 80 give margin 40, margin% 33.33, profit 20 and profit%
                // 20.
                for (int i = 0; i < dtItems.Rows.Count; i++)
                {
                    // The accumulators are reset on every row so that one row's values never carry
                    // over when a rate is skipped below.
                    dblMarginRate = dblProfitRate = 0;
                    dblProfit = dblMargin = 0;
                    dblMRP = dblSlsPrice = dblCostPrice = 0;
                    dblMRP = BLCommon.UnboxDouble(dtItems.Rows[i]["MRPrice"]);
                    dblSlsPrice = BLCommon.UnboxDouble(dtItems.Rows[i]["SalesPrice"]);
                    dblCostPrice = BLCommon.UnboxDouble(dtItems.Rows[i]["CostPrice"]);
                    dblMargin = dblMRP - dblCostPrice;
                    dblProfit = dblSlsPrice - dblCostPrice;
                    // A zero MRP or zero sales price leaves its percentage at 0 instead of
                    // dividing by zero. The margin and profit amounts are still written.
                    if (dblMRP != 0)
                    {
                        dblMarginRate = (dblMargin / dblMRP) * 100;
                    }
                    if (dblSlsPrice != 0)
                    {
                        dblProfitRate = (dblProfit / dblSlsPrice) * 100;
                    }
                    // The values are passed through AmountFormat before being stored into the
                    // Double columns added above.
                    dtItems.Rows[i]["MRPRate"] = BLCommon.AmountFormat(dblMarginRate);
                    dtItems.Rows[i]["MRPMargin"] = BLCommon.AmountFormat(dblMargin);
                    dtItems.Rows[i]["PriceRate"] = BLCommon.AmountFormat(dblProfitRate);
                    dtItems.Rows[i]["PriceMargin"] = BLCommon.AmountFormat(dblProfit);
                }
                return dtItems;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Groups the caller's tax rows by GSTRate into a new table. Each output row holds one
        /// distinct rate and the sums of GSTAmount, CGSTAmount and SGSTAmount over the input rows
        /// with that rate. The input table is not changed.
        /// </summary>
        DataTable ShowTaxSummary(DataTable dtItems)
        {
            Double dblSlsTaxRate = 0;
            Double dblTaxAmount = 0;
            Double dblCGSTAmount = 0;
            Double dblSGSTAmount = 0;
            DataView dvwTaxItems;
            DataTable dtbTaxMsts = new DataTable();
            try
            {
                dvwTaxItems = new DataView(dtItems);
                // ToTable with distinct set to true keeps a single GSTRate column and drops
                // repeated values, giving one row per rate.
                dtbTaxMsts = dvwTaxItems.ToTable("TaxRates", true, "GSTRate");
                dtbTaxMsts.Columns.Add("GSTAmount", typeof(Double));
                dtbTaxMsts.Columns.Add("CGSTAmount", typeof(Double));
                dtbTaxMsts.Columns.Add("SGSTAmount", typeof(Double));
                // For each distinct rate, every input row is scanned again, so the work grows with
                // rates times items. For example, rates 5, 5 and 12 with GST amounts 10, 20 and 30
                // give two rows: 5 with 30 and 12 with 30.
                for (int rc = 0; rc < dtbTaxMsts.Rows.Count; rc++)
                {
                    // The sums restart for each rate so that totals do not run on from the
                    // previous rate.
                    dblTaxAmount = 0;
                    dblCGSTAmount = 0;
                    dblSGSTAmount = 0;
                    dblSlsTaxRate = BLCommon.UnboxDouble(dtbTaxMsts.Rows[rc]["GSTRate"]);
                    for (int irc = 0; irc < dtItems.Rows.Count; irc++)
                    {
                        // Both sides pass through UnboxDouble, so a rate is matched by its numeric
                        // value rather than by the form it was stored in.
                        if (dblSlsTaxRate == BLCommon.UnboxDouble(dtItems.Rows[irc]["GSTRate"]))
                        {
                            dblTaxAmount = dblTaxAmount + BLCommon.UnboxDouble(dtItems.Rows[irc]["GSTAmount"]);
                            dblCGSTAmount = dblCGSTAmount + BLCommon.UnboxDouble(dtItems.Rows[irc]["CGSTAmount"]);
                            dblSGSTAmount = dblSGSTAmount + BLCommon.UnboxDouble(dtItems.Rows[irc]["SGSTAmount"]);
                        }
                    }
                    dtbTaxMsts.Rows[rc]["GSTAmount"] = BLCommon.AmountFormat(dblTaxAmount);
                    dtbTaxMsts.Rows[rc]["CGSTAmount"] = BLCommon.AmountFormat(dblCGSTAmount);
                    dtbTaxMsts.Rows[rc]["SGSTAmount"] = BLCommon.AmountFormat(dblSGSTAmount);
                }
                return dtbTaxMsts;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Public wrapper around the data-layer HSN summary for one transaction head. It returns
        /// the query's table unchanged and adds no serial numbers, so any SlNumber values are
        /// whatever the query supplies.
        /// </summary>
        public DataTable ShowHSNUnitSummary(int intTransTypeNumber, long lngTransHeadNumber)
        {
            DataTable dtbSource = new DataTable();
            DATransReportPopup dapTransGroupHead = new DATransReportPopup();
            try
            {
                dtbSource = dapTransGroupHead.ShowHSNUnitSummary(intTransTypeNumber, lngTransHeadNumber);
                return dtbSource;
            }
            catch (Exception exc)
            {
                // This is the only method here that records a failure through objErr before
                // returning null. The other methods return null without recording anything.
                objErr.SetError(OprError.Error, "BLTransSalesGroupHead : ShowHSNUnitSummary", exc.Message);
                return null;
            }
        }
    }
}
