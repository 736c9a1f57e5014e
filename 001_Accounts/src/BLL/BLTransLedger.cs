namespace Accounts.BLL
{
    /// <summary>
    /// Business layer of ledger vouchers of one transaction type, fixed at construction; the
    /// counterpart of DATransLedger.
    /// </summary>
    public class BLTransLedger : TransTools.BLL.BLTransHead
    {
        int intTypeNumber;
        public BLTransLedger(int TypeNumber)
        {
            intTypeNumber = TypeNumber;
        }
        public int TransTypeNumber
        {
            get { return intTypeNumber; }
        }
    }
}
