/*
 * Business-layer logic for message-event settings: SaveDetails validates a settings object before
 * passing it to DAConfigMessageEvents, and the lookup methods forward to the same data-access
 * class. Each method builds a new data-access object per call and afterwards takes its error state
 * from a static error object. Saves read DAMaster.objErr, and reads use
 * DAConfigMessageEvents.objErr. Exceptions become code -1, validation failures code 1.
 */
using System;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLConfigMessageEvents
    {
        #region Constructors
        /// <summary>
        /// Reassigned after each data call from a static error object, so its contents follow that
        /// shared state rather than anything set earlier on this instance.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #endregion
        #region SaveDetails
        public bool SaveDetails(BOConfigMessageEvents boMain)
        {
            bool blnSave = false;
            DAConfigMessageEvents daEvents = new DAConfigMessageEvents();
            try
            {
                // When validation fails, blnSave stays false and objErr keeps the code-1 message
                // from SaveValidation, because objErr is only reassigned after a save attempt.
                if (SaveValidation(boMain))
                {
                    blnSave = daEvents.SaveDetails(boMain);
                    objErr = MasterTools.DAL.DAMaster.objErr;
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region FindDetails
        public BOConfigMessageEvents FindDetails(long lngKeyNumber)
        {
            BOConfigMessageEvents boEvents = new BOConfigMessageEvents();
            DAConfigMessageEvents daEvents = new DAConfigMessageEvents();
            try
            {
                // The object built above is discarded and replaced by whatever the data layer
                // returns; on an exception the result is null.
                boEvents = daEvents.FindDetails(lngKeyNumber);
                objErr = DAConfigMessageEvents.objErr;
                return boEvents;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion
        #region SaveValidation
        /// <summary>
        /// The rules are checked in order and the first failure wins. A SettingsNumber or
        /// SettingsTemplate of 0 counts as nothing chosen. Message text is required only when
        /// SettingsGroup is 2, so group 1 with empty text passes while group 2 with empty text is
        /// refused.
        /// </summary>
        private bool SaveValidation(BOConfigMessageEvents boMain)
        {
            bool blnSaveValidation = true;
            try
            {
                if (boMain.SettingsNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please select a message event");
                    return false;
                }
                if (boMain.SettingsTemplate == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please select the message template");
                    return false;
                }
                if (string.IsNullOrEmpty(boMain.SettingsValue) && boMain.SettingsGroup == 2)
                {
                    objErr.SetError(1, "SaveValidation", "Please enter the message text");
                    return false;
                }
                return blnSaveValidation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageEvents : SaveValidation", ex.Message);
                return false;
            }
        }
        #endregion
        #region MessageSettingsValue
        /// <summary>
        /// Returns only the data layer's success flag; no validation runs on MessageValues before
        /// the call.
        /// </summary>
        public bool MessageSettingsValue(BOMessageCommunicate MessageValues)
        {
            bool blnSettingsValue = false;
            DAConfigMessageEvents daEvents = new DAConfigMessageEvents();
            try
            {
                blnSettingsValue = daEvents.MessageSettingsValue(MessageValues);
                objErr = DAConfigMessageEvents.objErr;
                return blnSettingsValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : MessageSettingsValue", ex.Message);
                return false;
            }
        }
        #endregion
        #region WhatsAppSettingsValue
        /// <summary>
        /// Same flow as MessageSettingsValue, for the WhatsApp settings object.
        /// </summary>
        public bool WhatsAppSettingsValue(BOWhatsAppCommunicate WhatsAppValues)
        {
            bool blnSettingsValue = false;
            DAConfigMessageEvents daEvents = new DAConfigMessageEvents();
            try
            {
                blnSettingsValue = daEvents.WhatsAppSettingsValue(WhatsAppValues);
                objErr = DAConfigMessageEvents.objErr;
                return blnSettingsValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigMessageSettings : WhatsAppSettingsValue", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
