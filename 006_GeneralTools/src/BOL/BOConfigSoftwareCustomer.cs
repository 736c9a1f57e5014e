/*
 * Holds customer details as plain values in private fields and exposes each one three ways: a
 * read-write plain property, a read-only Encrypt property that computes cipher text on every read,
 * and a write-only Decrypt property that decrypts the assigned cipher text into the field. All
 * conversion goes through the inherited BOConfigSecurity helpers.
 */
namespace GeneralTools.BOL
{
    public class BOConfigSoftwareCustomer : BOConfigLicense
    {
        private int CuNum = 0;
        private string CuNam = "";
        private string CuPls = "";
        private string CuPhN = "";
        private string CuGST = "";
        private string CuEMl = "";


        /// <summary>
        /// Nothing is cached: each read re-encrypts the current field value.
        /// </summary>
        public string CustomerNumberEncrypt
        {
            get { return NumberEncryption(CuNum); }
        }

        public string CustomerNameEncrypt
        {
            get { return TextEncryption(CuNam); }
        }

        public string CustomerPlaceEncrypt
        {
            get { return TextEncryption(CuPls); }
        }

        public string CustomerPhoneEncrypt
        {
            get { return TextEncryption(CuPhN); }
        }

        public string CustGSTNumberEncrypt
        {
            get { return TextEncryption(CuGST); }
        }

        public string CustomerEmailEncrypt
        {
            get { return TextEncryption(CuEMl); }
        }

        /// <summary>
        /// A cipher that cannot be decrypted sets the customer number to 0; the text setters below
        /// store an empty string instead.
        /// </summary>
        public string CustomerNumberDecrypt
        {
            set { CuNum = NumberDecryption(value); }
        }

        public string CustomerNameDecrypt
        {
            set { CuNam = TextDecryption(value); }
        }

        public string CustomerPlaceDecrypt
        {
            set { CuPls = TextDecryption(value); }
        }

        public string CustomerPhoneDecrypt
        {
            set { CuPhN = TextDecryption(value); }
        }

        public string CustGSTNumberDecrypt
        {
            set { CuGST = TextDecryption(value); }
        }

        public string CustomerEmailDecrypt
        {
            set { CuEMl = TextDecryption(value); }
        }

        /// <summary>
        /// These plain properties share names with string properties of BOConfigLicense and hide
        /// them, so a reference typed as the base class reads the base cipher properties, not these
        /// fields.
        /// </summary>
        public int CustomerNumber { get { return CuNum; } set { CuNum = value; } }
        public string CustomerName { get { return CuNam; } set { CuNam = value; } }
        public string CustomerPlace { get { return CuPls; } set { CuPls = value; } }
        public string CustomerPhone { get { return CuPhN; } set { CuPhN = value; } }
        public string CustGSTNumber { get { return CuGST; } set { CuGST = value; } }
        public string CustomerEmail { get { return CuEMl; } set { CuEMl = value; } }

    }
}
