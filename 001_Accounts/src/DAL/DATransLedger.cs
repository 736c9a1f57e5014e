/*
 * Extends the transaction header data class with a type number that is set once, at construction.
 */
using DataAccess;


namespace Accounts.DAL
{
    public class DATransLedger : TransTools.DAL.DATransHead
    {
        int intTypeNumber;
        public DATransLedger(int TypeNumber)
        {
            intTypeNumber = TypeNumber;
        }
        /// <summary>
        /// Read-only; nothing in the class reassigns the number after the constructor.
        /// </summary>
        public int TransTypeNumber
        {
            get { return intTypeNumber;}
        }
    }   
}
