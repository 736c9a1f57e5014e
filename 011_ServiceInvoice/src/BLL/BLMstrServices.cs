using System.Data;
using MasterTools.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

namespace ServiceInvoice.BLL
{
    /// <summary>
    /// Service master lookups: the services as NumberColumn, NameColumn and CodeColumn for the
    /// service columns of the invoice grids and the service report filter; the save checks.
    /// </summary>
    public class BLMstrServices : BLMasterDetail
    {
        public DataTable SearchDetails()
        {
            return SearchDetails(new BOServiceMaster());
        }

        /// <summary>
        /// Saves the service through DAMstrServices after the master checks the other masters get
        /// (name and code not blank); objErr holds the refusal or the data layer's error.
        /// </summary>
        public bool SaveDetails(BOServiceMaster boService)
        {
            if (!new BLMasterValidation().SaveValidate(boService))
            {
                objErr = BLMasterValidation.objErr;
                return false;
            }
            bool blnSaved = new DAMstrServices().SaveDetails(boService);
            objErr = MasterTools.DAL.DAMaster.objErr;
            return blnSaved;
        }
    }
}
