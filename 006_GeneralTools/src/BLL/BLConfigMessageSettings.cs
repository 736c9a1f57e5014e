/*
 * Stores, fetches, deletes and lists message-setting records, and supplies a fixed list of message
 * events for each communication channel. Each data method creates a fresh DAConfigMessageSettings,
 * calls it, and then copies the static DAMaster.objErr into this object's objErr so callers read
 * one error object. Saving runs SaveValidation first, and deleting runs
 * BLMasterValidation.DeleteValidation first, so nothing reaches the data layer until its check
 * passes. Exceptions are caught in every public method and logged through objErr, and the method
 * returns false or null.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.DAL;
using DataAccess.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLConfigMessageSettings:BLMasterDetail
    {
        /// <summary>
        /// Returns true only when validation passes and the data layer reports success. On a
        /// validation failure objErr keeps the warning set by SaveValidation and nothing is
        /// written.
        /// </summary>
        public bool SaveDetails(BOConfigMessageSettings boMain)
        {
            bool blnSave = false;
            DAConfigMessageSettings dbConfigMsgSetting = new DAConfigMessageSettings();

            try
            {
                if(SaveValidation(boMain))
                {
                    blnSave = dbConfigMsgSetting.SaveDetails(boMain);
                    // Overwrite objErr with the data layer's shared error object so that any
                    // database error from the save reaches the caller.
                    objErr = DAMaster.objErr;
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                // When the exception came from the validation step or the save, objErr may already
                // hold an error, and this call replaces it.
                objErr.SetError(-1, "BLConfigMessageSettings : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns whatever table the data layer produces, or null if an exception is thrown, so
        /// callers must check for null.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtConfigMsgSetting = new DataTable();
            DAConfigMessageSettings dbConfigMsgSetting = new DAConfigMessageSettings();

            try
            {
                dtConfigMsgSetting = dbConfigMsgSetting.SearchDetails();
                objErr = DAMaster.objErr;
                return dtConfigMsgSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : SearchDetails", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// bytCommunication is passed through unchanged to filter the rows by channel. The channel
        /// codes used elsewhere in this class are 2 and 6.
        /// </summary>
        public DataTable ListDetails(byte bytCommunication)
        {
            DataTable dtConfigMsgSetting = new DataTable();
            DAConfigMessageSettings dbConfigMsgSetting = new DAConfigMessageSettings();

            try
            {
                dtConfigMsgSetting = dbConfigMsgSetting.ListDetails(bytCommunication);
                objErr = DAMaster.objErr;
                return dtConfigMsgSetting;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns null on an exception, and the newly created default object is discarded in
        /// favour of the data layer's result.
        /// </summary>
        public BOConfigMessageSettings FindDetails(Int64 lngKeyNumber)
        {
            BOConfigMessageSettings boMain = new BOConfigMessageSettings();
            DAConfigMessageSettings dbConfigMsgSetting = new DAConfigMessageSettings();

            try
            {
                boMain = dbConfigMsgSetting.FindDetails(lngKeyNumber);
                objErr = DAMaster.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Stops at the first failing rule and records a warning. The rules run in order: a name is
        /// required, the message text is required, a password is required unless Number is 4, and
        /// SettingsValue02 is required when SettingsGroup is 1.
        /// </summary>
        private bool SaveValidation(BOConfigMessageSettings boMain)
        {
            bool blnSave = true;
            try
            {
                if(string.IsNullOrEmpty(boMain.Name))
                {
                    objErr.SetError(eErrType.eWarning, "SaveValidation", "Please enter a Name");
                    return false;
                }

                if (string.IsNullOrEmpty(boMain.SettingsValue))
                {
                    objErr.SetError(eErrType.eWarning, "SaveValidation", "Please enter the message text");
                    return false;
                }

                // For example, a record with Number 4 and an empty password passes this rule,
                // while the same record with Number 3 fails it.
                if (string.IsNullOrEmpty(boMain.SettingsPassword) && boMain.Number != 4)
                {
                    objErr.SetError(eErrType.eWarning, "SaveValidation", "Please enter the password");
                    return false;
                }

                if (boMain.SettingsGroup == 1 && string.IsNullOrEmpty(boMain.SettingsValue02))
                {
                    objErr.SetError(eErrType.eWarning, "SaveValidation", "Please enter the message client code");
                    return false;
                }

                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : SaveValidation", ex.Message);
                return false;
            }            
        }

        /// <summary>
        /// Deletion goes by boMain.Number after the shared master validation approves it. Either
        /// way, objErr is replaced with BLMasterValidation's static error object so the caller sees
        /// that class's result.
        /// </summary>
        public bool DeleteDetails(BOConfigMessageSettings boMain)
        {
            bool blnDelete = true;
            DAConfigMessageSettings dbMasters = new DAConfigMessageSettings();
            BLMasterValidation blValidation = new BLMasterValidation();

            try
            {
                if(blValidation.DeleteValidation(boMain))
                {
                    blnDelete = dbMasters.DeleteDetails(boMain.Number);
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
                objErr.SetError(-1, "BLConfigMessageSettings : DeleteDetails", ex.Message);
                return false;
            }
        }

        //To Select Message Event Type Information
        public DataTable ListMessageEvents(byte bytCommunication)
        {
            DataRow dtInfoRow;
            DataTable dtEvents = new DataTable();

            try
            {
                // Column names are fixed because callers bind to NumberColumn and NameColumn. The
                // table keeps these columns even when no rows are added.
                dtEvents.Columns.Add("NumberColumn", typeof(int));
                dtEvents.Columns.Add("NameColumn", typeof(string));

                //SMS Message
                if (bytCommunication == 2)
                {
                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 1;
                    dtInfoRow["NameColumn"] = "Save invoice of members";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 2;
                    dtInfoRow["NameColumn"] = "Save invoice of debtors";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 3;
                    dtInfoRow["NameColumn"] = "Save invoice of others";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 4;
                    dtInfoRow["NameColumn"] = "Save sales order delivery";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 5;
                    dtInfoRow["NameColumn"] = "Order delivery reconciliation";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 6;
                    dtInfoRow["NameColumn"] = "Save Member Booking";
                    dtEvents.Rows.Add(dtInfoRow);
                }
                //WhatsApp
                else if (bytCommunication == 6)
                {
                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 7;
                    dtInfoRow["NameColumn"] = "Save Counter Collection";
                    dtEvents.Rows.Add(dtInfoRow);

                    dtInfoRow = dtEvents.NewRow();
                    dtInfoRow["NumberColumn"] = 8;
                    dtInfoRow["NameColumn"] = "Save Sales Invoice";
                    dtEvents.Rows.Add(dtInfoRow);
                }
                // For any channel other than 2 or 6 the table is returned with its columns but no
                // rows. Event numbers are unique across both channels (1 to 6, then 7 to 8), so
                // the number alone identifies an event.
                return dtEvents;
            }
            catch (Exception)
            {
                // Unlike the other methods, this one records no error and only returns null.
                return null;
            }          
        }
    }
}
