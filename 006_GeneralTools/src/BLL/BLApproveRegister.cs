/*
 * Validates the approval terms of a registration request and stores, finds or deletes them through
 * DAApproveRegister. Saving is gated on DecryptActivationService, which asks a new
 * BLPermitDecryption whether the current machine passes its service-machine check. Validation
 * failures set objErr and return a failure value. Data-layer calls replace objErr with the data
 * layer's error object. Exceptions are caught and recorded, never rethrown.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLApproveRegister
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Zero trial days, price or annual charges count as blank, and checking stops at the first
        /// such field. Example: AppTrialDays 30 with ProductNetPrice 0 returns false with the price
        /// message and no machine check.
        /// </summary>
        public Boolean SaveDetails(BOApproveRegister boApprove)
        {
            Boolean flgResult = false;
            try
            {
                if (boApprove.AppTrialDays == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Trial days can not be blank");
                    return false;
                }
                if (boApprove.ProductNetPrice == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Product Price can not be blank");
                    return false;
                }
                if (boApprove.AnnualCharges == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Product Annual Charges can not be blank");
                    return false;
                }
                // The machine check follows field validation, so the data layer is reached only
                // for complete details on an authorised machine.
                flgResult = this.DecryptActivationService();
                if (flgResult)
                {
                    DAApproveRegister doApprove = new DAApproveRegister();
                    flgResult = doApprove.SaveDetails(boApprove);
                    objErr = doApprove.objErr;
                }
                else
                {
                    // This failure is recorded with the validation source, while
                    // BLActivateRegister records the same message as a logic error.
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "This machine is NOT autherised to approve the request");
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when an exception is caught; objErr tells that case apart from a real 0
        /// result.
        /// </summary>
        public Int64 SearchDetails(Int64 lngCustNumber)
        {
            Int64 intCustNumber = 0;
            try
            {
                DAApproveRegister doApprove = new DAApproveRegister();
                intCustNumber = doApprove.SearchDetails(lngCustNumber);
                objErr = doApprove.objErr;
                return intCustNumber;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : SearchDetails", e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the data layer's record, or null when an exception is caught.
        /// </summary>
        public BOApproveRegister FindDetails(Int64 lngRequestNumber)
        {
            try
            {
                BOApproveRegister boApprove;
                DAApproveRegister doApprove = new DAApproveRegister();
                boApprove = doApprove.FindDetails(lngRequestNumber);
                objErr = doApprove.objErr;
                return boApprove;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : FindDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// The check reads the processor serial from BOGlobal, so BOGlobal.ProcessorSerial must
        /// already hold this machine's serial; DecryptActivationKeys is one place that stores it.
        /// </summary>
        public Boolean DecryptActivationService()
        {
            Boolean flgResult = false;
            try
            {
                BLPermitDecryption blDecrypt = new BLPermitDecryption();
                flgResult = blDecrypt.ServiceMachineAutherization();
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : DecryptActivationService", e.Message);
                return false;
            }
        }

        /// <summary>
        /// A zero number is refused with a message and false. Any other number goes straight to the
        /// data layer with no further checks.
        /// </summary>
        public Boolean DeleteDetails(int intRequestNumber)
        {
            Boolean flgResult = false;
            try
            {
                if (intRequestNumber != 0)
                {
                    DAApproveRegister doApprove = new DAApproveRegister();
                    flgResult = doApprove.DeleteDetails(intRequestNumber);
                    objErr = doApprove.objErr;
                }
                else
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "DeleteDetails", "Registration Number NOT specified");
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : DeleteDetails", e.Message);
                return false;
            }
        }
    }
}
