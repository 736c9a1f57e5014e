/*
 * Extends member saving and loading with an extra details record handled by DAMstrMemberDetails.
 * Saving stores the base member through BLMstrMember first and writes the details only if that
 * succeeds; loading fills the base member and then the details into the same object.
 */
using System;
using Member.BOL;
using Member.DAL;

namespace Member.BLL
{
    public class BLMstrMemberDetails:BLMstrMember
    {
        public bool SaveDetails(BOMstrMemberDetails boMain)
        {
            bool blnResult = false;
            DAMstrMemberDetails daMain = new DAMstrMemberDetails();

            try
            {
                // A new BLMstrMember instance runs the base save, with its validation and
                // next-code update; boMain is passed as its base member type.
                blnResult = new BLMstrMember().SaveDetails(boMain);

                if (blnResult)
                {
                    blnResult = daMain.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberDetails : SaveDetails", ex.Message);
                return false;
            }
        }       

        public bool FindDetails(BOMstrMemberDetails boMain)
        {
            bool blnResult = false;
            DAMstrMemberDetails daMain = new DAMstrMemberDetails();

            try
            {
                // FindMemberDetails runs only when the base lookup succeeded, and its own result
                // does not change the returned value.
                blnResult = base.FindDetails(boMain);

                if (blnResult)
                {
                    daMain.FindMemberDetails(boMain);
                }
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.eErrors.ERR_GENERAL, "BLMstrMemberDetails : FindDetails", ex.Message);
                return false;
            }
        }
    }
}
