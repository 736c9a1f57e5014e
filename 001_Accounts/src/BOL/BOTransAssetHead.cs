/*
 * Describes an asset transaction head and its detail lines for the transaction layer in
 * BOTransHead. The overrides name the head table, the detail table and the key column, and report
 * that the head table has a transaction type column. Four subclasses fix the type number, 63 to
 * 66, through the base constructor and rename the transaction. None of them changes the table
 * names, so all four share TransAssetHead and TransAssetDetails and are told apart by type number.
 * EAAccounts.AssetItemTransaction creates the 63, 64 and 65 subclasses for the asset transaction
 * form.
 */
using System;
using System.Collections.Generic;

using GeneralTools.BOL;
using MasterTools.BOL;
using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Main Business Object - Details Business Object - Master/Child Business Object
    /// </summary>
    
    #region Asset Transaction

    public class BOTransAssetHead : BOTransHead
    {
        #region Details Entity

        /// <summary>
        /// Starts empty for every instance, so callers can add detail rows at once without a null
        /// check.
        /// </summary>
        public List<BOTransAssetDetails> TransDetails = new List<BOTransAssetDetails>();

        #endregion

        #region Properties

        /// <summary>
        /// Property - Public facing to External Entity Namespace - Used only for Intention
        /// </summary>
        public override string TransactionName
        {
            get { return "AssetTransaction"; }
        }

        public override string TransactionTableName
        {
            get { return "TransAssetHead"; }
        }

        public override string TransDetailsTableName
        {
            get { return "TransAssetDetails"; }
        }

        public override string KeyColumnName
        {
            get { return "TransHeadNumber"; }
        }

        /// <summary>
        /// True for every subclass below as well, since none of them overrides it.
        /// </summary>
        public override bool TransTypeColumnExist
        {
            get { return true; }
        }

        public string EnrtyDateTime { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        public int AccountType { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPhone { get; set; }
        public string GSTNumber { get; set; }
        public int StateNumber { get; set; }
        public double OtherCharges { get; set; }
        public double DiscountAmount { get; set; }
        public string CounterName { get; set; }
        public int UserNumber { get; set; }
        public int LocationNumber { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Passes no type number to the base, unlike the four subclasses, which each pass their
        /// own.
        /// </summary>
        public BOTransAssetHead()
        {
        }

        public BOTransAssetHead(int TypeNumber)
            : base(TypeNumber)
        {
        }

        #endregion
    }
    #endregion

    public class BOTransAssetPurchase : BOTransAssetHead
    {
        public BOTransAssetPurchase()
            : base(63)
        {
        }

        public override string TransactionName
        {
            get { return "AssetPurchase"; }
        }
    }

    public class BOTransAssetDonation : BOTransAssetHead
    {
        public BOTransAssetDonation()
            : base(64)
        {
        }

        public override string TransactionName
        {
            get { return "AssetDonation"; }
        }
    }

    public class BOTransAssetDisposal : BOTransAssetHead
    {
        public BOTransAssetDisposal()
            : base(65)
        {
        }

        public override string TransactionName
        {
            get { return "AssetDisposal"; }
        }
    }

    /// <summary>
    /// Type 66 has no case in EAAccounts.AssetItemTransaction, which returns without showing a form
    /// for it; hand-overs go through AssetItemHandOver and its own form.
    /// </summary>
    public class BOTransAssetHandOver : BOTransAssetHead
    {
        public BOTransAssetHandOver()
            : base(66)
        {
        }

        public override string TransactionName
        {
            get { return "AssetHandOver"; }
        }
    }

}
