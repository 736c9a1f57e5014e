/*
 * Business-layer wrapper for licence configuration and per-machine node requests. Each public
 * method creates a new data-access object (DAConfigLicense or DAConfigSoftwareLicense) and calls
 * the matching method; most then take that object's objErr as this class's objErr, so the caller
 * reads the outcome there. Every method catches exceptions, records them as error code -1, and
 * returns false, null, 0 or an empty string; business refusals use code 1 instead. Licence details
 * are encrypted before saving and decrypted after loading. A node request is saved by
 * SaveNodeRequest, which records the processor serial unless the database reports a data server,
 * then found and approved by ApproveNodeRequest, and finally activated by ActivateNodeRequest.
 */
using System;
using GeneralTools.BOL;
using GeneralTools.DAL;
using FileAccess;
using System.Data;
using WinAppTools;

namespace GeneralTools.BLL
{
    public class BLConfigLicense
    {
        #region Constructors
        /// <summary>
        /// Most methods reassign this field from the data-access object once its call returns, and
        /// the catch blocks call SetError on whatever it holds at that moment, so it reflects the
        /// latest call only.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        #endregion
        #region SaveDetails
        public bool SaveDetails(BOConfigLicense boLicense)
        {
            bool blnSave = false;
            DAConfigLicense daLicense = new DAConfigLicense();
            try
            {
                // EncryptValues is called on the caller's own object before the data layer sees
                // it, and FindDetails calls DecryptValues after loading, so the two calls pair up
                // around the data layer.
                boLicense.EncryptValues();
                blnSave = daLicense.SaveDetails(boLicense);
                objErr = daLicense.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : SaveDetails", ex.Message);
                return false;
            }
        }
        #endregion
        #region FindDetails
        public BOConfigLicense FindDetails()
        {
            BOConfigLicense boLicense;
            DAConfigLicense daLicense = new DAConfigLicense();
            try
            {
                // If the data layer returns null, the DecryptValues call throws, and the catch
                // below turns that into a -1 error and a null result.
                boLicense = daLicense.FindDetails();
                boLicense.DecryptValues();
                objErr = daLicense.objErr;
                return boLicense;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : FindDetails", ex.Message);
                return null;
            }
        }
        #endregion
        #region SaveActivation
        public bool SaveActivation(BOActivateRegister boActivate)
        {
            bool blnSave = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                blnSave = daLicense.SaveActivation(boActivate);
                objErr = daLicense.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : SaveActivation", ex.Message);
                return false;
            }
        }
        #endregion
        #region SearchSettings
        /// <summary>
        /// An exception gives 0, which the return value alone cannot tell apart from a stored 0, so
        /// objErr has to be checked as well.
        /// </summary>
        public int SearchWorkingDays()
        {
            int intCypher = 0;
            try
            {
                DAConfigLicense daConfig = new DAConfigLicense();
                intCypher = daConfig.SearchWorkingDays();
                objErr = daConfig.objErr;
                return intCypher;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : FindSoftwareCypher", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Same pattern as SearchWorkingDays: an exception also yields 0.
        /// </summary>
        public int SearchTrialDays()
        {
            int intCypher = 0;
            try
            {
                DAConfigLicense daConfig = new DAConfigLicense();
                intCypher = daConfig.SearchTrialDays();
                objErr = daConfig.objErr;
                return intCypher;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : SearchTrialDays", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// An exception yields an empty string, the same as the starting value, so objErr tells the
        /// two apart.
        /// </summary>
        public string SearchProductKey()
        {
            DAConfigLicense daConfig;
            string strProductKey = "";
            try
            {
                daConfig = new DAConfigLicense();
                strProductKey = daConfig.SearchProductKey();
                objErr = daConfig.objErr;
                return strProductKey;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigLicense : SearchProductKey", ex.Message);
                return "";
            }
        }
        #endregion
        #region SaveNodeRequest
        public bool SaveNodeRequest(BONodeRequest boNode)
        {
            bool blnSave = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                // IsDataServer catches its own exceptions and returns false, so a failed check is
                // treated as a non-server machine and the request is still saved.
                if (!IsDataServer())
                {
                    // Overwrites whatever KeyMachine and NodeValue the caller set: the key is the
                    // processor serial read through ManagementObjectTools, and the value is that
                    // serial encrypted by BLCryptoSecurity.
                    boNode.KeyMachine = ManagementObjectTools.ProcessorSerial();
                    boNode.NodeValue = BLCryptoSecurity.EncryptString(boNode.KeyMachine);
                    blnSave = daLicense.SaveNodeRequest(boNode);
                    objErr = daLicense.objErr;
                }
                else
                {
                    // Code 1 marks a business refusal rather than an exception; false is returned
                    // without calling the data layer.
                    objErr.SetError(1, "SaveNodeRequest", "This is a Database Server, not require Node license");
                    blnSave = false;
                }
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : SaveNodeRequest", ex.Message);
                return false;
            }
        }
        #endregion
        #region SearchNodeRequest
        public DataTable SearchNodeRequest()
        {
            // The empty table is only a placeholder that the data layer's result replaces; on an
            // exception the method returns null rather than an empty table.
            DataTable dtbNodes = new DataTable();
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                dtbNodes = daLicense.SearchNodeRequest();
                objErr = daLicense.objErr;
                return dtbNodes;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : SearchNodeRequest", ex.Message);
                return null;
            }
        }
        #endregion
        #region ApproveNodeRequest
        public bool ApproveNodeRequest(BONodeRequest boNode)
        {
            bool blnUpdate = false;
            BLPermitDecryption blCrypto = new BLPermitDecryption();
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                // The data layer must find the node first; only then does BLPermitDecryption
                // approve it, and objErr comes from whichever step ran last.
                blnUpdate = daLicense.FindNodeRequest(boNode);
                objErr = daLicense.objErr;
                if (blnUpdate)
                {
                    blnUpdate = blCrypto.ApproveNodeRequest(boNode);
                    objErr = blCrypto.objErr;
                }
                return blnUpdate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : ApproveNodeRequest", ex.Message);
                return false;
            }
        }
        #endregion
        #region ActivateNodeRequest
        public bool ActivateNodeRequest(BONodeRequest boNode)
        {
            bool blnActivate = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                // The checks run in order, and only the first failure is reported, with code 1.
                // For example, NodeNumber 5 with an empty KeyMachine stops at the second check and
                // never reaches the data layer.
                if (boNode.NodeNumber == 0)
                    objErr.SetError(1, "ApproveNodeRequest", "Node Number is zero, please select a Node");
                else if (string.IsNullOrEmpty(boNode.KeyMachine))
                    objErr.SetError(1, "ApproveNodeRequest", "Selected node license not generated, Node value not found");
                else if (string.IsNullOrEmpty(boNode.ProductKey))
                    objErr.SetError(1, "ApproveNodeRequest", "Selected node license not generated, ProductKey not found");
                else
                {
                    blnActivate = daLicense.ActivateNodeRequest(boNode);
                    objErr = daLicense.objErr;
                }
                return blnActivate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : ActivateNodeRequest", ex.Message);
                return false;
            }
        }
        #endregion
        #region FindNodeRequest
        public bool FindNodeRequest(BONodeRequest boNode)
        {
            bool blnFind = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                blnFind = daLicense.FindNodeRequest(boNode);
                objErr = daLicense.objErr;
                return blnFind;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : FindNodeRequest", ex.Message);
                return false;
            }
        }
        #endregion
        #region DeleteNode
        public bool RemoveNodeRequest(int intNodeNumber)
        {
            bool blnDelete = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                // No check is made here, so a 0 or unknown number goes straight to the data layer.
                blnDelete = daLicense.RemoveNodeRequest(intNodeNumber);
                objErr = daLicense.objErr;
                return blnDelete;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : RemoveNodeRequest", ex.Message);
                return false;
            }
        }
        #endregion
        #region IsDataServer
        /// <summary>
        /// Unlike the other methods, this one does not take the data layer's objErr on success, so
        /// objErr keeps the previous call's state; only an exception changes it.
        /// </summary>
        public bool IsDataServer()
        {
            bool blnIsServer = false;
            DAConfigSoftwareLicense daLicense = new DAConfigSoftwareLicense();
            try
            {
                blnIsServer = daLicense.IsDataServer();
                return blnIsServer;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLConfigSoftwareLicense : IsDataServer", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
