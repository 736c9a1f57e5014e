using System;
using System.Data;
using TransTools.BOL;
using TransTools.DAL;

namespace TransTools.BLL
{
    public class BLTransHead
    {
        //Error handler
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Save details to the given reference 
        /// Modules has to pass value for this
        /// Use this method to update all tables using ID references
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns>Returns true if save was success otherwise false</returns>
        public virtual bool SaveDetails(BOTransHead boMain)
        {
            return true;
        }

        /// <summary>
        /// To search the transaction details
        /// </summary>
        /// <param name="boSearch"></param>
        /// <returns></returns>
        public virtual DataTable SearchDetails(BOTransSearch boSearch)
        {
            return new DataTable();
        }

        /// <summary>
        /// List details for master file
        /// </summary>
        /// <returns>DataTable</returns>
        public virtual DataTable ListDetailsMaster()
        {
            return new DataTable();
        }

        /// <summary>
        /// Delete a selected record from database
        /// </summary>
        /// <param name="boMain">Details of the selected record</param>
        /// <returns>Returns true for success or else false</returns>
        public virtual bool DeleteDetails(BOTransHead boMain)
        {
            return true;
        }

        /// <summary>
        /// Confirmation message before deleting the record
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public virtual string DeleteConfirmation(BOTransHead boMain)
        {
            try
            {
                //First confirmation message
                string strMessage = "";
                // DelConfirmation acts as a step counter on the caller's object: 0 gives the first
                // prompt, 1 gives the final warning, and 2 or more returns an empty string, which
                // the caller can read as both prompts having been shown. Resetting it to 0
                // restarts the sequence.
                if (boMain.DelConfirmation == 0)
                {
                    strMessage = "Are you sure to delete the selected transaction?";
                    // Incremented here so the next call on the same object moves to the second
                    // message; reusing the object without a reset skips straight to the empty
                    // result.
                    boMain.DelConfirmation++;
                }
                else if (boMain.DelConfirmation == 1)
                {
                    strMessage = "Deleting a transaction will permanently removed if from database."
                        + "\nYou can not UNDO this action, sure to delete this transaction?";
                    boMain.DelConfirmation++;
                }

                return strMessage;
            }
            catch (Exception ExceptionObj)
            {
                // An exception, for example from a null boMain, also yields an empty string, so
                // the caller must check objErr to tell failure from a finished confirmation.
                objErr.SetError(-1, ExceptionObj.Message, "BLTransHead : DeleteConfirmation");
                return "";
            }
        }

        /// <summary>
        /// Confirmation message while cancelling a transaction
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public virtual string CancelConfirmation(BOTransHead boMain)
        {
            try
            {
                //First confirmation message
                string strMessage = "";
                // Same three-state counter as DeleteConfirmation but on CancelConfirmation: 0 and
                // 1 give the two prompts, any later call returns an empty string.
                if (boMain.CancelConfirmation == 0)
                {
                    strMessage = "Are you sure to Cancel the selected transaction?";
                    boMain.CancelConfirmation++;
                }
                else if (boMain.CancelConfirmation == 1)
                {
                    strMessage = "Cancelling a transaction will permanently removed"
                        + " its values from Stock and Accounts." 
                        + "\nYou can not UNDO this action, sure to cancel this transaction?";
                    boMain.CancelConfirmation++;
                }

                return strMessage;
            }
            catch (Exception ExceptionObj)
            {
                // As with delete, an empty string here means an error, recorded in objErr, rather
                // than a completed sequence.
                objErr.SetError(-1, ExceptionObj.Message, "BLTransHead : CancelConfirmation");
                return "";
            }
        }


        /// <summary>
        /// Validates the details before saving
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public bool SaveValidation(BOTransHead boMain)
        {
            bool blnFlag = false;
            try
            {
                // Both edit and new modes currently accept, so this returns false only when an
                // exception is raised.
                if (boMain.EditMode)
                {
                    blnFlag = true;
                }
                else
                {
                    blnFlag = true;
                }

                return blnFlag;
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : SaveValidation");
               return false;
            }
        }

        /// <summary>
        /// Returns the next transaction number for the selected transaction type
        /// </summary>
        /// <param name="boMain">Main business object</param>
        /// <returns>Transaction No</returns>
        public long NextTransNumber(BOTransMaster boMain)
        {
            DATransHead objMain = new DATransHead();
            try
            {                
                // A return of 0 means the data layer threw and the message is in objErr; callers
                // should treat 0 as no number rather than a real transaction number.
                return objMain.NextTransNumber(boMain);
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : NextTransNumber");
                return 0;
            }
        }

        /// <summary>
        /// Updates the transaction number for the series selected
        /// </summary>
        /// <param name="boMain">Transaction business object</param>
        /// <returns>True or False</returns>
        public bool UpdateTransNumber(BOTransMaster boMain)
        {
            DATransHead objMain = new DATransHead();
            try
            {
                return objMain.UpdateTransNumber(boMain);
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : UpdateTransNumber");
                return false;
            }
        }

        /// <summary>
        /// To retrieve the next key number of a transaction
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public long NextKeyNumber(BOTransHead boMain)
        {
            DATransHead objMain = new DATransHead();
            try
            {
                // Returns 0 on failure, with the error recorded in objErr.
                return objMain.NextKeyNumber(boMain);
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : NextTransNumber");
                return 0;
            }
        }

        /// <summary>
        /// Returns the last transaction No
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public long LastTransNumber(BOTransHead boMain)
        {
            DATransHead objMain = new DATransHead();
            try
            {
                // Returns 0 on failure, with the error recorded in objErr.
                return objMain.LastTransNumber(boMain);
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : NextTransNumber");
                return 0;
            }
        }

        /// <summary>
        /// Returns the key number/ID number to the given tran Number
        /// </summary>
        /// <param name="boMain"></param>
        /// <returns></returns>
        public long FindKeyNumber(BOTransHead boMain)
        {
            DATransHead objMain = new DATransHead();
            try
            {
                // Returns 0 when the data layer throws, so 0 cannot be told apart from a key that
                // was not found without checking objErr.
                return objMain.FindKeyNumber(boMain);
            }
            catch (Exception ex)
            {
                //Set error object values
                objErr.SetError(-1, ex.Message, "BLTransHead : FindKeyNumber");
                return 0;
            }
        }

        /// <summary>
        /// Validates privelges
        /// </summary>
        /// <param name="strPrivilege"></param>
        /// <param name="blnEditMode"></param>
        /// <returns></returns>
        public bool PrivilegeValidation(string strPrivilege, bool blnEditMode)
        {
            bool blnFlag = false;
            try
            {
                // Edit mode checks the Editing privilege and new entry checks Adding, so one call
                // covers both save paths.
                if (blnEditMode)
                {
                    blnFlag = this.PrivilegeValidation(strPrivilege,
                        BasicTools.BOL.ePrivileges.Edit);
                }
                else
                {
                    blnFlag = this.PrivilegeValidation(strPrivilege,
                        BasicTools.BOL.ePrivileges.Add);
                }
                return blnFlag;
            }
            catch (Exception)
            {
                
                // An exception here is not recorded in objErr, unlike the overload below.
                return false;
            }
        }

        //User privilege constants
        public bool PrivilegeValidation(string strUserPrivilege,
            BasicTools.BOL.ePrivileges ePrivilege)
        {
            // This overload records its result in objErr, so callers can show that message when it
            // returns false.
            bool blnFlag = false;
            string strMsg1 = "";
            try
            {
                strMsg1 = "User privilege authentication failed";
                strMsg1 = strMsg1 + "\n" + "Request your administrator to grant privileges";
                
                // The error is set before the check and cleared only on success, so after a call
                // objErr holds the privilege failure message exactly when this returns false.
                blnFlag = BasicTools.BLL.BLUserPrivilege.PrivilegeValidation(strUserPrivilege, ePrivilege);

                objErr.SetError(1, "User Privileges - " 
                    + ePrivilege, strMsg1);
                if (blnFlag) { objErr.Clear(); }

                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "PrivilegeValidation" + ePrivilege, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates data tables while synchronizing between modules
        /// </summary>
        /// <param name="dtTransTables"></param>
        /// <returns></returns>
        public virtual DataTable SynchDataTransaction(DataTable dtTransTables)
        {
            return new DataTable();
        }

        /// <summary>
        /// Lists the config transaction type groups
        /// </summary>
        /// <returns></returns>
        public DataTable ListConfigTransGroups()
        {
            DATransHead dbTrans = new DATransHead();
            try
            {
                // Returns null on failure instead of an empty table, so callers must check for
                // null before binding; no error is recorded.
                return dbTrans.ListConfigTransGroups();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the config transaction type
        /// </summary>
        /// <returns></returns>
        public DataTable ListConfigTransactions(byte bytTypeGroup = 0)
        {
            DATransHead dbTrans = new DATransHead();
            try
            {
                // The default group 0 is passed straight to the data layer; null is returned on
                // failure with no error recorded.
                return dbTrans.ListConfigTransactions(bytTypeGroup);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Method to get the next transaction number 
        /// and returns it, based on button press
        /// </summary>
        /// <param name="boMain"></param>
        /// <param name="blnNext"></param>
        /// <returns>Transaction No, or 0 on failure</returns>
        public long BrowseNextNumber(BOTransMaster boMain, bool blnNext)
        {
            long lngReturn = 0;
            DATransHead objCls = new DATransHead();
            
            try
            {
                // blnNext picks the browse direction; 0 is returned on failure and no error is
                // recorded.
                lngReturn = objCls.BrowseNextNumber(boMain, blnNext);
                return lngReturn;
            }
            catch (Exception)
            {                
                return 0;
            }
        }

        /// <summary>
        /// Saves/Updates details to t1608TransLockedTypes table
        /// </summary>
        /// <returns></returns>
        public bool SaveTransLockDetails(BOTransHead boHead)
        {
            bool blnFlag = false;
            DATransHead objCls = new DATransHead();
            try
            {
                // A transaction type is required before any lock mode is checked.
                if (boHead.TransTypeNumber == 0)
                {
                    objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify the transaction type to lock");
                    return false;
                }
                // Mode 1 needs a non-zero day count and mode 2 needs a lock date; any other mode
                // value goes to the save without further checks.
                if (boHead.TransTypeLocked == 1)//Locked by days
                {
                    if (boHead.TransTypeLockDays == 0)
                    {
                        objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify lock days to lock a transaction");
                        return false;
                    }
                }
                else if (boHead.TransTypeLocked == 2)//Locked by date
                {
                    // The missing date is tested against the literal text "null", not a null
                    // reference, so the form is expected to fill this field with that string when
                    // no date is chosen.
                    if (boHead.TransTypeLockDate == "null")
                    {
                        objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify lock by date to lock a transaction");
                        return false;
                    }
                }
               
                // Exceptions from the save return false without setting objErr, so only the
                // validation failures above carry a message.
                blnFlag = objCls.SaveTransLockDetails(boHead);
                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves/Updates details to t1609TransUnlocking table
        /// </summary>
        /// <returns></returns>
        public bool SaveUnlockTransaction(BOTransHead boHead)
        {
            bool blnFlag = false;
            DATransHead objCls = new DATransHead();
            try
            {
                // Type, series and transaction number must all be non-zero, checked in that order
                // so the first missing one is reported. The error source reads
                // SaveTransLockDetails here as well.
                if (boHead.TransTypeNumber == 0)
                {
                    objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify the transaction type to lock");
                    return false;
                }
                if (boHead.SeriesNumber == 0)
                {
                    objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify the series to unlock transaction");
                    return false;
                }
                if (boHead.TransactionNumber == 0)
                {
                    objErr.SetError(-1, "SaveTransLockDetails",
                        "Please specify the transaction number to unlock");
                    return false;
                }

                // Exceptions return false with no message in objErr.
                blnFlag = objCls.SaveUnlockTransaction(boHead);
                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Search transaction lock details from t1608TransLockedTypes
        /// </summary>
        /// <returns></returns>
        public bool SearchTransLockDetails(BOTransHead boHead)
        {
            bool blnFlag = false;
            DATransHead objCls = new DATransHead();
            try
            {
                // The result of the search is a flag only; any found values go back through
                // boHead, and an exception returns false.
                blnFlag = objCls.SearchTransLockDetails(boHead);
                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Search unlock details from t1609TransUnlocking
        /// </summary>
        /// <returns></returns>
        public bool SearchUnlockTransaction(BOTransHead boHead)
        {
            bool blnFlag = false;
            DATransHead objCls = new DATransHead();
            try
            {
                // Found values go back through boHead; an exception returns false with no error
                // recorded.
                blnFlag = objCls.SearchUnlockTransaction(boHead);
                return blnFlag;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
    
}
