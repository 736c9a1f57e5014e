using System.Data;
using MasterTools.BLL;
using ServiceInvoice.BOL;

namespace ServiceInvoice.BLL
{
    /// <summary>
    /// Service master lookups: the services as NumberColumn, NameColumn and CodeColumn for the
    /// service columns of the invoice grids and the service report filter.
    /// </summary>
    public class BLMstrServices : BLMasterDetail
    {
        public DataTable SearchDetails()
        {
            return SearchDetails(new BOServiceMaster());
        }
    }
}
