/*
 * Data holders for product registration and licensing: requests, approval, activation, license
 * creation, trial terms and node requests. BORegisterBasic holds the fields shared by registration
 * and approval, and BORegisterProduct and BORegisterCustomer each add more on top.
 * BOActivateRegister reuses NumberEncryption from BOConfigSecurity, and BOProductLicense keeps
 * LicenseActive in step with its three key strings; the remaining classes have no logic.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GeneralTools.BOL
{
    /// <summary>
    /// Base for the registration and approval objects, holding request and customer numbers,
    /// machine and location counts, and feature strings.
    /// </summary>
    public class BORegisterBasic
    {
        public int RequestNumber { get; set; }
        public int CustomerNumber { get; set; }
        public int MachineCount { get; set; }
        public int LocationCount { get; set; }
        public string MajorFeatures { get; set; }
        public string MinorFeatures { get; set; }
    }

    /// <summary>
    /// Extends the shared request fields with the product number and the machine's processor key,
    /// name, database key and MAC address.
    /// </summary>
    public class BORegisterProduct : BORegisterBasic
    {
        public int ProductNumber { get; set; }
        public string KeyProcessor { get; set; }
        public string MachineName { get; set; }
        public string KeyDatabase { get; set; }
        public string MACAddress { get; set; }
    }

    /// <summary>
    /// Adds customer identity, address, contact, GST, PAN and state fields to a product
    /// registration; DateRegistered is kept as a string.
    /// </summary>
    public class BORegisterCustomer : BORegisterProduct
    {
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTitle { get; set; }
        public string CustomerRemarks { get; set; }
        public string CustRegNumber { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPlace { get; set; }
        public string CustomerPost { get; set; }
        public string CustPINCode { get; set; }
        public string CustomerDistrict { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEMail { get; set; }
        public string CustomerWebSite { get; set; }
        public string CustGSTNumber { get; set; }
        public string CustPANNumber { get; set; }
        public int CustStateNumber { get; set; }
        public string DateRegistered { get; set; }
    }

    /// <summary>
    /// Reuses the base request fields and adds license number and status, trial days, expiry, and
    /// pricing amounts as integers.
    /// </summary>
    public class BOApproveRegister : BORegisterBasic
    {
        public int LicenseNumber { get; set; }
        public byte LicenseStatus { get; set; }
        public int AppTrialDays { get; set; }
        public string ExecutiveName { get; set; }
        public string AppExpiryDate { get; set; }
        public string AppTrialRemarks { get; set; }
        public string DateApproved { get; set; }
        public int ProductPrice { get; set; }
        public int ProductDiscount { get; set; }
        public int ProductNetPrice { get; set; }
        public int AdvanceAmount { get; set; }
        public int AnnualCharges { get; set; }
    }

    /// <summary>
    /// Derives from BOConfigSecurity so that LicenseSecurity can call its NumberEncryption.
    /// </summary>
    public class BOActivateRegister : BOConfigSecurity
    {
        public int LicenseNumber { get; set; }
        public int CustomerNumber { get; set; }
        public byte LicenseStatus { get; set; }
        public string PublicKeyValue { get; set; }
        public string ProductKeyValue { get; set; }
        public string LicenseKeyValue { get; set; }

        /// <summary>
        /// Returns the inherited NumberEncryption result for LicenseNumber; any exception is
        /// swallowed and an empty string returned instead.
        /// </summary>
        public string LicenseSecurity()
        {
            string LicenseValue = "";
            try
            {
                LicenseValue = NumberEncryption(LicenseNumber);
                return LicenseValue;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Gathers in one flat object the customer, product, machine, feature, trial and key values
    /// used to build a license.
    /// </summary>
    public class BOCreateLicense
    {
        public int LicenseNumber { get; set; }
        public int CustomerNumber { get; set; }
        public string CustomerCode { get; set; }
        public int ProductNumber { get; set; }
        public string KeyProcessor { get; set; }
        public string KeyDatabase { get; set; }
        public int MachineCount { get; set; }
        public int LocationCount { get; set; }
        public string MajorFeatures { get; set; }
        public string MinorFeatures { get; set; }
        public byte LicenseStatus { get; set; }
        public int AppTrialDays { get; set; }
        public string AppTrialDate { get; set; }
        public string PublicKeyValue { get; set; }
        public string ProductKeyValue { get; set; }
        public string LicenseKeyValue { get; set; }
    }

    /// <summary>
    /// Carries the pricing and trial terms for a license, with dates kept as strings.
    /// </summary>
    public class BOTrialLicense
    {
        public int RequestNumber { get; set; }
        public int LicenseNumber { get; set; }
        public int CustomerNumber { get; set; }
        public string CustomerCode { get; set; }
        public int ProductPrice { get; set; }
        public int ProductDiscount { get; set; }
        public int ProductNetPrice { get; set; }
        public int AdvanceAmount { get; set; }
        public int AnnualCharges { get; set; }
        public int AppTrialDays { get; set; }
        public string ExecutiveName { get; set; }
        public string AppExpiryDate { get; set; }
        public string AppTrialRemarks { get; set; }
    }

    /// <summary>
    /// Holds the three license keys in backing fields; each setter recomputes LicenseActive, so the
    /// flag follows the keys only when they are assigned through these properties.
    /// </summary>
    public class BOProductLicense
    {
        private string keyPublic;
        private string keyProduct;
        private string keyLicense;

        public int LicenseNumber { get; set; }
        public bool LicenseActive { get; set; }
        public string PublicKeyValue
        {
            get { return keyPublic; }
            set
            {
                keyPublic = value;
                // Concatenation treats null as empty, so LicenseActive is true when any key is
                // non-empty: public null, product "" and license "X" give "X", so true; all three
                // null or empty give false.
                LicenseActive = !string.IsNullOrEmpty(keyPublic + ProductKeyValue + LicenseKeyValue);
            }
        }
        public string ProductKeyValue
        {
            get { return keyProduct; }
            set
            {
                keyProduct = value;
                // Same test as the public key setter, reading the current values of the other two
                // keys.
                LicenseActive = !string.IsNullOrEmpty(keyProduct + PublicKeyValue + LicenseKeyValue);
            }
        }
        public string LicenseKeyValue
        {
            get { return keyLicense; }
            set
            {
                keyLicense = value;
                // Same test again, so the flag is correct whichever key is assigned last.
                LicenseActive = !string.IsNullOrEmpty(keyLicense + PublicKeyValue + ProductKeyValue);
            }
        }
    }

    /// <summary>
    /// Plain holder for a node request, with no logic.
    /// </summary>
    public class BONodeRequest
    {
        public int NodeNumber { get; set; }
        public string NodeName { get; set; }
        public string NodeValue { get; set; }
        public string KeyMachine { get; set; }
        public int TypeNumber { get; set; }
        public string ProductKey { get; set; }
        public string NodeRemarks { get; set; }
    }
}
