using BasicTools.BLL;
using System.Windows.Forms;

namespace Accounts.UIL
{
    /// <summary>
    /// Base form whose virtual members satisfy IWinChildMaster as no-op defaults, so derived forms
    /// override only the actions they support.
    /// </summary>
    public class WinFormMaster : Form, IWinChildMaster
    {
        #region Interface

        public virtual void NewDetails()
        {
                    
        }

        public virtual void SaveDetails()
        {
           
        }

        public virtual void SearchDetails()
        {
           
        }

        /// <summary>
        /// The base version ignores KeyNumber, so an override must do its own lookup with it.
        /// </summary>
        public virtual void FindDetails(long KeyNumber)
        {

        }


        public virtual void DeleteDetails()
        {
        }


        #endregion
    }
}
