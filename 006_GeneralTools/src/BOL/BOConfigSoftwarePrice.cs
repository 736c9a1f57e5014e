/*
 * Keeps five amounts as plain integers and offers each as a read-write property, a read-only
 * encrypted string computed on every read, and a write-only setter that decrypts a cipher string
 * into the amount.
 */
namespace GeneralTools.BOL
{
    public class BOConfigSoftwarePrice : BOConfigLicense
    {
        private int AppAmt = 0;
        private int DisAmt = 0;
        private int NetAmt = 0;
        private int AdvAmt = 0;
        private int AmcAmt = 0;

        /// <summary>
        /// ProductPrice and AdvanceAmount hide the string properties of the same names on
        /// BOConfigLicense; which one a caller gets depends on the static type of its reference.
        /// </summary>
        public int ProductPrice { get { return AppAmt; } set { AppAmt = value; } }
        public int DiscAmount { get { return DisAmt; } set { DisAmt = value; } }
        public int NetAmount { get { return NetAmt; } set { NetAmt = value; } }
        public int AdvanceAmount { get { return AdvAmt; } set { AdvAmt = value; } }
        public int AnnualCharge { get { return AmcAmt; } set { AmcAmt = value; } }



        public string ProductPriceEncrypt
        {
            get { return NumberEncryption(AppAmt); }
        }

        public string DiscAmountEncrypt
        {
            get { return NumberEncryption(DisAmt); }
        }

        public string NetAmountEncrypt
        {
            get { return NumberEncryption(NetAmt); }
        }

        public string AdvanceAmountEncrypt
        {
            get { return NumberEncryption(AdvAmt); }
        }

        public string AnnualChargeEncrypt
        {
            get { return NumberEncryption(AmcAmt); }
        }

        /// <summary>
        /// A cipher that fails to decrypt sets the amount to 0 rather than throwing, so an
        /// unreadable value cannot be told apart from a zero amount.
        /// </summary>
        public string ProductPriceDecrypt
        {
            set { AppAmt = NumberDecryption(value); }
        }

        public string DiscAmountDecrypt
        {
            set { DisAmt = NumberDecryption(value); }
        }

        public string NetAmountDecrypt
        {
            set { NetAmt = NumberDecryption(value); }
        }

        public string AdvanceAmountDecrypt
        {
            set { AdvAmt = NumberDecryption(value); }
        }

        public string AnnualChargeDecrypt
        {
            set { AmcAmt = NumberDecryption(value); }
        }
    }
}
