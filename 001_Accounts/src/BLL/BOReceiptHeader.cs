/*
 * Plain data holders for a printed receipt. CompanyInfo carries the issuing company's contact
 * fields, and BOReceiptHeader carries the transaction's number, date, customer, amount and
 * caption. Every value is a string except TransactionAmount, which is a double.
 */
namespace Accounts.BLL
{
    public class CompanyInfo
    {
        public string CompanyName { get; set;   }
        public string CompanyAddress { get; set; }
        public string CompanyPlace { get; set;  }
        public string CompanyPost { get; set; }
        public string CompanyDistrict { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyPINCode { get; set;  }
        public string CompanyEMail { get; set; }
        public string CompanyWebSite { get; set;  }
    }

   
    public class BOReceiptHeader
    {
        public string TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string CustomerName { get; set; }
        public double TransactionAmount { get; set; }
        public string TransactionRemarks { get; set; }
        public string CostCentreName { get; set; }
        public string ReceiptCaption { get; set; }
        /// <summary>
        /// Holds the text form of TransactionAmount, and nothing here keeps the two in step.
        /// </summary>
        public string AmountInWords { get; set; }
        public string PrintFile { get; set; }
    }

}
