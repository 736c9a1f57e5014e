/*
 * Forms the business layer for the company configuration record. Saves, finds, deletes and
 * location lookups go to DAConfigCompany, and list searches go to BLMasterSearch. Errors are
 * stored in objErr, which the static FindCustomerNumber also uses, so objErr is a static member
 * shared by every caller. After a data or validation call, several methods replace it with
 * DAMaster.objErr or BLMasterValidation.objErr, so callers should read objErr after checking the
 * return value. CompanyInfoDataTable reads only BOGlobal values, so those must already be loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.DAL;
using GeneralTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.DAL;

namespace GeneralTools.BLL
{
    public class BLConfigCompany : BLMasterBasic
    {
        // Save details
        public bool SaveDetails(BOConfigCompany boMain)
        {
            // This stays false both when validation rejects the record and when the data layer
            // save fails; objErr tells the two apart.
            var blnSaved = false;
            var objConfigCompany = new DAConfigCompany();
            try
            {
                if (SaveValidation(boMain))
                {
                    blnSaved = objConfigCompany.SaveDetails(boMain);
                    // objErr is taken from the data layer only after a save attempt; on a
                    // validation failure it keeps the message SaveValidation set.
                    objErr = DAMaster.objErr;
                }
                return blnSaved;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : SaveDetails", exc.Message);
                return false;
            }
        }

        // Find details
        public BOConfigCompany FindDetails(long lngItemNumber)
        {
            // The data layer result replaces this empty object; an exception returns null instead
            // of it.
            var mainDetails = new BOConfigCompany();
            var objConfigCompany = new DAConfigCompany();
            try
            {
                mainDetails = objConfigCompany.FindDetails(lngItemNumber);
                objErr = DAMaster.objErr;
                return mainDetails;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : FindDetails", exc.Message);
                return null;
            }
        }

        // Find company
        public short FindCompany(ref short intComNumber)
        {
            // There is no try block here, so any exception from the data layer reaches the caller,
            // and the data layer can change intComNumber through the ref parameter.
            var objConfigCompany = new DAConfigCompany();
            return objConfigCompany.FindCompany(ref intComNumber);
        }

        // Find location
        public BOConfigCompany FindLocation(int intLocation)
        {
            var mainDetails = new BOConfigCompany();
            var objLocation = new DAConfigCompany();
            try
            {
                // A failure returns null without recording anything in objErr.
                mainDetails = objLocation.FindLocation(intLocation);
                return mainDetails;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // Company information as data table object
        public DataTable CompanyInfoDataTable()
        {
            // Builds a one-row table from the company values held in BOGlobal. Columns added by
            // name alone have the string type, so every value is stored as text.
            var objectTable = new DataTable();
            try
            {
                // Create company table
                objectTable.Columns.Add("CompanyNumber");
                objectTable.Columns.Add("CompanyCode");
                objectTable.Columns.Add("CompanyName");
                objectTable.Columns.Add("CompanyAddress");
                objectTable.Columns.Add("CompanyPhone");
                objectTable.Columns.Add("CompanyPost");
                objectTable.Columns.Add("CompanyDistrict");
                objectTable.Columns.Add("CompanyEMail");
                objectTable.Columns.Add("CompanyWebSite");
                objectTable.Columns.Add("CompanyRemarks");
                objectTable.Columns.Add("CompanyPlace");
                objectTable.Columns.Add("CompanyGSTIN");
                objectTable.Columns.Add("CompanyLicNo01");
                objectTable.Columns.Add("CompanyLicNo02");
                objectTable.Columns.Add("LicenseExpiryDate");
                // Cells are filled by column name, so the order of these assignments need not
                // match the order the columns were added.
                var rowData = objectTable.NewRow();
                rowData["CompanyNumber"] = BOGlobal.CompanyNumber;
                rowData["CompanyCode"] = BOGlobal.CompanyCode;
                rowData["CompanyName"] = BOGlobal.CompanyName;
                rowData["CompanyAddress"] = BOGlobal.CompanyAddress;
                rowData["CompanyPlace"] = BOGlobal.CompanyPlace;
                rowData["CompanyPost"] = BOGlobal.CompanyPost;
                rowData["CompanyDistrict"] = BOGlobal.CompanyDistrict;
                rowData["CompanyPhone"] = BOGlobal.CompanyPhone;
                rowData["CompanyEMail"] = BOGlobal.CompanyEMail;
                rowData["CompanyWebSite"] = BOGlobal.CompanyWebSite;
                rowData["CompanyRemarks"] = BOGlobal.CompanyRemarks;
                rowData["CompanyGSTIN"] = BOGlobal.ComGSTNumber;
                rowData["CompanyLicNo01"] = BOGlobal.ComLicense01;
                rowData["CompanyLicNo02"] = BOGlobal.ComLicense02;
                rowData["LicenseExpiryDate"] = BOGlobal.LicExpiryDate;
                objectTable.Rows.Add(rowData);
                return objectTable;
            }
            catch (Exception exc)
            {
                return null;
            }
        }

        // Save validation
        private bool SaveValidation(BOConfigCompany boMain)
        {
            // Checks run in order: a blank name stops at once with error code 1; otherwise the
            // expiry date is examined; and only when no date is present does the shared master
            // validation run.
            var flag = false;
            var strDate = "";
            var objValidation = new BLMasterValidation();
            try
            {
                if (string.IsNullOrEmpty(boMain.Name))
                {
                    objErr.SetError((sbyte) 1, "SaveValidation", "can not be blank");
                    return false;
                }
                boMain.LicExpiryDate = BLCommon.UnboxString(boMain.LicExpiryDate, 250);
                // Dashes, slashes and surrounding spaces are stripped only to test whether any
                // date text exists, so a value such as "--/" counts as no date. Any date check
                // uses the unstripped value.
                strDate = boMain.LicExpiryDate.Replace("-", "");
                strDate = strDate.Replace("/", "");
                strDate = strDate.Trim();
                if (!string.IsNullOrEmpty(strDate))
                {
                    flag = BLCommon.CheckIsDate(boMain.LicExpiryDate);
                    objErr.SetError((sbyte) 1, "SaveValidation", "License expiry date is not valid");
                    return flag;
                }
                // This is reached only when the expiry date is empty, and the validator's error
                // object then replaces objErr.
                flag = objValidation.SaveValidate(boMain);
                objErr = BLMasterValidation.objErr;
                return flag;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : SaveValidation", exc.Message);
                return false;
            }
        }

        // List details in data table (No Inheritance)
        public DataTable ListDetailsTable()
        {
            var objConfigComapny = new DAConfigCompany();
            return objConfigComapny.ListDetailsTable();
        }

        // List details
        public List<BOMasterBasic> ListDetails(BOMasterBasic boBasic)
        {
            // The search is delegated to BLMasterSearch with the caller's filter object; an
            // exception returns null rather than an empty list.
            var lstDetails = new List<BOMasterBasic>();
            var objSearch = new BLMasterSearch();
            try
            {
                lstDetails = objSearch.ListMasterValues(boBasic);
                return lstDetails;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : ListDetails", exc.Message);
                return null;
            }
        }

        // Delete details
        public bool DeleteDetails(BOConfigCompany boMain)
        {
            var blnDeleted = false;
            var objConfigCompany = new DAConfigCompany();
            var objValidation = new BLMasterValidation();
            try
            {
                // The delete runs only if BLMasterValidation accepts the record. In both branches
                // objErr is taken from the validator, not from the data layer.
                if (objValidation.DeleteValidation(boMain))
                {
                    blnDeleted = objConfigCompany.DeleteDetails(boMain.Number);
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                }
                return blnDeleted;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : DeleteDetails", exc.Message);
                return false;
            }
        }

        // Find customer number;
        public static void FindCustomerNumber()
        {
            // Being static, this can run without an instance. The number found goes into
            // BOGlobal.CustomerNumber and nothing is returned; on failure the global keeps its
            // earlier value.
            var intActual = 0;
            var objConfigCompany = new DAConfigCompany();
            try
            {
                intActual = objConfigCompany.FindCustomerNumber();
                BOGlobal.CustomerNumber = intActual;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLConfigCompany : FindCustomerNumber", exc.Message);
            }
        }

        // Location view
        public DataTable SearchLocation()
        {
            var mainDetails = new DataTable();
            var intSlNo = 1;
            var objLocation = new DAConfigCompany();
            try
            {
                mainDetails = objLocation.SearchLocation();
                objErr = DAMaster.objErr;
                var lstSlNo = mainDetails.Select().ToList();
                // Numbers the rows 1, 2, 3 and so on in the order the data layer returned them, so
                // three rows get 1, 2 and 3. The table must have an SlNumber column, or the
                // exception path returns null.
                lstSlNo.ForEach(rw => rw["SlNumber"] = intSlNo++);
                return mainDetails;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLMasterBasic : SearchLocation", exc.Message);
                return null;
            }
        }

        // Search  server details
        public static bool ReceiveServerDetails()
        {
            var objConfigCompany = new DAConfigCompany();
            try
            {
                // Failures here and in RegisterServerDetails return false without touching objErr.
                return objConfigCompany.ReceiveServerDetails();
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        // Register server details
        public static bool RegisterServerDetails(BOConfigServer boServer)
        {
            var objConfigCompany = new DAConfigCompany();
            try
            {
                return objConfigCompany.RegisterServerDetails(boServer);
            }
            catch (Exception exc)
            {
                return false;
            }
        }
    }
}
