/*
 * Keeps an encrypted string copy of every customer registration and approval value, using the
 * crypto helpers of BOConfigSecurity. The constructor creates the two plain-value entities
 * boRegister and boApprove. EncryptValues reads them into the string properties of this class, and
 * DecryptValues reverses the flow, writing decrypted values back into the same two entities.
 * Numeric fields pass through NumberEncryption and NumberDecryption, and text fields through
 * TextEncryption and TextDecryption. SecurityTrialDays decrypts only the trial-day count, so it
 * gives a real value only after AppTrialDays holds cipher text, either from EncryptValues or from
 * a caller that set it.
 */
using System;

namespace GeneralTools.BOL
{
    public class BOConfigLicense : BOConfigSecurity
    {
        /// <summary>
        /// Each string property here holds cipher text, not the readable value; the readable values
        /// live in boRegister and boApprove.
        /// </summary>
        public string CustomerNumber { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPlace { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEMail { get; set; }
        public string CustGSTNumber { get; set; }
        public string ProductNumber { get; set; }
        public string KeyProcessor { get; set; }
        public string MachineName { get; set; }
        public string KeyDatabase { get; set; }
        public string MachineCount { get; set; }
        public string LocationCount { get; set; }
        public string MajorFeatures { get; set; }
        public string MinorFeatures { get; set; }
        public string DateApproved { get; set; }
        public string AppTrialDays { get; set; }
        public string AppExpiryDate { get; set; }
        public string ExecutiveName { get; set; }
        public string AppTrialRemarks { get; set; }
        public string ProductPrice { get; set; }
        public string ProductDiscount { get; set; }
        public string ProductNetPrice { get; set; }
        public string AdvanceAmount { get; set; }
        public string AnnualCharges { get; set; }


        /// <summary>
        /// Plain-value source and target for the registration fields: EncryptValues reads it and
        /// DecryptValues overwrites it.
        /// </summary>
        public BORegisterCustomer boRegister { get; set; }
        public BOApproveRegister boApprove { get; set; }

        // Constructor : to create the instances of business entities
        public BOConfigLicense()
        {
            // Runs after the BOConfigSecurity constructor, so the crypto helpers are wired before
            // these entities exist; both entities start with the defaults their own constructors
            // give.
            boRegister = new BORegisterCustomer();
            boApprove = new BOApproveRegister();
        }

        // To encrypt all the values present in customer registration and approval

        public void EncryptValues()
        {
            // The helpers already turn their own failures into empty strings or zero, so this
            // catch only sees failures such as a null boRegister or boApprove. It then stops
            // silently, leaving the properties set so far updated and the rest unchanged.
            try
            {
                // Fields passed to NumberEncryption are integers on the registration entity and
                // become cipher strings here.
                CustomerNumber = NumberEncryption(boRegister.CustomerNumber);
                CustomerCode = TextEncryption(boRegister.CustomerCode);
                CustomerName = TextEncryption(boRegister.CustomerName);
                CustomerPlace = TextEncryption(boRegister.CustomerPlace);
                CustomerPhone = TextEncryption(boRegister.CustomerPhone);
                CustomerEMail = TextEncryption(boRegister.CustomerEMail);
                CustGSTNumber = TextEncryption(boRegister.CustGSTNumber);
                ProductNumber = NumberEncryption(boRegister.ProductNumber);
                KeyProcessor = TextEncryption(boRegister.KeyProcessor);
                MachineName = TextEncryption(boRegister.MachineName);
                KeyDatabase = TextEncryption(boRegister.KeyDatabase);
                MachineCount = NumberEncryption(boRegister.MachineCount);
                LocationCount = NumberEncryption(boRegister.LocationCount);
                MajorFeatures = TextEncryption(boRegister.MajorFeatures);
                MinorFeatures = TextEncryption(boRegister.MinorFeatures);

                //boApprove Values
                CustomerNumber = NumberEncryption(boApprove.CustomerNumber);
                DateApproved = TextEncryption(boApprove.DateApproved);
                AppTrialDays = NumberEncryption(boApprove.AppTrialDays);
                AppExpiryDate = TextEncryption(boApprove.AppExpiryDate);
                ExecutiveName = TextEncryption(boApprove.ExecutiveName);
                AppTrialRemarks = TextEncryption(boApprove.AppTrialRemarks);
                ProductPrice = NumberEncryption(boApprove.ProductPrice);
                ProductDiscount = NumberEncryption(boApprove.ProductDiscount);
                ProductNetPrice = NumberEncryption(boApprove.ProductNetPrice);
                AdvanceAmount = NumberEncryption(boApprove.AdvanceAmount);
                AnnualCharges = NumberEncryption(boApprove.AnnualCharges);


            }
            catch (Exception)
            {
            }
        }

        // To Decrypt all the values present in customer registration and approval

        public void DecryptValues()
        {
            // Same swallowing rule as EncryptValues: a failure part-way leaves the earlier entity
            // fields decrypted and the later ones as they were.
            try
            {
                // A cipher that fails to decrypt lands as an empty string in a text field or 0 in
                // a numeric field, not as an error.
                boRegister.CustomerNumber = NumberDecryption(CustomerNumber);
                boRegister.CustomerCode = TextDecryption(CustomerCode);
                boRegister.CustomerName = TextDecryption(CustomerName);
                boRegister.CustomerPlace = TextDecryption(CustomerPlace);
                boRegister.CustomerPhone = TextDecryption(CustomerPhone);
                boRegister.CustomerEMail = TextDecryption(CustomerEMail);
                boRegister.CustGSTNumber = TextDecryption(CustGSTNumber);
                boRegister.ProductNumber = NumberDecryption(ProductNumber);
                boRegister.KeyProcessor = TextDecryption(KeyProcessor);
                boRegister.MachineName = TextDecryption(MachineName);
                boRegister.KeyDatabase = TextDecryption(KeyDatabase);
                boRegister.MachineCount = NumberDecryption(MachineCount);
                boRegister.LocationCount = NumberDecryption(LocationCount);
                boRegister.MajorFeatures = TextDecryption(MajorFeatures);
                boRegister.MinorFeatures = TextDecryption(MinorFeatures);

                //boApprove Values
                boApprove.CustomerNumber = NumberDecryption(CustomerNumber);
                boApprove.DateApproved = TextDecryption(DateApproved);
                boApprove.AppTrialDays = NumberDecryption(AppTrialDays);
                boApprove.AppExpiryDate = TextDecryption(AppExpiryDate);
                boApprove.ExecutiveName = TextDecryption(ExecutiveName);
                boApprove.AppTrialRemarks = TextDecryption(AppTrialRemarks);
                boApprove.ProductPrice = NumberDecryption(ProductPrice);
                boApprove.ProductDiscount = NumberDecryption(ProductDiscount);
                boApprove.ProductNetPrice = NumberDecryption(ProductNetPrice);
                boApprove.AdvanceAmount = NumberDecryption(AdvanceAmount);
                boApprove.AnnualCharges = NumberDecryption(AnnualCharges);
            }
            catch (Exception)
            {
            }
        }

        // Returns decrypted trial days under Approved Customer Section

        public int SecurityTrialDays()
        {
            int trialDays = 0;

            try
            {
                // Decrypts AppTrialDays and converts it to an integer; NumberDecryption itself
                // returns 0 when that fails, so an unreadable value counts as 0 days.
                trialDays = NumberDecryption(AppTrialDays);
                return trialDays;
            }
            catch (Exception)
            {
                
                // Any exception that still escapes also yields zero trial days.
                return 0;
            }
        }



    }
}
