/*
 * Holds product and machine details in plain private fields, three integers and six strings, and
 * exposes each as a plain read-write property, a read-only Encrypt property and a write-only
 * Decrypt property. Integers pass through NumberEncryption and NumberDecryption, and strings
 * through TextEncryption and TextDecryption, all inherited from BOConfigSecurity. Assigning to a
 * Decrypt property and then reading the matching Encrypt property re-encrypts the decrypted value.
 */
namespace GeneralTools.BOL
{
    public class BOConfigSoftwareProduct : BOConfigLicense
    {

        /// <summary>
        /// Plain values: every field starts as an empty string or 0 until a plain or Decrypt setter
        /// changes it.
        /// </summary>
        private string CuCod = "";
        private string PSlNo = "";
        private string DbKey = "";
        private string FeMjr = "";
        private string FeMin = "";
        private int AppNo = 0;
        private int LoCnt = 0;
        private int Nodes = 0;
        private string sMsNm = ""; //MachineName


        public string CustomerCodeEncrypt
        {
            get { return TextEncryption(CuCod); }
        }

        /// <summary>
        /// Integer fields such as AppNo are turned into text before encryption, so their cipher is
        /// a string like that of the text fields.
        /// </summary>
        public string ApplicationNumberEncrypt
        {
            get { return NumberEncryption(AppNo); }
        }

        public string ProcessorSerialEncrypt
        {
            get { return TextEncryption(PSlNo); }
        }

        public string MachineNameEncrypt
        {
            get { return TextEncryption(sMsNm); }
        }

        public string DatabaseKeyEncrypt
        {
            get { return TextEncryption(DbKey); }
        }

        public string NodeCountEncrypt
        {
            get { return NumberEncryption(Nodes); }
        }

        public string LocationCountEncrypt
        {
            get { return NumberEncryption(LoCnt); }
        }

        public string MajorFeaturesEncrypt
        {
            get { return TextEncryption(FeMjr); }
        }

        public string MinorFeaturesEncrypt
        {
            get { return TextEncryption(FeMin); }
        }

        public string CustomerCodeDecrypt
        {
            set { CuCod = TextDecryption(value); }
        }

        /// <summary>
        /// An undecryptable value sets AppNo to 0; the text Decrypt setters store an empty string
        /// in the same case.
        /// </summary>
        public string ApplicationNumberDecrypt
        {
            set { AppNo = NumberDecryption(value); }
        }

        public string ProcessorSerialDecrypt
        {
            set { PSlNo = TextDecryption(value); }
        }

        public string MachineNameDecrypt
        {
            set { sMsNm = TextDecryption(value); }
        }

        public string DatabaseKeyDecrypt
        {
            set { DbKey = TextDecryption(value); }
        }

        public string NodeCountDecrypt
        {
            set { Nodes = NumberDecryption(value); }
        }

        public string LocationCountDecrypt
        {
            set { LoCnt = NumberDecryption(value); }
        }

        public string MajorFeaturesDecrypt
        {
            set { FeMjr = TextDecryption(value); }
        }

        public string MinorFeaturesDecrypt
        {
            set { FeMin = TextDecryption(value); }
        }

        /// <summary>
        /// CustomerCode, MachineName, LocationCount, MajorFeatures and MinorFeatures hide
        /// same-named string properties of BOConfigLicense; LocationCount also changes type from
        /// string to int.
        /// </summary>
        public string CustomerCode { get { return CuCod; } set { CuCod = value; } }
        public int ApplicationNumber { get { return AppNo; } set { AppNo = value; } }
        public string ProcessorSerial { get { return PSlNo; } set { PSlNo = value; } }
        public string MachineName { get { return sMsNm; } set { sMsNm = value; } }
        public string DatabaseKey { get { return DbKey; } set { DbKey = value; } }
        public int NodeCount { get { return Nodes; } set { Nodes = value; } }
        public int LocationCount { get { return LoCnt; } set { LoCnt = value; } }
        public string MajorFeatures { get { return FeMjr; } set { FeMjr = value; } }
        public string MinorFeatures { get { return FeMin; } set { FeMin = value; } }

    }
}
