/*
 * Describes a user level as a master record of the MstrUserLevels table. The overrides name the
 * caption and table as MstrUserLevels, the key column as UserLevelNumber and the name column as
 * UserLevelName. The one added value is a long hierarchy figure kept in a private field, and
 * ObjectClone returns a copy for separate editing.
 */
namespace GeneralTools.BOL
{
    using MasterTools.BOL;

    // <summary>
    // BO Class for MstrUserLevels
    // </summary>
    public class BOMstrUserLevels : BOMasterBasic
    {
        // Class Members
        long mUserLevelHierarchy;

        public override string MasterCaption
        {
            get { return "MstrUserLevels"; }
        }

        public override string MasterTableName
        {
            get { return "MstrUserLevels"; }
        }

        public override string KeyField
        {
            get { return "UserLevelNumber"; }
        }

        public override string NameField
        {
            get { return "UserLevelName"; }
        }

        // Public Properties

        public long UserLevelHierarchy
        {
            // The property reads and writes mUserLevelHierarchy directly, with no range check, so
            // any long value is accepted.
            get { return mUserLevelHierarchy; }
            set { mUserLevelHierarchy = value; }
        }

        /// <summary>
        /// The copy gets its own hierarchy value, so changing it on one object leaves the other
        /// unchanged. Any exception gives null.
        /// </summary>
        public BOMstrUserLevels ObjectClone()
        {
            try
            {
                return (BOMstrUserLevels)MemberwiseClone();
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
