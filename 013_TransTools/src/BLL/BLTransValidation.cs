/*
 * Validates a transaction header before a save or delete and reports why a check failed through
 * one static BOError shared by every instance. SaveValidate checks the privilege first (Edit or
 * Add, chosen by edit mode). It then rejects a zero transaction type, series, year or transaction
 * number, and finally checks that the date lies inside the global financial year. DeleteValidation
 * checks the Delete privilege and that a saved record is loaded. CheckNumberDuplication passes the
 * header to the data layer and takes over that layer's error object, so callers read objErr after
 * a false result to learn the reason.
 */
using System;

using BasicTools.BLL;

using TransTools.BOL;
using TransTools.DAL;

namespace TransTools.BLL
{
    public class BLTransValidation
    {
        /// <summary>
        /// Static, so the instance methods and the static date check all write to the same error
        /// object, and each new error overwrites the last.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// These are the validations applied on saving transaction
        /// Ex. Fiscal year check , Privilege check
        /// </summary>
        /// <param name="boTrHead"></param>
        /// <returns></returns>
        public bool SaveValidate(BOTransMaster boTrHead)
        {
            bool blnFlag = false;
            string strDate = "";

            try
            {
                //- User Privilege
                blnFlag = PrivilegeValidation(boTrHead.PrivilegeValue, boTrHead.EditMode);
                // The privilege overload has already filled objErr on failure, so returning here
                // keeps that message for the caller.
                if (blnFlag == false) { return false; }
                //---------

                if (boTrHead.TransTypeNumber == 0)
                {
                    // Validation stops at the first zero key field found, so only one message is
                    // reported per call.
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Transaction Type not specified");
                    return false;
                }

                if (boTrHead.SeriesNumber == 0)
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Series not specified");
                    return false;
                }

                if (boTrHead.YearNumber == 0)
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Financial Year not specified");
                    return false;
                }

                if (boTrHead.TransactionNumber == 0)
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Transaction Number can not be zero");
                    return false;
                }

                strDate = boTrHead.TransactionDate;

                // The date check runs last, so a date is judged only once every key field is
                // non-zero.
                blnFlag = CheckDateInFinancialYear(strDate);

                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "BLTransValidation : SaveValidate", ex.Message);
                return false;
            }
        }

        public static bool CheckDateInFinancialYear(string strTransDate)
        {
            try
            {
                // Single quotes are stripped so that a date already wrapped as SQL text can still
                // be parsed.
                strTransDate = strTransDate.Replace("'", "");

                if (BLCommon.CheckIsDate(strTransDate) == false)
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Invalid transaction date");
                    return false;
                }

                DateTime dtYearStart = BasicTools.BOL.BOGlobal.DateYearStart;
                // Start minus transaction date is positive when the date falls before the year
                // start. For example, one day before gives Days = 1 and fails, while the start day
                // itself gives 0 and passes. TimeSpan.Days counts whole days only, so a gap of
                // less than one day counts as zero.
                TimeSpan tsCompareDateStart = dtYearStart - Convert.ToDateTime(strTransDate);
                if (tsCompareDateStart.Days > 0) //Days less than zero is not an error
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Date is not with in the financial year");
                    return false;
                }

                // The start variable is reused for the year end. End minus date is negative only
                // when the date falls after the end; for example, one day after gives Days = -1
                // and fails.
                dtYearStart= BasicTools.BOL.BOGlobal.DateYearStop;
                tsCompareDateStart = dtYearStart - Convert.ToDateTime(strTransDate);
                if (tsCompareDateStart.Days < 0)  //Days greater than zero is not an error
                {
                    objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", "Date is not with in the financial year");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Parse or conversion failures are reported with error number 1, the same level as
                // a validation failure, unlike the -1 used in the other catch blocks.
                objErr.SetError((sbyte)1, "BLTransValidation : SaveValidate", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Transaction/Invoice numbers must be unique to each other
        /// </summary>
        /// <param name="boTranValid"></param>
        /// <returns></returns>
        public bool CheckNumberDuplication(BOTransMaster boTranValid)
        {
            bool blnFlag;
            DATransValidation daTransValid = new DATransValidation();

            try
            {
                blnFlag = daTransValid.CheckNumberDuplication(boTranValid);
                // The shared error object is replaced by the data layer's, so both the result and
                // its message come from that layer.
                objErr = daTransValid.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "BLTransValidation : CheckNumberDoubling", ex.Message);
                return false;
            }
        }

        public bool DeleteValidation(BOTransMaster boMstr)
        {
            bool blnFlag = false;
            DATransValidation daTransValid = new DATransValidation();

            try
            {
                //- User Privilege
                blnFlag = PrivilegeValidation(boMstr.PrivilegeValue, BasicTools.BOL.ePrivileges.Delete);
                if (blnFlag == false) { return false; }
                //---------

                if (boMstr.EditMode == false)
                {
                    // Deleting needs a record opened for editing; without edit mode no stored
                    // record is loaded to delete.
                    objErr.ErrorNumber = (sbyte)1;
                    objErr.ErrorMessage = boMstr.TransactionName + " not in edit mode.\nPlease find one desired " + boMstr.TransactionName + " to delete.";
                    return false;
                }

                if (boMstr.TransHeadNumber == 0)
                {
                    // A zero head number means no stored record key, so the delete would have no
                    // row to target.
                    objErr.ErrorNumber = (sbyte)1;
                    objErr.ErrorMessage = "Key field value is zero, please find to delete the " + boMstr.TransactionName;
                    return false;
                }

                // Error number 0 marks success for callers that inspect objErr rather than the
                // return value.
                objErr.ErrorNumber = (sbyte)0;

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "BLTransValidation : DeleteValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This function checks privileges for saving
        /// </summary>
        /// <param name="strPrivilege"></param>
        /// <param name="blnEditMode"></param>
        /// <returns> True/False </returns>
        public bool PrivilegeValidation(string strPrivilege, bool blnEditMode)
        {
            bool blnFlag = false;

            try
            {
                // Edit mode means an existing record is being changed, so the Edit privilege is
                // required; otherwise a new record needs Add.
                if (blnEditMode)
                {
                    blnFlag = PrivilegeValidation(strPrivilege, BasicTools.BOL.ePrivileges.Edit);
                }
                else
                {
                    blnFlag = PrivilegeValidation(strPrivilege, BasicTools.BOL.ePrivileges.Add);
                }
                return blnFlag;
            }
            catch (Exception)
            {
                // Any exception here denies the privilege without changing objErr.
                return false;
            }
        }

        /// <summary>
        /// This Function checks privilges of the user
        /// </summary>
        /// <param name="strUserPrivilege"></param>
        /// <param name="ePrivilege"></param>
        /// <returns> True/false </returns>
        public bool PrivilegeValidation(string strUserPrivilege, BasicTools.BOL.ePrivileges ePrivilege)
        {
            bool blnFlag = false;
            string strError = "";

            try
            {
                strError = "User privilege authentication failed";
                strError += "\nRequest your administrator to grant privileges";

                 blnFlag = BLUserPrivilege.PrivilegeValidation(strUserPrivilege, ePrivilege);
                // The failure message is set before the result is checked and cleared on success.
                // After this call, objErr therefore holds an error exactly when the check returned
                // false.
                objErr.SetError((sbyte)1, "User Privileges - " + ePrivilege, strError);

                 if (blnFlag)
                 {
                     //ON FLAG TRUE
                     objErr.Clear();
                 }
                 return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)-1, "PrivilegeValidation" + ePrivilege, ex.Message);
                return false;
            }
        }
    }
}
