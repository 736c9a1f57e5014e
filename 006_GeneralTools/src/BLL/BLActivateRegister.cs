/*
 * Validates and stores the activation record for a licensed customer, and finds or removes such
 * records, passing all storage to DAActivateRegister. A save reaches the data layer only after the
 * field checks pass and BLCreateLicense confirms the current machine through its
 * development-machine check. Problems are reported through objErr and not thrown. After each
 * data-layer call objErr is replaced by that layer's error object. Exceptions are caught and
 * recorded with the class and method as the source.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLActivateRegister
    {
        /// <summary>
        /// Callers read this after each call. Methods reassign it to the data layer's instance, so
        /// a reference taken before a call may not be the object holding the latest error.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Returns true only when every field check passes, the machine check succeeds and the data
        /// layer reports success. The checks stop at the first failure, so each call sets at most
        /// one validation message.
        /// </summary>
        public Boolean SaveDetails(BOActivateRegister boActivate)
        {
            Boolean flgResult = false;
            try
            {
                // A zero license or customer number counts as "not selected" and ends the save
                // before any key is checked.
                if (boActivate.LicenseNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "LicenseNumber not specified.\nSelect approved Customer for activation");
                    return false;
                }
                if (boActivate.CustomerNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "CustomerNumber not specified.\nSelect approved Customer for activation");
                    return false;
                }
                if (String.IsNullOrEmpty(boActivate.PublicKeyValue))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Public Key can not be blank");
                    return false;
                }
                if (String.IsNullOrEmpty(boActivate.ProductKeyValue))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Product Key can not be blank");
                    return false;
                }
                if (String.IsNullOrEmpty(boActivate.LicenseKeyValue))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "License Key can not be blank");
                    return false;
                }
                // The machine check runs after field validation, so a blank key is reported even
                // on a machine that would fail this check.
                BLCreateLicense blCreate = new BLCreateLicense();
                flgResult = blCreate.DecryptActivationDevelopment();
                if (flgResult)
                {
                    DAActivateRegister doActivate = new DAActivateRegister();
                    flgResult = doActivate.SaveDetails(boActivate);
                    // After this, the caller sees the data layer's error state, whether the save
                    // succeeded or failed.
                    objErr = doActivate.objErr;
                }
                else
                {
                    objErr.SetError((SByte)BOError.eSource.cLogic, "CreateActivation", "This machine is NOT autherised to approve the request");
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateRegister : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns whatever number the data layer finds for the customer number, and 0 when an
        /// exception is caught. Check objErr to tell an exception apart from a genuine 0 result.
        /// </summary>
        public Int64 SearchDetails(Int64 lngCustNumber)
        {
            Int64 intCustNumber = 0;
            try
            {
                DAActivateRegister doActivate = new DAActivateRegister();
                intCustNumber = doActivate.SearchDetails(lngCustNumber);
                objErr = doActivate.objErr;
                return intCustNumber;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateRegister : SearchDetails", e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the data layer's record, or null when an exception is caught.
        /// </summary>
        public BOActivateRegister FindDetails(Int64 lngLicenseNumber)
        {
            try
            {
                BOActivateRegister boActivate;
                DAActivateRegister doActivate = new DAActivateRegister();
                boActivate = doActivate.FindDetails(lngLicenseNumber);
                objErr = doActivate.objErr;
                return boActivate;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateRegister : FindDetails", e.Message);
                return null;
            }
        }

        /// <summary>
        /// A zero number is refused before any data-layer object is created. Otherwise the result
        /// and error state come straight from DAActivateRegister.RemoveDetails.
        /// </summary>
        public Boolean RemoveDetails(int intLicenseNumber)
        {
            Boolean flgResult = false;
            try
            {
                if (intLicenseNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "BLActivateRegister:RemoveDetails", "LicenseNumber not specified.\nSelect approved Customer for activation");
                    return false;
                }
                DAActivateRegister doActivate = new DAActivateRegister();
                flgResult = doActivate.RemoveDetails(intLicenseNumber);
                objErr = doActivate.objErr;
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateRegister : RemoveDetails", e.Message);
                return false;
            }
        }
    }
}
