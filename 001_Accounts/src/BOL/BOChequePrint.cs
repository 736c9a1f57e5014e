/*
 * Carries the values for printing one cheque, with the amount held as a whole number and in words.
 */
namespace Accounts.BOL
{
    public class BOChequePrint
    {

        #region Declaration
        public string ChequeDate { get; set; }
        public string CustomerName { get; set; }
        public int ChequeAmount { get; set; }
        public string AmountInWords { get; set; }
        public string ReportFileName { get; set; }

        #endregion
    }
}
