/*
 * Maps a product number to a table of its projects, and expands a table of projects into one table
 * of their tools, each row tagged with its project number. Both methods build their tables from
 * enum types through BLGeneral.EnumToDataTable and return null instead of throwing when a step
 * fails. BOReportDate only carries values.
 */
using System;
using System.Data;
using BasicTools.BLL;
using GeneralTools.BOL;

namespace GeneralTools.BOL
{
    public class BOProductProjects
    {
        /// <summary>
        /// Picks the projects enum for a product: six inventory product numbers share one list, two
        /// products have their own, and every other number falls to the accounts list.
        /// </summary>
        public DataTable RelatedProjects(int ProductNumber)
        {
            DataTable dtbProducts = new DataTable();
            try
            {
                switch (ProductNumber)
                {
                    case 111303:
                    case 111313:
                    case 121301:
                    case 121302:
                    case 131301:
                    case 131302:
                        dtbProducts = BLGeneral.EnumToDataTable(typeof(eInventoryProjects));
                        break;
                    // Harbour agent and Jalnevel products each have their own project list.
                    case 112601:
                        dtbProducts = BLGeneral.EnumToDataTable(typeof(eHarbourAgentProjects));
                        break;
                    case 112901:
                        dtbProducts = BLGeneral.EnumToDataTable(typeof(eJalnevelProjects));
                        break;
                    default:
                        // For example, 111301 matches no case and gets the accounts projects.
                        dtbProducts = BLGeneral.EnumToDataTable(typeof(eAccountProjects));
                        break;
                }
                return dtbProducts;
            }
            catch (Exception)
            {
                // Any exception while building the table yields null, so callers must check for
                // it.
                return null;
            }
        }

        /// <summary>
        /// Reads NumberColumn from each project row, turns the matching tools enum into a table,
        /// stamps each tool row with that project number, and merges them all into one result.
        /// </summary>
        public DataTable ProjectsTools(DataTable dtProjects)
        {
            int prdNumber = 0;
            DataTable dtbTools = new DataTable();
            DataTable dtbParents = new DataTable();
            try
            {
                dtbParents.Rows.Clear();
                for (int idx = 0; idx < dtProjects.Rows.Count; idx++)
                {
                    prdNumber = BLCommon.UnboxInteger(dtProjects.Rows[idx]["NumberColumn"]);
                    switch (prdNumber)
                    {
                        case 11:
                            dtbTools = BLGeneral.EnumToDataTable(typeof(eGeneralTools));
                            break;
                        case 12:
                            dtbTools = BLGeneral.EnumToDataTable(typeof(eAccountsTools));
                            break;
                        case 13:
                            dtbTools = BLGeneral.EnumToDataTable(typeof(eInventoryTools));
                            break;
                        case 44:
                            dtbTools = BLGeneral.EnumToDataTable(typeof(eGSPOnlineTools));
                            break;
                        case 26:
                            dtbTools = BLGeneral.EnumToDataTable(typeof(eHarbourAgent));
                            break;
                        // Project numbers without a tools enum give an empty table, so they add no
                        // rows.
                        default:
                            dtbTools = new DataTable();
                            break;
                    }
                    // ParentNumber records which project each tool came from; for example, every
                    // eAccountsTools row gets 12.
                    dtbTools.Columns.Add("ParentNumber", typeof(Int32));
                    for (int idy = 0; idy < dtbTools.Rows.Count; idy++)
                    {
                        dtbTools.Rows[idy]["ParentNumber"] = prdNumber;
                    }
                    // Merge with preserveChanges false copies rows and any missing columns into
                    // the running table, so the first merged table also defines its columns.
                    dtbParents.Merge(dtbTools, false);
                }
                return dtbParents;
            }
            catch (Exception)
            {
                // A null input or a row without NumberColumn throws and ends here, returning null.
                return null;
            }
        }
    }

    public class BOReportDate
    {
        public int ReportNumber { get; set; }
        public string ReportName { get; set; }
        public DateTime ReportStartDate { get; set; }
        public DateTime ReportStopDate { get; set; }
        public int ReportTypeNumber { get; set; }
        public string ReportTypeName { get; set; }
        public long ReportKeyNumber { get; set; }
        public string ReportKeyName { get; set; }
    }
}
