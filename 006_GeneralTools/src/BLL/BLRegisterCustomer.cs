/*
 * Validates a customer's registration request, stores it through DARegisterCustomer and returns
 * the new request number. It also finds requests by customer code or by request number. Failures
 * are signalled by 0 or null with the reason in objErr, which is replaced by the data layer's
 * error object after each data call.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLRegisterCustomer
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        /// <summary>
        /// Seven fields are checked in order: machine name, processor key, product number, database
        /// key, major features, customer name and phone. The first failure returns 0 with its
        /// message; example: all filled except the phone returns 0 with the phone message. The
        /// returned number comes from the data layer, so 0 also means failure there.
        /// </summary>
        public Int64 SaveDetails(BORegisterCustomer boRequest)
        {
            Int64 intRequestNumber = 0;
            try
            {
                if (String.IsNullOrEmpty(boRequest.MachineName))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Machine Name can not be blank");
                    return 0;
                }
                if (String.IsNullOrEmpty(boRequest.KeyProcessor))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Machine Number can not be blank");
                    return 0;
                }
                if (boRequest.ProductNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Product Number can not be zero");
                    return 0;
                }
                if (String.IsNullOrEmpty(boRequest.KeyDatabase))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Database Key can not be blank");
                    return 0;
                }
                if (String.IsNullOrEmpty(boRequest.MajorFeatures))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Product Features can not be blank");
                    return 0;
                }
                if (String.IsNullOrEmpty(boRequest.CustomerName))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Customer name can not be blank");
                    return 0;
                }
                if (String.IsNullOrEmpty(boRequest.CustomerPhone))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "SaveDetails", "Customer phone can not be blank");
                    return 0;
                }
                DARegisterCustomer doRequest = new DARegisterCustomer();
                intRequestNumber = doRequest.SaveDetails(boRequest);
                objErr = doRequest.objErr;
                return intRequestNumber;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLRegisterCustomer : SaveDetails", e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Looks up a customer number by code string, returning 0 when an exception is caught.
        /// </summary>
        public Int64 SearchDetails(String strCodeCustomer)
        {
            Int64 intCustNumber = 0;
            try
            {
                DARegisterCustomer doRequest = new DARegisterCustomer();
                intCustNumber = doRequest.SearchDetails(strCodeCustomer);
                objErr = doRequest.objErr;
                return intCustNumber;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLRegisterCustomer : SearchDetails", e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the data layer's request, or null when an exception is caught.
        /// </summary>
        public BORegisterCustomer FindDetails(Int64 lngRequestNumber)
        {
            try
            {
                BORegisterCustomer boRequest;
                DARegisterCustomer doRequest = new DARegisterCustomer();
                boRequest = doRequest.FindDetails(lngRequestNumber);
                objErr = doRequest.objErr;
                return boRequest;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLRegisterCustomer : FindDetails", e.Message);
                return null;
            }
        }
    }
}
