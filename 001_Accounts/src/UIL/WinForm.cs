/*
 * A base form that implements several child-window interfaces with empty virtual handlers, so a
 * derived form overrides only the actions it supports and every other action does nothing when
 * called.
 */
using System.Windows.Forms;
using BasicTools.BLL;

namespace Accounts.UIL
{
    public class WinForm : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region IWinChildBrowse Members

        public virtual void NewDetails()
        {
        }

        public virtual void SaveDetails()
        {
        }

        public virtual void SearchDetails()
        {
        }

        public virtual void FindDetails(long KeyNumber)
        {
        }

        public virtual void PrintDetails(bool Preview)
        {
        }

        public virtual void DeleteDetails()
        {
        }

        public virtual void ImportDetails()
        {
        }

        public virtual void CancelDetails()
        {
        }

        #endregion

        #region IWinChildTranBrowse Members

        /// <summary>
        /// The flag is not used here, so any meaning it has comes from an overriding form.
        /// </summary>
        public virtual void BrowseDetails(bool blnNext)
        {
        }

        #endregion
    }
}
