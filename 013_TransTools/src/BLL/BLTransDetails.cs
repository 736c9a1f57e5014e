using System.Data;
using BasicTools.BOL;
using TransTools.BOL;

namespace TransTools.BLL
{
    /// <summary>
    /// Base of the modules' transaction detail logic; each module overrides the search of its own
    /// detail lines. Failures are left in objErr.
    /// </summary>
    public class BLTransDetails
    {
        public BOError objErr = new BOError();

        /// <summary>
        /// Lists the detail lines that match the search; the base has none.
        /// </summary>
        public virtual DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbl = new DataTable();
            return dtbl;
        }
    }
}
