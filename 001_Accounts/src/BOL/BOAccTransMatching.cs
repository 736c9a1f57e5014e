/*
 * Carries a voucher-matching request and its result to and from the matching dialog opened by
 * EAAccounts.VoucherMatching. That method clears MatchingSelected before the dialog, sets it on
 * OK, and fills TransRemarks from PaymentAmount.
 */
using System;
using System.Data;
using GeneralTools.BOL;
using MasterTools.BOL;
using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Main Business Object - Details Business Object - Master/Child Business Object
    /// </summary>
    
    #region Account Transaction Matching

    public class BOAccTransMatching
    {
        public bool EditMode { get; set; }
        public bool MatchingSelected { get; set; }
        public byte VoucherType { get; set; }
        public long LedgerNumber { get; set; }
        public long TransHeadNumber { get; set; }
        public int TransTypeNumber { get; set; }
        /// <summary>
        /// VoucherMatching reads the PaymentAmount and TransactionRemarks columns of these rows to
        /// build TransRemarks.
        /// </summary>
        public DataTable PaymentAmount { get; set; }
        public double TransactionAmount { get; set; }
        public string TransRemarks { get; set; }
        public double AmountAccepted { get; set; }
    }
    #endregion
}
