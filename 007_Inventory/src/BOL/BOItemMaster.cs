/*
 * Defines two masters, one on BOMasterBasic and one on BOMasterDetail. BOItemStatus has no table
 * or columns of its own and instead overrides MasterLookup to fetch the status list from BLMaster.
 * BOItemMaster binds items to MstrItems, carries a unit price and remark text, and lists six
 * related tables through RelatedMasters.
 */
using System;
using System.Data;
using BasicTools.BOL;
using MasterTools.BOL;
using MasterTools.BLL;

namespace Inventory.BOL
{
    public class BOItemStatus : BOMasterBasic
    {
        #region Constructor ...
        public BOItemStatus() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "ITEMSTATUS"; }
        }

        /// <summary>
        /// The names are empty because this master has no table of its own; its rows come from
        /// MasterLookup below.
        /// </summary>
        public override string MasterTableName
        {
            get { return ""; }
        }

        public override string KeyField
        {
            get { return ""; }
        }

        public override string NameField
        {
            get { return ""; }
        }

        public override string StatusField
        {
            get { return ""; }
        }
        #endregion Declarations

        #region Master Lookup ...
        /// <summary>
        /// Returns the table from BLMaster.ListMasterStatus, or null if that call throws, so
        /// callers must test for null before reading rows.
        /// </summary>
        public override DataTable MasterLookup()
        {
            DataTable dt = new DataTable();

            try
            {
                BLMaster blMaster = new BLMaster();
                dt = blMaster.ListMasterStatus();

                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion Master Lookup
    }

    public class BOItemMaster : BOMasterDetail
    {
        public double ItemUnitPrice { get; set; }

        public string ItemRemarks { get; set; }

        #region Constructor ...
        public BOItemMaster() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "ITEMS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrItems"; }
        }

        public override string KeyField
        {
            get { return "ItemNumber"; }
        }

        public override string NameField
        {
            get { return "ItemName"; }
        }

        public override string StatusField
        {
            get { return "ItemStatus"; }
        }

        public override string CodeField
        {
            get { return "ItemCode"; }
        }

        public override string RemarkField
        {
            get { return "ItemRemarks"; }
        }

        public override long PrivilegeNumber
        {
            get { return 11301; }
        }

        private string[] strRelatedTables;
        /// <summary>
        /// Builds a fresh six-name array on every read and also stores it in strRelatedTables, so
        /// changing a returned array does not affect the next read. TransItemOpening is the same
        /// table that DAMstrItemOpening writes.
        /// </summary>
        public override string[] RelatedMasters
        {
            get
            {
                strRelatedTables = new string[] { "MstrItemDetails", "MstrItemPrice", "MstrItemRates", "MstrItemUnits", "MstrItemCodes", "TransItemOpening" };
                return strRelatedTables;
            }
        }
        #endregion Declarations
    }
}
