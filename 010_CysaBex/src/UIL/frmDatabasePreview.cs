using System.Data;
using CysaBex.BLL;

namespace CysaBex.UIL
{
    /// <summary>
    /// Lists the tables of the current data file by type and shows the rows of the chosen one:
    /// SQLDBAccess' preview screen reading the data file through CysaBex' BLDataAccess.
    /// </summary>
    public class frmDatabasePreview : SQLDBAccess.UIL.frmDatabasePreview
    {
        protected override DataTable ListTables(int intTableType)
        {
            return BLDataAccess.ListTableTypes(intTableType);
        }

        protected override DataTable ReadTable(string strQuery)
        {
            return BLDataAccess.ExecuteDataQuery(strQuery);
        }

        protected override string ReadError()
        {
            return CysaBex.DAL.DADataAccess.objErr.ErrorMessage;
        }
    }
}
