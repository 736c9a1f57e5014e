/*
 * Decides whether the running installation is licensed, and issues product keys for node machines.
 * DecryptActivationKeys builds an application key from BOGlobal's customer and application
 * numbers, a processor placeholder and the database name, and stores this machine's processor
 * serial in BOGlobal. It then tries three checks in turn, and the first success wins: the
 * caller-set KeyProduct, the node key from DAConfigSoftwareLicense, and a fixed set of accepted
 * machine values. The two machine-authorisation methods stand alone and read the serial from
 * BOGlobal.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLPermitDecryption
    {
        private BasicTools.BLL.BLCryptoSecurity blSecurity;
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// The expected product key; set it before DecryptActivationKeys. Left null, the server
        /// check compares against null and fails, so the node check runs next.
        /// </summary>
        public String KeyProduct { get; set; }
        protected String KeyMachine { get; set; }
        /// <summary>
        /// Holds the "&lt;&lt;KeyProcessor&gt;&gt;" placeholder, which the server and node checks
        /// replace with KeyMachine.
        /// </summary>
        private String KeyApplication { get; set; }

        public Boolean DecryptActivationKeys()
        {
            Boolean flgResult = false;
            try
            {
                // Created here because the server and node checks encrypt through this field and
                // have no other source for it.
                blSecurity = new BasicTools.BLL.BLCryptoSecurity();
                blSecurity.dlgCypher = new ShowStringSecurity(BLCryptoSecurity.TextEncryption);
                KeyApplication = BasicTools.BOL.BOGlobal.CustomerNumber.ToString();
                KeyApplication += BasicTools.BOL.BOGlobal.ApplicationNumber.ToString();
                KeyMachine = ManagementObjectTools.ProcessorSerial();
                // Stored globally so ServiceMachineAutherization and
                // DevelopmentMachineAutherization, which read BOGlobal, see this machine.
                BasicTools.BOL.BOGlobal.ProcessorSerial = KeyMachine;
                // Example: customer 12, application 5 and database "Shop" give
                // "125<<KeyProcessor>>Shop", which later becomes "125" + serial + "Shop".
                KeyApplication += "<<KeyProcessor>>";
                KeyApplication += SQLDBAccess.BOL.BODataAccess.DatabaseName;
                // Each later check runs only when the earlier ones failed. An exception in one
                // check is recorded in objErr and the next check still runs.
                flgResult = DecryptActivationServer();
                if (!flgResult)
                {
                    flgResult = DecryptActivationNode();
                }
                if (!flgResult)
                {
                    flgResult = DecryptActivationService();
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : DecryptActivationKeys", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes only when the encrypted application key equals KeyProduct exactly.
        /// </summary>
        private Boolean DecryptActivationServer()
        {
            Boolean flgResult = false;
            String strCryptApp = "";
            try
            {
                strCryptApp = KeyApplication.Replace("<<KeyProcessor>>", KeyMachine);
                strCryptApp = blSecurity.PermitEncryption(strCryptApp);
                flgResult = (KeyProduct == strCryptApp);
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : DecryptActivationServer", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Same key as the server check, compared with the node key read from the database. The
        /// data object is created outside the try block.
        /// </summary>
        private Boolean DecryptActivationNode()
        {
            Boolean flgResult = false;
            String strCryptApp = "";
            String strDecrypt = "";
            DAConfigSoftwareLicense doPublicKey = new DAConfigSoftwareLicense();
            try
            {
                strDecrypt = doPublicKey.SearchPublicNodeKey();
                strCryptApp = KeyApplication.Replace("<<KeyProcessor>>", KeyMachine);
                strCryptApp = blSecurity.PermitEncryption(strCryptApp);
                flgResult = (strDecrypt == strCryptApp);
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : DecryptActivationNode", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Encrypts KeyMachine with the static EncryptString and accepts it only if it equals one
        /// of three fixed strings.
        /// </summary>
        private Boolean DecryptActivationService()
        {
            Boolean flgResult = false;
            String strCryptApp = "";
            try
            {
                strCryptApp = BLCryptoSecurity.EncryptString(KeyMachine);
                flgResult = (strCryptApp == "SNAJznMLTWs6MBYz3LM+MudQUS35fvKAmxnRdqaMfPIQ/Qp7KlU2PC2A725//J8M");
                if (!flgResult)
                    flgResult = (strCryptApp == "SNAJznMLTWs6MBYz3LM+Mrp/ndPRDeYfDbzpdHvBnVoYBVjytx7ihwB2FkBoMxpE");
                if(!flgResult)
                    flgResult = (strCryptApp == "SNAJznMLTWs6MBYz3LM+MpXsX8IyVcJL4yblVDgjAWmdPTvwinU4BhZM/m00F6rx");
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : DecryptActivationService", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Reloads KeyMachine from BOGlobal, so this works on a fresh instance, provided
        /// BOGlobal.ProcessorSerial is already set.
        /// </summary>
        public Boolean ServiceMachineAutherization()
        {
            Boolean flgResult = false;
            try
            {
                KeyMachine = BasicTools.BOL.BOGlobal.ProcessorSerial;
                flgResult = this.DecryptActivationService();
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : ServiceMachineAutherization", e.Message);
                return false;
            }
        }

        /// <summary>
        /// True only when BOGlobal.ProcessorSerial equals one fixed serial string; nothing else is
        /// read.
        /// </summary>
        public Boolean DevelopmentMachineAutherization()
        {
            Boolean flgResult = false;
            try
            {
                flgResult = (BasicTools.BOL.BOGlobal.ProcessorSerial == "BFEBFBFF000A0653");
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLPermitDecryption : DevelopmentMachineAutherization", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds a node's product key the same way as the server key, but uses the serial
        /// decrypted from boNode.NodeValue. It writes KeyMachine and ProductKey onto boNode. If
        /// encryption throws, KeyMachine may already be set while ProductKey is not.
        /// </summary>
        public Boolean ApproveNodeRequest(BONodeRequest boNode)
        {
            String strCryptPermit = "";
            try
            {
                blSecurity = new BasicTools.BLL.BLCryptoSecurity();
                blSecurity.dlgCypher = new ShowStringSecurity(BLCryptoSecurity.TextEncryption);
                strCryptPermit = BasicTools.BOL.BOGlobal.CustomerNumber.ToString();
                strCryptPermit += BasicTools.BOL.BOGlobal.ApplicationNumber.ToString();
                boNode.KeyMachine = BLCryptoSecurity.DecryptString(boNode.NodeValue);
                strCryptPermit += boNode.KeyMachine;
                strCryptPermit += SQLDBAccess.BOL.BODataAccess.DatabaseName;
                boNode.ProductKey = blSecurity.PermitEncryption(strCryptPermit);
                return true;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLMstrCustomerRequest : ApproveNodeRequest", e.Message);
                return false;
            }
        }
    }
}
