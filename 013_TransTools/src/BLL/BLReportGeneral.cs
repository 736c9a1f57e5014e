using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using UserControls.UIL;
using TransTools.BOL;

namespace TransTools.BLL
{
    /// <summary>
    /// Base of every module's report logic. The report screens call these members; a module
    /// overrides the ones its reports need (ReportInitialize, the lookups, ColumnSettings and
    /// ShowReport). The base gives empty lookups, no column layout and no data. Failures are left
    /// in the shared objErr.
    /// </summary>
    public class BLReportGeneral
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// Values the screens preselect in their type and data lookups; 0 preselects nothing.
        /// </summary>
        public int DefaultTypeValue { get; set; }
        public int DefaultDataValue { get; set; }

        #region Report Initialize and Lookups

        public virtual bool ReportInitialize(BOReportBasic boRptBasic)
        {
            return true;
        }

        public virtual DataTable ReportTypeLookup(int intReport)
        {
            return LookupTable();
        }

        public virtual DataTable ReportDataLookup(int intReport, long lngTypeNumber)
        {
            return LookupTable();
        }

        /// <summary>
        /// The empty NumberColumn/NameColumn table the lookups bind to.
        /// </summary>
        protected DataTable LookupTable()
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("NumberColumn");
            dtbl.Columns.Add("NameColumn");
            return dtbl;
        }

        #endregion

        #region Column Settings

        public virtual BOColumnSettings ColumnSettings(int intReport)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettings(int intReport, int intTypeValue)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettings(int intReport, int intTypeValue, int intKeyValue)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettings(int intReport, int intKeyValue, int intGroupType,
            int intGroupValue, int intFilterValue)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettingsSplit(int intReport)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettingsPopup(int intReport)
        {
            return new BOColumnSettings();
        }

        public virtual BOColumnSettings ColumnSettingsPanel(int intReport)
        {
            return new BOColumnSettings();
        }

        /// <summary>
        /// Builds the grid columns of a report from its layout table, one row per column:
        /// 0 field name (also the binding), 1 number, 2 caption, 3 width (0 hides the column),
        /// 4 "1" right-aligns a figure, 5 "1" totals the column, 6 number format. Tables with
        /// fewer fields leave the missing flags off. intColumns is the number of rows to read.
        /// </summary>
        public static DGVColumn[] CreateReportColumns(string[,] strColumns, int intColumns)
        {
            DGVColumn[] grdColumns = new DGVColumn[intColumns];
            int intFields = strColumns.GetLength(1);
            try
            {
                for (int intCol = 0; intCol < intColumns; intCol++)
                {
                    grdColumns[intCol] = new DGVColumn();
                    grdColumns[intCol].Focus = true;
                    // Not locked: the report screens set their grid read-only after each load, and the
                    // Excel price, discount and import screens edit their cells.
                    grdColumns[intCol].Order = intCol;
                    grdColumns[intCol].Name = strColumns[intCol, 0];
                    grdColumns[intCol].Binding = strColumns[intCol, 0];
                    grdColumns[intCol].Number = BLCommon.UnboxInteger(strColumns[intCol, 1]);
                    grdColumns[intCol].Title = strColumns[intCol, 2];
                    grdColumns[intCol].Width = BLCommon.UnboxInteger(strColumns[intCol, 3]);
                    grdColumns[intCol].Visible = (grdColumns[intCol].Width != 0);
                    grdColumns[intCol].Align = DataGridViewContentAlignment.MiddleLeft;
                    if (intFields > 4 && BLCommon.UnboxString(strColumns[intCol, 4]) == "1")
                    {
                        grdColumns[intCol].Align = DataGridViewContentAlignment.MiddleRight;
                    }
                    grdColumns[intCol].Total = (intFields > 5 && BLCommon.UnboxString(strColumns[intCol, 5]) == "1");
                    if (intFields > 6)
                    {
                        grdColumns[intCol].Format = BLCommon.UnboxByte(strColumns[intCol, 6]);
                    }
                }
                return grdColumns;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLReportGeneral : CreateReportColumns", ex.Message);
                return null;
            }
        }

        #endregion

        #region Show Report

        public virtual DataTable ShowReport(BOReportBasic boRptBasic)
        {
            return new DataTable();
        }

        public virtual DataTable ShowSubReport(BOReportBasic boRptBasic)
        {
            return new DataTable();
        }

        public virtual DataTable ShowReportPopup(BOReportBasic boRptBasic)
        {
            return new DataTable();
        }

        public virtual DataTable ShowReportDirect(int intReport)
        {
            return new DataTable();
        }

        /// <summary>
        /// Opens the transaction behind a report row; the module that knows the transaction
        /// overrides it.
        /// </summary>
        public virtual void ShowTransaction(int intReport, long lngTransHeadNumber, Form frmMdiParent)
        {
        }

        #endregion

        #region Report Dates

        /// <summary>
        /// Gives the report's own dates for the selected record in boReport; false keeps the
        /// screen's dates.
        /// </summary>
        public virtual bool ResetReportDate(BOReportDate boReport)
        {
            return false;
        }

        /// <summary>
        /// Keeps the dates a report was printed with, for ResetReportDate.
        /// </summary>
        public virtual bool SaveReportOnPrint(BOReportDate boReport)
        {
            return false;
        }

        #endregion
    }
}
