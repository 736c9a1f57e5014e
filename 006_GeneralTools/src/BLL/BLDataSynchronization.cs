/*
 * Fetches the tables flagged for synchronization through the data layer and adds a 1-based serial
 * column at position 0. Any failure, including a null table from the data layer, makes the method
 * return null.
 */
using System;
using System.Data;
using System.Linq;

using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLDataSynchronization
    {
        public DataTable SynchronizeTableList()
        {
            int intSlNo = 1;
            DataTable dtTables = new DataTable();
            DADataSynchronization dalSynchronize = new DADataSynchronization();
            try
            {
                dtTables = dalSynchronize.SynchronizeTableList();
                dtTables.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                // Numbers the rows in table order, so three rows get 1, 2 and 3. An empty table is
                // returned with the column but no numbers.
                dtTables.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtTables;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
