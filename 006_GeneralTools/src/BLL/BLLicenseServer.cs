/*
 * Business-layer front for DALicenseServer. It finds an application's customer number from a key,
 * lists registration requests for report dates, and saves or searches the activation keys of a
 * product license. Each method creates its own data-layer object and returns 0, null or false on
 * exception, with the message recorded in objErr. Only SaveKeysActivation and SearchKeysActivation
 * copy the data layer's error object into objErr; the other two leave it unchanged on success.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLLicenseServer
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// objErr is set here only when this call throws. Any error the data layer records stays on
        /// its own object.
        /// </summary>
        public Int64 ApplicationNumberSearch(String strKeyCustomer)
        {
            Int64 intCustomerNumber = 0;
            try
            {
                DALicenseServer doLicense = new DALicenseServer();
                intCustomerNumber = doLicense.ApplicationNumberSearch(strKeyCustomer);
                return intCustomerNumber;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLLicenseServer : ApplicationNumberSearch", e.Message);
                return 0;
            }
        }

        /// <summary>
        /// The data-layer object is created before the try block, so an exception from its
        /// constructor reaches the caller and not objErr.
        /// </summary>
        public DataTable ShowRegistrationRequest(BOReportDate boRptBasic)
        {
            DataTable dtRegister = new DataTable();
            DALicenseServer doRequest = new DALicenseServer();
            try
            {
                dtRegister = doRequest.ShowRegistrationRequest(boRptBasic);
                return dtRegister;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLLicenseServer : ShowRegistrationRequest", e.Message);
                return null;
            }
        }

        /// <summary>
        /// The checks match BLActivateRegister.SaveDetails except that there is no customer-number
        /// check and no machine check. They stop at the first failure.
        /// </summary>
        public Boolean SaveKeysActivation(BOProductLicense boActivate)
        {
            Boolean flgResult = false;
            DALicenseServer doActivate = new DALicenseServer();
            try
            {
                if (boActivate.LicenseNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveValidation", "Select approved Customer for activation");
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
                flgResult = doActivate.SaveKeysActivation(boActivate);
                objErr = doActivate.objErr;
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLLicenseServer : SaveKeysActivation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's table, or null on exception. The empty table created first is
        /// discarded on success.
        /// </summary>
        public DataTable SearchKeysActivation(Int64 lngLicenseNumber)
        {
            DataTable dtLicense = new DataTable();
            DALicenseServer doActivate = new DALicenseServer();
            try
            {
                dtLicense = doActivate.SearchKeysActivation(lngLicenseNumber);
                objErr = doActivate.objErr;
                return dtLicense;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLLicenseServer : SearchKeysActivation", e.Message);
                return null;
            }
        }
    }
}
