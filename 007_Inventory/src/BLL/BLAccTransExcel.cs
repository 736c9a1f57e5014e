/*
 * Forwards a DataTable to DAAccTransExcel.SaveDetails and returns its bool result. Error details
 * end up in the static objErr, which all instances share, so the caller should read it right after
 * the call.
 */
using System;
using System.Data;

using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using TransTools.BOL;
using TransTools.BLL;

using MasterTools.BOL;
using MasterTools.BLL;
using Inventory.BOL;
using Inventory.DAL;
using System.Linq.Expressions;
namespace Inventory.BLL
{
    public class BLAccTransExcel
    {
        public static BOError objErr = new BOError();

        #region Save New AccTrans Creation

        public bool SaveDetails(DataTable dtAccTrans)
        {
            bool blIsValid = false;
            DAAccTransExcel daMain = new DAAccTransExcel();
            try
            {
                blIsValid = daMain.SaveDetails(dtAccTrans);
                //Save DA Error to BL
                objErr = DAAccTransExcel.objErr;
                return blIsValid;
            }
            catch (Exception ex)
            {
                // Reached only if the data-layer call throws. The message is set on whatever
                // objErr currently refers to, and false is returned instead of rethrowing.
                objErr.SetError(-1, "BLAccTransExcel : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
    }

}
