/*
 * Queries ConfigDataSynchronize for rows with SynchronizeTable = 1, ordered by DataTableNumber.
 * Any exception returns null.
 */
using System;
using System.Data;

using DataAccess.BLL;

namespace GeneralTools.DAL
{
    public class DADataSynchronization
    {
        public DataTable SynchronizeTableList()
        {
            string strSQL = "";

            DataTable dtTables = new DataTable();
            try
            {
                // TableSynchronize (constant 1) and SynchStatus (empty) are added as working
                // columns that the caller can toggle and fill in per table.
                strSQL = "SELECT DataTableNumber, DataTableName, TableTypeNumber, LastSynchronize, 1 AS TableSynchronize, '' AS SynchStatus ";
                strSQL = strSQL + "FROM ConfigDataSynchronize ";
                strSQL = strSQL + "WHERE (SynchronizeTable = 1) ";
                strSQL = strSQL + "ORDER BY DataTableNumber";

                dtTables = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtTables;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
