/*
 * Declares an internal data-access class whose parameterless constructor does nothing.
 */
using DataAccess.BLL;
using DataAccess.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using System.Windows.Forms;

namespace Inventory.DAL{
    internal class DAUpdateDatabase{
        #region constructors
        public DAUpdateDatabase(){
        }
        #endregion

    }
}
