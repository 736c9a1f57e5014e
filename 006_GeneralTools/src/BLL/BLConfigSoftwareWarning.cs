/*
 * Business-layer logic for configurable software warnings, built on BLMasterDetail. Saves are
 * checked for a name and message text, deletes go through the BLMasterValidation check, and the
 * search, list, find, disable and date-update calls are forwarded to DAConfigSoftwareWarning. Each
 * method creates its own data-access object and afterwards takes its error state from a static
 * error object (DAMaster.objErr or BLMasterValidation.objErr) into the inherited objErr.
 * Exceptions become code -1 with a false or null result. ListMessageEvents builds a fixed five-row
 * table in memory without calling the data layer.
 */
using System;
using System.Data;
using MasterTools.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLConfigSoftwareWarning : BLMasterDetail
    {
        #region SaveDetails
        public bool SaveDetails(BOConfigSoftwareWarning boMain)
        {
            bool blnSave = false;
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                // When validation fails, the data layer is skipped and objErr keeps the code-1
                // message that SaveValidation set.
                if (SaveValidation(boMain))
                {
                    blnSave = daWarning.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region SearchDetails
        public DataTable SearchDetails()
        {
            // The new table is replaced by the data layer's result; an exception returns null, not
            // an empty table.
            DataTable dtbWarning = new DataTable();
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                dtbWarning = daWarning.SearchDetails();
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbWarning;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : SearchDetails", ex.Message);
                return null;
            }
        }
        #endregion
        #region ListDetails
        /// <summary>
        /// bytCommunication goes to the data layer unchanged; nothing here checks its value.
        /// </summary>
        public DataTable ListDetails(byte bytCommunication)
        {
            DataTable dtbWarning = new DataTable();
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                dtbWarning = daWarning.ListDetails(bytCommunication);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return dtbWarning;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : SearchDetails", ex.Message);
                return null;
            }
        }
        #endregion
        #region FindDetails
        public BOConfigSoftwareWarning FindDetails(long lngKeyNumber)
        {
            BOConfigSoftwareWarning boWarning = new BOConfigSoftwareWarning();
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                boWarning = daWarning.FindDetails(lngKeyNumber);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return boWarning;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion
        #region SaveValidation
        /// <summary>
        /// Name is checked before message text, so an object missing both reports only the name.
        /// Whitespace-only values pass, because IsNullOrEmpty does not trim.
        /// </summary>
        private bool SaveValidation(BOConfigSoftwareWarning boMain)
        {
            bool blnSaveValidation = true;
            try
            {
                if (string.IsNullOrEmpty(boMain.Name))
                {
                    objErr.SetError(1, "SaveValidation", "Please enter a Name");
                    return false;
                }
                if (string.IsNullOrEmpty(boMain.SettingsValue))
                {
                    objErr.SetError(1, "SaveValidation", "Please enter the message text");
                    return false;
                }
                return blnSaveValidation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion
        #region DeleteDetails
        /// <summary>
        /// The starting true is always overwritten: false when BLMasterValidation refuses the
        /// delete, otherwise the data layer's result for boMain.Number.
        /// </summary>
        public bool DeleteDetails(BOConfigSoftwareWarning boMain)
        {
            bool blnDelete = true;
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            BLMasterValidation blWarningValidation = new BLMasterValidation();
            try
            {
                if (blWarningValidation.DeleteValidation(boMain))
                {
                    blnDelete = daWarning.DeleteDetails(boMain.Number);
                    // Error state comes from the static BLMasterValidation.objErr in both
                    // branches, even after the data-layer delete has run.
                    objErr = BLMasterValidation.objErr;
                }
                else
                {
                    objErr = BLMasterValidation.objErr;
                    blnDelete = false;
                }
                return blnDelete;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : DeleteDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region ListMessageEvents
        /// <summary>
        /// Each call builds a new table from constants, with an int NumberColumn and a string
        /// NameColumn; the rows are numbered 1 to 5 in the order added.
        /// </summary>
        public DataTable ListMessageEvents()
        {
            DataRow drMain;
            DataTable dtbEvents = new DataTable();
            try
            {
                dtbEvents.Columns.Add("NumberColumn", typeof(int));
                dtbEvents.Columns.Add("NameColumn", typeof(String));
                drMain = dtbEvents.NewRow();
                drMain["NumberColumn"] = 1;
                drMain["NameColumn"] = "Save invoice of members";
                dtbEvents.Rows.Add(drMain);
                drMain = dtbEvents.NewRow();
                drMain["NumberColumn"] = 2;
                drMain["NameColumn"] = "Save invoice of debtors";
                dtbEvents.Rows.Add(drMain);
                drMain = dtbEvents.NewRow();
                drMain["NumberColumn"] = 3;
                drMain["NameColumn"] = "Save invoice of others";
                dtbEvents.Rows.Add(drMain);
                drMain = dtbEvents.NewRow();
                drMain["NumberColumn"] = 4;
                drMain["NameColumn"] = "Save sales order delivery";
                dtbEvents.Rows.Add(drMain);
                drMain = dtbEvents.NewRow();
                drMain["NumberColumn"] = 5;
                drMain["NameColumn"] = "Order delivery reconciliation";
                dtbEvents.Rows.Add(drMain);
                return dtbEvents;
            }
            catch (Exception)
            {
                // Unlike the other methods, a failure here returns null without recording anything
                // in objErr.
                return null;
            }
        }
        #endregion
        #region DisableWarning
        /// <summary>
        /// The whole warning object is passed on; no validation runs before the data-layer call.
        /// </summary>
        public bool DisableWarning(BOConfigSoftwareWarning boMain)
        {
            bool blnDisable = false;
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                blnDisable = daWarning.DisableWarning(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnDisable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : DisableWarning", ex.Message);
                return false;
            }
        }
        #endregion
        #region UpdateWarningDates
        /// <summary>
        /// SaveValidation is not run here, so the name and text are not checked before the
        /// data-layer call.
        /// </summary>
        public bool UpdateWarningDates(BOConfigSoftwareWarning boMain)
        {
            bool blnSave = false;
            DAConfigSoftwareWarning daWarning = new DAConfigSoftwareWarning();
            try
            {
                blnSave = daWarning.UpdateWarningDates(boMain);
                objErr = MasterTools.DAL.DAMaster.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareWarning : UpdateWarningDates", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
