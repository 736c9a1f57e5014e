/*
 * Supplies report definitions for the service invoice module by overriding the BLReportExtended
 * hooks, each keyed by a report number (1 to 4, 14 or 21). ReportInitialize sets the title, name,
 * RDLC template and date range. The lookup methods build the type, data, group and filter pickers
 * and set the matching Default* values, and ColumnSettings chooses the grid columns. ShowReport
 * then builds a one-row header table, fetches rows through DAServiceReports, numbers them and
 * resolves the template path on the same report object. Every override catches any exception and
 * returns false or null instead of throwing.
 */
#region NameSpaces
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using BasicTools.BLL;
using TransTools.BLL;
using TransTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;
using System.IO;
using Accounts.BOL;
using Accounts.BLL;
using TransTools;
#endregion

namespace ServiceInvoice.BLL
{
  public class BLReportService : BLReportExtended
  {
    #region ControlPanel
    #region Basic

    public override bool ReportInitialize(BOReportBasic boRptBasic)
    {
      try
      {
        // The global report dates are assigned before the switch, so report numbers without a case
        // still get them and the method still returns true. Only case 21 replaces the dates
        // afterwards.
        boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
        boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
        switch (boRptBasic.ReportNumber)
        {
          case 1:
            boRptBasic.ReportTitle = "GENERAL SERVICE REPORT";
            boRptBasic.ReportName = "General Report";
            boRptBasic.RDLCFileName = "GeneralReport.rdlc";
            break;
          case 2:
            boRptBasic.ReportTitle = "SERVICE WISE REPORT";
            boRptBasic.ReportName = "Service Wise Report";
            boRptBasic.RDLCFileName = "TransService.rdlc";
            break;
          case 3:
            boRptBasic.ReportTitle = "SERVICE Summary";
            boRptBasic.ReportName = "Service Summary Report";
            boRptBasic.RDLCFileName = "ServiceSummary.rdlc";
            break;
          case 4:
            boRptBasic.ReportTitle = "CUSTOMER Summary";
            boRptBasic.ReportName = "Customer Summary Report";
            boRptBasic.RDLCFileName = "CustomerSummary.rdlc";
            break;
          case 14:
            boRptBasic.ReportTitle = "ServiceRenewal";
            boRptBasic.ReportName = "Service Renewal Report";
            boRptBasic.RDLCFileName = "ServiceRenewal.rdlc";
            break;
          case 21:
            boRptBasic.ReportTitle = "TAX WISE REPORT";
            boRptBasic.ReportName = "Tax Wise Report";
            boRptBasic.RDLCFileName = "TaxInvoiceWise.rdlc";
            // Both dates come from the day one month before today. For example, if today is 15
            // March, AddMonths(-1) gives 15 February, and MonthFirstDate and MonthLastDate derive
            // the start and stop from that day.
            boRptBasic.ReportStartDate = BLCommon.MonthFirstDate(BOGlobal.DateToday.AddMonths(-1));
            boRptBasic.ReportStopDate = BLCommon.MonthLastDate(BOGlobal.DateToday.AddMonths(-1));
            break;
        }
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
    #endregion  
    #region Parameter Lookup
    /// <summary>
    /// Fills the report-type picker for the given report. The default branch returns an empty table
    /// that has the two columns NumberColumn and NameColumn, so the picker still has its expected
    /// shape when it has no options.
    /// </summary>
    public override DataTable ReportTypeLookup(int intReport)
    {
      DataTable dtTable = new DataTable();
      try
      {
        switch (intReport)
        {
          case 1:
            DefaultTypeValue = 1;
            break;
          case 21:
            // Report 21 offers the eTransServices enum members as rows through EnumToDataTable,
            // and DefaultTypeValue is set alongside it.
            dtTable = new BLGeneralOptions().EnumToDataTable(typeof(eTransServices));
            DefaultTypeValue = 121;
            break;
          case 14:
            dtTable = new BLMstrServices().SearchDetails();
            DefaultTypeValue = 0;
            break;
          default:
            dtTable.Columns.Add("NumberColumn");
            dtTable.Columns.Add("NameColumn");
            break;
        }
        return dtTable;
      }
      catch (Exception)
      {
        return null;
      }
    }
    /// <summary>
    /// Fills the second picker, whose choices depend on the report number. For report 21 the chosen
    /// value later becomes ReportKeyNumber, which ShowReport and ColumnTaxWise use.
    /// </summary>
    public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
    {
      DataTable dtTable = new DataTable();
      try
      {
        switch (intReport)
        {
          case 1:
            DefaultTypeValue = 1;
            break;
          case 21:
            dtTable = new BLGeneralOptions().EnumToDataTable(typeof(eTaxWiseReport));
            DefaultDataValue = 1;
            break;
          case 14:
            // Report 14 lists the debtor ledgers from the Accounts module, and the first entry is
            // preselected through DefaultDataValue.
            dtTable = new Accounts.BLL.BLMstrLedger().ListAccountDebtors();
            DefaultDataValue = 1;
            break;
          default:
            dtTable.Columns.Add("NumberColumn");
            dtTable.Columns.Add("NameColumn");
            break;
        }
        return dtTable;
      }
      catch (Exception)
      {
        return null;
      }
    }
    #endregion
    #region Column Lookup
    /// <summary>
    /// This overload covers reports 1 to 4. Any other number gets a new, empty BOColumnSettings
    /// rather than null, and null comes back only when a column builder throws.
    /// </summary>
    public override BOColumnSettings ColumnSettings(int intReport)
    {
      BOColumnSettings objColSettings = new BOColumnSettings();
      try
      {
        switch (intReport)
        {
          case 1:
            objColSettings = new BLReportColumns().ColumnGeneralReport();
            break;
          case 2:
            objColSettings = new BLReportColumns().ColumnTransService();
            break;
          case 3:
            objColSettings = new BLReportColumns().ColumnServiceSummary();
            break;
          case 4:
            objColSettings = new BLReportColumns().ColumnCustomerSummary();
            break;
        }
        return objColSettings;
      }
      catch (Exception)
      {
        return null;
      }
    }
    /// <summary>
    /// Reports 14 and 21 need this overload. For report 21 the column layout depends on
    /// intKeyValue, the same key ShowReport uses to choose between the split-up and invoice-wise
    /// templates.
    /// </summary>
    public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType, int intGroupValue, int intFilter)
    {
      BOColumnSettings objColSettings = new BOColumnSettings();
      try
      {
        switch (intReport)
        {
          case 14:
            objColSettings = new BLReportColumns().ColumnServiceRenewal();
            break;
          case 21:
            objColSettings = new BLReportColumns().ColumnTaxWise(intKeyValue);
            break;
        }
        return objColSettings;
      }
      catch (Exception)
      {
        return null;
      }
    }
    #endregion

    #region Group

    /// <summary>
    /// Only report 21 offers grouping, by eTaxCategory. Other reports get the empty two-column
    /// table.
    /// </summary>
    public override DataTable GroupTypeLookup(int intReport)
    {
      DataTable dtTable = new DataTable();
      try
      {
        switch (intReport)
        {
          case 21:
            dtTable = new BLGeneralOptions().EnumToDataTable(typeof(eTaxCategory));
            DefaultGroupType = 0;
            break;
          default:
            dtTable.Columns.Add("NumberColumn");
            dtTable.Columns.Add("NameColumn");
            break;
        }
        return dtTable;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// The group data for report 21 is the eTaxStateWise enum, and this list does not depend on
    /// intTypeNumber.
    /// </summary>
    public override DataTable GroupDataLookup(int intReport, int intTypeNumber)
    {
      DataTable dtTable = new DataTable();
      try
      {
        switch (intReport)
        {
          case 21:
            dtTable = new BLGeneralOptions().EnumToDataTable(typeof(eTaxStateWise));
            DefaultGroupData = 0;
            break;
          default:
            dtTable.Columns.Add("NumberColumn");
            dtTable.Columns.Add("NameColumn");
            break;
        }
        return dtTable;
      }
      catch (Exception)
      {
        return null;
      }
    }
    #endregion

    #region Filter

    /// <summary>
    /// Report 14 can filter on transaction date (1) or document date (2), and DefaultFilterValue
    /// preselects 1. Every other report gets an empty table with the same two columns.
    /// </summary>
    public override DataTable FilterDataLookup(int intReport, int intTypeNumber)
    {
      DataRow dtRow;
      DataTable dtValue = new DataTable();
      try
      {
        switch (intReport)
        {
          case 14:
            dtValue.Columns.Add("NumberColumn");
            dtValue.Columns.Add("NameColumn");

            dtRow = dtValue.NewRow();
            dtRow["NumberColumn"] = 1;
            dtRow["NameColumn"] = "Transaction Date";
            dtValue.Rows.Add(dtRow);

            dtRow = dtValue.NewRow();
            dtRow["NumberColumn"] = 2;
            dtRow["NameColumn"] = "Document Date";
            dtValue.Rows.Add(dtRow);

            DefaultFilterValue = 1;
            break;
          default:
            dtValue.Columns.Add("NumberColumn");
            dtValue.Columns.Add("NameColumn");
            break;
        }
        return dtValue;
      }
      catch (Exception)
      {
        return null;
      }
    }

    #endregion

    #endregion

    #region Show Report

    /// <summary>
    /// Returns the numbered data table. It also stores the header table, the data and the template
    /// path on boRptBasic, which the caller uses to render the report.
    /// </summary>
    public override DataTable ShowReport(BOReportBasic boRptBasic)
    {
      string strReportTemplatesPath = "";
      DataTable dtReportData, dtReportParams;
      BOReportGeneral boReportGeneral = new BOReportGeneral();
      DAServiceReports boReport = new DAServiceReports();
      int intSlNo = 1;

      #region Parameters Declaration

      dtReportData = new DataTable();
      dtReportParams = new DataTable();
      boReportGeneral = new BOReportGeneral();
      boReport = new DAServiceReports();
      try
      {
        #endregion

        #region Header and Footer

        // Each header column takes its value through DefaultValue, so the empty Rows.Add() below
        // creates one row that holds the company name, caption and title.
        dtReportParams.Columns.Add("CompanyName").DefaultValue = BOGlobal.CompanyName;
        dtReportParams.Columns.Add("ReportCaption").DefaultValue = boRptBasic.ReportCaption;
        dtReportParams.Columns.Add("ReportTitle").DefaultValue = boRptBasic.ReportTitle;
        dtReportParams.Rows.Add();

        #endregion

        #region Show Report
        // The object passed in must really be a BOReportGeneral. Otherwise the cast throws, and
        // the catch turns that into a null result.
        boReportGeneral = (BOReportGeneral)boRptBasic;
        dtReportData = boReport.ShowReport(boReportGeneral);
        #endregion

        #region Report Source

        // When dynamic columns are on, the grid columns are rebuilt from the values chosen at run
        // time instead of the fixed layout.
        if (boReportGeneral.DynamicColumns)
          boReportGeneral.ReportColumns.grdColsReport = BLReportGeneral.CreateReportColumns(boReportGeneral.ColumnValues, boReportGeneral.ColumnCount);
        // SlNumber is inserted as the first column. Rows are then numbered from 1 in the order
        // that Select() returns them, so three rows get 1, 2 and 3.
        dtReportData.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
        dtReportData.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
        boReportGeneral.ReportDataHeader = dtReportParams;
        boReportGeneral.ReportData = dtReportData;

        // In test mode the template folder is an absolute prefix. Otherwise the path stays
        // relative to the current working directory.
        if (BOGlobal.TestMode)
          strReportTemplatesPath = @"D:\RalvoLin\ObtaNor\ServiceInvoice\RDLC\";
        // Report 21 chooses its template here and overrides the name set in ReportInitialize: key
        // 2 uses TaxInvoiceSplitup.rdlc, and any other key uses TaxInvoiceWise.rdlc.
        if (boReportGeneral.ReportNumber == 21)
        {
          if (boReportGeneral.ReportKeyNumber == 2)
            boReportGeneral.RDLCFileName = "TaxInvoiceSplitup.rdlc";
          else
            boReportGeneral.RDLCFileName = "TaxInvoiceWise.rdlc";
        }
        strReportTemplatesPath += @"Reports\" + boReportGeneral.RDLCFileName;
        // If the template is not under the Reports folder, only the bare file name is kept, and
        // the report viewer resolves it on its own.
        if (!File.Exists(strReportTemplatesPath))
          strReportTemplatesPath = boReportGeneral.RDLCFileName;
        boReportGeneral.ReportPath = strReportTemplatesPath;
        #endregion

        return dtReportData;
      }
      catch (Exception)
      {
        return null;
      }
    }
    #endregion
  }
}
