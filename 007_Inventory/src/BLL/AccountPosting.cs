/*
 * Holds one integer per posting category, such as transaction, tax, charge, discount, round-off
 * and cash-counter values. The class has no behaviour, so each value means whatever its callers
 * set and read. Every property is zero until it is set.
 */
using Inventory.DAL;
using System.Data.SqlClient;
using BasicTools.BOL;
using BasicTools.BLL;
using Inventory.BOL;
using Accounts.BLL;
using TransTools.BOL;
namespace Inventory.BLL
{
    public class AccountPosting
    {
        public int Transaction { get; set; }
        public int CreditCard { get; set; }
        public int Taxable { get; set; }
        public int TCSAmount { get; set; }
        public int Incentive { get; set; }
        public int Commission { get; set; }
        public int Expenses { get; set; }
        public int Others { get; set; }
        public int Discount { get; set; }
        public int RoundOff { get; set; }
        public int CessAmount { get; set; }
        public int AddCessAmount { get; set; }
        public int KFCAmount { get; set; }
        public int DiscAfterTax { get; set; }
        public int IGSTAmount { get; set; }
        public int CGSTAmount { get; set; }
        public int SGSTAmount { get; set; }
        public int CashCounter { get; set; }
    }
}
