/*
 * Saves and deletes attendance rows for a day and lists employee ledgers for a day, delegating
 * each call to the attendance data-access class. The data layer's error object is exposed through
 * the public objErr field.
 */
using System;
using System.Data;
using System.Linq;


namespace Accounts.BLL
{
    public class BLTransMarkAttendance 
    {
        #region Function SaveDetails

        /// <summary>
        /// The day is passed as a long together with the table, and both the result and objErr come
        /// from the data layer.
        /// </summary>
        public bool SaveDetails(DataTable dtAttendance,long lngAttDate)
        {
            bool blnReturn = false;
            Accounts.DAL.DATransMarkAttendance daMain = new Accounts.DAL.DATransMarkAttendance();
            

            try
            {
                    // The day's rows are replaced in one transaction, so a save that fails keeps
                    // the attendance saved before.
                    DataAccess.BLL.BLDataAccess.BeginTransaction();
                    blnReturn = daMain.SaveDetails(dtAttendance,lngAttDate); objErr = daMain.objErr;
                    DataAccess.BLL.BLDataAccess.EndTransaction(blnReturn);
                                      

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region Function DeleteDetails

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnReturn = true;
            Accounts.DAL.DATransMarkAttendance daMain = new Accounts.DAL.DATransMarkAttendance();
                     

            try
            {
                blnReturn = daMain.DeleteDetails(lngKeyNumber);
                objErr = daMain.objErr;
             
                return blnReturn;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransMarkAttendance : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Starts as a new error object and is replaced by the data layer's after each call that
        /// reaches it, so read it straight after the call it belongs to.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public DataTable ListEmployeeLedgers(long lngAttDate)
        {
            DataTable dtMain = new DataTable();
            Accounts.DAL.DATransMarkAttendance daMain = new Accounts.DAL.DATransMarkAttendance();
            int intSlNo = 1;
            try
            {
                dtMain = daMain.ListEmployeeLedgers(lngAttDate);
                // Rows are numbered 1, 2, 3 and so on into SlNumber in the order returned; a
                // missing SlNumber column gives null with an error.
                dtMain.Select().ToList().ForEach(rw => { rw["SlNumber"] = intSlNo++; });

                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListEmployeeLedgers", ex.Message);
                return null;
            }
        }

    }
}
