/*
 * Gives wage detail rows a business layer over DATransWagesDetails for saving, loading, grid
 * lookup and deletion. After each data call it copies an error object into the inherited objErr,
 * so callers read every outcome from one place. Saving goes through the private SaveValidation
 * first. Deletion first asks BLTransValidation.DeleteValidation about the row and then removes
 * details by the row's TransHeadNumber. Exceptions become system errors, with false or null
 * returned.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TransTools.BLL;
using Accounts.BOL;
using BasicTools.BOL;

namespace Accounts.BLL
{
    /// <summary>
    /// Responsible for Wages Detail Business processes
    /// </summary>
    public class BLTransWagesDetails : BLTransDetails
    {
        // Saving process
        public Boolean SaveDetails(List<BOTransWagesDetails> boMain)
        {
            Boolean returnValue = false;
            Accounts.DAL.DATransWagesDetails daTransWages = new Accounts.DAL.DATransWagesDetails();

            try
            {
                if (SaveValidation(boMain))
                {
                    returnValue = daTransWages.SaveDetails(boMain);
                    // Adopts the data layer's error object only when the save was attempted;
                    // otherwise objErr keeps what validation set.
                    objErr = daTransWages.objErr;
                }
                return returnValue;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransWagesDetails : SaveDetails", Ex.Message);
                return false;
            }
        }

        //Retrieving process
        public List<BOTransWagesDetails> FindDetails(Int64 lngKeyNumber)
        {
            List<BOTransWagesDetails> boDetails = new List<BOTransWagesDetails>();
            Accounts.DAL.DATransWagesDetails daTransWages = new Accounts.DAL.DATransWagesDetails();

            try
            {
                boDetails = daTransWages.FindDetails(lngKeyNumber);
                objErr = daTransWages.objErr;

                // The data layer's list is returned as is; null comes back only from the catch
                // below.
                return boDetails;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransWagesDetails : FindDetails", Ex.Message);
                return null;
            }
        }

        // Seek details item in a grid
        public System.Data.DataTable SeekDetails(Int64 lngKeyNumber)
        {
            System.Data.DataTable datItems = new System.Data.DataTable();
            Accounts.DAL.DATransWagesDetails daTransWages = new Accounts.DAL.DATransWagesDetails();

            try
            {
                // Returns a DataTable suited to binding to a grid, in contrast to the typed list
                // that FindDetails returns.
                datItems = daTransWages.SeekDetails(lngKeyNumber);
                objErr = daTransWages.objErr;

                return datItems;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransWagesDetails : FindDetails", Ex.Message);
                return null;
            }
        }

        // Validations
        private Boolean SaveValidation(List<BOTransWagesDetails> boMain)
        {
            Boolean returnValue = true;

            try
            {
                return returnValue;
            }
            catch (Exception Ex)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransWagesDetails : SaveValidation", Ex.Message);
                return false;
            }
        }

        // Deleting process
        public Boolean DeleteDetails(BOTransWagesDetails boMain)
        {
            Boolean returnValue = true;
            Accounts.DAL.DATransWagesDetails daTransWages = new Accounts.DAL.DATransWagesDetails();
            TransTools.BLL.BLTransValidation blTransValidation = new TransTools.BLL.BLTransValidation();

            try
            {
                // The whole row is passed for the delete check, but only its head number is used
                // for the delete itself.
                if (blTransValidation.DeleteValidation(boMain))
                {
                    // Only TransHeadNumber reaches the data layer, so the row's other fields play
                    // no part in what is deleted.
                    returnValue = daTransWages.DeleteDetails(boMain.TransHeadNumber);
                    // In both branches the error object comes from the static
                    // BLTransValidation.objErr, not from daTransWages.
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                }
                else
                {
                    objErr = TransTools.BLL.BLTransValidation.objErr;
                    // returnValue starts as true, so this branch must set false explicitly for a
                    // failed check to be reported.
                    returnValue = false;
                }

                return returnValue;
            }
            catch (Exception Ex)
            {
                // Catches exceptions raised by DeleteValidation or by the data layer's delete.
                objErr.SetError(BOError.ERROR_SYSTEM, "BLTransWagesDetails : DeleteDetails", Ex.Message);
                return false;
            }
        }
    }
}
