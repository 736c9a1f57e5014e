/*
 * Gives Windows forms a common base that implements the child transaction interface with empty
 * virtual methods for derived forms to override.
 */
using System;
using System.Windows.Forms;

using BasicTools;

namespace Accounts.UIL
{
    /// <summary>
    /// Every method body is empty, so calling a method that a derived form does not override
    /// returns without effect.
    /// </summary>
    public class WinFormShow : Form, BasicTools.BLL.IWinChildTransShow
    {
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

        public virtual void PrintDetails(Boolean Preview)
        {

        }

        public virtual void DeleteDetails()
        {

        }

        public virtual void ShowDetails()
        {

        }

        public virtual void BrowseDetails(Boolean blnNext)
        {

        }        
    }
}
