using System;

using GeneralTools.BOL;
using MasterTools.BOL;
using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Main Business Object - Details Business Object - Master/Child Business Object
    /// </summary>
    
    #region Details Business Object
    
    public class BOAccTransDetails : BOTransBasic
    {
        public long CostCentreNumber { get; set; }
        public long CustomerNumber { get; set; }
        public long MemberNumber { get; set; }
        public double DebitAmount { get; set; }
        public double CreditAmount { get; set; }
    }

    #endregion

    #region Account Transaction Entity

    /// <summary>
    /// Header of an account transaction, stored in AccTransaction and keyed by AccTransNumber.
    /// </summary>
    public class BOAccTransaction : BOTransBasic
    {
        #region Properties

        /// <summary>
        /// Property - Public facing to External Entity Namespace - Used only for Intention
        /// </summary>

        public override string TransactionName
        {
            get { return "ACCOUNT TRANSACTION"; }
        }

        public override string TransactionTableName
        {
            get { return "AccTransaction"; }
        }

        public override string KeyColumnName
        {
            get { return "AccTransNumber"; }
        }

        public long AccTransNumber { get; set; }
        /// <summary>
        /// Dates are kept as strings, so their format is set by whatever code fills and reads them.
        /// </summary>
        public string TransactionDate { get; set; }
        public string ReconcileDate { get; set; }
        public long LedgerNumberBook { get; set; }
        public long LedgerNumberHead { get; set; }

        public string TransactionRemarks { get; set; }
        public double TransactionAmount { get; set; }

        public BOAccTransDetails TransDetails { get; set; }

        #endregion

        /// <summary>
        /// Standard postings: AssetPurchase is both the asset purchase voucher type and the asset
        /// stock ledger it is booked to (63).
        /// </summary>
        public static class StandardAccount
        {
            public const int AssetPurchase = (int)eAccLedgers.AssetStock;
        }

        #region Constructor

        /// <summary>
        /// The type number is passed on to the base class and identifies the transaction kind.
        /// </summary>
        public BOAccTransaction(int TypeNumber)
            : base(TypeNumber)
        {
        }

        #endregion
    }

    #endregion
}
