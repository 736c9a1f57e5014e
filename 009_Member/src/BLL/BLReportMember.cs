/*
 * Supplies the report framework with the member list report. Each override answers one question
 * the framework asks about a report number, and only report 1 gets lookups, grid columns and an
 * RDLC file name. ReportTypeLookup and GroupTypeLookup return numbered choices. The chosen number
 * comes back as the type argument of ReportDataLookup or GroupDataLookup, which load the matching
 * master or enum rows. ShowReport fetches the rows from DAReportMember, numbers them, adds a
 * one-row header table and resolves the RDLC path. Each method catches its own exceptions and
 * returns false or null, and all but FilterDataLookup first record the message in the shared
 * BLReportGeneral.objErr.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using FileAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Member.DAL;
using System;
using System.Data;
using System.Linq;
using TransTools.BLL;
using TransTools.BOL;
using Member.BOL;
using eGender = Member.BOL.eGender;
using MasterTools.BLL;
using MasterTools.BOL;
using BOMstrAreaCodes = GeneralTools.BOL.BOMstrAreaCodes;

namespace Member.BLL
{
    /// <summary>
    /// Every override branches on the report number, and any number other than 1 falls through to
    /// an empty table, an empty column set or the default initialisation.
    /// </summary>
    class BLReportMember : BLReportExtended
    {
        // Mandatory methods to implement
        // 1.ReportInitialize
        // 2.ReportTypeLookup
        // 3.ReportDataLookup
        // 5.ColumnSettings
        // 6.ShowReport

        public override bool ReportInitialize(BOReportBasic boRptBasic)
        {            
            bool blnValue;
            try
            {
                // ReportGroup and the report date range are set for every report before the
                // switch, so the branches below only change what differs.
                boRptBasic.ReportGroup = BLCommon.UnboxString(1);
                boRptBasic.ReportStartDate = BOGlobal.DateReportStart;
                boRptBasic.ReportStopDate = BOGlobal.DateReportStop;
                switch (boRptBasic.ReportNumber)
                {
                    case 1:
                        // Report 1 sets HideDates and RefreshReportData and names its RDLC file;
                        // ShowReport later turns that file name into a path.
                        boRptBasic.HideDates = true;
                        boRptBasic.RefreshReportData = true;
                        boRptBasic.ReportName = "MemberList";
                        boRptBasic.RDLCFileName = "MemberList.rdlc";
                        break;

                    default:
                        // Any other report number leaves HideDates and RefreshReportData as they
                        // were and replaces the report range with the BOGlobal year start and
                        // stop.
                        boRptBasic.ReportName = "Accounts Report";
                        boRptBasic.ReportStartDate = BOGlobal.DateYearStart;
                        boRptBasic.ReportStopDate = BOGlobal.DateYearStop;
                        break;
                }
                blnValue = true;
            }
            catch (Exception exc)
            {
                // On an exception the message goes to the shared BLReportGeneral.objErr and the
                // caller gets false.
                BLReportGeneral.objErr.SetError(-1, "ReportInitialize", exc.Message);
                blnValue = false;
            }
            return blnValue;
        }

        /// <summary>
        /// Returns the choices for the report's type selector as NumberColumn and NameColumn rows;
        /// the number chosen is what ReportDataLookup receives as lngTypeNumber, so the two methods
        /// must keep the same numbering.
        /// </summary>
        public override DataTable ReportTypeLookup(int intReport)
        {
            DataTable dtbl = new DataTable();
            DataRow rw;
            try
            {
                if (intReport == 1)
                {
                    // Columns added by name only are string columns, so the numbers 1 to 4 are
                    // stored as the strings "1" to "4".
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 1;
                    rw["NameColumn"] = "Member Type";
                    dtbl.Rows.Add(rw);
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 2;
                    rw["NameColumn"] = "Member Class";
                    dtbl.Rows.Add(rw);
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 3;
                    rw["NameColumn"] = "Member Gender";
                    dtbl.Rows.Add(rw);
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 4;
                    rw["NameColumn"] = "Member Area";
                    dtbl.Rows.Add(rw);
                }
                else
                {
                    // Other reports get the same two columns with no rows, so callers that bind by
                    // column name still find them.
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                }
                return dtbl;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ReportTypeLookup", exc.Message);
                return null;
            }
        }

        public override DataTable ReportDataLookup(int intReport, long lngTypeNumber)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (intReport == 1)
                {
                    // Types 2 and 4 go through the generic BLMasterBasic search with a new master
                    // object; type 3 turns the eGender enum into rows.
                    if (lngTypeNumber == 1)
                    {
                        BLMstrMemberType blMstrMemberType = new BLMstrMemberType();
                        dtbl = blMstrMemberType.SearchDetails();
                    }
                    else if (lngTypeNumber == 2)
                    {
                        BOMstrMemberClass boMstrMemberClass = new BOMstrMemberClass();
                        BLMasterBasic blMasterBasic = new BLMasterBasic();
                        dtbl = blMasterBasic.SearchDetails(boMstrMemberClass);
                    }
                    else if (lngTypeNumber == 3)
                    {
                        dtbl = BLGeneral.EnumToDataTable(typeof(eGender));
                    }
                    else if (lngTypeNumber == 4)
                    {
                        BOMstrAreaCodes boMstrAreaCodes = new BOMstrAreaCodes();
                        BLMasterBasic blMasterBasic = new BLMasterBasic();
                        dtbl = blMasterBasic.SearchDetails(boMstrAreaCodes);
                    }

                        // DefaultDataValue is reset to 0 for report 1 whichever type was asked
                        // for; a type number outside 1 to 4 leaves dtbl as the new table with no
                        // columns at all.
                        base.DefaultDataValue = 0;
                }
                else
                {
                    // Other reports get an empty table that still has the two lookup columns.
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                }
                return dtbl;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ReportDataLookup", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Report 1 gets the member grid from ColumnSettingsMember; any other number gets a new,
        /// empty BOColumnSettings.
        /// </summary>
        public override BOColumnSettings ColumnSettings(int intReport)
        {
            BOColumnSettings boColumns = new BOColumnSettings();
            try
            {
                if (intReport == 1)
                {
                    boColumns = ColumnSettingsMember();
                }
                return boColumns;

            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty BOColumnSettings for every report and key value.
        /// </summary>
        public override BOColumnSettings ColumnSettings(int intReport, int intKeyValue)
        {
            BOColumnSettings boColumns = new BOColumnSettings();
            try
            {
                return boColumns;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// C# overload resolution prefers a candidate that needs no default arguments, so calls
        /// with one or two arguments reach the overloads above. This one is reached with three or
        /// more arguments or with named ones, and it ignores the key, group and filter values.
        /// </summary>
        public override BOColumnSettings ColumnSettings(int intReport, 
            int intKeyValue = 0, int intGroupType = 0,
            int intGroupValue = 0, int intFilterValue = 0)
        {
            BOColumnSettings boColumns = new BOColumnSettings();
            try
            {
                switch (intReport)
                {
                    case 1:
                        boColumns = ColumnSettingsMember();
                        break;

                    default:

                        break;
                }

                return boColumns;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ColumnSettings", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Group choices for report 1 are 11 Area Code and 12 State Code; GroupDataLookup receives
        /// the chosen number as intTypeNumber, so both methods must use the same numbers.
        /// </summary>
        public override DataTable GroupTypeLookup(int intReport)
        {
            DataRow rw;
            DataTable dtbl = new DataTable();
            try
            {
                if (intReport == 1)
                {
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 11;
                    rw["NameColumn"] = "Area Code";
                    dtbl.Rows.Add(rw);
                    
                    rw = dtbl.NewRow();
                    rw["NumberColumn"] = 12;
                    rw["NameColumn"] = "State Code";
                    dtbl.Rows.Add(rw);

                    // DefaultGroupType is set to 0 only when report 1 is asked for.
                    base.DefaultGroupType = 0;
                }
                else
                {
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                }
                return dtbl;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "GroupTypeLookup", exc.Message);
                return null;
            }
        }

        public override DataTable GroupDataLookup(int intReport, int intTypeNumber)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (intReport == 1)
                {
                    // 11 loads area codes through the generic master search and 12 loads state
                    // codes; any other number gives an empty two-column table.
                    if (intTypeNumber == 11)
                    {
                        BLMasterBasic blMasterBasic = new BLMasterBasic();
                        BOMstrAreaCodes boMstrAreaCodes = new BOMstrAreaCodes();
                        dtbl = blMasterBasic.SearchDetails(boMstrAreaCodes);
                    }
                    else if (intTypeNumber == 12)
                    {
                        BLMstrStateCode blMain = new BLMstrStateCode();
                        dtbl = blMain.SearchDetails();
                    }
                    else
                    {
                        dtbl.Columns.Add("NumberColumn");
                        dtbl.Columns.Add("NameColumn");
                    }

                    // DefaultGroupData is reset to 0 for report 1 whichever branch ran.
                    base.DefaultGroupData = 0;
                }
                else
                {
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                }
                return dtbl;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "GroupDataLookup", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Fetches the report rows and sets the header, data and RDLC path on the report object.
        /// The caller gets the same data table, or null on any failure.
        /// </summary>
        public override DataTable ShowReport(BOReportBasic boRptBasic)
        {
            string strRDLCPath = ""; string strRDLCFilePath = "";
            DataTable dtbl = new DataTable();
            DataTable dtblHeader = new DataTable();
            BOReportGeneral boReport = new BOReportGeneral();
            DAReportMember daReport = new DAReportMember();
            int intSlNo = 1;
            // The lambda captures intSlNo and increments it on each call, so rows passed to it in
            // turn get 1, 2, 3 and so on.
            System.Action<DataRow> updateAction = rw =>
            {
                rw["SlNumber"] = intSlNo++;
            };
            
            try
            {
                // Each header column carries its value as DefaultValue, so the argument-less
                // Rows.Add() below creates the single header row already filled in.
                dtblHeader.Columns.Add("CompanyName").DefaultValue = BOGlobal.CompanyName;
                dtblHeader.Columns.Add("ReportCaption").DefaultValue = boRptBasic.ReportCaption;
                dtblHeader.Columns.Add("ReportTitle").DefaultValue = boRptBasic.ReportTitle;
                dtblHeader.Columns.Add("SubReportTitle").DefaultValue = boRptBasic.SubReportTitle;
                dtblHeader.Columns.Add("SubReportCaption").DefaultValue = boRptBasic.SubReportCaption;
                dtblHeader.Rows.Add();

                // boRptBasic must be a BOReportGeneral at run time; if it is not, the cast throws,
                // the catch records the error and the method returns null.
                boReport = (BOReportGeneral)boRptBasic;
                dtbl = daReport.ShowReport(boReport);
                if (dtbl != null)
                {
                    // A serial column is added only when the data layer did not return one.
                    // SetOrdinal(0) makes it the first column, and the rows are numbered in the
                    // order Select() returns them, so three rows get 1, 2 and 3.
                    if (!dtbl.Columns.Contains("SlNumber"))
                    {
                        dtbl.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                        dtbl.Select().ToList().ForEach(updateAction);
                    }
                }

                boReport.ReportDataHeader = dtblHeader;
                boReport.ReportData = dtbl;

                // In test mode the RDLC files are looked up under a fixed development folder.
                // Otherwise the prefix stays empty and the path is relative, for example
                // Reports\MemberList.rdlc for report 1.
                if (BOGlobal.TestMode)
                {
                    strRDLCPath = "D:\\MELDANIAIndia\\MELDANIASolutions\\Member\\RDLC\\";
                }
                strRDLCFilePath = strRDLCPath + "Reports\\" + boReport.RDLCFileName;
                // If no file exists at the built path, the bare RDLC file name is stored instead,
                // and that name is not checked.
                if (!System.IO.File.Exists(strRDLCFilePath))
                {
                    strRDLCFilePath = boReport.RDLCFileName;
                }
                boReport.ReportPath = strRDLCFilePath;
                
                return dtbl;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ShowReport", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds the member grid from an 8 by 7 string table. Each row gives the data field, its
        /// position, its caption and its width, followed by three more values that are all "0"
        /// here.
        /// </summary>
        private BOColumnSettings ColumnSettingsMember()
        {
            string[,] columns;
            BOColumnSettings boColumns = new BOColumnSettings();
            try
            {
                columns = new string[8, 7] { { "SlNumber", "1", "SlNo", "50", "0", "0", "0" },
                                                  { "MemberCode", "2", "Code", "150", "0", "0", "0" },
                                                  { "MemberName", "3", "Name", "300", "0", "0", "0" },
                                                  { "HouseName", "4", "House", "250", "0", "0", "0" },
                                                  { "MemberPlace", "5", "Place", "200", "0", "0", "0" },
                                                  { "MemberPost", "6", "Post", "150", "0", "0", "0" },
                                                  { "PhoneNumber", "7", "Phone", "150", "0", "0", "0" },
                                                  { "MemberNumber", "8", "MemberNumber", "0", "0", "0", "0" }};
                // The count 8 matches the first dimension of the array, so a column added to the
                // table must also be counted here.
                boColumns.grdColsReport = BLReportGeneral.CreateReportColumns(columns, 8);
                boColumns.TotalCaption = 2;
                return boColumns;
            }
            catch (Exception exc)
            {
                BLReportGeneral.objErr.SetError(-1, "ColumnSettingsDaybook", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// For report 1 the filter list is always the eMemberStatus enum, whatever the type number;
        /// on an exception the method returns null without writing to objErr.
        /// </summary>
        public override DataTable FilterDataLookup(int intReport, int intTypeNumber)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (intReport == 1)
                {
                    dtbl = BLGeneral.EnumToDataTable(typeof(eMemberStatus));
                }
                else
                {
                    dtbl.Columns.Add("NumberColumn");
                    dtbl.Columns.Add("NameColumn");
                }
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
