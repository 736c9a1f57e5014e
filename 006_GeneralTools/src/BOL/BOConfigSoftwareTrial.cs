/*
 * Holds trial details in plain private fields, four strings and one integer, each reachable as a
 * read-write property, a read-only Encrypt property computed on every read, and a write-only
 * Decrypt property that stores the decrypted value.
 */
namespace GeneralTools.BOL
{
    public class BOConfigSoftwareTrial : BOConfigLicense
    {
        private string InsDat = "";
        private int TrlDay = 0;
        private string ExpDat = "";
        private string ExcNam = "";
        private string TrlRem = "";

        public string InstalDate { get { return InsDat; } set { InsDat = value; } }
        /// <summary>
        /// Plain integer; TrialDaysEncrypt and TrialDaysDecrypt convert it through the number
        /// helpers rather than the text ones.
        /// </summary>
        public int TrialDays { get { return TrlDay; } set { TrlDay = value; } }
        public string ExpiryDate { get { return ExpDat; } set { ExpDat = value; } }
        /// <summary>
        /// Hides the string ExecutiveName of BOConfigLicense, which holds cipher text, whereas this
        /// one holds the plain name.
        /// </summary>
        public string ExecutiveName { get { return ExcNam; } set { ExcNam = value; } }
        public string TrialRemarks { get { return TrlRem; } set { TrlRem = value; } }


        public string InstalDateEncrypt
        {
            get { return TextEncryption(InsDat); }
        }

        public string TrialDaysEncrypt
        {
            get { return NumberEncryption(TrlDay); }
        }

        public string ExpiryDateEncrypt
        {
            get { return TextEncryption(ExpDat); }
        }

        public string ExecutiveNameEncrypt
        {
            get { return TextEncryption(ExcNam); }
        }

        public string TrialRemarksEncrypt
        {
            get { return TextEncryption(TrlRem); }
        }

        public string InstalDateDecrypt
        {
            set { InsDat = TextDecryption(value); }
        }

        public string TrialDaysDecrypt
        {
            // An unreadable cipher sets the trial days to 0.
            set { TrlDay = NumberDecryption(value); }
        }

        public string ExpiryDateDecrypt
        {
            set { ExpDat = TextDecryption(value); }
        }

        public string ExecutiveNameDecrypt
        {
            set { ExcNam = TextDecryption(value); }
        }

        public string TrialRemarksDecrypt
        {
            set { TrlRem = TextDecryption(value); }
        }
    }
}
