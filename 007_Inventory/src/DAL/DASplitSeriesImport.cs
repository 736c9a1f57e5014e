/*
 * Declares a data-access class with only an empty constructor.
 */
using BasicTools.BLL;
using System.Data.SqlClient;

namespace Inventory.DAL
{
    public class DASplitSeriesImport
    {
        public DASplitSeriesImport()
        {

        }
    }
}
