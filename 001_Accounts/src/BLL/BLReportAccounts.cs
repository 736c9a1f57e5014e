/*
 * Supplies the accounts report screens with everything around the raw query: the report defaults
 * (name, layout file, date range, privilege), the rows for the type, data, group and filter
 * dropdowns, the grid column layouts, and the final data table with its header and layout path.
 * Most overrides switch on the report number from eRptGroups, so one report is described by
 * matching cases spread across ReportInitialize, the lookup methods, the ColumnSettings overloads
 * and ShowReport. Several methods also write the inherited DefaultTypeValue, DefaultDataValue,
 * DefaultGroupType and DefaultGroupData properties, so which preselected value survives depends on
 * the order in which the caller runs them. Most methods catch their own exceptions, record them in
 * the shared BLReportGeneral.objErr and return false, null, 0 or an empty string instead of
 * rethrowing. The balance helpers at the end wrap DAReportAccounts calls and derive a closing
 * balance as the opening balance of the following day.
 */
using Accounts.BOL;
using Accounts.DAL;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TransTools.BLL;
using TransTools.BOL;
using System.IO;
using System.Windows.Forms;

namespace Accounts.BLL
{
    /// <summary>
    /// Report provider for the accounts group: it fills in the BLReportExtended hooks for every
    /// accounts report number, and it uses the inherited Default... properties to hold preselected
    /// dropdown values, so values written by one override stay on the instance until another
    /// override replaces them.
    /// </summary>
    public class BLReportAccounts : BLReportExtended
    {
        /// <summary>Initialize the report object</summary>
        /// <remarks>This should be overwritten to provide report specific settings to be used from other methods</remarks>
        /// <returns></returns>        
        #region public override bool ReportInitialize(BOReportBasic boRptBasic)
        public override bool ReportInitialize(BOReportBasic boRptBasic)
        {
            // Values common to all accounts reports are written first and the cases below
            // overwrite them, so a case that sets no dates keeps the report-range dates from
            // BOGlobal; Day Book, VoucherListing, BookLedger, AgeingReport, AccountsLedger and
            // AssetLedger keep them this way.
            try
            {
                // ReportGroup is kept as text: the integer value of eRptGroups.Accounts is turned
                // into a string by BLCommon.UnboxString before it is stored.
                boRptBasic.ReportGroup = BLCommon.UnboxString((int) eRptGroups.Accounts);
                boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                boRptBasic.ReportStopDate = BOGlobal.DateReportStop;

                // Only the matched case overrides the common values; a report number with no case
                // here goes to default, which names it Accounts Report and widens the dates to the
                // financial year.
                switch (boRptBasic.ReportNumber)
                {
                    // Day Book sets no dates of its own, so it keeps the report-range start and
                    // stop dates, unlike the ledger-style cases that switch to the financial year.
                    case (int) eRptGroups.DayBook: //---------DAY BOOK
                        {
                            boRptBasic.ReportName = "Day Book";
                            boRptBasic.RDLCFileName = "DayBookReport.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportAbstract;
                            break;
                        }
                    // Ledger and LedgerOpen share this block, so they get the same layout file,
                    // year dates, privilege and focus cell; the warning text is only stored on the
                    // report object, and this method does not check the dates against the year.
                    case (int)eRptGroups.Ledger: //---------LEDGER
                    case (int)eRptGroups.LedgerOpen:
                        {
                            boRptBasic.ReportName = "Ledger Name";
                            boRptBasic.RDLCFileName = "LedgerReport.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportLedger;
                            boRptBasic.ReportWarning = "Please ensure the start and end dates are within the financial year";
                            // FocusLastRow 2 and FocusLastColumn 6 are stored on the report
                            // object; the later book cases keep row 2 but use column 3, so change
                            // these pairs case by case.
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 6;                            
                            break;
                        }
                    // LedgerBookWise copies the Ledger settings, including the year dates, the
                    // warning, the focus cell and the AccountReportLedger privilege; only the
                    // report name and the LedgerBookWise.rdlc layout differ.
                    case (int)eRptGroups.LedgerBookWise: //---------LEDGER BOOK WISE
                       {
                            boRptBasic.ReportName = "Ledger Book Wise";
                            boRptBasic.RDLCFileName = "LedgerBookWise.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportLedger;
                            boRptBasic.ReportWarning = "Please ensure the start and end dates are within the financial year";
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 6;                            
                            break;
                        }
                    // VoucherListing sets no dates, so it keeps the report-range dates assigned
                    // before the switch, and it sets no warning text.
                    case (int) eRptGroups.VoucherListing: //---------VoucherListing
                        {
                            boRptBasic.ReportName = "VoucherListing";
                            boRptBasic.RDLCFileName = "VoucherListing.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportVchLst;
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 6;                            
                            break;
                        }
                    // Sub-Ledger has its own layout file and year dates but, unlike Ledger, stores
                    // neither a warning nor a focus cell.
                    case (int) eRptGroups.SubLedger: //---------SUB LEDGER
                        {
                            boRptBasic.ReportName = "Sub-Ledger Report";
                            boRptBasic.RDLCFileName = "LedgerSubReport.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportLedger;
                            break;
                        }
                    // Account Book reuses LedgerReport.rdlc, the same layout as Ledger, but it has
                    // its own privilege and keeps the report-range dates instead of the financial
                    // year, even though its warning speaks of the financial year.
                    case (int) eRptGroups.BookLedger: //---------BOOK LEDGER
                        {
                            boRptBasic.ReportName = "Account Book";
                            boRptBasic.RDLCFileName = "LedgerReport.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportBookLedger;
                            boRptBasic.ReportWarning = "Please ensure the start and end dates are within the financial year";
                            break;
                        }
                    // The trial balance pair is the one non-asset case that sets ReportSource,
                    // here to eReportSources.ComboBox; both numbers share the layout, the year
                    // dates and the privilege.
                    case (int) eRptGroups.TrialBalance: //---------TRIAL BALANCE
                    case (int) eRptGroups.TrialBalanceOpen: 
                        {
                            boRptBasic.ReportName = "Trial Balance";
                            boRptBasic.RDLCFileName = "TrialBalance.rdlc";
                            boRptBasic.ReportSource = (int) eReportSources.ComboBox;
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportTrialBalance;
                            break;
                        }
                    // Trading and profit and loss uses the financial year and its own privilege;
                    // its type list in ReportTypeLookup preselects Profit_And_Loss.
                    case (int) eRptGroups.TradingProfitLoss: //---------TRADING AND PROFIT LOSS
                        {
                            boRptBasic.RDLCFileName = "TradingProfitLoss.rdlc";
                            boRptBasic.ReportName = "Trading Profit And Loss";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportTradingAndPL;
                            break;
                        }
                    // The balance sheet uses the financial year; ReportDataLookup later preselects
                    // the group-wise data row for this report only.
                    case (int) eRptGroups.BalanceSheet: //---------BALANCE SHEET
                        {
                            boRptBasic.ReportName = "Balance Sheet";
                            boRptBasic.RDLCFileName = "BalanceSheet.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportBalSheet;
                            break;
                        }
                    // Both cost centre numbers start with type Cost_Centre_Summary and set no RDLC
                    // file, so ShowReport falls back to LedgerReport.rdlc unless the report object
                    // already carries a file name.
                    case (int) eRptGroups.CostCentreSummary: //---------COST CENTRES
                    case (int) eRptGroups.CostCentreDetailed: //---------COST CENTRES
                        {
                            boRptBasic.ReportTypeNumber = (int) eRptCostCentre.Cost_Centre_Summary;
                            boRptBasic.ReportName = "Cost Centre Report";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportCCSummary;
                            break;
                        }
                    // Customer and member ledgers share this block: the customer name is written
                    // first and replaced only when the number is MemberLedgerOpen, and both keep
                    // the cost centre type number and privilege and set no layout file.
                    case (int) eRptGroups.CustomerLedgerOpen: //---------CUSTOMER LEDGER
                    case (int) eRptGroups.MemberLedgerOpen: //---------MEMBER LEDGER
                        {
                            boRptBasic.ReportTypeNumber = (int) eRptCostCentre.Cost_Centre_Summary;
                            boRptBasic.ReportName = "Customer Ledger Report";
                            if (boRptBasic.ReportNumber == (int)eRptGroups.MemberLedgerOpen)
                            { boRptBasic.ReportName = "Member Ledger Report"; }
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportCCSummary;
                            break;
                        }
                    // LedgerSchedule and LedgerScheduleOpen write base.DefaultTypeValue as Debtors
                    // here, and ReportTypeLookup does not touch the default for these two, so
                    // Debtors stays preselected unless another method changes it; the report-range
                    // dates are written again with the values already set above.
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            boRptBasic.ReportTypeNumber = (int) eRptCostCentre.Cost_Centre_Summary;
                            boRptBasic.RDLCFileName = "CreditSummary.rdlc";
                            boRptBasic.ReportName = "Account Schedule Report";
                            base.DefaultTypeValue = (int)eAccGroups.Debtors;
                            boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportSchedule;
                            break;
                        }
                    // Ageing starts with type eAccDues.Summary, asks for refreshed data and writes
                    // DefaultTypeValue as Debtors, but ReportTypeLookup's ageing case resets
                    // DefaultTypeValue to 0, so the final default depends on which of the two runs
                    // last.
                    case (int) eRptGroups.AgeingReport: //---------ACCOUNTS AGEING
                        {
                            boRptBasic.ReportTypeNumber = (int) eAccDues.Summary;
                            boRptBasic.RefreshReportData = true;
                            boRptBasic.ReportName = "Account Ageing Report";
                            boRptBasic.RDLCFileName = "AccountsAgeing.rdlc";
                            // The \n inside the warning text splits the message over two lines
                            // wherever it is shown.
                            boRptBasic.ReportWarning = "Please ensure that Sundry Debtors are in Asset \nand Creditors are in Liability basis group";
                            base.DefaultTypeValue = (int) eAccGroups.Debtors;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportAgeing;
                            break;
                        }
                    // The ledger list sets DefaultTypeValue to 0, uses a privilege from the
                    // account setup group rather than the report group, and keeps the report-range
                    // dates.
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST
                        {
                            boRptBasic.ReportName = "Accounts Ledger List";
                            boRptBasic.RDLCFileName = "LedgerListView.rdlc";
                            base.DefaultTypeValue = 0;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccSetupReportLedgerList;
                            break;
                        }
                    // JalnevelLedger is the first case to set ResetReportDate and
                    // SaveReportOnPrint; both flags are only stored here and are acted on
                    // elsewhere.
                    case (int) eRptGroups.JalnevelLedger: //---------JALNEVEL LEDGER
                        {
                            boRptBasic.ReportName = "Ledger";
                            boRptBasic.ResetReportDate = true;
                            boRptBasic.SaveReportOnPrint = true;
                            boRptBasic.RDLCFileName = "JalnevelLedger.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportLedger;
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 6;
                            break;
                        }
                    // Fund flow uses the month bounds that BLCommon.MonthFirstDate and
                    // MonthLastDate derive from DateToday instead of the financial year, and also
                    // sets the reset-date and save-on-print flags.
                    case (int)eRptGroups.FundFlow: //---------FUND FLOW
                        {
                            boRptBasic.ReportName = "Fund Flow Report";
                            boRptBasic.ResetReportDate = true;
                            boRptBasic.SaveReportOnPrint = true;
                            boRptBasic.RDLCFileName = "FundFlow.rdlc";
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.AccountReportFundFlow;
                            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 6;                            
                            break;
                        }
                    // Book summary uses the same current-month dates and flags as fund flow, with
                    // the focus column moved to 3.
                    case (int)eRptGroups.BookSummary: //---------BOOK SUMMARY
                        {
                            boRptBasic.ReportName = "Book Summary Report";
                            boRptBasic.ResetReportDate = true;
                            boRptBasic.SaveReportOnPrint = true;
                            boRptBasic.RDLCFileName = "BookSummary.rdlc";
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.AccountReportBookSummary;
                            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 3;
                            break;
                        }
                    // The monthly statement repeats the book summary settings with its own name,
                    // layout and privilege.
                    case (int)eRptGroups.BookMonthly: //---------MONTHLY STATEMENT
                        {
                            boRptBasic.ReportName = "Book Monthly Statement";
                            boRptBasic.ResetReportDate = true;
                            boRptBasic.SaveReportOnPrint = true;
                            boRptBasic.RDLCFileName = "MonthlyStatement.rdlc";
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.AccountReportMonthlySummary;
                            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 3;
                            break;
                        }
                    // Bank reconciliation repeats the current-month dates, flags and focus cell of
                    // the book summary and uses the reconciliation privilege.
                    case (int)eRptGroups.BookReconcile: //---------BANK RECONCILIATION
                        {
                            boRptBasic.ReportName = "Bank Reconciliation Report";
                            boRptBasic.ResetReportDate = true;
                            boRptBasic.SaveReportOnPrint = true;
                            boRptBasic.RDLCFileName = "Reconciliation.rdlc";
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.AccountReportReconcileUn;
                            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday);
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                            boRptBasic.FocusLastRow = 2;
                            boRptBasic.FocusLastColumn = 3;
                            break;
                        }
                    // The customer schedule uses the financial year and the customer list
                    // privilege from the master reports.
                    case (int) eRptGroups.CustomerSchedule: //---------CUSTOMER SCHEDULE
                        {
                            boRptBasic.ReportName = "Customer Schedule Report";
                            boRptBasic.RDLCFileName = "CustomerSchedule.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.ReportMstrCustomerList;
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            break;
                        }
                    // The member schedule shares the customer list privilege with the customer
                    // schedule; only the name and layout file differ.
                    case (int) eRptGroups.MemberSchedule: //---------MEMBER SCHEDULE
                        {
                            boRptBasic.ReportName = "Member Schedule Report";
                            boRptBasic.RDLCFileName = "MemberSchedule.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.ReportMstrCustomerList;
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            break;
                        }
                    // JournalDifference sets no privilege number, so PrivilegeNumber keeps
                    // whatever value the report object held before this call.
                    case (int) eRptGroups.JournalDifference: //---------JOURNAL DIFFERENCE
                        {
                            boRptBasic.ReportName = "JournalDifference";
                            boRptBasic.RDLCFileName = "JournalDifference.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            break;
                        }                        
                    // Invoice pending uses the financial year and its own privilege; its grid
                    // columns come from the five-argument ColumnSettings overload.
                    case (int) eRptGroups.InvoicePending: //---------INVOICE PENDING
                        {
                            boRptBasic.ReportName = "InvoicePending";
                            boRptBasic.RDLCFileName = "InvoicePending.rdlc";
                            boRptBasic.PrivilegeNumber = (long) ePrivilege.AccountReportInvPending;
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            break;
                        }
                    // Asset ledger stores the number of eRptGroups.AssetRegister as its
                    // ReportSource, asks for refreshed data, sets a title as well as a name, and
                    // keeps the report-range dates.
                    case (int)eRptGroups.AssetLedger: //---------ASSET LEDGER
                        {
                            boRptBasic.RefreshReportData = true;
                            boRptBasic.ReportTitle = "ASSET LEDGER";
                            boRptBasic.ReportName = "Asset Ledger";
                            boRptBasic.RDLCFileName = "AssetLedger.rdlc";
                            boRptBasic.ReportSource = (int)eRptGroups.AssetRegister;
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.StockReportInventory;
                            break;
                        }
                    // Asset register stores the title STOCK REGISTER, which differs from its
                    // report name, and uses the financial year.
                    case (int)eRptGroups.AssetRegister: //---------ASSET REGISTER
                        {
                            boRptBasic.ReportTitle = "STOCK REGISTER";
                            boRptBasic.ReportName = "Asset Register";
                            boRptBasic.RDLCFileName = "AssetRegister.rdlc";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                            boRptBasic.PrivilegeNumber = (long)ePrivilege.StockReportInventoryUn;
                            break;
                        }
                    // ReportSource is assigned twice in this block; the later assignment,
                    // AssetValuation, is the value that remains when the case ends.
                    case (int)eRptGroups.AssetValuation: //---------ASSET VALUATION
                        {
                            boRptBasic.RefreshReportData = true;
                            boRptBasic.ReportTitle = "ASSET VALUATION";
                            boRptBasic.ReportName = "Asset Valuation";
                            boRptBasic.RDLCFileName = "AssetValuation.rdlc";
                            boRptBasic.ReportSource = (int)eRptGroups.AssetRegister;
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            // The stop date is the last day of the current month as computed by
                            // BLCommon.MonthLastDate, while the start date stays at the start of
                            // the financial year.
                            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday);
                            boRptBasic.ReportSource = (int)eRptGroups.AssetValuation;

                            boRptBasic.PrivilegeNumber = (long)ePrivilege.StockReportValuationUn;
                            break;
                        }

                    // Any report number without a case of its own keeps the common group and
                    // privilege values and only gets a generic name and the financial-year dates.
                    default:
                        {
                            boRptBasic.ReportName = "Accounts Report";
                            boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                            boRptBasic.ReportStopDate = BOGlobal.DateYearStop;                            
                            break;
                        }
                }                

                // True only means that no exception was thrown; the method does not report whether
                // the number matched a case.
                return true;
            }
            catch (Exception ex)
            {
                // Error code -1 and the class name go to the shared error object; fields assigned
                // before the failure stay on the report object, so false means it may be partly
                // filled.
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return false;
            }
        }

        #endregion



        /// <summary>Get report type based on report number</summary>
        /// <param name="intReport">Report Number</param>
        /// <returns>Data table with report type</returns>        
        #region public override DataTable ReportTypeLookup(int intReport)
        public override DataTable ReportTypeLookup(int intReport)
        {
            // Starts as a table with no columns; each branch either replaces it with a table from
            // a lookup or adds the NumberColumn/NameColumn pair itself.
            DataTable dt_Filter = new DataTable();
            DataRow dr_Filter;
            try
            {
                switch (intReport)
                {
                    // For the ledger list the type dropdown holds the ledger groups, and the
                    // default stays at 0 as set by ReportInitialize.
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST
                        {
                            dt_Filter = new BLMstrLedger().ListLedgerGroups();                            
                            break;                       
                        }
                    // Four ledger reports list the eRptAccountLedger values and preselect
                    // Account_Ledger through base.DefaultTypeValue.
                    case (int) eRptGroups.Ledger: //---------LEDGER
                    case (int) eRptGroups.JalnevelLedger: //---------JALNEVEL LEDGER
                    case (int) eRptGroups.GroupLedger:
                    case (int)eRptGroups.LedgerOpen:
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptAccountLedger));
                            base.DefaultTypeValue = (int) eRptAccountLedger.Account_Ledger;
                            break;
                        }
                    // LedgerBookWise lists the eRptLedgerBookWise values, and its default is the
                    // integer value of eRptAccountLedger.Account_Ledger.
                    case (int)eRptGroups.LedgerBookWise: //---------LEDGER BOOK WISE
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptLedgerBookWise));
                            base.DefaultTypeValue = (int)eRptAccountLedger.Account_Ledger;
                            break;
                        }
                    // The voucher listing's types are the configured transactions that BLTransHead
                    // returns for argument 0; no default is set.
                    case (int) eRptGroups.VoucherListing: //---------VoucherListing
                        {
                            dt_Filter = new BLTransHead().ListConfigTransactions(0);
                            break;
                        }
                    // Sub-Ledger's types are the account ledgers; ReportDataLookup's SubLedger
                    // case takes a type number and lists the sub ledgers for it.
                    case (int) eRptGroups.SubLedger: //---------SUB LEDGER
                        {
                            dt_Filter = new BLMstrLedger().ListAccountLedgers();
                            break;
                        }
                    // The three book reports share the eRptAccountBook list and preselect the
                    // integer value of Account_Ledger.
                    case (int) eRptGroups.BookLedger: //---------BOOK LEDGER
                    case (int) eRptGroups.BookSummary: //---------BOOK SUMMARY
                    case (int) eRptGroups.BookMonthly: //---------BOOK MONTHLY
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptAccountBook));
                            base.DefaultTypeValue = (int) eRptAccountLedger.Account_Ledger;
                            break;
                        }
                    // The trial balance pair lists eRptTrialBalance values without setting a
                    // default; the chosen type is what ColumnSettings(report, type) passes to
                    // ColumnSettingsTrial.
                    case (int) eRptGroups.TrialBalance: //---------TRIAL BALANCE
                    case (int) eRptGroups.TrialBalanceOpen:
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptTrialBalance));
                            break;
                        }
                    // Trading and profit and loss preselects Profit_And_Loss from its own enum.
                    case (int) eRptGroups.TradingProfitLoss: //---------TRADING AND PROFIT LOSS BALANCE
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptProfitLoss));
                            base.DefaultTypeValue = (int) eRptProfitLoss.Profit_And_Loss;
                            break;
                        }
                    case (int) eRptGroups.BalanceSheet: //---------BALANCE SHEET
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptBalanceSheet));
                            base.DefaultTypeValue = (int) eRptBalanceSheet.Balance_Sheet;
                            break;
                        }
                    // Cost centre summary lists the eRptCostCentre values; the chosen value
                    // reaches BLReportCostCentre through the three-argument ColumnSettings
                    // overload.
                    case (int) eRptGroups.CostCentreSummary: //---------COST CENTRES
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptCostCentre));
                            break;
                        }
                    // The detailed cost centre, customer ledger and member ledger reports reuse
                    // the same eRptCostCentre list as the summary, in a separate case.
                    case (int) eRptGroups.CostCentreDetailed: //---------COST CENTRES
                    case (int) eRptGroups.CustomerLedgerOpen: //---------CUSTOMER LEDGER
                    case (int) eRptGroups.MemberLedgerOpen: //---------MEMBER LEDGER
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptCostCentre));
                            break;
                        }
                    // The schedule reports list ledger groups as types; their default, Debtors,
                    // comes from ReportInitialize because this case does not set one.
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            dt_Filter = new BLMstrLedger().ListLedgerGroups();
                            break;
                        }
                    // Fund flow offers the account books as its type list.
                    case (int)eRptGroups.FundFlow: //---------FUND FLOW
                        {
                            dt_Filter = new BLMstrLedger().ListAccountBooks();
                            break;
                        }
                    // Ageing builds its list by hand so that only Debtors, Creditors, Agents and
                    // Salesman can be chosen; the columns are added without a type, so they are
                    // string columns and each enum number is stored as its text next to the member
                    // name.
                    case (int)eRptGroups.AgeingReport: //---------AGEING REPORT
                        {
                            base.DefaultTypeValue = 0;
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int) eAccGroups.Debtors;
                            dr_Filter["NameColumn"] = eAccGroups.Debtors.ToString();
                            dt_Filter.Rows.Add(dr_Filter);
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int) eAccGroups.Creditors;
                            dr_Filter["NameColumn"] = eAccGroups.Creditors.ToString();
                            dt_Filter.Rows.Add(dr_Filter);
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int)eAccGroups.Agents;
                            dr_Filter["NameColumn"] = eAccGroups.Agents.ToString();
                            dt_Filter.Rows.Add(dr_Filter);
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int)eAccGroups.Salesman;
                            dr_Filter["NameColumn"] = eAccGroups.Salesman.ToString();
                            dt_Filter.Rows.Add(dr_Filter);
                            break;
                        }
                    case (int)eRptGroups.BookReconcile: //---------BANK RECONCILE
                        {
                            // Bank reconciliation lists transaction kinds and defaults to
                            // receipts.
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eAccTransMain));
                            // Receipt is written as the preselected transaction kind, so the
                            // default does not depend on where Receipt falls in the enum.
                            base.DefaultTypeValue = (int)eAccTransMain.Receipt;
                            break;
                        }

                    // Asset ledger and asset valuation both offer the eAssetGroups values as
                    // types, without a default.
                    case (int)eRptGroups.AssetLedger: //---------ASSET LEDGER
                    case (int)eRptGroups.AssetValuation: //---------ASSET VALUATION
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eAssetGroups));
                            break;
                        }
                    // JournalDifference lists eRptJournalDifference values and resets the default
                    // to 0; that chosen type is what ColumnSettingsJournalDifference branches on.
                    case (int)eRptGroups.JournalDifference: //---------JOURNAL DIFFERENCE
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eRptJournalDifference));
                            base.DefaultTypeValue = 0;
                            break;
                        }
                    // Unlisted reports get an empty two-column table, so the caller receives the
                    // expected column names with no rows rather than null.
                    default:
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            break;
                        }
                }
                return dt_Filter;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                // Null is returned only after an exception, which tells it apart from the empty
                // table of the default case.
                return null;
            }
        }

        #endregion



        
        /// <summary>Get report data based on report number</summary>
        /// <param name="intReport">Report Number</param>
        /// <returns>Data table with report data</returns>        
        #region public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
        public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
        {
            // The working variables are declared here; dt_Filter starts empty, and arrLdgTypes is
            // filled only by the ageing case.
            DataRow dr_Filter;
            DataTable dt_Filter = new DataTable();
            long[] arrLdgTypes;
            try
            {
                // The data list depends on the report and, for SubLedger and Ageing, on the type
                // number chosen in the type dropdown.
                switch (intReport)
                {
                    // Ledger, fund flow and JalnevelLedger list ledgers with addresses, passing
                    // null as the ledger type filter to ListLedgerAddress.
                    case (int) eRptGroups.Ledger: //---------LEDGER
                    case (int)eRptGroups.FundFlow: //---------FUND FLOW
                    case (int) eRptGroups.JalnevelLedger: //---------JALNEVEL LEDGER
                        {
                            dt_Filter = new BLMstrLedger().ListLedgerAddress(null);
                            break;
                        }
                    // LedgerOpen makes the same ListLedgerAddress(null) call as the ledger case
                    // above, in a case of its own.
                    case (int)eRptGroups.LedgerOpen:
                        {
                            dt_Filter = new BLMstrLedger().ListLedgerAddress(null);
                            break;
                        }
                    // LedgerBookWise and GroupLedger show ledger groups as data, the same list
                    // some reports use for their types.
                    case (int) eRptGroups.LedgerBookWise: //---------LEDGER BOOK WISE
                    case (int) eRptGroups.GroupLedger:
                        {
                            dt_Filter = new BLMstrLedger().ListLedgerGroups();
                            break;
                        }
                    // Sub-Ledger passes the chosen type number on, so its data list is only as
                    // narrow as that number makes it.
                    case (int) eRptGroups.SubLedger: //---------SUB LEDGER
                        {
                            dt_Filter = new BLMstrLedger().ListSubLedgers(lngTypeNumber);
                            break;
                        }
                    // The three book reports list the account books as their data.
                    case (int) eRptGroups.BookLedger: //---------BOOK LEDGER
                    case (int) eRptGroups.BookSummary: //---------BOOK SUMMARY
                    case (int) eRptGroups.BookMonthly: //---------BOOK MONTHLY
                        {
                            dt_Filter = new BLMstrLedger().ListAccountBooks();
                            // The default data value for the book reports is the cash book
                            // ledger.
                            base.DefaultDataValue = (int) eAccLedgers.CashBook;
                            break;                            
                        }
                    // The voucher listing also lists account books but, unlike the book reports,
                    // leaves DefaultDataValue unchanged.
                    case (int) eRptGroups.VoucherListing: //---------VoucherListing
                        {
                            dt_Filter = new BLMstrLedger().ListAccountBooks();
                            break;
                        }
                    // Trial balance and balance sheet offer two fixed rows; the SummaryWise value
                    // is shown as Ledger Wise and GroupWise as Group Wise.
                    case (int) eRptGroups.TrialBalance: //---------TRIAL BALANCE
                    case (int) eRptGroups.TrialBalanceOpen: 
                    case (int) eRptGroups.BalanceSheet: //---------BALANCE SHEET
                        {
                            // The columns are added without a type, so the enum numbers are stored
                            // as text in NumberColumn.
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int) eReportType.SummaryWise;
                            dr_Filter["NameColumn"] = "Ledger Wise";
                            dt_Filter.Rows.Add(dr_Filter);
                            dr_Filter = dt_Filter.NewRow();
                            dr_Filter["NumberColumn"] = (int) eReportType.GroupWise;
                            dr_Filter["NameColumn"] = "Group Wise";
                            dt_Filter.Rows.Add(dr_Filter);
                            // Only the balance sheet preselects Group Wise; the trial balance pair
                            // leaves DefaultDataValue at whatever it held before.
                            if (intReport == (int) eRptGroups.BalanceSheet)
                            { 
                                base.DefaultDataValue = (int) eReportType.GroupWise; //---------BALANCE SHEET
                            }
                            break;
                        }
                    // Both cost centre reports list the cost centres from BLMstrCostCentres.
                    case (int) eRptGroups.CostCentreSummary: //---------COST CENTRES
                    case (int) eRptGroups.CostCentreDetailed: //---------COST CENTRES
                        {
                            dt_Filter = new BLMstrCostCentres().SearchDetails();
                            break;
                        }
                    // Ageing resets DefaultDataValue to 0 and wraps the single chosen type in a
                    // one-element array, so type 5 becomes {5} before ListLedgerAddress runs.
                    case (int) eRptGroups.AgeingReport: //---------AGEING REPORT
                        {
                            base.DefaultDataValue = 0;
                            arrLdgTypes = new long[] { lngTypeNumber };
                            dt_Filter = new BLMstrLedger().ListLedgerAddress(arrLdgTypes);
                            break;
                        }
                    // The ledger list's data dropdown holds the cost groups, searched through the
                    // generic BLMasterDetail with a BOMstrCostGroup descriptor.
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST
                        {
                            dt_Filter = new BLMasterDetail().SearchDetails(new BOMstrCostGroup());
                            break;
                        }
                    // The customer ledger searches the customer master through BLMasterDetail.
                    case (int)eRptGroups.CustomerLedgerOpen: //---------CUSTOMER LEDGER                        
                        {
                            dt_Filter = new BLMasterDetail().SearchDetails(new BOMstrCustomer());
                            break;
                        }
                    case (int) eRptGroups.MemberLedgerOpen: //---------MEMBER LEDGER                        
                        {
                            // The member master is described inline by table, key, name, status,
                            // code and remark field names, so the generic search works without a
                            // member class of its own.
                            dt_Filter = new BLMasterDetail().SearchDetails(new BOMasterDetail { MasterTableName = "MstrMember", KeyField = "MemberNumber", NameField = "MemberName", StatusField = "MemberStatus", CodeField = "MemberCode", RemarkField = "MemberRemarks" });
                            break;
                        }
                    // Bank reconciliation lists account books and sets DefaultDataValue to the
                    // fixed number 3, unlike the book reports, which use eAccLedgers.CashBook.
                    case (int) eRptGroups.BookReconcile: //---------BANK RECONCILE
                        {
                            dt_Filter = new BLMstrLedger().ListAccountBooks();
                            base.DefaultDataValue = 3;
                            break;
                        }
                    // Asset register lists the asset items from BLMstrAssetItem.
                    case (int)eRptGroups.AssetRegister: //---------ASSET REGISTER
                        {
                            dt_Filter = new BLMstrAssetItem().SearchDetails();
                            break;
                        }
                    // Unlisted reports get an empty NumberColumn/NameColumn table rather than
                    // null.
                    default:
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn"); 
                            break;
                        }
                }                
                return dt_Filter;
            }
            catch (System.Exception ex)
            {
                // As in the other lookups, null means an exception was logged to the shared error
                // object.
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }
        #endregion


        /// <summary>Get column settings based on report number</summary>
        /// <param name="intReport">Report Number</param>
        /// <returns>Column settings object</returns>        
        #region public override BOColumnSettings ColumnSettings(int intReport)
        public override BOColumnSettings ColumnSettings(int intReport)
        {
            // Starts as an empty settings object, so a report that reaches default gets that empty
            // object back, not null.
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    // The day book has a layout of its own with debit and credit columns but no
                    // balance column.
                    case (int)eRptGroups.DayBook: //---------DAY BOOK
                        {
                            boColSets = ColumnSettingsDaybook();
                            break;
                        }
                    // Ledger and BookLedger share the nine-column ledger layout with a running
                    // balance.
                    case (int)eRptGroups.Ledger: //---------LEDGER
                    case (int) eRptGroups.BookLedger: //---------BOOK LEDGER
                        {
                            boColSets = ColumnSettingsLedger();
                            break;
                        }
                    case (int)eRptGroups.LedgerBookWise: //---------LEDGER BOOK WISE
                        {
                            boColSets = ColumnSettingsLedgerBookWise();
                            break;
                        }
                    // These reports reuse the ledger layout as well, in a separate case from the
                    // one above.
                    case (int)eRptGroups.LedgerOpen:
                    case (int)eRptGroups.GroupLedger:
                    case (int)eRptGroups.CostCentreDetailed: //---------COST CENTRES
                    case (int)eRptGroups.CustomerLedgerOpen: //---------CUSTOMER LEDGER
                    case (int)eRptGroups.MemberLedgerOpen: //---------MEMBER LEDGER
                        {
                            boColSets = ColumnSettingsLedger();
                            break;
                        }
                    // Book summary and monthly statement each have a layout of their own.
                    case (int) eRptGroups.BookSummary: //---------BOOK SUMMARY
                        {
                            boColSets = ColumnSettingsBookSummary();
                            break;
                        }
                    case (int) eRptGroups.BookMonthly: //---------BOOK MONTHLY
                        {
                            boColSets = ColumnSettingsMonthlyStatement();
                            break;
                        }
                    // Bank reconciliation uses the thirteen-column layout with cheque and
                    // passed-date columns.
                    case (int) eRptGroups.BookReconcile: //---------BOOK RECONCILE
                        {
                            boColSets = ColumnSettingsReconciliation();
                            break;
                        }
                    case (int) eRptGroups.TradingProfitLoss: //---------TRADING AND PROFIT LOSS BALANCE
                        {
                            boColSets = ColumnSettingsProfitLoss();
                            break;
                        }
                    case (int) eRptGroups.BalanceSheet: //---------BALANCE SHEET
                        {
                            boColSets = ColumnSettingsBalanceSheet();
                            break;
                        }
                    // Here cost centre summary is fixed to the Cost_Centre_Summary layout; the
                    // three-argument overload instead uses the type that was chosen.
                    case (int) eRptGroups.CostCentreSummary: //---------COST CENTRES
                        {
                            boColSets = new BLReportCostCentre().ColumnSettings((int) eRptCostCentre.Cost_Centre_Summary);
                            break;
                        }
                    // The schedule reports use the ledger schedule layout with address and phone
                    // columns.
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            boColSets = ColumnSettingsSchedule();
                            break;
                        }
                    case (int) eRptGroups.CustomerSchedule: //---------CUSTOMER SCHEDULE
                        {
                            boColSets = ColumnSettingsCustomerSchedule();
                            break;
                        }
                    case (int) eRptGroups.MemberSchedule: //---------MEMBER SCHEDULE
                        {
                            boColSets = ColumnSettingsMemberSchedule();
                            break;
                        }
                    // Ageing is called with both arguments defaulted to 0, which takes the ledger
                    // branch and then the summary bucket layout unless eAccDues.Detailed itself is
                    // 0.
                    case (int) eRptGroups.AgeingReport: //---------ACCOUNTS AGEING
                        {
                            boColSets = ColumnSettingsAgeing();
                            break;
                        }
                    // JalnevelLedger and SubLedger share the income and expense layout.
                    case (int) eRptGroups.JalnevelLedger: //---------JALNEVEL LEDGER
                        {
                            boColSets = ColumnSettingsLedgerJalnevel();
                            break;
                        }
                    case (int)eRptGroups.SubLedger: //---------SUB LEDGER
                        {
                            boColSets = ColumnSettingsLedgerJalnevel();
                            break;
                        }
                    case (int)eRptGroups.FundFlow: //---------FUND FLOW
                        {
                            boColSets = ColumnSettingsFundFlow();
                            break;
                        }

                    // The asset reports each have a layout of their own.
                    case (int)eRptGroups.AssetLedger: //---------ASSET LEDGER
                        {
                            boColSets = ColumnSettingsAssetLedger();
                            break;
                        }
                    case (int)eRptGroups.AssetRegister: //---------ASSET REGISTER
                        {
                            boColSets = ColumnSettingsAssetRegister();
                            break;
                        }
                    case (int)eRptGroups.AssetValuation: //---------ASSET VALUATION
                        {
                            boColSets = ColumnSettingsAssetValuation();
                            break;
                        }
                    case (int)eRptGroups.AssetItemList: //---------ITEM LIST                                                                   
                        {
                            boColSets = ColumnSettingsAssetItemList();
                            break;
                        }
                    // Reports without a case return the empty settings object created at the top.
                    default:
                        {
                            break;
                        }
                }                
                return boColSets;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Get column settings based on report number and type number</summary>
        /// <param name="intReport">Report Number</param>
        /// <param name="intTypeNumber">Report type</param>
        /// <returns>Column settings object</returns>        
        #region public override BOColumnSettings ColumnSettings(int intReport, int intTypeNumber)
        public override BOColumnSettings ColumnSettings(int intReport, int intTypeNumber)
        {
            // Only the trial balance pair and JournalDifference have type-dependent layouts; the
            // switch has no default, so every other report gets an empty BOColumnSettings.
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case (int) eRptGroups.TrialBalance: //---------TRIAL BALANCE
                    case (int) eRptGroups.TrialBalanceOpen: 
                        {
                            // The chosen type decides between the short and the long trial balance
                            // layout.
                            boColSets = ColumnSettingsTrial(intTypeNumber);
                            break;
                        }
                    case (int) eRptGroups.JournalDifference: //---------JOURNAL REPORT
                        {
                            boColSets = ColumnSettingsJournalDifference(intTypeNumber);
                            // DefaultTypeValue is reset to 0 after the layout is built, the same
                            // value ReportTypeLookup gives this report.
                            base.DefaultTypeValue = 0;
                            break;
                        }
                }

                return boColSets;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion


        /// <summary>The report screens' (report, type, key) call: the cost centre layout follows the
        /// chosen type, the others go to the filter-value settings below in the same order</summary>
        public override BOColumnSettings ColumnSettings(int intReport, int intTypeValue, int intKeyValue)
        {
            // Cost centre summary passes the chosen eRptCostCentre type to BLReportCostCentre, so
            // the grid follows that type rather than the fixed summary layout of the one-argument
            // overload.
            if (intReport == (int)eRptGroups.CostCentreSummary) return new BLReportCostCentre().ColumnSettings(intTypeValue);
            // The arguments shift position: intTypeValue becomes intKeyValue, intKeyValue becomes
            // intGroupType, and group value and filter are 0, so ageing reached through this path
            // gets intFilterValue 0.
            return ColumnSettings(intReport, intTypeValue, intKeyValue, 0, 0);
        }

        /// <summary>Get column settings based on report number and filter values</summary>
        /// <param name="intReport">Report Number</param>
        /// <param name="intKeyValue">Result Filter Value</param>
        /// <returns>Column settings object</returns>                
        #region public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType, int intGroupValue, int intFilterValue)
        public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType = 0, int intGroupValue = 0, int intFilterValue=0)
        {
            // Starts empty; only the ageing case passes the key and filter values on, while the
            // other cases build fixed layouts.
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case (int) eRptGroups.AgeingReport: //---------ACCOUNTS AGEING
                        {
                            // The key value picks the ledger-level or entry-level ageing layout,
                            // and the filter picks summary or detailed when the key is 0.
                            boColSets = ColumnSettingsAgeing(intKeyValue, intFilterValue);
                            break;
                        }
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST                                               
                        {
                            // The ledger list layout is reached only through this overload, not
                            // through the one-argument one.
                            boColSets = ColumnSettingsLedgerList();
                            break;
                        }

                    // Invoice pending and voucher listing also have layouts only here; the
                    // one-argument overload sends them to its empty default.
                    case (int)eRptGroups.InvoicePending: //---------INVOICE PENDING                                               
                        {
                            boColSets = ColumnSettingsInvoicePending();
                            break;
                        }
                    case (int)eRptGroups.VoucherListing: //---------VoucherListing
                        {
                            boColSets = ColumnSettingsVoucherListing();
                            break;
                        }
                    // LedgerBookWise appears in both overloads and gets the same layout from
                    // either.
                    case (int)eRptGroups.LedgerBookWise: //---------LEDGER BOOK WISE
                        {
                            boColSets = ColumnSettingsLedgerBookWise();
                            break;
                        }

                    // The schedule reports get the same layout here as through the one-argument
                    // overload.
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            boColSets = ColumnSettingsSchedule();
                            break;
                        }
                    default:
                        {
                            // C# prefers the exact one-parameter overload over this method with
                            // its optional parameters filled in, so this call goes to
                            // ColumnSettings(int) and does not come back here.
                            boColSets = ColumnSettings(intReport);
                            break;
                        }
                }                
                return boColSets;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for daybook print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsDaybook()
        private BOColumnSettings ColumnSettingsDaybook()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Each row describes one grid column: the data field, its position, the header
                // caption, a number that is 0 on the key columns, and three flag strings read by
                // BLReportGeneral.CreateReportColumns; the two amount columns here carry 1 in all
                // three flags.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransDate", "2", "Date", "100", "0", "0", "0"},
                    {"LedgerName", "3", "LedgerName", "300", "0", "0", "0"},
                    {"TransNarration", "4", "Narration", "350", "0", "0", "0"},
                    {"DebitAmount", "5", "Debit Amount", "150", "1", "1", "1"},
                    {"CreditAmount", "6", "Credit Amount", "150", "1", "1", "1"},
                    {"TransTypeNumber", "7", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "8", "TransHeadNumber", "0", "0", "0", "0"}
                };
                // The count passed, 8, equals the rows in the array; adding or removing a row
                // means changing both.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                // TotalCaption is 2 here, against 1 in most other layouts and 3 in the book-wise
                // ledger.
                boColSets.TotalCaption = 2;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                // Null is returned on failure, so ColumnSettings passes null on for the day book.
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for ledger print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsLedger()
        private BOColumnSettings ColumnSettingsLedger()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Compared with the day book, the amount columns carry 0 in the middle flag, and a
                // BalanceAmount column is added before the two key columns.
                arrColumns = new string[9, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransDate", "2", "Date", "100", "0", "0", "0"},
                    {"LedgerName", "3", "LedgerName", "300", "0", "0", "0"},
                    {"TransNarration", "4", "Narration", "350", "0", "0", "0"},
                    {"DebitAmount", "5", "Debit Amount", "150", "1", "0", "1"},
                    {"CreditAmount", "6", "Credit Amount", "150", "1", "0", "1"},
                    {"BalanceAmount", "7", "Balance Amount", "150", "1", "0", "1"},
                    {"TransTypeNumber", "8", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "9", "TransHeadNumber", "0", "0", "0", "0"}
                };
                // No TotalCaption is set, so it keeps the BOColumnSettings default.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 9);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for ledger book wise print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsLedgerBookWise()
        private BOColumnSettings ColumnSettingsLedgerBookWise()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The book-wise ledger takes its date from ReconcileDate and its narration from
                // TransactionRemarks, and splits the amounts into cash, bank and journal columns.
                arrColumns = new string[9, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"ReconcileDate", "2", "Date", "100", "0", "0", "0"},
                    {"LedgerName", "3", "LedgerName", "250", "0", "0", "0"},
                    {"TransactionRemarks", "4", "Narration", "350", "0", "0", "0"},
                    {"CashAmount", "5", "Cash Amount", "120", "1", "0", "1"},
                    {"BankAmount", "6", "Bank Amount", "120", "1", "0", "1"},
                    {"JournalAmount", "7", "Journal Amount", "120", "1", "0", "1"},
                    {"TransTypeNumber", "8", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "9", "TransHeadNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 9);
                // TotalCaption 3 is the highest value used among these layouts.
                boColSets.TotalCaption = 3;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion
   
        /// <summary>Add column settings for book summary print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsBookSummary()
        private BOColumnSettings ColumnSettingsBookSummary()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The book summary has one line per ledger with debit and credit totals and no
                // date or narration.
                arrColumns = new string[4, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},                    
                    {"LedgerName", "2", "Ledger Name", "300", "0", "0", "0"},
                    {"DebitAmount", "3", "Debit Amount", "150", "1", "1", "1"},
                    {"CreditAmount", "4", "Credit Amount", "150", "1", "1", "1"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 4);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for monthly statement print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsMonthlyStatement()
        private BOColumnSettings ColumnSettingsMonthlyStatement()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Each side shows opening, amount and closing, debit first and then credit, in
                // eight columns.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"LedgerName", "2", "Ledger Name", "300", "0", "0", "0"},
                    {"DebitOpening", "3", "Debit Opening", "150", "1", "1", "1"},
                    {"DebitAmount", "4", "Debit Amount", "150", "1", "1", "1"},
                    {"DebitClosing", "5", "Debit Closing", "150", "1", "1", "1"},
                    {"CreditOpening", "6", "Credit Opening", "150", "1", "1", "1"},
                    {"CreditAmount", "7", "Credit Amount", "150", "1", "1", "1"},
                    {"CreditClosing", "8", "Credit Closing", "150", "1", "1", "1"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for trial balance print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsTrial(int intKeyValue)
        private BOColumnSettings ColumnSettingsTrial(int intKeyValue = 0)
        {
            // The count starts at 5 for the short layout and is raised to 9 only together with the
            // long array, which keeps the count equal to the rows passed.
            int intColumnCount = 5;
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Only eReportType.Transaction selects the opening, period and balance columns on
                // both sides; any other type, including 0 from the default parameter, gets plain
                // debit and credit.
                if (intKeyValue == (int) eReportType.Transaction)
                {
                    intColumnCount = 9;
                    arrColumns = new string[9, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"LedgerName", "2", "LedgerName", "400", "0", "0", "0"},
                        {"DebitOpening", "3", "Debit Opening", "120", "1", "1", "1"},
                        {"CreditOpening", "4", "Credit Opening", "120", "1", "1", "1"},
                        {"DebitAmount", "5", "Debit Amount", "120", "1", "1", "1"},
                        {"CreditAmount", "6", "Credit Amount", "120", "1", "1", "1"},
                        {"DebitBalance", "7", "Debit Balance", "120", "1", "1", "1"},
                        {"CreditBalance", "8", "Credit Balance", "120", "1", "1", "1"},
                        {"MasterKeyNumber", "9", "LedgerNumber", "0", "0", "0", "0"}
                    };
                }
                else
                {
                    // The short layout widens LedgerName from 400 to 500 and the amounts from 120
                    // to 200, since it has four fewer columns.
                    arrColumns = new string[5, 7]{
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"LedgerName", "2", "LedgerName", "500", "0", "0", "0"},
                        {"DebitAmount", "3", "Debit Amount", "200", "1", "1", "1"},
                        {"CreditAmount", "4", "Credit Amount", "200", "1", "1", "1"},
                        {"MasterKeyNumber", "5", "LedgerNumber", "0", "0", "0", "0"}
                    };
                }                

                // intColumnCount is 9 or 5 according to the branch taken.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, intColumnCount);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for profit and loss print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsProfitLoss()
        private BOColumnSettings ColumnSettingsProfitLoss()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The debit triple (number, ledger, amount) is placed in positions 1 to 3 and the
                // credit triple in positions 4 to 6, so the two sides sit side by side.
                arrColumns = new string[6, 7] {
                    {"DebitNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"DebitLedger", "2", "Ledger Name", "300", "0", "0", "0"},                    
                    {"DebitAmount", "3", "Debit Amount", "200", "1", "0", "1"},
                    {"CreditNumber", "4", "SlNo", "50", "0", "0", "0"},
                    {"CreditLedger", "5", "Ledger Name", "300", "0", "0", "0"},
                    {"CreditAmount", "6", "Credit Amount", "200", "1", "0", "1"}
                };
                // No TotalCaption is set, so profit and loss keeps the BOColumnSettings default.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 6);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for balance sheet print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsBalanceSheet()
        private BOColumnSettings ColumnSettingsBalanceSheet()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The Assets caption sits over the CreditLedger and CreditAmount fields and
                // Liabilities over the Debit fields, with a Separator column of empty caption
                // between them; the captions, not the field names, give the printed headings.
                arrColumns = new string[7, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},                    
                    {"CreditLedger", "2", "Assets", "300", "0", "0", "0"},
                    {"CreditAmount", "3", "Amount", "200", "1", "1", "1"},
                    {"Separator", "4", "", "50", "0", "0", "0"},
                    {"SlNumber2", "5", "SlNo", "50", "0", "0", "0"},
                    {"DebitLedger", "6", "Liabilities", "300", "0", "0", "0"},
                    {"DebitAmount", "7", "Amount", "200", "1", "1", "1"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 7);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for ledger schedule print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsSchedule()
        private BOColumnSettings ColumnSettingsSchedule()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The schedule shows the ledger's address and phone, then the period totals, then
                // the balances; the balance columns read DebitAmount and CreditAmount while the
                // totals read DebitTotal and CreditTotal.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"LedgerName", "2", "Ledger Name", "300", "0", "0", "0"},
                    {"LedgerAddress", "3", "Address", "100", "0", "0", "0"},
                    {"PhoneNumber", "4", "Phone Number", "100", "0", "0", "0"},
                    {"DebitTotal", "5", "Debit Total", "150", "1", "1", "1"},
                    {"CreditTotal", "6", "Credit Total", "150", "1", "1", "1"},
                    {"DebitAmount", "7", "Debit Balance", "150", "1", "1", "1"},
                    {"CreditAmount", "8", "Credit Balance", "150", "1", "1", "1"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for accounts ageing print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsAgeing()
        private BOColumnSettings ColumnSettingsAgeing(int intKeyValue=0,int intFilter=0)
        {
            // The count starts at 12 and drops to 8 only for the detailed ledger layout; the two
            // twelve-row layouts keep it.
            int intColumnCount = 12;
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // A key value of 0 gives one line per ledger; any other key value gives one line
                // per entry for the chosen ledger.
                if (intKeyValue == 0)
                {
                    // With key 0 and filter eAccDues.Detailed the grid shows total, balance, date
                    // and remarks per line instead of the due buckets.
                    if (intFilter == (int) eAccDues.Detailed)
                    {
                        intColumnCount = 8;
                        arrColumns = new string[8, 7] {
                            {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                            {"LedgerName", "2", "Ledger Name", "250", "0", "0", "0"},
                            {"LedgerCode", "3", "Code", "100", "0", "0", "0"},
                            {"AgeingDays", "4", "Days", "80", "0", "0", "0"},
                            {"TotalAmount", "5", "Total", "100", "1", "1", "1"},
                            {"BalanceAmount", "6", "Balance", "100", "1", "1", "1"},
                            {"TransactionDate", "7", "Date", "120", "0", "0", "0"},
                            {"AgeingRemarks", "8", "Remarks", "150", "0", "0", "0"}
                        };
                    }
                    else
                    {
                        // The summary layout spreads the balance over buckets of 15, 30, 45, 60,
                        // 75 and 90 days plus Above 90.
                        arrColumns = new string[12, 7] {
                            {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                            {"LedgerName", "2", "Ledger Name", "250", "0", "0", "0"},
                            {"LedgerCode", "3", "Code", "100", "0", "0", "0"},
                            {"AgeingDays", "4", "Days", "80", "0", "0", "0"},
                            {"BalanceAmount", "5", "Balance", "100", "1", "1", "1"},
                            {"Dues15Days", "6", "15 Days", "100", "1", "1", "1"},
                            {"Dues30Days", "7", "30 Days", "100", "1", "1", "1"},
                            {"Dues45Days", "8", "45 Days", "100", "1", "1", "1"},
                            {"Dues60Days", "9", "60 Days", "100", "1", "1", "1"},
                            {"Dues75Days", "10", "75 Days", "100", "1", "1", "1"},
                            {"Dues90Days", "11", "90 Days", "100", "1", "1", "1"},
                            {"Dues90Above", "12", "Above 90", "100", "1", "1", "1"}
                        };
                    }
                }
                else
                {
                    // The entry-level layout keeps the same buckets but puts the date second and
                    // shows AgeingRemarks under the caption Number.
                    arrColumns = new string[12, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"TransactionDate", "2", "Date", "100", "0", "0", "0"},
                        {"AgeingRemarks", "3", "Number", "250", "0", "0", "0"},
                        {"AgeingDays", "4", "Days", "80", "0", "0", "0"},
                        {"BalanceAmount", "5", "Balance", "100", "1", "1", "1"},
                        {"Dues15Days", "6", "15 Days", "100", "1", "1", "1"},
                        {"Dues30Days", "7", "30 Days", "100", "1", "1", "1"},
                        {"Dues45Days", "8", "45 Days", "100", "1", "1", "1"},
                        {"Dues60Days", "9", "60 Days", "100", "1", "1", "1"},
                        {"Dues75Days", "10", "75 Days", "100", "1", "1", "1"},
                        {"Dues90Days", "11", "90 Days", "100", "1", "1", "1"},
                        {"Dues90Above", "12", "Above 90", "100", "1", "1", "1"}
                    };
                }

                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, intColumnCount);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for ledger list print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsLedgerList()
        private BOColumnSettings ColumnSettingsLedgerList()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The ledger list shows master data only, ending with GSTNumber and the
                // LedgerNumber key; it has no amount columns.
                arrColumns = new string[10, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"LedgerName", "2", "Ledger Name", "250", "0", "0", "0"},
                    {"LedgerCode", "3", "Code", "100", "0", "0", "0"},
                    {"LedgerGroupName", "4", "Group", "120", "0", "0", "0"},
                    {"HouseName", "5", "Address", "150", "0", "0", "0"},
                    {"LedgerPlace", "6", "Place", "150", "0", "0", "0"},
                    {"LedgerPost", "7", "Post", "150", "0", "0", "0"},
                    {"PhoneNumber", "8", "Phone", "120", "0", "0", "0"},
                    {"GSTNumber", "9", "GSTIN", "120", "0", "0", "0"},                    
                    {"LedgerNumber", "10", "LedgerNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 10);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for income and expense ledger print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsLedgerJalnevel()
        private BOColumnSettings ColumnSettingsLedgerJalnevel()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // CreditAmount is captioned Income Amount and DebitAmount Expense Amount, in that
                // order, while BalanceAmount carries 0 in the middle flag like the ledger layout.
                arrColumns = new string[9, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransDate", "2", "Date", "100", "0", "0", "0"},
                    {"LedgerName", "3", "LedgerName", "300", "0", "0", "0"},
                    {"TransNarration", "4", "Narration", "350", "0", "0", "0"},
                    {"CreditAmount", "5", "Income Amount", "150", "1", "1", "1"},
                    {"DebitAmount", "6", "Expense Amount", "150", "1", "1", "1"},
                    {"BalanceAmount", "7", "Balance Amount", "150", "1", "0", "1"},
                    {"TransTypeNumber", "8", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "9", "TransHeadNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 9);
                boColSets.TotalCaption = 2;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for invoice pending print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsInvoicePending()
        private BOColumnSettings ColumnSettingsInvoicePending()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Each invoice line shows the invoice amount, the amount already paid and the
                // balance, followed by the two key columns.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransactionDate", "2", "Date", "100", "0", "0", "0"},
                    {"TransactionRemarks", "3", "Description", "300", "0", "0", "0"},
                    {"TransactionAmount", "4", "Invoice Amount", "150", "1", "1", "1"},
                    {"PaidAmountPrevious", "5", "Paid Amount", "150", "1", "1", "1"},
                    {"BalanceAmount", "6", "Balance Amount", "150", "1", "1", "1"},
                    {"TransTypeNumber", "7", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "8", "TransHeadNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                boColSets.TotalCaption = 2;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for transactions print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsVoucherListing()
        private BOColumnSettings ColumnSettingsVoucherListing()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The positions here start at 0 rather than 1, and the array ends with a trailing
                // comma, which C# accepts in array initialisers.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "0", "SlNo", "50", "0", "0", "0"},
                    {"TransactionDate", "1", "Date", "100", "0", "0", "0"},
                    {"LedgerNameBook", "2", "AccountBook", "200", "0", "0", "0"},
                    {"LedgerNameHead", "3", "LedgerName", "250", "0", "0", "0"},
                    {"TransactionRemarks", "4", "Remarks", "300", "0", "0", "0"},
                    {"TransactionAmount", "5", "Amount", "150", "1", "1", "1"},
                    {"TransTypeNumber", "6", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "7", "TransHeadNumber", "0", "0", "0", "0"},
                };
                // No TotalCaption is set for the voucher listing.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for fund flow report print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsFundFlow()
        private BOColumnSettings ColumnSettingsFundFlow()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Fund flow shows the transaction type name, then book and head ledger, remarks
                // and debit and credit amounts, over ten columns.
                arrColumns = new string[10, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransTypeName", "2", "Transaction", "150", "0", "0", "0"},
                    {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                    {"LedgerNameBook", "4", "AccountBook", "200", "0", "0", "0"},
                    {"LedgerNameHead", "5", "LedgerName", "200", "0", "0", "0"},
                    {"TransactionRemarks", "6", "Remarks", "300", "0", "0", "0"},
                    {"DebitAmount", "7", "DebitAmount", "150", "1", "1", "1"},
                    {"CreditAmount", "8", "CreditAmount", "150", "1", "1", "1"},
                    {"TransTypeNumber", "9", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "10", "TransHeadNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 10);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for bank reconciliation print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsReconciliation()
        private BOColumnSettings ColumnSettingsReconciliation()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The cheque and reconcile columns carry empty strings in the three flag positions
                // instead of 0, and LedgerNameBook has 0 in its fourth position like the key
                // columns.
                arrColumns = new string[13, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"TransactionNumber", "2", "Number", "100", "0", "0", "0"},
                    {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                    {"LedgerNameBook", "4", "BankName", "0", "0", "0", "0"},
                    {"LedgerNameHead", "5", "LedgerName", "250", "0", "0", "0"},
                    {"TransactionRemarks", "6", "Narration", "200", "0", "0", "0"},
                    {"TransactionAmount", "7", "Amount", "150", "1", "1", "1"},
                    {"ChequeNumber", "8", "ChequeNumber", "120", "", "", ""},
                    {"ChequeDate", "9", "ChequeDate", "100", "", "", ""},
                    {"ChequeIssued", "10", "IssuedDate", "100", "", "", ""},
                    {"ReconcileDate", "11", "PassedDate", "100", "", "", ""},
                    {"TransTypeNumber", "12", "TransTypeNumber", "0", "0", "0", "0"},
                    {"TransHeadNumber", "13", "TransHeadNumber", "0", "0", "0", "0"}
                };
                // Thirteen columns are passed; no TotalCaption is set.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 13);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for item list print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsAssetItemList()
        private BOColumnSettings ColumnSettingsAssetItemList()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The item list carries prices and the GST rate with flags 1,0,0, and
                // PhysicalLocation and YearDepreciation have 0 in the fourth position.
                arrColumns = new string[14, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"AssetItemName", "2", "Item Name", "250", "0", "0", "0"},
                    {"AssetItemCode", "3", "Code", "100", "0", "0", "0"},
                    {"AssetClassName", "4", "Class", "120", "0", "0", "0"},
                    {"AssetItemRemarks", "5", "Remarks", "150", "0", "0", "0"},
                    {"UnitName", "6", "Unit", "100", "0", "0", "0"},
                    {"HSNCode", "7", "HSN", "100", "0", "0", "0"},
                    {"PhysicalLocation", "8", "Location", "0", "0", "0", "0"},
                    {"YearDepreciation", "9", "Depreciation", "0", "0", "0", "0"},
                    {"GSTRate", "10", "GST", "80", "1", "0", "0"},
                    {"MaxRetailPrice", "11", "MRP", "100", "1", "0", "0"},
                    {"PurchasePrice", "12", "Price", "100", "1", "0", "0"},
                    {"ItemCostPrice", "13", "Cost", "100", "1", "0", "0"},
                    {"AssetItemNumber", "14", "AssetItemNumber", "0", "0", "0", "0"}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 14);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for item movement print-outs</summary>
        /// <returns></returns>
        #region public BOColumnSettings ColumnSettingsAssetLedger()
        public BOColumnSettings ColumnSettingsAssetLedger()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // This array is 8 by 5, so each row has two trailing values instead of three
                // flags, and CreateReportColumns receives this narrower array.
                arrColumns = new string[8, 5] {
                    {"SlNumber", "1", "SlNo", "50", ""},
                    {"AssetItemName", "2", "ItemName", "300", ""},
                    {"AssetItemCode", "3", "ItemCode", "100", ""},                    
                    {"UnitName", "4", "UnitName", "100", ""},                    
                    {"StockInward", "5", "StockInward", "150", "1"},
                    {"StockOutward", "6", "StockOutward", "150", "1"},
                    {"CurrentStock", "7", "CurrentStock", "150", "1"},                    
                    {"MasterKeyNumber", "8", "ItemNumber", "0", ""}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion          

        /// <summary>Add column settings for item movement print-outs</summary>
        /// <returns></returns>
        #region public BOColumnSettings ColumnSettingsAssetRegister()
        public BOColumnSettings ColumnSettingsAssetRegister()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The register rows carry opening, inward, outward and closing stock and the unit
                // and stock value, with several flag positions left as empty strings.
                arrColumns = new string[11, 7] {
                    {"SlNumber", "1", "SlNo", "50", "", "", ""},
                    {"TransTypeName", "2", "TransactionType", "200", "", "", ""},
                    {"TransactionDate", "3", "Date", "150", "", "", ""},
                    {"OpeningStock", "4", "OpeningStock", "100", "1", "", ""},                    
                    {"StockInward", "5", "StockInward", "100", "1", "1", ""},                    
                    {"StockOutward", "6", "StockOutward", "100", "1", "1", ""},                    
                    {"ClosingStock", "7", "ClosingStock", "100", "1", "", ""},                    
                    {"ItemUnitValue", "8", "UnitPrice", "120", "1", "", "1"},                    
                    {"ItemStockValue", "9", "StockValue", "120", "1", "", "1"},                    
                    {"TransTypeNumber", "10", "TransTypeNumber", "0", "", "", ""},
                    {"TransHeadNumber", "11", "TransHeadNumber", "0", "", "", ""}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 11);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for item valuation print-outs</summary>
        /// <returns></returns>
        #region public BOColumnSettings ColumnSettingsAssetValuation()
        public BOColumnSettings ColumnSettingsAssetValuation()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The valuation shows item stock, unit cost and stock value per item, with
                // MasterKeyNumber as the item key in the last column.
                arrColumns = new string[8, 7] {
                    {"SlNumber", "1", "SlNo", "50", "300", "1", "0"},
                    {"MasterKeyName", "2", "ItemName", "300", "0", "0", ""},
                    {"ItemCode", "3", "ItemCode", "150", "0", "0", ""},
                    {"GSTRate", "4", "GST%", "100", "1", "0", "1"},                    
                    {"ItemStock", "5", "ItemStock", "150", "1", "1", "1"},
                    {"UnitValue", "6", "UnitCost", "150", "1", "", "1"}, 
                    {"StockValue", "7", "StockValue", "150", "1", "1", "1"}, 
                    {"MasterKeyNumber", "8", "ItemNumber", "0", "", "", ""}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 8);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion        

        /// <summary>Add column settings for customer schedule print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsCustomerSchedule()
        private BOColumnSettings ColumnSettingsCustomerSchedule()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The customer schedule shows debit and credit totals and balances per customer,
                // with the customer number as the last column.
                arrColumns = new string[9, 7]  {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"CustomerName", "2", "Customer Name", "300", "0", "0", "0"},
                    {"CustomerCode", "3", "Customer Code", "150", "0", "0", "0"},
                    {"PhoneNumber", "4", "Phone Number", "150", "0", "0", "0"},
                    {"SumOfDebitAmount", "5", "Debit Total", "150", "1", "1", "1"},
                    {"SumOfCreditAmount", "6", "Credit Total", "150", "1", "1", "1"},
                    {"DebitAmount", "7", "Debit Balance", "150", "1", "1", "1"},
                    {"CreditAmount", "8", "Credit Balance", "150", "1", "1", "1"},
                    {"MasterKeyNumber", "9", "CustomerNumber", "0", "", "", ""}};
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 9);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for member schedule print-outs</summary>
        /// <returns></returns>
        #region private BOColumnSettings ColumnSettingsMemberSchedule()
        private BOColumnSettings ColumnSettingsMemberSchedule()
        {
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // The member schedule mirrors the customer schedule with member fields in place of
                // customer fields.
                arrColumns = new string[9, 7] {
                    {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                    {"MemberName", "2", "Member Name", "300", "0", "0", "0"},
                    {"MemberCode", "3", "Member Code", "150", "0", "0", "0"},
                    {"PhoneNumber", "4", "Phone Number", "150", "0", "0", "0"},
                    {"SumOfDebitAmount", "5", "Debit Total", "150", "1", "1", "1"},
                    {"SumOfCreditAmount", "6", "Credit Total", "150", "1", "1", "1"},
                    {"DebitAmount", "7", "Debit Balance", "150", "1", "1", "1"},
                    {"CreditAmount", "8", "Credit Balance", "150", "1", "1", "1"},
                    {"MasterKeyNumber", "9", "MemberNumber", "0", "", "", ""}
                };
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, 9);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Add column settings for transaction difference print-outs</summary>
        /// <param name="intKeyValue">Report type</param>
        /// <returns>Column settings</returns>
        #region private BOColumnSettings ColumnSettingsJournalDifference(int intKeyValue)
        private BOColumnSettings ColumnSettingsJournalDifference(int intKeyValue=0)
        {   
            // The count starts at 5, but every branch below sets it again to 7 or 6 together with
            // its array.
            int intColumnCount = 5;
            string[,] arrColumns;
            BOColumnSettings boColSets = new BOColumnSettings();
            try
            {
                // Entries_Without_Ledger shows both the book and the head ledger numbers for each
                // transaction.
                if (intKeyValue == (int)eRptJournalDifference.Entries_Without_Ledger)
                {
                    intColumnCount = 7;
                    arrColumns = new string[7, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"LedgerNumberBook", "2", "LedgerBook", "150", "0", "0", "0"},
                        {"LedgerNumberHead", "3", "LedgerHead", "150", "0", "0", "0"},
                        {"TransTypeNumber", "4", "TransTypeNumber", "150", "0", "0", "0"},
                        {"TransHeadNumber", "5", "TransHeadNumber", "150", "0", "0", "0"},
                        {"TransactionDate", "6", "TransactionDate", "150", "0", "0", "0"},
                        {"TransactionAmount", "7", "TransactionAmount", "150", "1", "1", "1"}
                    };
                }
                else if (intKeyValue == (int)eRptJournalDifference.Ledger_Master_Not_Created)
                {
                    // Ledger_Master_Not_Created shows a single ledger number for each transaction.
                    intColumnCount = 6;
                    arrColumns = new string[6, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"LedgerNumber", "2", "LedgerNumber", "150", "0", "0", "0"},                
                        {"TransTypeNumber", "3", "TransTypeNumber", "150", "0", "0", "0"},
                        {"TransHeadNumber", "4", "TransHeadNumber", "150", "0", "0", "0"},
                        {"TransactionDate", "5", "TransactionDate", "150", "0", "0", "0"},
                        {"TransactionAmount", "6", "TransactionAmount", "150", "1", "1", "1"}
                    };
                }
                else
                {
                    // Any other type, including 0, gets the book-versus-head totals with their
                    // ValueDifference.
                    intColumnCount = 7;
                    arrColumns = new string[7, 7] {
                        {"SlNumber", "1", "SlNo", "50", "0", "0", "0"},
                        {"TransTypeNumber", "2", "TransTypeNumber", "150", "0", "0", "0"},
                        {"TransHeadNumber", "3", "TransHeadNumber", "150", "0", "0", "0"},
                        {"TransactionDate", "4", "TransactionDate", "150", "0", "0", "0"},
                        {"TransAmountBook", "5", "BookTotalAmount", "150", "1", "1", "1"},
                        {"TransAmountHead", "6", "HeadTotalAmount", "150", "1", "1", "1"},
                        {"ValueDifference", "7", "ValueDifference", "150", "1", "1", "1"}
                    };
                }


                // intColumnCount matches the array chosen above.
                boColSets.grdColsReport = BLReportGeneral.CreateReportColumns(arrColumns, intColumnCount);
                boColSets.TotalCaption = 1;
                return boColSets;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion
        
        /// <summary>Group type lookup based on report number</summary>
        /// <param name="intReport">Report Number</param>
        /// <returns>Returns data from respective lookup or null</returns>
        /// <remarks>To be overloaded to fetch report specific condition or filter values</remarks>        
        #region public override DataTable GroupTypeLookup(int intReport)
        public override DataTable GroupTypeLookup(int intReport)
        {
            // The group type dropdown is empty unless the report is one of those listed below.
            DataTable dt_Filter = new DataTable();
            try
            {
                switch (intReport)
                {
                    // Ageing, the ledger list and the schedule reports offer the eFilterGroups
                    // values, built by MasterTools' BLMaster.EnumToDataTable, and reset
                    // DefaultGroupType to 0.
                    case (int) eRptGroups.AgeingReport: //---------ACCOUNTS AGEING                                               
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST                                               
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE                                               
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            dt_Filter = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eFilterGroups));
                            base.DefaultGroupType = 0;
                            break;
                        }
                    // The voucher listing uses account ledgers as its group list.
                    case (int)eRptGroups.VoucherListing: //---------VoucherListing
                        {
                            dt_Filter = new BLMstrLedger().ListAccountLedgers();
                            break;
                        }
                    // Bank reconciliation offers the eSearchReconcile values as its group list.
                    case (int)eRptGroups.BookReconcile: //---------BANK RECONCILE
                        {
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eSearchReconcile));
                            break;
                        }
                    // Other reports get an empty two-column table.
                    default:
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            break;
                        }
                }

                return dt_Filter;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }            
        }
        #endregion

        /// <summary>Select filter group from the table</summary>
        /// <param name="intReport"></param>
        /// <param name="intTypeNumber"></param>
        /// <returns></returns>
        #region public override DataTable GroupDataLookup(int intReport, int intTypeNumber)
        public override DataTable GroupDataLookup(int intReport, int intTypeNumber)
        {
            // The group data list depends on the group type chosen in GroupTypeLookup.
            DataTable dt_Filter = new DataTable();
            try
            {
                switch (intReport)
                {
                    case (int) eRptGroups.AgeingReport: //---------ACCOUNTS AGEING                                               
                    case (int) eRptGroups.AccountsLedger: //---------ACCOUNTS LEDGER LIST                                               
                    case (int) eRptGroups.LedgerSchedule: //---------LEDGER SCHEDULE                                               
                    case (int) eRptGroups.LedgerScheduleOpen:
                        {
                            // Area codes come from the generic BLMasterBasic search with a
                            // BOMstrAreaCodes descriptor.
                            if (intTypeNumber == (int) eFilterGroups.AreaCode)
                            {
                                dt_Filter = new BLMasterBasic().SearchDetails(new GeneralTools.BOL.BOMstrAreaCodes());
                            }
                            else if (intTypeNumber == (int) eFilterGroups.StateCode)
                            {
                                dt_Filter = new BLMstrStateCode().SearchDetails();
                            }
                            else if (intTypeNumber == (int) eFilterGroups.AgentName)
                            {
                                // Agents and salesmen come from ledger lists, the same groups that
                                // ReportTypeLookup offers as ageing types.
                                dt_Filter = new BLMstrLedger().ListAccountAgents();
                            }
                            else if (intTypeNumber == (int) eFilterGroups.Salesman)
                            {                                
                                dt_Filter = new BLMstrLedger().ListAccountSalesman();
                            }
                            else if (intTypeNumber == (int) eFilterGroups.CostCenter)
                            {
                                dt_Filter = new BLMstrCostCentres().SearchDetails();
                                // This break leaves the switch before DefaultGroupData is reset,
                                // so for cost centres the previous DefaultGroupData value stays.
                                break;
                            }
                            else
                            {
                                // A group type not handled above gets an empty two-column table.
                                dt_Filter.Columns.Add("NumberColumn");
                                dt_Filter.Columns.Add("NameColumn");
                            }

                            // For every group type except cost centre, the preselected group data
                            // is reset to 0.
                            base.DefaultGroupData = 0;
                            break;
                        }
                    default:
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            break;
                        }
                }
                return dt_Filter;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }
        #endregion

        /// <summary>Filter lookup based on report number</summary>
        /// <param name="intReport">Report Number</param>
        /// <returns>Returns data from respective lookup or null</returns>
        /// <remarks>To be overloaded to fetch report specific condition or filter values</remarks>        
        #region public override DataTable FilterDataLookup(int intReport, int intTypeNumber)
        public override DataTable FilterDataLookup(int intReport, int intTypeNumber)
        {
            // The filter list exists only for ageing and bank reconciliation; other reports get an
            // empty table.
            DataRow dr_Mode;
            DataTable dt_Filter = new DataTable();
            try
            {
                switch (intReport)
                {
                    // Ageing offers Summary and Detailed, the same eAccDues values that
                    // ColumnSettingsAgeing tests its filter against.
                    case (int)eRptGroups.AgeingReport: //---------ACCOUNTS AGEING
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            dr_Mode = dt_Filter.NewRow();
                            dr_Mode["NumberColumn"] = (int)eAccDues.Summary;
                            dr_Mode["NameColumn"] = "Summary";
                            dt_Filter.Rows.Add(dr_Mode);
                            dr_Mode = dt_Filter.NewRow();
                            dr_Mode["NumberColumn"] = (int)eAccDues.Detailed;
                            dr_Mode["NameColumn"] = "Detailed";
                            dt_Filter.Rows.Add(dr_Mode);
                            break;
                        }
                    case (int) eRptGroups.BookReconcile: //---------BANK RECONCILE
                        {
                            // Bank reconciliation offers the eSearchDate values as filters.
                            dt_Filter = BLGeneral.EnumToDataTable(typeof(eSearchDate));
                            break;
                        }
                    default:
                        {
                            dt_Filter.Columns.Add("NumberColumn");
                            dt_Filter.Columns.Add("NameColumn");
                            break;
                        }
                }                
                return dt_Filter;
            }
            catch (System.Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Find ledger opening balance based on start date</summary>
        /// <param name="lngLedgerNumber">Ledger to be searched</param>
        /// <param name="dtDateOpening">Opening date based on ledger type</param>
        /// <returns>Opening balance</returns>
        /// <remarks>This function assumes that ledger was assigned prior</remarks>
        #region public double LedgerOpening(long lngLedgerNumber, DateTime dtDateOpening)
        public double LedgerOpening(long lngLedgerNumber, DateTime dtDateOpening)
        {
            
            double dblOpeningAmount = 0;
            DAReportAccounts objRptAccounts = new DAReportAccounts();
            try
            {
                // This only delegates to the data layer; unlike the helpers further down, it does
                // not copy the data layer's error object into BLReportGeneral.objErr.
                dblOpeningAmount = objRptAccounts.LedgerOpening(lngLedgerNumber, dtDateOpening);
                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                // A return of 0 can mean a real zero balance or a logged failure; check
                // BLReportGeneral.objErr to tell them apart.
                return 0;
            }
        }

        #endregion

        /// <summary>Find ledger closing balance based on closing date</summary>
        /// <param name="lngLedgerNumber">Ledger to be searched</param>
        /// <param name="dtDateClosing">Closing date based on ledger type</param>
        /// <returns>Closing balance</returns>
        /// <remarks>This function assumes that ledger was assigned prior</remarks>
        #region public double LedgerClosing(long lngLedgerNumber, DateTime dtDateClosing)
        public double LedgerClosing(long lngLedgerNumber, DateTime dtDateClosing)
        {
            double dblOpeningAmount = 0;
            DateTime dtOpening = new DateTime();
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                // The closing balance on a date equals the opening balance on the day after, so
                // the closing for the last day of a month is read as the opening of the first day
                // of the next; AddDays throws on DateTime.MaxValue, which ends in the catch and
                // returns 0.
                dtOpening = dtDateClosing.AddDays(1);
                dblOpeningAmount = objRptAccounts.LedgerOpening(lngLedgerNumber, dtOpening);
                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return 0;
            }
        }

        #endregion

        /// <summary>String format for ledger balance</summary>
        /// <param name="lngLedgerNumber">Ledger to be searched</param>
        /// <param name="dtDateClosing">Closing date based on ledger type</param>
        /// <param name="dblClosingBalance">Closing balance</param>
        /// <returns>Balance string</returns>
        #region public string LedgerBalanceText(long lngLedgerNumber, DateTime dtDateClosing, ref double dblClosingBalance)
        public string LedgerBalanceText(long lngLedgerNumber, DateTime dtDateClosing, ref double dblClosingBalance)
        {
            string sRetVal = "";
            try
            {
                // The balance is passed back through the ref parameter as well as being formatted,
                // so the caller gets the number and the text from one call.
                dblClosingBalance = LedgerClosing(lngLedgerNumber, dtDateClosing);

                // Positive balances are treated as debit and negative ones as credit; the credit
                // amount is printed without its sign.
                if (dblClosingBalance == 0)
                {
                    sRetVal = "Nil";
                }
                else if (dblClosingBalance > 0)
                {
                    // A balance of 1250.5 becomes "Rs. 1250.50/- (Dr.)".
                    sRetVal = "Rs. " + dblClosingBalance.ToString("0.00")+"/- (Dr.)";
                }                
                else if (dblClosingBalance < 0)
                {
                    // A balance of -75 becomes "Rs. 75.00/- (Cr.)".
                    sRetVal = "Rs. " + Math.Abs(dblClosingBalance).ToString("0.00") + "/- (Cr.)";
                }

                // A NaN balance fails all three comparisons, so the empty string set at the start
                // is returned.
                return sRetVal;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return "";
            }
        }

        #endregion

        /// <summary>Find balance for a group of ledgers for the entire year</summary>        
        /// <returns>Data table with balance, type and head numbers</returns>
        #region public DataTable LedgerYearBalance(string strBasicGroups, byte bytYearNumber)
        public DataTable LedgerYearBalance(string strBasicGroups, byte bytYearNumber)
        {
            DataTable dt_Results = new DataTable();
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                // The basic groups string and the year number are passed through unchanged to the
                // data layer.
                dt_Results = objRptAccounts.LedgerYearBalance(strBasicGroups, bytYearNumber);
                // The shared BLReportGeneral.objErr is replaced with the data layer's error
                // object, so after this call it holds what DAReportAccounts recorded;
                // LedgerOpening and LedgerClosing do not do this.
                BLReportGeneral.objErr = objRptAccounts.objErr;
                return dt_Results;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "LedgerYearBalance", ex.Message);
                return null;
            }
        }

        #endregion

        #region public DataTable EntireLedgerBalance(DateTime dtDateOpening)
        /// <summary>
        /// Returns the data layer's balance table for all ledgers as of the given opening date,
        /// copying its error object into the shared one like LedgerYearBalance.
        /// </summary>
        public DataTable EntireLedgerBalance(DateTime dtDateOpening)
        {
            DataTable dt_Results = new DataTable();
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                dt_Results = objRptAccounts.EntireLedgerBalance(dtDateOpening);
                BLReportGeneral.objErr = objRptAccounts.objErr;
                return dt_Results;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "EntireLedgerBalance", ex.Message);
                return null;
            }
        }

        #endregion

        /// <summary>Find receipt amount of a ledger between the start and stop dates</summary>        
        /// <returns>Receipt amount</returns>
        #region public double LedgerReceiptAmount(long lngLedgerNumber, DateTime dtDateStart, DateTime dtDateStop)
        public double LedgerReceiptAmount(long lngLedgerNumber, DateTime dtDateStart, DateTime dtDateStop)
        {
            double dblOpeningAmount = 0;
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                // The receipt total for the ledger between the two dates comes from the data
                // layer, and its error object then replaces the shared one.
                dblOpeningAmount = objRptAccounts.LedgerReceiptAmount(lngLedgerNumber, dtDateStart, dtDateStop);
                BLReportGeneral.objErr = objRptAccounts.objErr;

                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return 0;
            }
        }

        #endregion

        /// <summary>Find latest receipt amount except the default receipts</summary>        
        /// <returns>Receipt amount</returns>
        #region public double LatestReceiptAmount(long lngLedgerNumber, DateTime dtDateToday)
        public double LatestReceiptAmount(long lngLedgerNumber, DateTime dtDateToday)
        {
            double dblOpeningAmount = 0;
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                // The latest receipt amount up to the given date comes from the data layer; the
                // error object is copied as above, and 0 is returned after an exception.
                dblOpeningAmount = objRptAccounts.LatestReceiptAmount(lngLedgerNumber, dtDateToday);
                BLReportGeneral.objErr = objRptAccounts.objErr;
                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return 0;
            }
        }

        #endregion

        /// <summary>Find member ledger closing balance based on closing date</summary>
        /// <param name="lngMemberNumber">Member to be searched</param>
        /// <param name="dtDateClosing">Closing date based on ledger type</param>
        /// <returns>Closing balance</returns>
        /// <remarks>This function assumes that member was assigned prior</remarks>
        #region public double MemberLedgerClosing(long lngMemberNumber, DateTime dtDateClosing)
        public double MemberLedgerClosing(long lngMemberNumber, DateTime dtDateClosing)
        {
            DAReportAccounts objRptAccounts = new DAReportAccounts();
            double dblOpeningAmount = 0;
            DateTime dtOpening = new DateTime();

            try
            {
                // As in LedgerClosing, the member's closing balance is read as the opening of the
                // next day.
                dtOpening = dtDateClosing.AddDays(1);
                dblOpeningAmount = objRptAccounts.MemberLedgerOpening(lngMemberNumber, dtOpening);
                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return 0;
            }
        }

        #endregion

        /// <summary>Find customer ledger closing balance based on closing date</summary>
        /// <param name="lngMemberNumber">Customer to be searched</param>
        /// <param name="dtDateClosing">Closing date based on ledger type</param>
        /// <returns>Closing balance</returns>
        /// <remarks>This function assumes that customer was assigned prior</remarks>
        #region public double CustomerLedgerClosing(long lngMemberNumber, DateTime dtDateClosing)
        public double CustomerLedgerClosing(long lngMemberNumber, DateTime dtDateClosing)
        {
            double dblOpeningAmount = 0;
            DateTime dtOpening = new DateTime();
            DAReportAccounts objRptAccounts = new DAReportAccounts();

            try
            {
                // The customer closing uses the same next-day opening, through
                // CustomerLedgerOpening.
                dtOpening = dtDateClosing.AddDays(1);
                dblOpeningAmount = objRptAccounts.CustomerLedgerOpening(lngMemberNumber, dtOpening);
                return dblOpeningAmount;
            }
            catch (Exception ex)
            {
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return 0;
            }
        }

        #endregion

        /// <summary>Get report data and column details for the report object</summary>
        /// <param name="boRptBasic">Report object</param>
        /// <returns>Data table with report data</returns>        
        /// <remarks>This function fetches report data based on report type, report number and other filter criteria</remarks>
        #region public override DataTable ShowReport(BOReportBasic boRptBasic)
        public override DataTable ShowReport(BOReportBasic boRptBasic)
        {
            // rptPath is built from an optional test folder, the Reports subfolder and the layout
            // file name, and may fall back to the bare file name.
            string rptPath = "";
            DataTable dtRptData, dtRptDataTemp;
            BOReportGeneral boRptSource;
            Accounts.DAL.DAReportAccounts objRptAccounts;
            // actSlNo holds the row numbering delegate; SlNoCreate captures intSlNo, so each call
            // writes the current count into SlNumber and then raises it by one.
            System.Action<DataRow> actSlNo = null;
            int intSlNo=1;
            void SlNoCreate(DataRow rw)
            {
                DataRow drSlNo = rw;
                drSlNo["SlNumber"] = intSlNo++;
            };

            rptPath = "";
            dtRptData = new DataTable();
            dtRptDataTemp = new DataTable();
            boRptSource = new BOReportGeneral();
            BOReportCaptions boCaption = new BOReportCaptions();
            objRptAccounts = new DAReportAccounts();
            try
            {
                // The header table gets one row whose five values are the columns' DefaultValue:
                // Rows.Add() with no values fills the new row with those defaults, so the captions
                // are fixed at this moment.
                dtRptDataTemp.Columns.Add("CompanyName").DefaultValue = BOGlobal.CompanyName;
                dtRptDataTemp.Columns.Add("ReportCaption").DefaultValue = boRptBasic.ReportCaption;
                dtRptDataTemp.Columns.Add("ReportTitle").DefaultValue =  boRptBasic.ReportTitle;
                dtRptDataTemp.Columns.Add("SubReportTitle").DefaultValue = boRptBasic.SubReportTitle;
                dtRptDataTemp.Columns.Add("SubReportCaption").DefaultValue = boRptBasic.SubReportCaption;
                dtRptDataTemp.Rows.Add();

                // From here on the report is used as a BOReportGeneral; the data layer and the
                // assignments below work on boRptSource.
                boRptSource = (BOReportGeneral) boRptBasic;
                // The data layer builds the data from the report object's settings, such as those
                // ReportInitialize and the dropdowns stored on it.
                dtRptData = objRptAccounts.ShowReport(boRptSource);

                // If the data layer returns null, numbering is skipped, but the header and path
                // are still set and null is stored as ReportData and returned.
                if (dtRptData != null)
                {
                    // Tables that already carry SlNumber keep their own numbers.
                    if (dtRptData.Columns.Contains("SlNumber") == false)
                    {                        
                        // The new integer column is moved to ordinal 0 so that it comes first in
                        // the table.
                        dtRptData.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);                        
                        if (actSlNo == null) { actSlNo = SlNoCreate; }
                        // Rows are numbered in the order Select() returns them, so with three rows
                        // the first gets 1, the second 2 and the third 3.
                        dtRptData.Select().ToList().ForEach(actSlNo);
                    }                    
                }

                // The header and the data are stored on the report object as two separate tables.
                boRptSource.ReportDataHeader = dtRptDataTemp;
                boRptSource.ReportData = dtRptData;
                if (BOGlobal.TestMode == true) //In test mode the report files are in a different folder
                {
                    // The fixed folder ends with a backslash so that Reports\ joins it directly.
                    rptPath = "D:\\MELDANIAIndia\\MELDANIASolutions\\Accounts\\RDLC\\";
                }

                // An empty or missing RDLCFileName falls back to LedgerReport.rdlc, which covers
                // reports such as cost centre and customer or member ledger when ReportInitialize
                // left them without a file.
                if (string.IsNullOrEmpty(boRptSource.RDLCFileName) == true) { boRptSource.RDLCFileName = "LedgerReport.rdlc";}                
                // Outside test mode the path is relative, so BalanceSheet.rdlc becomes
                // Reports\BalanceSheet.rdlc, which File.Exists resolves against the process's
                // current directory.
                rptPath = rptPath + @"Reports\" + boRptSource.RDLCFileName;
                if (File.Exists(rptPath) == false)                
                {
                    // If the file is not found there, the bare file name is stored without a
                    // further check, so ReportPath can name a file that does not exist.
                    rptPath = boRptSource.RDLCFileName;
                }                
                boRptSource.ReportPath = rptPath;                
                return dtRptData;
            }
            catch (Exception ex)
            {
                // On failure the report object may already hold the header, the data and the file
                // name, but the caller receives null.
                BLReportGeneral.objErr.SetError(-1, "BLReportAccounts", ex.Message);
                return null;
            }
        }

        #endregion
    
    }
}
