/*
 * Maps a numeric report identifier to everything the inventory report screens need: titles,
 * template file, date range and privilege number in ReportInitialize, then the option lists for
 * type, data, group and filter pickers together with their default selections, then the grid
 * column layout. ReportInitialize fills a BOReportBasic before the lookups are asked for, and the
 * lookups record their preferred selection on base properties (DefaultTypeValue, DefaultDataValue,
 * DefaultGroupType, DefaultGroupData, DefaultFilterValue) as a side effect of building the table.
 * ShowReport and ShowSubReport run the query through DAReportInventory, number the rows and
 * resolve the RDLC path, while ReportFilter collects extra criteria from a modal form. Every
 * public method traps exceptions and reports failure through false, null or an unchanged object
 * instead of throwing.
 */
#region NameSpaces

using Accounts.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Inventory.BOL;
using Inventory.DAL;
using Inventory.UIL;
using MasterTools.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using TransTools.BOL;
using TransTools.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using BOColumnSettings = TransTools.BOL.BOColumnSettings;
using BOMstrAreaCodes = GeneralTools.BOL.BOMstrAreaCodes;

#endregion

namespace Inventory.BLL
{
    /// <summary>
    ///     Report Initialization
    /// </summary>
    public class BLReportInventory : BLReportExtended
    {
        #region ReportInitialize

        /// <summary>
        ///     Initialize 
        /// </summary>
        /// <param name="boRptBasic">Basic Report Object</param>
        /// <returns>True or False</returns>
        public override bool ReportInitialize(BOReportBasic boRptBasic)
        {
            // Any exception raised while filling the object ends in a false return; fields
            // assigned before the failure stay set, so a caller that sees false should not rely on
            // a half-initialised report object.
            try
            {
                // The group value comes from a shared helper and is applied before the switch, so
                // it is the same for every report number handled here.
                boRptBasic.ReportGroup = BLCommon.UnboxString(2);
                // The global report range is the starting default for the dates; cases below that
                // set their own range replace it, and cases that do not touch the dates keep this
                // global range.
                boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                // Cases assign only the fields they name. FilterType, ReportSource,
                // RefreshReportData, HideDates and PrivilegeNumber are left as the object already
                // held them when a case does not set them, so a maintainer adding a case must set
                // every field the report depends on.
                switch (boRptBasic.ReportNumber)
                {
                    // Reports 1 and 127 share this setup completely; they differ later, where
                    // ColumnSettings gives 1 the invoice-wise columns and 127 an item-split layout
                    // plus a second grid from ColumnSettingsSplit.
                    case 1:
                    case 127:
                        // FilterType is read by ReportFilter and handed to the filter form, so it
                        // decides which filter layout reports 1 and 127 get.
                        boRptBasic.FilterType = 1;
                        boRptBasic.ReportTitle = "INVOIC WISE";
                        boRptBasic.ReportName = "Invoice Wise";
                        boRptBasic.RDLCFileName = "InvoiceWise.rdlc";
                        boRptBasic.PrivilegeNumber = 31311;
                        break;
                    // Report 10 and report 41 below both render through AreaWiseReport.rdlc; what
                    // separates them is the data list (area codes versus cost centres in
                    // ReportDataLookup) and their column sets.
                    case 10:
                        boRptBasic.ReportTitle = "AREA WISE REPORT";
                        boRptBasic.ReportName = "Area Wise Report";
                        boRptBasic.RDLCFileName = "AreaWiseReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31315;
                        break;
                    case 41:
                        boRptBasic.ReportTitle = "COST CENTRE WISE REPORT";
                        boRptBasic.ReportName = "Cost Centre Report";
                        boRptBasic.RDLCFileName = "AreaWiseReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31213;
                        break;
                    // Reports 2, 3 and 51 all use SalesStatement.rdlc, so a change to that
                    // template affects all three; 2 and 51 also share FilterType 2 and the
                    // item-wise column set.
                    case 2:
                        boRptBasic.FilterType = 2;
                        boRptBasic.ReportTitle = "ITEM WISE";
                        boRptBasic.ReportName = "Item Wise";
                        boRptBasic.RDLCFileName = "SalesStatement.rdlc";
                        boRptBasic.PrivilegeNumber = 31312;
                        break;
                    case 3:
                        boRptBasic.ReportTitle = "INVOICE ITEM";
                        boRptBasic.ReportName = "Invoice Item";
                        boRptBasic.RDLCFileName = "SalesStatement.rdlc";
                        boRptBasic.PrivilegeNumber = 31312;
                        break;
                    // From here several reports set ReportSource equal to their own number; report
                    // 52 further down reuses the value 5 instead of its own number, so it follows
                    // the item summary source.
                    case 4:
                        boRptBasic.ReportTitle = "INVOICE SUMMARY";
                        boRptBasic.ReportName = "InvoiceSummary";
                        boRptBasic.RDLCFileName = "InvoiceSummary.rdlc";
                        boRptBasic.ReportSource = 4;
                        boRptBasic.PrivilegeNumber = 31316;
                        break;
                    case 5:
                        boRptBasic.ReportTitle = "ITEM SUMMARY";
                        boRptBasic.ReportName = "Item Summary";
                        boRptBasic.RDLCFileName = "SalesItemSummary.rdlc";
                        boRptBasic.ReportSource = 5;
                        boRptBasic.PrivilegeNumber = 31317;
                        break;
                    case 9:
                        boRptBasic.ReportTitle = "CUSTOMER SUMMARY";
                        boRptBasic.ReportName = "Customer Summary";
                        boRptBasic.RDLCFileName = "CustomerSummary.rdlc";
                        boRptBasic.ReportSource = 9;
                        boRptBasic.PrivilegeNumber = 31318;
                        break;
                    // Report 137 keeps the invoice-wise privilege number used by 1 and 127 but has
                    // its own template and, in ColumnSettings, its own total column layout.
                    case 137:
                        boRptBasic.ReportTitle = "INVOIC WISE TOTAL";
                        boRptBasic.ReportName = "Invoice Wise Total";
                        boRptBasic.RDLCFileName = "InvoiceWiseTotal.rdlc";
                        boRptBasic.PrivilegeNumber = 31311;
                        break;

                    // The four salesman item reports start from shared values and then patch them
                    // by number: 93 gets its own title, name and privilege, 95 keeps the shared
                    // title but takes a different privilege, while 91 and 94 keep the shared
                    // values unchanged.
                    case 91:
                    case 93:
                    case 94:
                    case 95:
                        boRptBasic.ReportTitle = "SALESMAN ITEM REPORT";
                        boRptBasic.ReportName = "Salesman Item Details";
                        boRptBasic.PrivilegeNumber = 31326;
                        if (boRptBasic.ReportNumber == 93)
                        {
                            boRptBasic.ReportTitle = "ITEM WISE SPECIFIED SALESMAN";
                            boRptBasic.ReportName = "Item Wise Specified Salesman";
                            boRptBasic.PrivilegeNumber = 31387;
                        }
                        else if (boRptBasic.ReportNumber == 95)
                        {
                            boRptBasic.PrivilegeNumber = 31408;
                        }
                        // The template, source and date range below run after the per-number
                        // branch, so all four reports share them regardless of which branch ran.
                        boRptBasic.RDLCFileName = "SalesmanItem.rdlc";
                        boRptBasic.ReportSource = 91;
                        // These reports ignore the global report range and open at month to date,
                        // for example a today of 20 May gives MonthFirstDate of 20 May as the
                        // start and 20 May itself as the stop.
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                        boRptBasic.ReportStopDate = BOGlobal.DateToday;
                        break;

                    // Reports 42, 50 and 92 share one setup including ReportSource 42 and the
                    // month-to-date range; their grids differ in ColumnSettings, where 50 and 92
                    // have fixed layouts and 42 switches on the key value.
                    case 42:
                    case 50:
                    case 92:
                        boRptBasic.ReportTitle = "SALESMAN SUMMARY";
                        boRptBasic.ReportName = "Salesman Summary";
                        boRptBasic.RDLCFileName = "SalesmanSummary.rdlc";
                        boRptBasic.ReportSource = 42;
                        boRptBasic.PrivilegeNumber = 31326;
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                        boRptBasic.ReportStopDate = BOGlobal.DateToday;
                        break;
                    // The agent summary reuses the salesman template but does not override the
                    // dates, so it opens with the global report range set before the switch.
                    case 49:
                        boRptBasic.ReportTitle = "AGENT SUMMARY";
                        boRptBasic.ReportName = "Agent Summary";
                        boRptBasic.RDLCFileName = "SalesmanSummary.rdlc";
                        boRptBasic.ReportSource = 49;
                        boRptBasic.PrivilegeNumber = 31326;
                        break;
                    // Reports 6 and 53 share title, template and privilege; they also share the
                    // eTransInventory type list and the item-group column layout.
                    case 6:
                    case 53:
                        boRptBasic.ReportTitle = "GROUP WISE REPORT";
                        boRptBasic.ReportName = "GroupWiseReport";
                        boRptBasic.RDLCFileName = "GroupWiseReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31314;
                        break;
                    // Stock ledger and stock volume (113) share template, ReportSource 11 and
                    // privilege, and both ask for refreshed data; their pickers also come from the
                    // same stock ledger lookups.
                    case 12:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK LEDGER";
                        boRptBasic.ReportName = "Stock Ledger";
                        boRptBasic.RDLCFileName = "StockLedger.rdlc";
                        boRptBasic.ReportSource = 11;
                        boRptBasic.PrivilegeNumber = 31303;
                        break;

                    case 113:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK VOLUME";
                        boRptBasic.ReportName = "Stock Volume";
                        boRptBasic.RDLCFileName = "StockLedger.rdlc";
                        boRptBasic.ReportSource = 11;
                        boRptBasic.PrivilegeNumber = 31303;
                        break;

                    // Reports 11 and 16 run over the whole year range taken from the global year
                    // start and stop instead of the report range.
                    case 11:
                    case 16:
                        boRptBasic.ReportTitle = "STOCK REGISTER";
                        boRptBasic.ReportName = "Stock Register";
                        boRptBasic.RDLCFileName = "StockRegister.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                        boRptBasic.PrivilegeNumber = 31302;
                        break;
                    // Stock valuation spans from year start to the date MonthLastDate returns for
                    // today, so the stop date moves with the current month.
                    case 13:
                    case 102:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK VALUATION";
                        boRptBasic.ReportName = "Stock Valuation";
                        boRptBasic.RDLCFileName = "StockValuation.rdlc";
                        boRptBasic.ReportSource = 11;
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                        boRptBasic.ReportSource = 13;
                        boRptBasic.PrivilegeNumber = 31305;
                        break;
                    // Stock liability chooses its range from the global report start date, as
                    // traced below.
                    case 18:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK LIABILITY REGISTER";
                        boRptBasic.ReportName = "Liability Register";
                        boRptBasic.RDLCFileName = "StockLiability.rdlc";
                        // When the global report start is still today the report falls back to the
                        // previous calendar month; for today 31 March, AddMonths(-1) clamps to the
                        // last day of February and that date is passed to both month helpers.
                        // Otherwise the global range is reassigned as it stood.
                        if (BOGlobal.DateReportStart == BOGlobal.DateToday)
                        {
                            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        }
                        else
                        {
                            boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        }
                        boRptBasic.ReportSource = 11;
                        boRptBasic.PrivilegeNumber = 31306;
                        break;

                    // Both purchase liability numbers use the previous month range computed from
                    // today, regardless of the global report range.
                    case 19:
                    case 20:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "PURCHASE LIABILITY";
                        boRptBasic.ReportName = "Purchase Liability Register";
                        boRptBasic.RDLCFileName = "PurchaseLiability.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31327;
                        break;
                    // The liability summary has the same previous-month range and privilege as
                    // reports 19 and 20 but its own template.
                    case 72:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "PURCHASE SUMMARY";
                        boRptBasic.ReportName = "Liability Summary";
                        boRptBasic.RDLCFileName = "LiabilitySummary.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31327;
                        break;

                    // Reports 14 and 64 share ReportSource 14, the year range and the privilege,
                    // and differ only in template and column layout.
                    case 14:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK SUMMARY";
                        boRptBasic.ReportName = "Stock Summary";
                        boRptBasic.RDLCFileName = "StockSummary.rdlc";
                        boRptBasic.ReportSource = 14;
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                        boRptBasic.PrivilegeNumber = 31307;
                        break;
                    case 64:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "STOCK VALUE SUMMARY";
                        boRptBasic.ReportName = "Stock Value Summary";
                        boRptBasic.RDLCFileName = "ValueSummary.rdlc";
                        boRptBasic.ReportSource = 14;
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                        boRptBasic.PrivilegeNumber = 31307;
                        break;
                    // Sales register and purchase register (114 below) both use FilterType 3 and
                    // the same privilege number; their type lists differ in ReportTypeLookup.
                    case 7:
                        boRptBasic.FilterType = 3;
                        boRptBasic.ReportTitle = "SALES REGISTER";
                        boRptBasic.ReportName = "Sales Register";
                        boRptBasic.RDLCFileName = "SalesRegister.rdlc";
                        boRptBasic.PrivilegeNumber = 31320;
                        break;
                    case 114:
                        boRptBasic.FilterType = 3;
                        boRptBasic.ReportTitle = "PURCHASE REGISTER";
                        boRptBasic.ReportName = "Purchase Register";
                        boRptBasic.RDLCFileName = "PurchaseRegister.rdlc";
                        boRptBasic.PrivilegeNumber = 31320;
                        break;
                    // Reports 23 and 136 show the same title but use different templates; 136 uses
                    // a movement summary layout whose columns depend on the key value.
                    case 23:
                        boRptBasic.ReportTitle = "SALES MOVEMENT";
                        boRptBasic.ReportName = "Sales Item Movement";
                        boRptBasic.RDLCFileName = "ItemMovement.rdlc";
                        boRptBasic.PrivilegeNumber = 31310;
                        break;
                    case 136:
                        boRptBasic.ReportTitle = "SALES MOVEMENT";
                        boRptBasic.ReportName = "Sales Movement Summary";
                        boRptBasic.RDLCFileName = "MovementSummary.rdlc";
                        boRptBasic.PrivilegeNumber = 31310;
                        break;

                    // Batch stock keeps the global date range; report 103 below moves only the
                    // start date to year start and leaves the stop at the global report stop.
                    case 15:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Batch Stock";
                        boRptBasic.ReportName = "Batch Stock";
                        boRptBasic.RDLCFileName = "BatchStock.rdlc";
                        boRptBasic.PrivilegeNumber = 31308;
                        break;
                    case 103:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Batch Stock Amount";
                        boRptBasic.ReportName = "Batch Stock Amount";
                        boRptBasic.RDLCFileName = "BatchStockAmount.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.PrivilegeNumber = 31368;
                        break;

                    // Reports 21 and 111 share the tax report setup over the previous month; 111
                    // additionally gets a warning string for the caller to show.
                    case 21:
                    case 111:
                        boRptBasic.ReportTitle = "TAX WISE REPORT";
                        boRptBasic.ReportName = "Tax Wise Report";
                        boRptBasic.RDLCFileName = "TaxInvoiceWise.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31313;
                        // The warning is assigned only for report 111; for 21 ReportWarning keeps
                        // whatever the object already held.
                        if (boRptBasic.ReportNumber == 111)
                        {
                            boRptBasic.ReportWarning = "\'Taxable Splitup\' reports should be prepared separately for goods and services.\nPurchase reports are generated based on \'DocumentDate\' field";
                        }
                        break;

                    // Report 31 reads from ReportSource 31 and has its own column layout; it has
                    // no entries in the lookup methods, so its pickers get the empty default
                    // tables.
                    case 31:
                        boRptBasic.ReportTitle = "GENERAL REPORT";
                        boRptBasic.ReportName = "GeneralReport";
                        boRptBasic.RDLCFileName = "GeneralReport.rdlc";
                        boRptBasic.ReportSource = 31;
                        boRptBasic.PrivilegeNumber = 31301;
                        break;
                    // The date-wise summary sets ReportSource 8; its columns vary with the group
                    // type chosen, through the third ColumnSettings overload.
                    case 8:
                        boRptBasic.ReportTitle = "DATE WISE SUMMARY REPORT";
                        boRptBasic.ReportName = "DateWiseSummary";
                        boRptBasic.RDLCFileName = "DateWiseSummary.rdlc";
                        boRptBasic.ReportSource = 8;
                        boRptBasic.PrivilegeNumber = 31319;
                        break;
                    case 34:
                        boRptBasic.ReportTitle = "ITEM WISE MAIN TRANSACTIONS";
                        boRptBasic.ReportName = "ItemWiseMainTransactions";
                        boRptBasic.RDLCFileName = "MainTransactions.rdlc";
                        boRptBasic.ReportSource = 34;
                        boRptBasic.PrivilegeNumber = 31340;
                        break;
                    // Item list and price list hide the date pickers through HideDates, since
                    // their data lookups are driven by the type number rather than by the date
                    // range.
                    case 24:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "ITEM LIST";
                        boRptBasic.ReportName = "Item List";
                        boRptBasic.RDLCFileName = "ItemList.rdlc";
                        boRptBasic.HideDates = true;
                        boRptBasic.ReportSource = 24;
                        boRptBasic.PrivilegeNumber = 31361;
                        break;
                    case 25:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "ITEM PRICE LIST";
                        boRptBasic.ReportName = "Item Price List";
                        boRptBasic.RDLCFileName = "PriceList.rdlc";
                        boRptBasic.HideDates = true;
                        boRptBasic.ReportSource = 25;
                        boRptBasic.PrivilegeNumber = 31362;
                        break;
                    // Tax validation and transaction trash both request refreshed data and use
                    // their own report numbers as ReportSource.
                    case 35:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "TAX VALIDATION REPORT";
                        boRptBasic.ReportName = "TaxValueValidation";
                        boRptBasic.RDLCFileName = "TaxValidation.rdlc";
                        boRptBasic.ReportSource = 35;
                        boRptBasic.PrivilegeNumber = 31341;
                        break;
                    case 33:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "TRASH REPORT";
                        boRptBasic.ReportName = "Transaction Trash";
                        boRptBasic.RDLCFileName = "TransTrash.rdlc";
                        boRptBasic.ReportSource = 33;
                        boRptBasic.PrivilegeNumber = 31351;
                        break;
                    // The import report explicitly sets RefreshReportData to false, unlike most of
                    // its neighbours.
                    case 43:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "TRANSACTION IMPORT REPORT";
                        boRptBasic.ReportName = "Transaction Transfer";
                        boRptBasic.RDLCFileName = "TransTransfer.rdlc";
                        boRptBasic.ReportSource = 43;
                        boRptBasic.PrivilegeNumber = 31352;
                        break;
                    // HSN report shares FilterType 1 with the invoice reports and the
                    // previous-month range with the tax reports; it sets ReportSource 21 even
                    // though report 21 itself leaves ReportSource unassigned.
                    case 28:
                        boRptBasic.FilterType = 1;
                        boRptBasic.ReportTitle = "HSN WISE REPORT";
                        boRptBasic.ReportName = "HSN Wise Report";
                        boRptBasic.RDLCFileName = "HSNSummary.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportSource = 21;
                        boRptBasic.PrivilegeNumber = 31313;
                        break;
                    // This run of reports sets RefreshReportData to false explicitly, whereas the
                    // master-style reports that follow set it to true.
                    case 26:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Counter Reports";
                        boRptBasic.ReportName = "CounterReports";
                        boRptBasic.RDLCFileName = "CounterReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31338;
                        break;
                    case 44:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Stock Levels";
                        boRptBasic.ReportName = "StockLevels";
                        boRptBasic.RDLCFileName = "StockLevels.rdlc";
                        boRptBasic.PrivilegeNumber = 31304;
                        break;
                    case 45:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Item Master Expiry";
                        boRptBasic.ReportName = "ItemMasterExpiry";
                        boRptBasic.RDLCFileName = "MasterExpiry.rdlc";
                        boRptBasic.PrivilegeNumber = 31342;
                        break;
                    case 36:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Purchase Variation Report";
                        boRptBasic.ReportName = "Purchase Variation";
                        boRptBasic.RDLCFileName = "PurchaseVariation.rdlc";
                        boRptBasic.PrivilegeNumber = 31328;
                        break;
                    case 37:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Price Trash";
                        boRptBasic.ReportName = "Price Change Report";
                        boRptBasic.RDLCFileName = "PriceTrash.rdlc";
                        boRptBasic.PrivilegeNumber = 31354;
                        break;
                    case 38:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "DocumentDate";
                        boRptBasic.ReportName = "Document Date Wise";
                        boRptBasic.RDLCFileName = "DocDateWise.rdlc";
                        boRptBasic.PrivilegeNumber = 31355;
                        break;
                    case 61:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Credit Cards Wise Sales";
                        boRptBasic.ReportName = "Credit Card Wise";
                        boRptBasic.RDLCFileName = "CreditCardSales.rdlc";
                        boRptBasic.PrivilegeNumber = 31373;
                        break;
                    // Report 32 assigns no privilege number, so PrivilegeNumber keeps the value
                    // the object held before this call.
                    case 32:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "TopTenTransaction";
                        boRptBasic.ReportName = "TopTenTransaction";
                        boRptBasic.RDLCFileName = "TopTenTransaction.rdlc";
                        break;
                    // The service-wise report mirrors item-wise report 2 in template and
                    // FilterType but reads its data list from the service master.
                    case 51:
                        boRptBasic.FilterType = 2;
                        boRptBasic.ReportTitle = "SERVICE WISE";
                        boRptBasic.ReportName = "Service Wise";
                        boRptBasic.RDLCFileName = "SalesStatement.rdlc";
                        boRptBasic.PrivilegeNumber = 11402;
                        break;
                    // Service summary reuses the item summary template and ReportSource 5, and
                    // shares its data lookup and column layout with report 5.
                    case 52:
                        boRptBasic.ReportTitle = "SERVICE SUMMARY";
                        boRptBasic.ReportName = "Service Summary";
                        boRptBasic.RDLCFileName = "SalesItemSummary.rdlc";
                        boRptBasic.ReportSource = 5;
                        boRptBasic.PrivilegeNumber = 31404;
                        break;
                    // Route statement, loading sheet and trip sheet all request refreshed data;
                    // the loading sheet also uses FilterType 1.
                    case 46:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Route Statement";
                        boRptBasic.ReportName = "Route Statement";
                        boRptBasic.RDLCFileName = "RouteStatement.rdlc";
                        boRptBasic.PrivilegeNumber = 31369;
                        break;
                    case 47:
                        boRptBasic.FilterType = 1;
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Loading Sheet";
                        boRptBasic.ReportName = "Loading Sheet";
                        boRptBasic.RDLCFileName = "LoadingSheet.rdlc";
                        boRptBasic.PrivilegeNumber = 31370;
                        break;
                    case 48:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Trip Sheet";
                        boRptBasic.ReportName = "Trip Sheet";
                        boRptBasic.RDLCFileName = "TripSheet.rdlc";
                        boRptBasic.PrivilegeNumber = 31371;
                        break;
                    // Purchase requisition spans three earlier months up to the last month; for a
                    // today in June, AddMonths(-3) yields a March date for the start and
                    // AddMonths(-1) a May date for the stop.
                    case 71:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Purchase Requisition";
                        boRptBasic.ReportName = "Purchase Requisition";
                        boRptBasic.RDLCFileName = "PurchaseRequisition.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-3));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31302;
                        break;
                    // Member reports each carry their own privilege number; 81 refreshes data
                    // while 82 and 83 do not.
                    case 81:
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportTitle = "Member Invoice";
                        boRptBasic.ReportName = "Member Invoice";
                        boRptBasic.RDLCFileName = "MemberInvoice.rdlc";
                        boRptBasic.PrivilegeNumber = 31701;
                        break;
                    case 82:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Member Item Summary";
                        boRptBasic.ReportName = "Member Item Summary";
                        boRptBasic.RDLCFileName = "MemberItemSummary.rdlc";
                        boRptBasic.PrivilegeNumber = 31704;
                        break;
                    case 83:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Member Wise Item";
                        boRptBasic.ReportName = "MemberWiseItem";
                        boRptBasic.RDLCFileName = "MemberWiseItem.rdlc";
                        boRptBasic.PrivilegeNumber = 31707;
                        break;

                    // The four collection reports set RefreshReportData to false and each has its
                    // own template and privilege.
                    case 76:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Counter Collection Report";
                        boRptBasic.ReportName = "CounterCollection";
                        boRptBasic.RDLCFileName = "CollectionReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31375;
                        break;
                    case 77:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "CollectionDetails Report";
                        boRptBasic.ReportName = "CollectionDetails";
                        boRptBasic.RDLCFileName = "CollectionDetails.rdlc";
                        boRptBasic.PrivilegeNumber = 31376;
                        break;
                    case 78:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Collection Pending Report";
                        boRptBasic.ReportName = "CollectionPending";
                        boRptBasic.RDLCFileName = "CollectionPending.rdlc";
                        boRptBasic.PrivilegeNumber = 31377;
                        break;
                    case 79:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Collection Postpond Report";
                        boRptBasic.ReportName = "CollectionPostpond";
                        boRptBasic.RDLCFileName = "CollectionPostpond.rdlc";
                        boRptBasic.PrivilegeNumber = 31378;
                        break;
                    // Invoice payment wise and salesman document reports keep the global date
                    // range and do not set ReportSource.
                    case 124:
                        boRptBasic.ReportTitle = "INVOICE PAYMENT WISE REPORT";
                        boRptBasic.ReportName = "Invoice Wise Payment Type Report";
                        boRptBasic.RDLCFileName = "PaymentWiseReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31374;
                        break;

                    case 122:
                        boRptBasic.ReportTitle = "SALESMANDOCUMENT REPORT";
                        boRptBasic.ReportName = "SalesmanDocumentReport";
                        boRptBasic.RDLCFileName = "SalesmanDocumentReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31390;
                        break;
                    // Legal metrology and inventory profit and loss both default to the previous
                    // calendar month.
                    case 62:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Legal Metrology Report";
                        boRptBasic.ReportName = "LegalMetrology";
                        boRptBasic.RDLCFileName = "LegalMetroReport.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31353;
                        break;
                    case 63:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Inventory Profit Loss Report";
                        boRptBasic.ReportName = "InventoryProfitLoss";
                        boRptBasic.RDLCFileName = "InventoryProfitLoss.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 31206;
                        break;
                    case 65:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Credit Card Invoices";
                        boRptBasic.ReportName = "CreditCardDetails";
                        boRptBasic.RDLCFileName = "CreditCardDetails.rdlc";
                        boRptBasic.PrivilegeNumber = 31372;
                        break;
                    // The Excel export defaults to the previous month and its column layout is
                    // chosen by the type value in the second ColumnSettings overload.
                    case 112:
                        boRptBasic.RefreshReportData = false;
                        boRptBasic.ReportTitle = "Export Data - Excel";
                        boRptBasic.ReportName = "ExportDataExcel";
                        boRptBasic.RDLCFileName = "ExportDataExcel.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.PrivilegeNumber = 51326;
                        break;
                    // E-invoice and e-way bill reports share the eTransInvOnline type list; each
                    // has its own data enum and column layout.
                    case 115:
                        boRptBasic.ReportTitle = "EINVOICE REPORT";
                        boRptBasic.ReportName = "E-Invoice Report";
                        boRptBasic.RDLCFileName = "EInvoiceReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31379;
                        break;
                    case 116:
                        boRptBasic.ReportTitle = "E-WAY BILL REPORT";
                        boRptBasic.ReportName = "E-Way Bill Report";
                        boRptBasic.RDLCFileName = "EWayReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31380;
                        break;
                    // The customer phone report covers the whole year range.
                    case 121:
                        boRptBasic.ReportTitle = "CUSTOMER PHONE REPORT";
                        boRptBasic.ReportName = "CustomerPhone";
                        boRptBasic.RDLCFileName = "CustomerPhone.rdlc";
                        boRptBasic.PrivilegeNumber = 31381;
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                        break;

                    case 123:
                        boRptBasic.ReportTitle = "SALESMAN PROFIT REPORT";
                        boRptBasic.ReportName = "SalesmanProfitReport";
                        boRptBasic.RDLCFileName = "SalesmanProfitReport.rdlc";
                        boRptBasic.PrivilegeNumber = 31391;
                        break;
                    case 22:
                        boRptBasic.ReportTitle = "PROFIT CALCULATION";
                        boRptBasic.ReportName = "ProfitCalculation";
                        boRptBasic.RDLCFileName = "ProfitCalculation.rdlc";
                        boRptBasic.PrivilegeNumber = 31309;
                        break;

                    // The finance and store reports from here do not assign PrivilegeNumber, so it
                    // keeps its earlier value.
                    case 125:
                        boRptBasic.ReportTitle = "FINANCE INSTALLMENT REPORT";
                        boRptBasic.ReportName = "FinanceInstallmentReport";
                        boRptBasic.RDLCFileName = "FinanceInstallment.rdlc";
                        break;
                    case 126:
                        boRptBasic.ReportTitle = "STORE INVENTORY REPORT";
                        boRptBasic.ReportName = "StoreInventoryReport";
                        boRptBasic.RDLCFileName = "StoreInventory.rdlc";
                        break;
                    case 128:
                        boRptBasic.ReportTitle = "FINANCE ITEM BATCH REPORT";
                        boRptBasic.ReportName = "FinanceItemBatch";
                        boRptBasic.RDLCFileName = "FinanceItemBatch.rdlc";
                        break;
                    case 129:
                        boRptBasic.ReportTitle = "FINANCE ITEM WISE REPORT";
                        boRptBasic.ReportName = "FinanceItemWise";
                        boRptBasic.RDLCFileName = "FinanceItemWise.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        break;
                    // Batch transactions run from three months back up to today; for today 10
                    // July, AddMonths(-3) gives 10 April, which is passed to MonthFirstDate, and
                    // the stop is 10 July itself.
                    case 130:
                        boRptBasic.ReportTitle = "BATCH TRANSACTIONS REPORT";
                        boRptBasic.ReportName = "BatchTransactions";
                        boRptBasic.RDLCFileName = "BatchTransactions.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-3));
                        boRptBasic.ReportStopDate = BOGlobal.DateToday;
                        break;

                    // Reports 142 and 143 share setup from year start to today and differ only in
                    // the column layout ColumnSettings returns.
                    case 142:
                    case 143:
                        boRptBasic.ReportTitle = "PURCHASE PRICE REPORT";
                        boRptBasic.ReportName = "PurchasePrice";
                        boRptBasic.RDLCFileName = "PurchasePrice.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateToday;
                        break;

                    // The reports from here reassign the global report range explicitly, which
                    // leaves the same dates as the defaults set before the switch.
                    case 152:
                        boRptBasic.ReportTitle = "REPORT DIFFERENCE";
                        boRptBasic.ReportName = "Liability Difference";
                        boRptBasic.RDLCFileName = "LiabilityDifference.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        break;
                    case 138:
                    case 139:
                        boRptBasic.ReportTitle = "SUMMARY REPORT";
                        boRptBasic.ReportName = "SummaryReport";
                        boRptBasic.RDLCFileName = "SummaryReport.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        break;
                    case 155:
                        boRptBasic.ReportTitle = "AUTHENTICATION REPORT";
                        boRptBasic.ReportName = "Authentication";
                        boRptBasic.RDLCFileName = "ShowAuthentication.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        break;
                    case 101:
                        boRptBasic.ReportTitle = "OPENING STOCK REPORT";
                        boRptBasic.ReportName = "OpeningStock";
                        boRptBasic.RDLCFileName = "OpeningStock.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        // Opening stock and group incentive request refreshed data in addition to
                        // the global range.
                        boRptBasic.RefreshReportData = true;
                        break;
                    case 156:
                        boRptBasic.ReportTitle = "GROUP INCENTIVE REPORT";
                        boRptBasic.ReportName = "Group Wise Incentive";
                        boRptBasic.RDLCFileName = "GroupIncentive.rdlc";
                        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                        boRptBasic.RefreshReportData = true;
                        break;

                    // The three location reports share LocationInvoice.rdlc; 131 and 133 move to
                    // the previous month while 132 keeps the global range.
                    case 131:
                        boRptBasic.ReportTitle = "LOCATION INVOICE REPORT";
                        boRptBasic.ReportName = "LocationInvoice";
                        boRptBasic.RDLCFileName = "LocationInvoice.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        break;

                    case 132:
                        boRptBasic.ReportTitle = "LOCATION INVOICE TOTAL";
                        boRptBasic.ReportName = "Location Invoice Total";
                        boRptBasic.RDLCFileName = "LocationInvoice.rdlc";
                        break;

                    case 133:
                        boRptBasic.ReportTitle = "LOCATION DATE WISE TOTAL";
                        boRptBasic.ReportName = "Location Date Total";
                        boRptBasic.RDLCFileName = "LocationInvoice.rdlc";
                        boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
                        boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
                        break;

                    // Unknown numbers get an empty title and a generic template name, and the
                    // method still returns true.
                    default:
                        boRptBasic.ReportTitle = "";
                        boRptBasic.ReportName = "Report";
                        boRptBasic.RDLCFileName = "Report.rdlc";
                        break;
                }
                // True signals only that no exception occurred; it does not confirm that the
                // report number had a dedicated case.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region ReportTypeLookup

        /// <summary>
        ///     Lookups of ReportType
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <returns>DataTable</returns>
        public override DataTable ReportTypeLookup(int intReport)
        {
            // This table is returned as is by the cases that only add columns to it, such as 22
            // and the default.
            DataTable oDT = new DataTable();
            try
            {
                // Each case builds the type picker table and stores its preferred selection in
                // base.DefaultTypeValue; cases without an assignment leave DefaultTypeValue as it
                // was from an earlier call.
                switch (intReport)
                {
                    // This large group shares the eTransInventory list with default 102; report 43
                    // overrides the default right after, so the order of the two assignments
                    // matters.
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 33:
                    case 35:
                    case 38:
                    case 43:
                    case 51:
                    case 52:
                    case 53:
                    case 127:
                    case 130:
                    case 131:
                    case 132:
                    case 133:
                    case 137:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInventory));
                        base.DefaultTypeValue = 102;
                        // For the import report the default is replaced by 106 after the shared
                        // assignment.
                        if (intReport == 43)
                        {
                            base.DefaultTypeValue = 106;
                        }
                        break;

                    // Report 136 uses the eTransInvMain list instead of eTransInventory while
                    // keeping the same default 102.
                    case 136:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInvMain));
                        base.DefaultTypeValue = 102;
                        break;

                    // Stock summary and value summary get a dedicated lookup with default 3.
                    case 14:
                    case 64:
                        oDT = new BLReportTypeLookup().LookupStockSummary();
                        base.DefaultTypeValue = 3;
                        break;

                    // The three tax reports share the eTransTaxReport list with default 102.
                    case 21:
                    case 28:
                    case 111:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransTaxReport));
                        base.DefaultTypeValue = 102;
                        break;

                    // The salesman, agent and area reports use eTransInvSales; report 41 below
                    // repeats the same list and default in a separate case.
                    case 10:
                    case 42:
                    case 49:
                    case 50:
                    case 91:
                    case 92:
                    case 93:
                    case 94:
                    case 95:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInvSales));
                        base.DefaultTypeValue = 102;
                        break;
                    case 41:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInvSales));
                        base.DefaultTypeValue = 102;
                        break;

                    // Purchase register and liability difference use the purchase list with
                    // default 101.
                    case 114:
                    case 152:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInvPurchase));
                        base.DefaultTypeValue = 101;
                        break;
                    // Stock ledger style reports use the ledger type lookup with default 0, and
                    // their ReportDataLookup cases pass the chosen type on to LookupStockLedger.
                    case 12:
                    case 25:
                    case 45:
                    case 101:
                    case 113:
                        oDT = new BLReportTypeLookup().LookupStockLedger();
                        base.DefaultTypeValue = 0;
                        break;
                    // Batch stock reports use the batch lookup here; report 102 uses a batch value
                    // lookup instead.
                    case 15:
                    case 103:
                        oDT = new BLReportTypeLookup().LookupBatchStock();
                        base.DefaultTypeValue = 0;
                        break;
                    case 102:
                        oDT = new BLReportTypeLookup().LookupBatchStockValue();
                        base.DefaultTypeValue = 3;
                        break;
                    case 13:
                        oDT = new BLReportTypeLookup().LookupStockValuation();
                        base.DefaultTypeValue = 3;
                        break;

                    // The item movement type list comes from the eRptItmMovement enum through
                    // BLGeneral rather than BLGeneralOptions.
                    case 23:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptItmMovement));
                        base.DefaultTypeValue = 3;
                        break;

                    case 46:
                        oDT = new BLReportTypeLookup().LookupSalesStatement();
                        base.DefaultTypeValue = 0;
                        break;
                    // Stock liability and liability summary share the eStockLiabilityValue list
                    // with default 4.
                    case 18:
                    case 72:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eStockLiabilityValue));
                        base.DefaultTypeValue = 4;
                        break;
                    case 24:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eGroupType));
                        base.DefaultTypeValue = 1;
                        break;
                    // The purchase liability type list comes from LookupPurchaseLiaility;
                    // ReportDataLookup uses the same call for report 20's data list.
                    case 19:
                        oDT = new BLReportTypeLookup().LookupPurchaseLiaility();
                        base.DefaultTypeValue = 1;
                        break;

                    case 20:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransTypeMain));
                        base.DefaultTypeValue = 101;
                        break;

                    case 26:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eCounterReports));
                        base.DefaultTypeValue = 2;
                        break;
                    case 44:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eStockLevels));
                        base.DefaultTypeValue = 2;
                        break;
                    // Reports 36 and 129 list series and assign no DefaultTypeValue, so the base
                    // value stays whatever a previous call left.
                    case 36:
                    case 129:
                        oDT = new BLMstrSeries().SearchDetails();
                        break;
                    case 37:
                        oDT = new BLMstrUsers().ListDetailsTable();
                        base.DefaultTypeValue = 0;
                        break;
                    case 61:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(ePayModeSummary));
                        base.DefaultTypeValue = 0;
                        break;
                    // SearchDetails is called through a BLMasterBasic reference with an area code
                    // object; with a hidden non-virtual SearchDetails in BLMasterDetail this
                    // reference selects the base method, while a virtual override would still run.
                    case 47:
                    case 48:
                    case 79:
                        oDT = ((BLMasterBasic)new BLMasterDetail()).SearchDetails(new BOMstrAreaCodes());
                        base.DefaultTypeValue = 0;
                        break;

                    case 62:
                        oDT = new BLReportTypeLookup().LookupItemGroup();
                        base.DefaultTypeValue = 1;
                        break;
                    case 71:
                        oDT = new BLMasterBasic().SearchDetails(new BOMstrItemGroups());
                        base.DefaultTypeValue = 1;
                        break;
                    case 65:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eTransReconcile));
                        base.DefaultTypeValue = 102;
                        break;
                    case 81:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptMemberInvoice));
                        base.DefaultTypeValue = 0;
                        break;
                    case 83:
                        oDT = new BLMstrLedger().ListAccountDebtors();
                        base.DefaultTypeValue = 0;
                        break;
                    case 115:
                    case 116:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInvOnline));
                        base.DefaultTypeValue = 102;
                        break;
                    case 32:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eRptTopTrans));
                        base.DefaultTypeValue = 1;
                        break;
                    case 156:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eRptIncentive));
                        base.DefaultTypeValue = 1;
                        break;

                    // Report 122 offers a single hand-built row, number 102 named Sales, in the
                    // standard NumberColumn and NameColumn layout.
                    case 122:
                        oDT = new DataTable();
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        // Switch sections share one scope in C#, so this variable name cannot be
                        // declared again in another case; report 22 below uses dr1 and dr2 for
                        // that reason.
                        var dr = oDT.NewRow();
                        dr["NumberColumn"] = 102;
                        dr["NameColumn"] = "Sales";
                        oDT.Rows.Add(dr);
                        base.DefaultTypeValue = 102;
                        break;

                    // The salesman list is returned without setting DefaultTypeValue.
                    case 123:
                        oDT = new BLMstrLedger().ListAccountSalesman();
                        break;

                    case 112:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eExpDataExcel));
                        base.DefaultTypeValue = 4;
                        break;

                    // Report 22 adds columns to the table created at the top of the method and
                    // offers two rows, 102 Sales and 113 Quotation, defaulting to 102.
                    case 22:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        var dr1 = oDT.NewRow();
                        dr1["NumberColumn"] = 102;
                        dr1["NameColumn"] = "Sales";
                        oDT.Rows.Add(dr1);
                        var dr2 = oDT.NewRow();
                        dr2["NumberColumn"] = 113;
                        dr2["NameColumn"] = "Quotation";
                        oDT.Rows.Add(dr2);
                        base.DefaultTypeValue = 102;
                        break;
                    case 125:
                        oDT = new Accounts.BLL.BLMstrCreditCards().ListFinanciers();
                        base.DefaultTypeValue = 0;
                        break;
                    case 128:
                        oDT = new BLMstrLedger().ListAccountCreditors();
                        base.DefaultTypeValue = 0;
                        break;

                    // Unknown reports get a table with the two standard columns and no rows, so a
                    // bound picker stays empty without failing on missing columns.
                    default:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        break;
                }
                // The same table object is returned to the caller; nothing here copies it.
                return oDT;
            }
            catch (Exception)
            {
                // A failure in any lookup returns null rather than an empty table, so callers must
                // check for null before binding.
                return null;
            }
        }

        #endregion

        #region ReportDataLookup

        /// <summary>
        ///     Lookups of ReportData
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <param name="lngTypeNumber">Report TypeNumber</param>
        /// <returns>DataTable</returns>
        public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
        {
            // Cases that neither replace nor shape this table, such as 7, return it with no
            // columns at all.
            DataTable oDT = new DataTable();
            try
            {
                // Each case builds the data picker for the report and, where shown, stores the
                // preferred choice in base.DefaultDataValue; lngTypeNumber carries the type chosen
                // earlier into the lookups that depend on it.
                switch (intReport)
                {
                    // Reports 1, 38 and 127 list account types from eAccTypeMain.
                    case 1:
                    case 38:
                    case 127:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eAccTypeMain));
                        break;
                    // Item-wise, price trash and legal metrology reports list items from the item
                    // master.
                    case 2:
                    case 37:
                    case 62:
                        oDT = new BLMstrItems().SearchDetails();
                        break;
                    case 9:
                        oDT = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eCustSummary));
                        break;
                    // Reports 10 and 41 differ here: area codes for 10, cost centres for 41,
                    // though both render through the same template.
                    case 10:
                        oDT = new BLMasterBasic().SearchDetails(new BOMstrAreaCodes());
                        break;
                    case 41:
                        oDT = new BLMasterBasic().SearchDetails(new Accounts.BOL.BOMstrCostCentres());
                        break;

                    // Report 136 uses the eRptItmMovement enum as its data list, the same enum
                    // report 23 uses as its type list, defaulting to 3.
                    case 136:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptItmMovement));
                        base.DefaultDataValue = 3;
                        break;

                    // These salesman-based reports list salesman accounts without setting a
                    // default data value.
                    case 42:
                    case 47:
                    case 48:
                    case 50:
                    case 91:
                    case 93:
                    case 94:
                    case 95:
                    case 126:
                        oDT = new BLMstrLedger().ListAccountSalesman();
                        break;

                    case 49:
                        oDT = new BLMstrLedger().ListAccountAgents();
                        break;
                    case 4:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eInvoiceSummary));
                        base.DefaultDataValue = 1;
                        break;
                    case 8:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eDateWiseReport));
                        base.DefaultDataValue = 1;
                        break;
                    case 23:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptItmMoveKeys));
                        base.DefaultDataValue = 2;
                        break;
                    // The tax list depends on the global tax setting: a TaxCalculation of 2
                    // selects the VAT enum, any other value the standard one; both default to 1.
                    case 21:
                        if (BOGeneralOption.TaxCalculation == 2)
                            oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxWiseReport_VAT));
                        else
                            oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxWiseReport));
                        base.DefaultDataValue = 1;
                        break;
                    case 111:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxWiseSimple));
                        base.DefaultDataValue = 1;
                        break;

                    // The stock reports pass the chosen type number into LookupStockLedger, so the
                    // data list changes with the type picked in ReportTypeLookup.
                    case 12:
                    case 25:
                    case 45:
                    case 101:
                    case 113:
                        oDT = new BLReportDataLookup().LookupStockLedger(lngTypeNumber);
                        base.DefaultDataValue = 1;
                        break;
                    case 15:
                    case 103:
                        oDT = new BLReportDataLookup().LookupBatchStock(lngTypeNumber);
                        base.DefaultDataValue = 0;
                        break;
                    case 11:
                    case 16:
                        oDT = new BLReportDataLookup().LookupStockRegister(lngTypeNumber);
                        base.DefaultDataValue = 0;
                        break;
                    case 46:
                        oDT = new BLReportDataLookup().LookupSalesStatement(lngTypeNumber);
                        base.DefaultDataValue = 1;
                        break;
                    // The summary reports list ledger accounts from ListAccountOthers using a
                    // fixed set of values passed in.
                    case 5:
                    case 52:
                        long[] lngSummary = { 27, 28, 29, 30 };
                        oDT = new BLMstrLedger().ListAccountOthers(lngSummary);
                        base.DefaultDataValue = 0;
                        break;

                    // Report 7 sets only the default and returns the column-less table created at
                    // the top.
                    case 7:
                        base.DefaultDataValue = 0;
                        break;
                    // Valuation and summary reports share LookupStockValuation with default 2,
                    // keyed by the type number.
                    case 13:
                    case 14:
                    case 64:
                    case 102:
                        oDT = new BLReportDataLookup().LookupStockValuation(lngTypeNumber);
                        base.DefaultDataValue = 2;
                        break;
                    // Report 24 reuses the stock ledger data lookup but defaults to 2 instead of
                    // the ledger reports' 1.
                    case 24:
                        oDT = new BLReportDataLookup().LookupStockLedger(lngTypeNumber);
                        base.DefaultDataValue = 2;
                        break;
                    case 35:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxValidation));
                        break;
                    case 33:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTrashType));
                        break;
                    // The import report uses eTransInventory here too, defaulting to 105 while its
                    // type picker defaults to 106.
                    case 43:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTransInventory));
                        base.DefaultDataValue = 105;
                        break;
                    case 51:
                        oDT = new ServiceInvoice.BLL.BLMstrServices().SearchDetails();
                        break;
                    case 36:
                        oDT = new BLMstrLedger().ListAccountCreditors();
                        base.DefaultDataValue = 0;
                        break;
                    case 61:
                        oDT = new BLReportDataLookup().CounterUserReports(lngTypeNumber);
                        break;
                    case 65:
                        oDT = new BLMstrCreditCards().SearchDetails();
                        break;
                    case 71:
                        oDT = new BLMstrLedger().ListAccountCreditors();
                        break;
                    case 81:
                        oDT = new BLReportDataLookup().MemberInvoiceLookup(lngTypeNumber);
                        break;
                    case 82:
                    case 83:
                        oDT = new Member.BLL.BLMstrMember().SearchDetails();
                        break;
                    case 26:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eTransReconcile));
                        base.DefaultDataValue = 102;
                        break;
                    // Purchase liability and purchase register list price types with default 4,
                    // the same enum and default GroupTypeLookup uses for report 20.
                    case 19:
                    case 114:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(ePriceType));
                        base.DefaultDataValue = 4;
                        break;
                    case 20:
                        oDT = new BLReportTypeLookup().LookupPurchaseLiaility();
                        base.DefaultDataValue = 1;
                        break;
                    case 115:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptEInvoice));
                        break;
                    case 116:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptEWayBills));
                        break;
                    case 122:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptSmanDocs));
                        break;
                    case 123:
                        oDT = new BLMasterDetail().SearchDetails(new Inventory.BOL.BOItemMaster());
                        break;
                    case 125:
                    case 129:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptFinanceOnly));
                        break;
                    case 128:
                        oDT = new Accounts.BLL.BLMstrLedger().ListAccountSalesman();
                        base.DefaultDataValue = 0;
                        break;
                    // Location reports list company locations and preselect the current
                    // BOGlobal.LocationNumber.
                    case 131:
                    case 132:
                    case 133:
                        oDT = new BLConfigCompany().SearchLocation();
                        base.DefaultDataValue = BOGlobal.LocationNumber;
                        break;
                    case 152:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eRptDifferenceLiability));
                        break;

                    // Report 18 gets two hand-built rows, numbered 1 and 2, in the standard
                    // two-column layout.
                    case 18:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        DataRow dr2 = oDT.NewRow();
                        dr2["NumberColumn"] = 1;
                        dr2["NameColumn"] = "All Location";
                        oDT.Rows.Add(dr2);
                        dr2 = oDT.NewRow();
                        dr2["NumberColumn"] = 2;
                        dr2["NameColumn"] = "Currect Location";
                        oDT.Rows.Add(dr2);
                        base.DefaultDataValue = 0;
                        break;

                    case 22:
                        oDT = new BLMstrSeries().SearchDetails();
                        base.DefaultDataValue = 0;
                        break;

                    // Unknown reports get the empty two-column table, matching ReportTypeLookup's
                    // default.
                    default:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        break;
                }
                return oDT;
            }
            catch (Exception)
            {
                // Any failure returns null, the same contract as ReportTypeLookup.
                return null;
            }
        }

        #endregion

        #region ColumnSettings

        /// <summary>
        ///     Report Column Settings
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <returns>BOColumnSettings</returns>
        public override BOColumnSettings ColumnSettings(int intReport)
        {
            // When no case matches, this freshly created settings object is returned, giving the
            // caller an empty layout instead of null.
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                // This overload covers reports whose columns do not depend on picker values; the
                // two overloads below handle layouts driven by type, key or group values.
                switch (intReport)
                {
                    case 1:
                        boColSettings = new BLReportColumns().ColumnInvoiceWise();
                        break;
                    case 137:
                        boColSettings = new BLReportColumns().ColumnInvoiceWiseTotal();
                        break;
                    case 131:
                        boColSettings = new BLReportColumns().ColumnLocationInvoice();
                        break;
                    case 2:
                    case 51:
                        boColSettings = new BLReportColumns().ColumnItemWise();
                        break;
                    case 4:
                        boColSettings = new BLReportColumns().ColumnInvoiceSummary();
                        break;
                    case 142:
                        boColSettings = new BLReportColumns().ColumnPurchasePrice();
                        break;
                    case 143:
                        boColSettings = new BLReportColumns().ColumnPurchasePriceItem();
                        break;
                    // Reports 7, 130 and 154 share the sales register columns; 154 has no case in
                    // ReportInitialize, so it receives the default title and Report.rdlc there.
                    case 7:
                    case 130:
                    case 154:
                        boColSettings = new BLReportColumns().ColumnSalesRegister();
                        break;
                    case 5:
                    case 52:
                        boColSettings = new BLReportColumns().ColumnItemSummary();
                        break;
                    case 6:
                    case 53:
                        boColSettings = new BLReportColumns().ColumnItemGroupWise();
                        break;
                    // Reports 93 and 95 pass their own number so one builder can vary the layout
                    // between them.
                    case 93:
                    case 95:
                        boColSettings = new BLReportColumns().ColumnItemWiseSalesman(intReport);
                        break;

                    case 50:
                        boColSettings = new BLReportColumns().ColumnSalesmanDateWise();
                        break;

                    case 12:
                    case 113:
                        boColSettings = new BLReportColumns().ColumnStockLedger();
                        break;
                    case 11:
                        boColSettings = new BLReportColumns().ColumnStockRegister();
                        break;
                    case 13:
                        boColSettings = new BLReportColumns().ColumnStockValuation();
                        break;
                    case 18:
                        boColSettings = new BLReportColumns().ColumnStockLiability();
                        break;
                    case 64:
                        boColSettings = new BLReportColumns().ColumnStockValueSummary();
                        break;
                    case 17:
                        boColSettings = new BLReportColumns().ColumnBatchExpiry();
                        break;
                    case 31:
                        boColSettings = new BLReportColumns().ColumnGeneralReport();
                        break;
                    case 10:
                        boColSettings = new BLReportColumns().ColumnInvoiceAreaWise();
                        break;
                    case 41:
                        boColSettings = new BLReportColumns().ColumnInvoiceCostCentre();
                        break;
                    case 34:
                        boColSettings = new BLReportColumns().ColumnMainTransaction();
                        break;
                    case 24:
                        boColSettings = new BLReportColumns().ColumnItemListView();
                        break;
                    case 25:
                        boColSettings = new BLReportColumns().ColumnPriceListView();
                        break;
                    case 19:
                        boColSettings = new BLReportColumns().ColumnPurchaseLiability();
                        break;
                    case 35:
                        boColSettings = new BLReportColumns().ColumnTaxValidation();
                        break;

                    case 33:
                        boColSettings = new BLReportColumns().ColumnTransactionTrash();
                        break;
                    case 26:
                        boColSettings = new BLReportColumns().ColumnCounterReports();
                        break;
                    case 45:
                        boColSettings = new BLReportColumns().ColumnItemMasterExpiry();
                        break;
                    case 36:
                        boColSettings = new BLReportColumns().ColumnPurchaseVariation();
                        break;
                    case 37:
                        boColSettings = new BLReportColumns().ColumnItemPriceTrash();
                        break;
                    case 38:
                        boColSettings = new BLReportColumns().ColumnDocDateWise();
                        break;
                    case 46:
                        boColSettings = new BLReportColumns().ColumnRouteStatement();
                        break;
                    case 47:
                        boColSettings = new BLReportColumns().ColumnLoadingSheet();
                        break;
                    case 48:
                        boColSettings = new BLReportColumns().ColumnTripSheet();
                        break;
                    case 61:
                        boColSettings = new BLReportColumns().ColumnSalesCreditCards();
                        break;
                    case 28:
                        boColSettings = new BLReportColumns().ColumnHSNUnitConsolidated();
                        break;
                    case 62:
                        boColSettings = new BLReportColumns().ColumnLegalMetroReport();
                        break;
                    case 63:
                        boColSettings = new BLReportColumns().ColumnInventoryProfitLoss();
                        break;
                    case 65:
                        boColSettings = new BLReportColumns().ColumnCreditCardDetails();
                        break;
                    case 81:
                        boColSettings = new BLReportColumns().ColumnMemberInvoice();
                        break;
                    case 82:
                        boColSettings = new BLReportColumns().ColumnMemberItemSummary();
                        break;
                    case 83:
                        boColSettings = new BLReportColumns().ColumnMemberWiseItem();
                        break;
                    case 76:
                        boColSettings = new BLReportColumns().ColumnCollectionReport();
                        break;
                    case 77:
                        boColSettings = new BLReportColumns().ColumnCollectionDetails();
                        break;
                    case 78:
                        boColSettings = new BLReportColumns().ColumnCollectionPending();
                        break;
                    // Report 16 gets the same stock register layout as report 11, through a
                    // separate case.
                    case 16:
                        boColSettings = new BLReportColumns().ColumnStockRegister();
                        break;
                    case 72:
                        boColSettings = new BLReportColumns().ColumnLiabilitySummary();
                        break;
                    case 15:
                        boColSettings = new BLReportColumns().ColumnBatchStock();
                        break;

                    case 103:
                        boColSettings = new BLReportColumns().ColumnBatchStockAmount();
                        break;

                    case 101:
                        boColSettings = new BLReportColumns().ColumnReportOpeningStock();
                        break;

                    case 79:
                        boColSettings = new BLReportColumns().ColumnReportCollectionPostpond();
                        break;
                    case 92:
                        boColSettings = new BLReportColumns().ColumnSalesmanGroupWise(intReport);
                        break;
                    case 114:
                        boColSettings = new BLReportColumns().ColumnPurchaseRegister();
                        break;
                    case 115:
                        boColSettings = new BLReportColumns().ColumnEInvoiceReport(intReport);
                        break;
                    case 116:
                        boColSettings = new BLReportColumns().ColumnEWayBillReport(intReport);
                        break;
                    case 121:
                        boColSettings = new BLReportColumns().ColumnCustomerPhone(intReport);
                        break;

                    case 122:
                        boColSettings = new BLReportColumns().ColumnSalesmanDocument(intReport);
                        break;

                    case 123:
                        boColSettings = new BLReportColumns().ColumnSalesmanProfit(intReport);
                        break;
                    case 124:
                        boColSettings = new BLReportColumns().ColumnInvoicePaymentWise(intReport);
                        break;
                    case 125:
                        boColSettings = new BLReportColumns().ColumnFinanceInstallment(intReport);
                        break;
                    case 128:
                        boColSettings = new BLReportColumns().ColumnFinanceItemBatch(intReport);
                        break;
                    case 126:
                        boColSettings = new BLReportColumns().ColumnStoreInventory(intReport);
                        break;
                    // Report 127 receives an item-split layout here and a second layout from
                    // ColumnSettingsSplit.
                    case 127:
                        boColSettings = new BLReportColumns().ColumnInvoiceItemSplit(intReport);
                        break;
                    case 132:
                    case 133:
                        boColSettings = new BLReportColumns().ColumnLocationWiseSummary(intReport);
                        break;

                    // Report 153 has a column layout here but no dedicated case in
                    // ReportInitialize.
                    case 153:
                        boColSettings = new BLReportColumns().ColumnCardPaymentDifference(intReport);
                        break;
                    case 155:
                        boColSettings = new BLReportColumns().ColumnShowAuthentication(intReport);
                        break;
                    case 156:
                        boColSettings = new BLReportColumns().ColumnShowGroupWiseIncentive(intReport);
                        break;
                }
                return boColSettings;
            }
            catch (Exception)
            {
                // Failures return null rather than the empty settings object, so null means an
                // error and an empty object means an unknown report.
                return null;
            }
        }

        /// <summary>
        ///     Report Column settings with Dynamic values
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <returns>BOColumnSettings</returns>
        public override BOColumnSettings ColumnSettings(int intReport, int intTypeValue = 0, int intKeyValue = 0)
        {
            // When this method is called with one int argument, C# prefers the single-parameter
            // overload above because it needs no default arguments, so this overload runs only
            // when a type or key value is passed.
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    // The customer summary and movement summary layouts vary with the key value,
                    // while item movement, top ten and export vary with the type value.
                    case 9:
                        boColSettings = new BLReportColumns().ColumnCustomerSummary(intKeyValue);
                        break;
                    case 23:
                        boColSettings = new BLReportColumns().ColumnItemMovement(intTypeValue);
                        break;
                    case 136:
                        boColSettings = new BLReportColumns().ColumnMovementSummary(intKeyValue);
                        break;
                    // For salesman and agent summaries a key value of 0 gives the summary layout
                    // and any other key the details layout; for example key 0 with report 42 calls
                    // ColumnSalesmanSummary(42).
                    case 42:
                    case 49:
                        if (intKeyValue == 0)
                            boColSettings = new BLReportColumns().ColumnSalesmanSummary(intReport);
                        else
                            boColSettings = new BLReportColumns().ColumnSalesmanDetails(intReport);
                        break;

                    // Salesman item reports 91 and 94 pick their columns by key value; 93 and 95
                    // are handled in the first overload instead.
                    case 91:
                    case 94:
                        boColSettings = new BLReportColumns().ColumnSalesmanItemDetails(intKeyValue);
                        break;

                    case 32:
                        boColSettings = new BLReportColumns().ColumnTopTenTransaction(intTypeValue);
                        break;
                    case 138:
                    case 139:
                        boColSettings = new BLReportColumns().ColumnMonthlySummary(intReport);
                        break;
                    case 112:
                        boColSettings = new BLReportColumns().ColumnReportExportData(intTypeValue);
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
        ///     Report Column settings with Dynamic values
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <returns>BOColumnSettings</returns>
        public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType,
            int intGroupValue, int intFilterValue = 0)
        {
            // This overload takes key, group and filter values; in the cases shown only
            // intKeyValue and intGroupType influence the result.
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case 21:
                        boColSettings = new BLReportColumns().ColumnTaxWise(intKeyValue);
                        break;
                    case 14:
                        boColSettings = new BLReportColumns().ColumnStockSummary();
                        break;
                    // Profit calculation and date-wise summary change their columns with the
                    // chosen group type.
                    case 22:
                        boColSettings = new BLReportColumns().ColumnProfitCalculation(intGroupType);
                        break;
                    case 8:
                        boColSettings = new BLReportColumns().ColumnDateWiseSummary(intGroupType);
                        break;
                    // Reports 13, 7 and 47 also appear in the first overload with the same
                    // builders, so either overload gives them the same layout.
                    case 13:
                        boColSettings = new BLReportColumns().ColumnStockValuation();
                        break;
                    case 43:
                        boColSettings = new BLReportColumns().ColumnTransactionTransfer();
                        break;
                    case 7:
                        boColSettings = new BLReportColumns().ColumnSalesRegister();
                        break;
                    case 44:
                        boColSettings = new BLReportColumns().ColumnStockLevels();
                        break;
                    case 47:
                        boColSettings = new BLReportColumns().ColumnLoadingSheet();
                        break;
                    // The transaction liability layout depends on the key value.
                    case 20:
                        boColSettings = new BLReportColumns().ColumnTransactionLiability(intKeyValue);
                        break;

                    case 102:
                        boColSettings = new BLReportColumns().ColumnBatchStockValuation();
                        break;
                    case 129:
                        boColSettings = new BLReportColumns().ColumnFinanceItemWise(intKeyValue);
                        break;

                    case 152:
                        boColSettings = new BLReportColumns().ColumnLiabilityDifference(intKeyValue);
                        break;

                    // The simple tax layout, like report 21's, is chosen by the key value.
                    case 111:
                        boColSettings = new BLReportColumns().ColumnTaxSimple(intKeyValue);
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
        /// A second column layout used only by report 127; any other number gets an empty settings
        /// object, and null signals a failure.
        /// </summary>
        public override BOColumnSettings ColumnSettingsSplit(int intReport)
        {
            BOColumnSettings boColSettings = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case 127:
                        boColSettings = new BLReportColumns().ColumnItemSplit();
                        break;
                }
                return boColSettings;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region GroupTypeLookup

        /// <summary>
        ///     Lookups of GroupType
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <returns>DataTable</returns>
        public override DataTable GroupTypeLookup(int intReport)
        {
            // Builds the group picker and sets base.DefaultGroupType; unknown reports get the
            // empty two-column table.
            DataTable oDT = new DataTable();
            try
            {
                switch (intReport)
                {
                    // Report 102 reuses the batch stock type lookup as its group list, and report
                    // 13 reuses the stock ledger type lookup, both defaulting to 0.
                    case 102:
                        oDT = new BLReportTypeLookup().LookupBatchStock();
                        base.DefaultGroupType = 0;
                        break;
                    case 13:
                        oDT = new BLReportTypeLookup().LookupStockLedger();
                        base.DefaultGroupType = 0;
                        break;
                    case 14:
                        oDT = new BLGroupTypeLookup().LookupStockSummary();
                        base.DefaultGroupType = 0;
                        break;
                    // Tax reports group by tax category, with a separate state-wise list in
                    // GroupDataLookup and a goods or service choice in FilterDataLookup.
                    case 21:
                    case 111:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxCategory));
                        base.DefaultGroupType = 0;
                        break;
                    // The profit calculation group type defaults to 1 and feeds
                    // ColumnProfitCalculation in the third ColumnSettings overload.
                    case 22:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eProfitReport));
                        base.DefaultGroupType = 1;
                        break;
                    case 20:
                        oDT = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(ePriceType));
                        base.DefaultGroupType = 4;
                        break;
                    // The loading sheet groups by stock point, listing stock points from their
                    // master.
                    case 47:
                        oDT = new BLMstrStockPoints().SearchDetails();
                        base.DefaultGroupType = 0;
                        break;

                    default:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        break;

                }
                return oDT;
            }
            catch (Exception)
            {
                // Null on failure, matching the other lookups.
                return null;
            }
        }

        /// <summary>
        ///     Lookups of GroupData
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <param name="intTypeNumber">Group Type</param>
        /// <returns>DataTable</returns>
        public override DataTable GroupDataLookup(int intReport, int intTypeNumber)
        {
            // The group data list is keyed by the type number passed in, for reports 13, 14 and
            // 102, so it follows the group type picked earlier; the preferred row goes into
            // base.DefaultGroupData.
            DataTable oDT = new DataTable();
            try
            {
                switch (intReport)
                {
                    case 13:
                        oDT = new BLReportDataLookup().LookupStockLedger(intTypeNumber);
                        base.DefaultGroupData = 1;
                        break;
                    case 14:
                        oDT = new BLReportDataLookup().LookupStockLedger(intTypeNumber);
                        base.DefaultGroupData = 0;
                        break;
                    case 102:
                        oDT = new BLReportDataLookup().LookupBatchStock(intTypeNumber);
                        base.DefaultGroupData = 1;
                        break;
                    // Tax reports list state-wise options regardless of the type number.
                    case 21:
                    case 111:
                        oDT = new BLGeneralOptions().EnumToDataTable(typeof(eTaxStateWise));
                        base.DefaultGroupData = 0;
                        break;

                    // Reports with no group data get the empty two-column table.
                    default:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        break;

                }
                return oDT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region FilterDataLookup

        /// <summary>
        ///     Report Filter Data Lookup
        /// </summary>
        /// <param name="intReport">Report Type</param>
        /// <param name="intTypeNumber">Transaction Type Number</param>
        /// <returns>DataTable or Null</returns>
        public override DataTable FilterDataLookup(int intReport, int intTypeNumber)
        {
            // Builds the filter picker and sets base.DefaultFilterValue; unknown reports get the
            // empty two-column table.
            DataTable oDT = new DataTable();
            try
            {
                switch (intReport)
                {
                    // Stock valuation builds its filter list from the type number passed in,
                    // defaulting to 1.
                    case 13:
                        oDT = new BLReportDataLookup().LookupStockFilter(intTypeNumber);
                        base.DefaultFilterValue = 1;
                        break;
                    // Tax reports offer three fixed rows, Goods Only (1), Service Only (2) and
                    // Goods And Service (3), with 3 preselected.
                    case 21:
                    case 111:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        DataRow dr = oDT.NewRow();
                        dr["NumberColumn"] = 1;
                        dr["NameColumn"] = "Goods Only";
                        oDT.Rows.Add(dr);
                        dr = oDT.NewRow();
                        dr["NumberColumn"] = 2;
                        dr["NameColumn"] = "Service Only";
                        oDT.Rows.Add(dr);
                        dr = oDT.NewRow();
                        dr["NumberColumn"] = 3;
                        dr["NameColumn"] = "Goods And Service";
                        oDT.Rows.Add(dr);
                        base.DefaultFilterValue = 3;
                        break;
                    // dr was declared in the tax section above; because switch sections share one
                    // scope it is reused here, so renaming or moving that declaration breaks this
                    // case.
                    case 22:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        dr = oDT.NewRow();
                        dr["NumberColumn"] = 1;
                        dr["NameColumn"] = "Profit% on Total";
                        oDT.Rows.Add(dr);
                        dr = oDT.NewRow();
                        dr["NumberColumn"] = 2;
                        dr["NameColumn"] = "Profit% on Cost";
                        oDT.Rows.Add(dr);
                        // Profit calculation offers profit on total (1) or on cost (2),
                        // preselecting 2.
                        base.DefaultFilterValue = 2;
                        break;
                    default:
                        oDT.Columns.Add("NumberColumn");
                        oDT.Columns.Add("NameColumn");
                        break;
                }
                return oDT;
            }
            catch (Exception)
            {
                // Null on failure, matching the other lookups.
                return null;
            }
        }

        #endregion

        #region ShowReport

        /// <summary>
        ///     Execute Report methods in DataBase and get Report DataTable 
        /// </summary>
        /// <param name="boRptBasic">Basic Report Object</param>
        /// <returns>Report DataTable or Null</returns>
        public override DataTable ShowReport(BOReportBasic boRptBasic)
        {
            // Row counter for the serial number column added below; the first data row receives 1.
            int intSlNo = 1;
            string strReportPath = "";
            DataTable oDT = new DataTable();
            DataTable oHD = new DataTable();
            BOReportGeneral boReport = new BOReportGeneral();
            DAReportInventory daRptInv = new DAReportInventory();
            try
            {
                // Header columns carry their values as column defaults, so the single row added
                // later picks them up without explicit assignment.
                oHD.Columns.Add("CompanyName").DefaultValue = BOGlobal.CompanyName;
                oHD.Columns.Add("ReportCaption").DefaultValue = boRptBasic.ReportCaption;
                oHD.Columns.Add("ReportTitle").DefaultValue = boRptBasic.ReportTitle;
                // The cast throws when the object is not a BOReportGeneral; the exception ends in
                // the catch and the method returns null.
                boReport = (BOReportGeneral)boRptBasic;
                // The data layer runs the query for the report; a null result skips the header row
                // and numbering but still resolves the template path below.
                oDT = daRptInv.ShowReport(boReport);
                // With dynamic columns the grid definition is rebuilt from the column values and
                // count carried on the report object, replacing any fixed layout.
                if (boReport.DynamicColumns)
                    boReport.ReportColumns.grdColsReport = BLReportGeneral.CreateReportColumns(boReport.ColumnValues,
                        boReport.ColumnCount);
                if (oDT != null)
                {
                    oHD.Columns.Add("FooterValue1").DefaultValue = boRptBasic.FooterValue1;
                    oHD.Columns.Add("FooterValue2").DefaultValue = boRptBasic.FooterValue2;
                    oHD.Columns.Add("FooterValue3").DefaultValue = boRptBasic.FooterValue3;
                    oHD.Columns.Add("FooterValue4").DefaultValue = boRptBasic.FooterValue4;
                    oHD.Columns.Add("FooterValue5").DefaultValue = boRptBasic.FooterValue5;
                    // Adding a row with no values creates one row filled from the column defaults,
                    // so the header table holds exactly one row with company, caption, title and
                    // the five footer values.
                    oHD.Rows.Add();

                    // SlNumber is inserted as the first column; if the query already returned a
                    // column of that name, Add throws and the method returns null.
                    oDT.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                    // Rows are numbered in the order Select returns them, for example three rows
                    // get 1, 2 and 3, and the counter is local so numbering restarts on every
                    // call.
                    oDT.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                    boReport.ReportDataHeader = oHD;
                    boReport.ReportData = oDT;
                }

                // In test mode a fixed development directory is put in front of the template
                // folder; otherwise the prefix stays empty and the path is relative.
                if (BOGlobal.TestMode)
                {
                    strReportPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC\";
                }
                // For example, outside test mode with RDLCFileName InvoiceWise.rdlc the path
                // becomes Reports\InvoiceWise.rdlc, which File.Exists resolves against the
                // process's current directory.
                strReportPath = strReportPath + "Reports\\" + boReport.RDLCFileName;
                // When that file is missing the bare template name is used instead, leaving the
                // report viewer to resolve it.
                if (!File.Exists(strReportPath))
                {
                    strReportPath = boReport.RDLCFileName;
                }
                // ReportPath is set even when the query returned null, so the caller still gets a
                // template path to report against.
                boReport.ReportPath = strReportPath;
                return oDT;
            }
            catch (Exception)
            {
                // Any failure, including the cast or the column insert, returns null and leaves
                // ReportPath as it was.
                return null;
            }
        }

        #endregion

        #region ShowSubReport

        /// <summary>
        ///     Execute Sub Report methods in DataBase and get  Report DataTable 
        /// </summary>
        /// <param name="boRptBasic">Basic Report Object</param>
        /// <returns>Report DataTable or Null</returns>
        public override DataTable ShowSubReport(BOReportBasic boRptBasic)
        {
            // Works like ShowReport for the sub-report query but builds no header table and does
            // not touch the template path.
            int intSlNo = 1;
            DataTable oDT = new DataTable();
            BOReportGeneral boReport = new BOReportGeneral();
            DAReportInventory daRptInv = new DAReportInventory();
            try
            {
                boReport = (BOReportGeneral)boRptBasic;
                oDT = daRptInv.ShowSubReport(boReport);
                // The serial number column and the ReportData assignment happen only for a
                // non-null result; a null result is passed back unchanged.
                if (oDT != null)
                {
                    oDT.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                    oDT.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                    boReport.ReportData = oDT;
                }
                return oDT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region ReportFilter

        /// <summary>
        ///     Report filter form
        /// </summary>
        /// <param name="boRptBasic">Report Basic Variables</param>
        public override void ReportFilter(BOReportGeneral boRptBasic)
        {
            // The filter form is created before the try block, so its construction is not covered
            // by the catch below.
            frmFilterInventory oFrmFilterInv = new frmFilterInventory();
            // Exceptions from the dialog are swallowed, leaving boReportFilter unchanged on the
            // report object.
            try
            {
                // FilterType comes from ReportInitialize, where only some reports set it; others
                // pass whatever value the object already held.
                oFrmFilterInv.FilterType = boRptBasic.FilterType;
                // ShowDialog blocks until the user closes the form, so the DialogResult check
                // below sees the final choice.
                oFrmFilterInv.ShowDialog();
                if (oFrmFilterInv.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The filter is copied only when the user confirms with OK; cancelling keeps
                    // the previous filter on the report object.
                    boRptBasic.boReportFilter = oFrmFilterInv.boReportFilter;
                }
                oFrmFilterInv.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception)
            {
            }
        }

        #endregion

    }
}
