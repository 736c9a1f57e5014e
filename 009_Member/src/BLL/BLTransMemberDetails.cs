/*
 * Business-layer wrapper for member transaction details. Each public method creates a new
 * DATransMemberDetails, forwards the call to it and then copies that object's objErr, so callers
 * read the outcome from this object's objErr. Save runs SaveValidation first. Delete runs
 * BLTransValidation.DeleteValidation first and, when it fails, takes the static
 * BLTransValidation.objErr instead. Exceptions are caught and recorded with SetError(-1, ...), and
 * the method then returns false or null.
 */
using System.Collections.Generic;
using System.Data;
using TransTools.BLL;
using TransTools.BOL;
using Member.BOL;
using Member.DAL;

namespace Member.BLL
{
    public class BLTransMemberDetails : BLTransDetails
    {
        public bool SaveDetails(List<BOTransMemberDetails> boMain)
        {
            bool blnRETVAL = false;
            DATransMemberDetails daTrans = new DATransMemberDetails();
            try
            {
                // When validation fails nothing is saved, blnRETVAL stays false and objErr is not
                // replaced.
                if (SaveValidation(boMain))
                {
                    blnRETVAL = daTrans.SaveDetails(boMain);
                    // objErr is replaced by the data layer's error object only after a save was
                    // attempted.
                    objErr = daTrans.objErr;
                }
                return blnRETVAL;
            }
            catch (global::System.Exception ex)
            {
                objErr.SetError(-1, "BLTransMemberDetails : SaveDetails", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the data layer's table on success; on an exception it returns null rather than
        /// an empty table, so callers must check for null.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtRETVAL = new DataTable();
            DATransMemberDetails daTrans = new DATransMemberDetails();
            try
            {
                dtRETVAL = daTrans.SearchDetails(boSearch);
                objErr = daTrans.objErr;
                return dtRETVAL;
            }
            catch (global::System.Exception ex)
            {
                objErr.SetError(-1, "BLTransMemberDetails : SearchDetails", ex.Message);
                return null;
            }
        }
        public List<BOTransMemberDetails> FindDetails(long lngKeyNumber)
        {
            List<BOTransMemberDetails> oRETBO = new List<BOTransMemberDetails>();
            DATransMemberDetails daTrans = new DATransMemberDetails();
            try
            {
                // The data layer's list replaces the empty list created above; on an exception the
                // method returns null.
                oRETBO = daTrans.FindDetails(lngKeyNumber);
                objErr = daTrans.objErr;
                return oRETBO;
            }
            catch (global::System.Exception ex)
            {
                objErr.SetError(-1, "BLTransMemberDetails : FindDetails", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Validate before save
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns>True or False</returns>
        private bool SaveValidation(List<BOTransMemberDetails> boMain)
        {
            // As written, this returns true for any list, including a null or empty one.
            bool blnRETVAL = true;
            try
            {
                return blnRETVAL;
            }
            catch (global::System.Exception ex)
            {
                objErr.SetError(-1, "BLTransMemberDetails : SaveValidation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Delete Details
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool DeleteDetails(BOTransMemberDetails boMain)
        {
            bool blnRESULT = true;
            DATransMemberDetails daTrans = new DATransMemberDetails();
            BLTransValidation Validation = new BLTransValidation();
            try
            {
                // Validation receives the whole object, but the delete itself uses only
                // TransHeadNumber.
                if (Validation.DeleteValidation(boMain))
                {
                    blnRESULT = daTrans.DeleteDetails(boMain.TransHeadNumber);
                    // The error state is taken from the data layer.
                    objErr = daTrans.objErr;
                }
                else
                {

                    // The error comes from the static objErr on BLTransValidation, not from the
                    // Validation instance.
                    objErr = BLTransValidation.objErr;
                    blnRESULT = false;
                }

                return blnRESULT;
            }
            catch (global::System.Exception ex)
            {
                objErr.SetError(-1, "BLTransMemberDetails : DeleteDetails", ex.Message);
                return false;
            }
        }


    }
}
