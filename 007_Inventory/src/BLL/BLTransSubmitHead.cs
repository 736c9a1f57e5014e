/*
 * Saves, searches, loads, deletes and prints submit transactions by driving DATransSubmitHead and
 * DATransSubmitDetails; BLTransSubmitDetails loads only the detail rows. After each data-layer
 * call the inherited objErr is replaced by that object's error, so it reflects the last step that
 * ran. Saving writes the head and then the details inside one BLDataAccess transaction, while
 * deleting removes the details first and then the head. Failures caught here are recorded on
 * objErr and returned as false or null.
 */
using BasicTools.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.BLL
{
    public class BLTransSubmitHead : BLTransHead
    {
        public bool SaveDetails(BOL.BOTransSubmitHead boMain)
        {
            bool blnReturn;

            blnReturn = false;
            DAL.DATransSubmitHead mobjDAHead;
            Inventory.DAL.DATransSubmitDetails objDADetls;
            mobjDAHead = new Inventory.DAL.DATransSubmitHead();
            objDADetls = new Inventory.DAL.DATransSubmitDetails();

            try
            {
                // If validation fails, no transaction is begun and false is returned.
                if (SaveValidation(boMain))
                {
                    DataAccess.BLL.BLDataAccess.BeginTransaction();
                    blnReturn = mobjDAHead.SaveDetails(boMain);
                    objErr = mobjDAHead.objErr;

                    if (blnReturn)
                    {
                        // Every detail takes the head's number and edit mode after the head save,
                        // so the number on boMain at that point is the one the detail rows are
                        // saved under.
                        boMain.TransDetails.ToList().ForEach(c => c.TransHeadNumber = boMain.TransHeadNumber);
                        boMain.TransDetails.ToList().ForEach(c => c.EditMode = boMain.EditMode);
                        // If the detail save fails the head and the details deleted by an edit are
                        // rolled back with the transaction.
                        blnReturn = objDADetls.SaveDetails(boMain.TransDetails);
                        objErr = objDADetls.objErr;
                    }
                    // The transaction is closed with the combined result, which is true only when
                    // both the head and the details were saved.
                    DataAccess.BLL.BLDataAccess.EndTransaction(blnReturn);
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : SaveDetails", ex.Message);
                // An exception thrown after BeginTransaction would otherwise leave the transaction
                // open, so it is ended here with a failed result.
                DataAccess.BLL.BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbLoad = new DataTable();
            DAL.DATransSubmitHead mobjHead = new DAL.DATransSubmitHead();
            try
            {
                dtbLoad = mobjHead.SearchDetails(boSearch);
                objErr = mobjHead.objErr;
                return dtbLoad;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : SearchDetails", ex.Message);
                return null;
            }

        }
        public Inventory.BOL.BOTransSubmitHead FindDetails(long lngKeyNumber)
        {
            Inventory.BOL.BOTransSubmitHead boHead = new BOL.BOTransSubmitHead();
            Inventory.DAL.DATransSubmitHead mobjHead = new DAL.DATransSubmitHead();

            try
            {
                boHead = mobjHead.FindDetails(lngKeyNumber);
                objErr = mobjHead.objErr;
                return boHead;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns true for any input, and SaveDetails uses that result to decide whether to open
        /// the transaction.
        /// </summary>
        bool SaveValidation(BOL.BOTransSubmitHead boMain)
        {
            bool blnReturn = true;

            try
            {
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : SaveValidation", ex.Message);
                return false;
            }
        }
        public bool DeleteDetails(BOL.BOTransSubmitHead boMain)
        {
            bool blnReturn = true;
            DAL.DATransSubmitHead objDAHead = new DAL.DATransSubmitHead();
            Inventory.DAL.DATransSubmitDetails objDADetls = new DAL.DATransSubmitDetails();
            BLTransValidation objValid = new BLTransValidation();

            try
            {
                // BLTransValidation gates the deletion. When it refuses, its error, read through
                // the type name rather than an instance, is copied into objErr.
                if (objValid.DeleteValidation(boMain))
                {
                    // Details go first, and the head is deleted only if that step succeeded, so a
                    // failed detail delete leaves the head in place.
                    blnReturn = objDADetls.DeleteDetails(boMain.TransHeadNumber);
                    objErr = objDADetls.objErr;
                    if (blnReturn)
                    {
                        blnReturn = objDAHead.DeleteDetails(boMain.TransHeadNumber);
                        objErr = objDAHead.objErr;
                    }
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnReturn = false;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : DeleteDetails", ex.Message);
                return false;
            }
        }
        public BOL.PrintCounterSubmit PrintDetails(long lngKeyNumber)
        {
            BOL.PrintCounterSubmit Print = new BOL.PrintCounterSubmit();
            Inventory.DAL.DATransSubmitHead objDA = new DAL.DATransSubmitHead();
            try
            {
                Print.SubmitHead = objDA.SeekDetails(lngKeyNumber);
                Inventory.DAL.DATransSubmitDetails objDADetls = new DAL.DATransSubmitDetails();
                Print.SubmitDetails = objDADetls.SeekDetails(lngKeyNumber);

                // objErr is read from the DAL instances that made the calls above, the head's first.
                objErr = objDA.objErr;
                // ErrorNumber 0 counts as no error, so a head error is kept, and only a clean head
                // lets the details' error through.
                if (objErr.ErrorNumber == 0) objErr = objDADetls.objErr;
                return Print;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitHead : PrintDetails", ex.Message);
                return null;
            }
        }
    }
    /// <summary>
    /// Loads the detail rows of one submit transaction through DATransSubmitDetails and copies that
    /// object's error into objErr.
    /// </summary>
    public class BLTransSubmitDetails : BLTransDetails
    {
        public List<BOL.BOTransSubmitDetails> FindDetails(long lngKeyNumber)
        {
            List<BOL.BOTransSubmitDetails> boDetls = new List<BOL.BOTransSubmitDetails>();
            Inventory.DAL.DATransSubmitDetails mobjDetls = new DAL.DATransSubmitDetails();

            try
            {
                boDetls = mobjDetls.FindDetails(lngKeyNumber);
                objErr = mobjDetls.objErr;
                return boDetls;
            }
            catch (Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLTransSubmitDetails : FindDetails", ex.Message);
                return null;
            }
        }
    }
}
