/*
 * Binds the item batch master to the MstrItemBatch table. Each override on BOMasterDetail returns
 * a fixed caption, column name or privilege number, and the class keeps no state of its own. The
 * key, name, status, code and remark columns all carry the Batch prefix.
 */
using BasicTools.BOL;
using MasterTools.BOL;
using MasterTools.BLL;

namespace Inventory.BOL
{
    public class BOBatchMaster : BOMasterDetail
    {
        #region Constructor ...
        public BOBatchMaster() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "ITEMBATCH"; }
        }

        public override string MasterTableName
        {
            get { return "MstrItemBatch"; }
        }

        public override string KeyField
        {
            get { return "BatchNumber"; }
        }

        public override string NameField
        {
            get { return "BatchName"; }
        }

        public override string StatusField
        {
            get { return "BatchStatus"; }
        }

        public override string CodeField
        {
            get { return "BatchCode"; }
        }

        public override string RemarkField
        {
            get { return "BatchRemarks"; }
        }

        public override long PrivilegeNumber
        {
            // Items return 11301 and units return 11303. Category and category group both return
            // 11305.
            get { return 11302; }
        }
        #endregion Declarations
    }
}
