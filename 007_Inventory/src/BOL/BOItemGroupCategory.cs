/*
 * Declares three masters on top of BOMasterGroup that share a colour column. BOItemGroupCategory
 * adds a GroupColour value and a virtual ColourField. Each subclass then fixes its table, column
 * names and privilege number through getter-only overrides. BOMstrCategory points to
 * BOMstrCategoryGroup in two ways: its constructor creates a category group as Group, and its
 * GroupField names CategoryGroupNumber, the column the group class uses as its key.
 */
using System.Data;
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Base for the colour-bearing masters; it sets no table or column names itself.
    /// </summary>
    public class BOItemGroupCategory : BOMasterGroup
    {
        #region Constructor ...
        public BOItemGroupCategory() { }
        #endregion Constructor

        #region Declarations ...
        /// <summary>
        /// The colour value itself, kept apart from ColourField, which only names a column.
        /// </summary>
        public int GroupColour { get; set; }

        /// <summary>
        /// Stays null here unless assigned. Subclasses override only the getter, so on them an
        /// assignment still compiles, but reading the property always returns the fixed column
        /// name.
        /// </summary>
        public virtual string ColourField { get; set; }
        #endregion Declarations
    }

    /// <summary>
    /// Item group master on MstrItemGroups. Unlike the other two, it also carries sales amounts and
    /// a promotion table.
    /// </summary>
    public class BOMstrItemGroups : BOItemGroupCategory
    {
        #region Constructor ...
        public BOMstrItemGroups() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "ITEM GROUPS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrItemGroups"; }
        }

        public override string KeyField
        {
            get { return "ItemGroupNumber"; }
        }

        public override string NameField
        {
            get { return "ItemGroupName"; }
        }

        public override string StatusField
        {
            get { return "ItemGroupStatus"; }
        }

        public override string CodeField
        {
            get { return "ItemGroupCode"; }
        }

        public override string RemarkField
        {
            get { return "ItemGroupRemarks"; }
        }

        public override  string  ColourField
        {
            get { return "ItemGroupColour"; }
        }

        public override  long  PrivilegeNumber
        {
 	         get { return 11304; }
        }
        #endregion Declarations

        /// <summary>
        /// These amounts and the SalesPromotion table below are plain values with no column
        /// mapping; nothing in this class fills or reads them.
        /// </summary>
        public double TotalSalesAmount { get; set; }
        public double IncentiveAmount { get; set; }
        public double CommissionAmount { get; set; }

        public DataTable SalesPromotion { get; set; }
    }

    /// <summary>
    /// Category group master on MstrCategoryGroup. It overrides neither CodeField nor RemarkField,
    /// so those keep whatever BOMasterGroup returns.
    /// </summary>
    public class BOMstrCategoryGroup : BOItemGroupCategory
    {
        #region Constructor ...
        public BOMstrCategoryGroup() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "CATEGORYGROUP"; }
        }

        public override string MasterTableName
        {
            get { return "MstrCategoryGroup"; }
        }

        public override string KeyField
        {
            get { return "CategoryGroupNumber"; }
        }

        public override string NameField
        {
            get { return "CategoryGroupName"; }
        }

        public override string StatusField
        {
            get { return "CategoryGroupStatus"; }
        }

        public override string ColourField
        {
            get { return "CategoryGroupColour"; }
        }

        /// <summary>
        /// Same value that BOMstrCategory returns, so both masters share one privilege number.
        /// </summary>
        public override  long  PrivilegeNumber
        {
 	         get { return 11305; }
        }
        #endregion Declarations
    }

    public class BOMstrCategory : BOItemGroupCategory
    {
        #region Constructor ...
        /// <summary>
        /// Group is set here, so each new category carries a category group object that describes
        /// its parent master.
        /// </summary>
        public BOMstrCategory() 
        {
            this.Group = new BOMstrCategoryGroup();
        }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "CATEGORY"; }
        }

        public override string MasterTableName
        {
            get { return "MstrCategory"; }
        }

        public override string KeyField
        {
            get { return "CategoryNumber"; }
        }

        public override string NameField
        {
            get { return "CategoryName"; }
        }

        public override string StatusField
        {
            get { return "CategoryStatus"; }
        }

        public override string CodeField
        {
            get { return "CategoryCode"; }
        }

        public override string RemarkField
        {
            get { return "CategoryRemarks"; }
        }

        /// <summary>
        /// Equals BOMstrCategoryGroup.KeyField, which ties a category row to its category group
        /// row.
        /// </summary>
        public override string GroupField
        {
            get { return "CategoryGroupNumber"; }
        }

        public override string ColourField
        {
            get { return "CategoryColour"; }
        }

        public override  long  PrivilegeNumber
        {
 	         get { return 11305; }
        }
        #endregion Declarations
    }
}
