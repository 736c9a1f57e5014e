/*
 * Declares two record classes for transactions, each tying itself to a database table by
 * overriding name properties inherited from its base class. The asset detail class carries one
 * asset line's quantity, price, tax, cess, KFC and cost figures as plain settable values, with no
 * calculation done here. The postpone class carries a ledger number and a date. Both use
 * TransHeadNumber as their key column.
 */
using System;

using TransTools;
using TransTools.BOL;
using BasicTools;

namespace Accounts.BOL
{
    public class BOTransAssetDetails : BOTransDetails
    {
        #region Table Properties

        public override String TransactionName
        {
            get
            {
                return "ASSETDETAILS";
            }
        }

        public override string TransactionTableName
        {
            get
            {
                return "TransAssetDetails";
            }
        }

        /// <summary>
        /// Returns the same table as TransactionTableName, so table lookups on this class at both
        /// the transaction level and the detail level reach TransAssetDetails.
        /// </summary>
        public override string TransDetailsTableName
        {
            get
            {
                return "TransAssetDetails";
            }
        }

        public override string KeyColumnName
        {
            get
            {
                return "TransHeadNumber";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The rate and amount pairs below are independent properties; nothing here derives an
        /// amount from its rate, so the code that fills them must keep them in step.
        /// </summary>
        public int TransSerialNumber { get; set; }
        public long AssetItemNumber { get; set; }
        public string AssetItemName { get; set; }
        public string AssetItemCode { get; set; }

        public double ItemUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemNetAmount { get; set; }

        public double SalesTaxRate { get; set; }
        public double SalesTaxAmount { get; set; }

        public double ItemCessRate { get; set; }
        public double ItemCessAmount { get; set; }

        public double ItemTotalAmount { get; set; }

        public double ItemCostRate { get; set; }
        public double ItemCostAmount { get; set; }

        public double ItemKFCRate { get; set; }
        public double ItemKFCAmount { get; set; }

        public string ItemRemarks { get; set; }

        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }

        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }

        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }

        public long HSNNumber { get; set; }

        public string ValidationNote { get; set; }

        #endregion
    }

    /// <summary>
    /// Derives from BOTransHead rather than BOTransDetails, yet points both its transaction table
    /// name and its details table name at TransContactPostpone.
    /// </summary>
    public class BOTransContactPostpone : BOTransHead
    {

        #region Table Properties

        public override String TransactionName
        {
            get
            {
                return "CONTACTPOSTPONE";
            }
        }

        public override string TransactionTableName
        {
            get
            {
                return "TransContactPostpone";
            }
        }

        public override string TransDetailsTableName
        {
            get
            {
                return "TransContactPostpone";
            }
        }

        public override string KeyColumnName
        {
            get
            {
                return "TransHeadNumber";
            }
        }

        #endregion

        #region Properties
        public long LedgerNumber { get; set; }
        /// <summary>
        /// Held as a string, so this class enforces no date format or validity.
        /// </summary>
        public string PostponeDate { get; set; }

        #endregion
    }
}
