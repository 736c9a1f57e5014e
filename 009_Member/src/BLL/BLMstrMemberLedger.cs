/*
 * Links a member to a ledger: it checks that both numbers are set, then saves, finds or deletes
 * through DAMstrMemberLedger. Errors go to a static objErr shared by every instance; after a save
 * or find it is replaced by the data layer's DAMaster.objErr, so later errors here land on that
 * object.
 */
using System;
using Member.BOL;
using Member.DAL;

namespace Member.BLL
{
    public class BLMstrMemberLedger
    {
        /// <summary>
        /// Static, so all instances and callers see the same error state.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public bool SaveDetails(BOMstrMemberLedger boMain)
        {
            bool blnResult = false;
            DAMstrMemberLedger daMain = new DAMstrMemberLedger();

            try
            {
                // If validation fails nothing is written and false is returned.
                if (SaveValidation(boMain))
                {
                    blnResult = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberLedger : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool FindDetails(BOMstrMemberLedger boMain)
        {
            bool blnResult = false;
            DAMstrMemberLedger daMain = new DAMstrMemberLedger();

            try
            {
                blnResult = daMain.FindDetails(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberLedger : FindDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes by key with no validation and without refreshing objErr from the data layer.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnResult = true;
            DAMstrMemberLedger daMain = new DAMstrMemberLedger();          

            try
            {
                blnResult = daMain.DeleteDetails(lngKeyNumber);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberLedger : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks the member and then the ledger, stopping at the first zero; MemberNumber 0 with
        /// LedgerNumber 0 reports only the member message.
        /// </summary>
        bool SaveValidation(BOMstrMemberLedger boMain)
        {
            bool blnResult = true;
           
            try
            {
                if (boMain.MemberNumber == 0)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_INPUTDATA, "SaveValidation", "Member can not be blank");
                    return false;
                }

                if (boMain.LedgerNumber == 0)
                {
                    objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_INPUTDATA, "SaveValidation", "Ledger can not be blank");
                    return false;
                }

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberLedger : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
