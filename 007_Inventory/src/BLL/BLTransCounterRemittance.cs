/*
 * Business logic for counter remittances: saving, searching, loading and deleting a remittance
 * through DATransCounterRemittance, plus a cash remittance figure for the dates in a report
 * request. Saving is gated by SaveValidation. It checks the logged-in user's password and the
 * receiving user's authentication key through BLMstrUsers, and records the receiving user number
 * on the remittance before the data layer writes it. Data calls replace objErr with the data
 * object's error, and exceptions become an ErrorTotal entry returned as false, null or 0.
 */
using System;
using System.Data;

using TransTools.BOL;
using TransTools.BLL;

using Inventory.BOL;
using Inventory.DAL;
using MasterTools.BOL;
using MasterTools.BLL;

using GeneralTools.BOL;
using GeneralTools.BLL;
using BOReportDate = GeneralTools.BOL.BOReportDate;

namespace Inventory.BLL
{
    public class BLTransCounterRemittance : BLTransHead
    {
        #region Save functions

        /// <summary>
        /// Nothing is written unless SaveValidation passes. When it fails, its error is left in
        /// objErr and false is returned.
        /// </summary>
        public bool SaveDetails(BOTransCounterRemittance boMain)
        {
            bool blnSave = false;           
            
            DATransCounterRemittance daMain = new DATransCounterRemittance();         
            
            try
            {
                if (SaveValidation(boMain))
                {
                    blnSave = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;                    
                }           

                return blnSave;
            }
            catch (Exception e)
            {                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : SaveDetails", e.Message);
                return false;
            }
        }
        #endregion Save functions

        #region Fill functions

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbSearch = new DataTable();
            DATransCounterRemittance daMain = new DATransCounterRemittance();

            try
            {

                dtbSearch = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;

                return dtbSearch;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : SearchDetails", e.Message);
                return null;
            }
        }

        public BOTransCounterRemittance FindDetails(long lngKeyNumber)
        {
            BOTransCounterRemittance boMain = new BOTransCounterRemittance();                        

            DATransCounterRemittance daMain = new DATransCounterRemittance();

            try
            {
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;             

                return boMain;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : FindDetails", e.Message);
                return null;
            }
		}

        #endregion Fill functions

        #region Validation function

        /// <summary>
        /// Field checks come first and stop at the first gap: user password, then authentication
        /// string, then amount. Only an exact zero amount is rejected. Next the password is checked
        /// for the user in BOGlobal's UserNumber and UserName. Only if it matches is the
        /// authentication key checked, using the same BOMstrUsers object. Example: an empty
        /// password fails with the first message even when every other field is filled.
        /// </summary>
        private bool SaveValidation(BOTransCounterRemittance boMain)
        {
            bool blnSave = true;                     

            try
            {
                if (string.IsNullOrEmpty(boMain.UserPassword)) { objErr.SetError(BasicTools.BOL.BOGlobal.UserException, "SaveValidation", "Please enter the Logged user password"); return false; }
                if (string.IsNullOrEmpty(boMain.UserAuthString)) { objErr.SetError(BasicTools.BOL.BOGlobal.FieldException, "SaveValidation", "Please enter the receiving user authentication key"); return false; }
                if (boMain.TransactionAmount == 0) { objErr.SetError(BasicTools.BOL.BOGlobal.UserException, "SaveValidation", "Please enter the remittance amount"); return false; }

                BOMstrUsers boUser = new BOMstrUsers();                
                BLMstrUsers blUser = new BLMstrUsers();

                boUser.Number = BasicTools.BOL.BOGlobal.UserNumber;
                boUser.Name = BasicTools.BOL.BOGlobal.UserName;
                boUser.UserPassword = boMain.UserPassword;

                blnSave = blUser.ValidateLoginUser(boUser);

                if (blnSave)
                {
                    // UserNumberReceived is read from boUser after AuthenticateLoginUser returns,
                    // so it holds whatever number that object carries at that point. It is set
                    // whether or not the authentication succeeded.
                    boUser.KeyAuthentication = boMain.UserAuthString;
                    blnSave = blUser.AuthenticateLoginUser(boUser);

                    boMain.UserNumberReceived = Convert.ToInt32(boUser.Number);
                }
                else 
                {
                    // The user error is a static field on BLMstrUsers, and it is copied here only
                    // when the password check fails.
                    objErr = BLMstrUsers.objErr;
                }
                
                return blnSave;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : SaveValidation", e.Message);
                return false;
            }
        }

        #endregion Validation function

        #region Delete functions

        /// <summary>
        /// Once BLTransValidation.DeleteValidation passes, only TransHeadNumber reaches the data
        /// layer. Otherwise the validator's static error is copied and false is returned.
        /// </summary>
        public bool DeleteDetails(BOTransCounterRemittance boMain)
        {
            bool blnErase = true;

            DATransCounterRemittance daCollection = new DATransCounterRemittance();            
            BLTransValidation blValidation = new BLTransValidation();
            
            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    blnErase = daCollection.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daCollection.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnErase = false;
                }           

                return blnErase;                
            }
            catch (Exception e)
            {                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : DeleteDetails", e.Message);
                return false;
            }
        }      
  
        #endregion Delete functions


        #region Print Functions

        /// <summary>
        /// Returns the data layer's figure for the report dates, or 0 when an exception escapes.
        /// Unlike the other methods here, it does not copy objErr from the data object after a
        /// successful call.
        /// </summary>
        public double ShowCashRemittance(BOReportDate boRptBasic)
        {

            double dblOpening = 0;
            DATransCounterRemittance daMain = new DATransCounterRemittance();
            
            try
            {
                dblOpening = daMain.ShowCashRemittance(boRptBasic);                      
             
                return dblOpening;
            }
            catch (Exception e)
            {                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCounterRemittance : ShowCashRemittance", e.Message);
                return 0;
            }
            
        }
 
        #endregion Print Functions
    }
}
