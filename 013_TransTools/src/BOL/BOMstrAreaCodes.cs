/*
 * Sets up the shared master-data base class for one lookup table by returning a fixed caption,
 * table name and key, name and status column names.
 */
using MasterTools.BOL;

namespace TransTools.BOL
{
    public class BOMstrAreaCodes : BOMasterBasic
    {
        public override string MasterCaption
        { get { return "AREACODES"; } }

        public override string MasterTableName
        { get { return "MstrAreaCodes"; } }

        public override string KeyField
        { get { return "AreaCodeNumber"; } }

        public override string NameField
        { get { return "AreaCodeName"; } }

        /// <summary>
        /// Unlike the state-code master, this one also overrides the status column name.
        /// </summary>
        public override string StatusField 
        { get { return "AreaCodeStatus"; } }
    }
}
