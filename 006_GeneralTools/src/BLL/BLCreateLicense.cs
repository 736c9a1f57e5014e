/*
 * Builds three encrypted activation keys (public, product and license) for an approved customer
 * and writes them back onto the BOCreateLicense that is passed in. CreateActivation first requires
 * the development-machine check. It then creates one BLCryptoSecurity, seeded with the customer
 * and license numbers, and shares it through the blSecurity field with three private builders.
 * These run in order and stop at the first failure. Because blSecurity is set only in
 * CreateActivation, the builders depend on being called from it.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLCreateLicense
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        /// <summary>
        /// Null until CreateActivation runs, and replaced on each call.
        /// </summary>
        private BasicTools.BLL.BLCryptoSecurity blSecurity;

        /// <summary>
        /// Returns true only if the machine check and all three builders succeed. When a later
        /// builder fails, keys built earlier stay on boCreate.
        /// </summary>
        public Boolean CreateActivation(BOCreateLicense boCreate)
        {
            Boolean flgResult = false;
            try
            {
                flgResult = this.DecryptActivationDevelopment();
                if (flgResult)
                {
                    blSecurity = new BasicTools.BLL.BLCryptoSecurity(boCreate.CustomerNumber, boCreate.LicenseNumber);
                    // The delegate is attached before the builders run, so every key below comes
                    // from an instance that carries it.
                    blSecurity.dlgCypher = new ShowStringSecurity(BLCryptoSecurity.TextEncryption);
                    flgResult = this.CreatePublicActivation(boCreate);
                    if (flgResult)
                    {
                        flgResult = this.CreateProductActivation(boCreate);
                    }
                    if (flgResult)
                    {
                        flgResult = this.CreateLicenseActivation(boCreate);
                    }
                }
                else
                {
                    objErr.SetError((SByte)BOError.eSource.cLogic, "CreateActivation", "This machine is NOT autherised to approve the request");
                }
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateLicense : CreateActivation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// The public key is the customer code digits followed by the machine and location counts
        /// as two digits each. This is read back as one number and then encrypted twice. Example:
        /// code 1234, 3 machines and 12 locations give "12340312", then 12340312 before
        /// CustomerEncryption and PermitEncryption. A count of 100 or more adds a third digit and
        /// shifts the layout.
        /// </summary>
        private Boolean CreatePublicActivation(BOCreateLicense boCreate)
        {
            Int64 intPublicKey = 0;
            String strPublicKey = "";
            try
            {
                // A customer code that unboxes to 0 clears the key and fails before any
                // encryption.
                if (BLCommon.UnboxLongInt(boCreate.CustomerCode) == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "CreatePublicActivation", "Customer Code NOT generated");
                    boCreate.PublicKeyValue = "";
                    return false;
                }
                strPublicKey = BLCommon.UnboxString(boCreate.CustomerCode, 250);
                strPublicKey += boCreate.MachineCount.ToString("00");
                strPublicKey += boCreate.LocationCount.ToString("00");
                intPublicKey = BLCommon.UnboxLongInt(strPublicKey);
                strPublicKey = blSecurity.CustomerEncryption(intPublicKey);
                boCreate.PublicKeyValue = blSecurity.PermitEncryption(strPublicKey);
                return true;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateLicense : CreatePublicActivation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// The product key is the customer number, product number, processor key and database key
        /// joined and encrypted once. A zero number or an empty machine or database key clears the
        /// key and fails.
        /// </summary>
        private Boolean CreateProductActivation(BOCreateLicense boCreate)
        {
            String strProductKey = "";
            try
            {
                if (boCreate.CustomerNumber == 0 || boCreate.ProductNumber == 0)
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "CreateProductActivation", "Customer Number or Product Number NOT generated");
                    boCreate.ProductKeyValue = "";
                    return false;
                }
                if (String.IsNullOrEmpty(boCreate.KeyProcessor) || String.IsNullOrEmpty(boCreate.KeyDatabase))
                {
                    objErr.SetError((SByte)BOError.eSource.cValidation, "CreateProductActivation", "Machine Key or Database Key NOT generated");
                    boCreate.ProductKeyValue = "";
                    return false;
                }
                strProductKey = BLCommon.UnboxString(boCreate.CustomerNumber, 250);
                strProductKey += BLCommon.UnboxString(boCreate.ProductNumber, 250);
                strProductKey += boCreate.KeyProcessor + boCreate.KeyDatabase;
                boCreate.ProductKeyValue = blSecurity.PermitEncryption(strProductKey);
                return true;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateLicense : CreateProductActivation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// The license key is the two-digit machine and location counts followed by the minor
        /// features text. Example: 3, 12 and "AB" give "0312AB" before encryption. No field is
        /// validated here.
        /// </summary>
        private Boolean CreateLicenseActivation(BOCreateLicense boCreate)
        {
            String strLicenseKey = "";
            try
            {
                strLicenseKey += boCreate.MachineCount.ToString("00");
                strLicenseKey += boCreate.LocationCount.ToString("00");
                strLicenseKey += boCreate.MinorFeatures;
                boCreate.LicenseKeyValue = blSecurity.PermitEncryption(strLicenseKey);
                return true;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLActivateLicense : CreateLicenseActivation", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Public so BLActivateRegister can reuse it. The result depends only on
        /// BOGlobal.ProcessorSerial, which BLPermitDecryption compares with one fixed serial
        /// string.
        /// </summary>
        public Boolean DecryptActivationDevelopment()
        {
            Boolean flgResult = false;
            try
            {
                BLPermitDecryption blDecrypt = new BLPermitDecryption();
                flgResult = blDecrypt.DevelopmentMachineAutherization();
                return flgResult;
            }
            catch (Exception e)
            {
                objErr.SetError((SByte)BOError.eSource.cLogic, "BLApproveRegister : DecryptActivationDevelopment", e.Message);
                return false;
            }
        }
    }
}
