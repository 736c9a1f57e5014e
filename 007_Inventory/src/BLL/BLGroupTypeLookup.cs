/*
 * Builds the fixed list of groupings offered for the item stock summary, as a two-column table of
 * number and caption. The numbers 0, 1, 2, 4 and 31 are values that
 * BLReportDataLookup.LookupStockLedger branches on, so a chosen row's NumberColumn can be passed
 * there to get its filter list. Row 0 has no branch there and gets null.
 */
using System;
using System.Data;
using MasterTools;
using MasterTools.BLL;
using GeneralTools.BLL;

namespace Inventory.BLL
{
    public class BLGroupTypeLookup
    {
        /// <summary>
        /// LookUp For Item Stock Summary
        /// </summary>
        /// <returns></returns>
        public DataTable LookupStockSummary()
        {
            try 
	        {	        
		        DataTable dtbAllRecords = new DataTable();
                // Both columns are created without a type, so they default to string and the
                // integers below are stored as text, e.g. 31 becomes "31".
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 0;
                dtrNewReportType["NameColumn"] = "Item Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 1;
                dtrNewReportType["NameColumn"] = "Group Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 2;
                dtrNewReportType["NameColumn"] = "Category Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 4;
                dtrNewReportType["NameColumn"] = "HSN Code Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 31;
                dtrNewReportType["NameColumn"] = "GST Rate Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
               return dtbAllRecords;
	        }
	        catch (Exception ex)
	        {
                // Any failure yields null instead of a table, so callers must test for null.
                return null;
	        }
        }
    }
}
