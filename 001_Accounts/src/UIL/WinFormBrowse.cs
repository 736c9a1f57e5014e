/*
 * Windows Forms base form that implements the browse interface, so callers can drive any derived
 * form through it.
 */
using System.Windows.Forms;

namespace Accounts.UIL
{
    public class WinFormBrowse : System.Windows.Forms.Form, BasicTools.BLL.IWinChildTransShowBrowse
    {
        /// <summary>
        /// Every handler here is an empty virtual method, so a derived form overrides only the
        /// operations it supports and calls to the rest do nothing.
        /// </summary>
        public virtual void NewDetails() { }
        public virtual void SaveDetails() { }
        public virtual void SearchDetails() { }
        public virtual void FindDetails(long KeyNumber) { }
        public virtual void PrintDetails(bool Preview) { }
        public virtual void DeleteDetails() { }
        public virtual void ShowDetails() { }
        public virtual void BrowseDetails(bool blnNext) { }
    }
}
