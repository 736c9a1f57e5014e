/*
 * Holds account settings as static properties, so the whole process reads and writes one shared
 * copy without creating an instance.
 */
namespace Accounts.BOL
{
    public class BOSettingAccounts
    {
        public static bool BankReconcile { get; set; }
        public static bool DeleteReceipt { get; set; }
        public static bool DeletePayment { get; set; }
        public static bool PrintReceipt { get; set; }
        public static bool PrintPayment { get; set; }

        public static byte TaxCalculation { get; set; }
        public static bool OpeningStock { get; set; }
        public static bool ClosingStock { get; set; }

        /// <summary>
        /// The letter-case settings are kept as byte codes, and nothing here limits their range.
        /// </summary>
        public static byte LetterCaseLedger { get; set; }
        public static byte LetterCaseOthers { get; set; }
    }
}
