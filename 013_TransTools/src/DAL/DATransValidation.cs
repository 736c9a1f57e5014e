using System;
using BasicTools.BOL;
using TransTools.BOL;

namespace TransTools.DAL
{
    /// <summary>
    /// Data checks made before a transaction is saved; the reason of a failure is left in objErr.
    /// </summary>
    public class DATransValidation
    {
        public BOError objErr = new BOError();

        /// <summary>
        /// A new transaction's number must not stand already for its series and year.
        /// </summary>
        public bool CheckNumberDuplication(BOTransMaster boTrans)
        {
            bool blnDone = false;
            DATransHead daTrans = new DATransHead();
            try
            {
                blnDone = daTrans.CheckTransNumber(boTrans);
                objErr = daTrans.objErr;
                return blnDone;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)enumErrors.eNormal, "DATransValidation : CheckNumberDuplication", Ex.Message);
                return false;
            }
        }
    }
}
