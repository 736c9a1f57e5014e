/*
 * Holds licence details (number, status, remarks) and three key strings. It adds derived
 * properties that pass the number, status and remarks through the NumberEncryption,
 * TextEncryption, NumberDecryption and TextDecryption helpers available to this class.
 */
using BasicTools.BOL;
using BasicTools.BLL;

namespace GeneralTools.BOL
{
    public class BOConfigSoftwareCypher : BOConfigLicense
    {
        //Variables
        private string LicRem = "";
        private string PubKey = "";
        private string AppKey = ""; //Software Key
        private string LicKey = "";

        private int LicNum;
        private int LicSts;
        
        //Properties
        public int LicenseNumber
        {
            get { return LicNum; }
            set { LicNum = value; }
        }

        public int LicenseStatus
        {
            get { return LicSts; }
            set { LicSts = value; }
        }

        public string LicenseRemarks
        {
            get { return LicRem; }
            set {LicRem = value;}
        }

        public string PublicKey
        {
            get { return PubKey; }
            set { PubKey=value;} 
        }

        public string ProductKey
        {
            get { return AppKey; }
            set { AppKey=value;} 
        }

        public string LicenseKey
        {
            get { return LicKey; }
            set { LicKey=value;} 
        }

        /// <summary>
        /// Computed on every read from the current field value, so each read reflects any change
        /// made since the last one.
        /// </summary>
        public string LicenseNumberEncrypt
        { get { return NumberEncryption(LicNum); } }

        public string LicenseStatusEncrypt
        { get { return NumberEncryption(LicSts); } }

        public string LicenseRemarksEncrypt
        { get { return TextEncryption(LicRem); } }

        /// <summary>
        /// Write-only property: assigning a string decodes it into the LicNum field, which
        /// LicenseNumber then returns.
        /// </summary>
        public string LicenseNumberDecrypt
        { set { LicNum = NumberDecryption(value); } }

        public string LicenseStatusDecrypt
        { set { LicSts = NumberDecryption(value); } }

        public string LicenseRemarksDecrypt
        { set { LicRem = TextDecryption(value); } }
    } 
}
