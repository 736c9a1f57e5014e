/*
 * Thin business layer over DAAccTransMatching. Each method creates a new data-access object and
 * forwards the call. Any exception becomes a false or null result, with the message recorded in
 * objErr. SearchDetails also renumbers the rows it returns.
 */
using System;
using System.Data;
using System.Linq;

using BasicTools.BOL;

using Accounts.BOL;
using Accounts.DAL;

namespace Accounts.BLL
{
    public class BLAccTransMatching
    {
        /// <summary>
        /// Only the catch blocks write to this object, so it carries exception messages and never
        /// the data layer's own error state.
        /// </summary>
        public BOError objErr = new BOError();

        public bool SaveDetails(BOAccTransMatching boMain)
        {
            bool blnResult = false;
            DAAccTransMatching daMain = new DAAccTransMatching();
            try
            {
                blnResult = daMain.SaveDetails(boMain);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransMatching : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOAccTransMatching boMatching)
        {
            DataTable dtbResult = new DataTable();
            DAAccTransMatching daMatching = new DAAccTransMatching();

            int intSlNo = 1;

            try
            {
                dtbResult = daMatching.SearchDetails(boMatching);
                // Overwrites SlNumber with a running count in the table's row order, so the rows
                // get 1, 2, 3 and so on. If the returned table has no SlNumber column, the
                // assignment throws and the method returns null.
                dtbResult.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransMatching : ShowVoucherMatching", ex.Message);
                return null;
            }
        }

        public bool VoucherMappingStatus(long lngLedgerNumber)
        {
            bool blnResult = false;
            DAAccTransMatching daMatching = new DAAccTransMatching();

            try
            {
                blnResult = daMatching.VoucherMappingStatus(lngLedgerNumber);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLAccTransMatching : VoucherMappingStatus", ex.Message);
                return false;
            }
        }
    }
}
