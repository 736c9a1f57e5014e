/*
 * Handles saving, searching, loading and deleting contact postponement transactions through
 * DATransContactPostpone, and reports problems through the inherited objErr. A save runs
 * SaveValidation first, which requires a ledger. A delete runs the shared transaction delete
 * validation first. After each delegated call the other layer's error object replaces this one's,
 * so callers read objErr after every call.
 */
using System;
using System.Data;
using TransTools.BLL;
using TransTools.BOL;

namespace Accounts.BLL
{
    public class BLTransContactPostpone : TransTools.BLL.BLTransHead
    {
        /// <summary>
        /// Returns false without calling the data layer when validation fails, and the validation
        /// warning stays in objErr.
        /// </summary>
        public bool SaveDetails(Accounts.BOL.BOTransContactPostpone boMain)
        {
            bool blnReply = false;
            Accounts.DAL.DATransContactPostpone daMain = new Accounts.DAL.DATransContactPostpone();

            try
            {
                if (SaveValidation(boMain))
                {
                    blnReply = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;
                }
                return blnReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransContactPostpone : SaveDetails", ErrorMsg.Message);
                return false;
            }
        }

        /// <summary>
        /// Overrides the base search and returns the data layer's table, or null after recording an
        /// exception.
        /// </summary>
        public override System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            System.Data.DataTable dtbReply = new System.Data.DataTable();
            Accounts.DAL.DATransContactPostpone daMain = new Accounts.DAL.DATransContactPostpone();

            try
            {
                dtbReply = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;
                return dtbReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransContactPostpone : SearchDetails", ErrorMsg.Message);
                return null;
            }
        }

        /// <summary>
        /// On an exception it records the error and returns null rather than an empty object.
        /// </summary>
        public Accounts.BOL.BOTransContactPostpone FindDetails(long lngKeyNumber)
        {
            Accounts.BOL.BOTransContactPostpone boReply = new Accounts.BOL.BOTransContactPostpone();
            Accounts.DAL.DATransContactPostpone daMain = new Accounts.DAL.DATransContactPostpone();

            try
            {
                boReply = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;
                return boReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransContactPostpone : FindDetails", ErrorMsg.Message);
                return null;
            }
        }

        private bool SaveValidation(Accounts.BOL.BOTransContactPostpone boMain)
        {
            bool blnReply = true;
            try
            {
                // A ledger number of 0 means no customer was chosen. It is reported with the
                // Warning error type instead of the -1 used for exceptions.
                if (boMain.LedgerNumber == 0)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.BOGlobal.ErrorType.Warning, "SaveValidation", "Customer can not be blank");
                    return false;
                }
                return blnReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransContactPostpone : SaveValidation", ErrorMsg.Message);
                return false;
            }
        }

        public bool DeleteDetails(Accounts.BOL.BOTransContactPostpone boMain)
        {
            bool blnReply = true;
            Accounts.DAL.DATransContactPostpone daMain = new Accounts.DAL.DATransContactPostpone();
            BLTransValidation objTrValidation = new BLTransValidation();

            try
            {
                // The row is removed by its TransHeadNumber only after the whole record passes
                // delete validation.
                if (objTrValidation.DeleteValidation(boMain))
                {
                    blnReply = daMain.DeleteDetails(boMain.TransHeadNumber);
                    // In both branches the error state is taken from BLTransValidation's objErr,
                    // not from the data layer's.
                    objErr = BLTransValidation.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnReply = false;
                }
                return blnReply;
            }
            catch (System.Exception ErrorMsg)
            {
                objErr.SetError(-1, "BLTransContactPostpone : DeleteDetails", ErrorMsg.Message);
                return false;
            }
        }
    }
}
