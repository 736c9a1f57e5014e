/*
 * Points the shared master-data base class at a state-code table and its key and name columns, and
 * adds three plain settable properties.
 */
using System;
using MasterTools.BOL;
namespace TransTools.BOL
{
    public  class BOMstrStateCode:BOMasterBasic
    {
         public override string MasterCaption
         { get { return "STATECODE"; } }
        public override string MasterTableName { get { return "MstrStateCode"; } }
        public override string KeyField { get { return "StateCodeNumber"; } }
        public override string NameField { get { return "StateCodeName"; } }

        /// <summary>
        /// StatusField is not overridden here; status is an int held in StateStatus.
        /// </summary>
        public string StateInitial { get; set; }
        public int StateStatus { get; set; }
        public String   StateRemarks { get; set; }
    }
}
