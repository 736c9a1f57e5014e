using System;
using System.Windows.Forms;

namespace UserControls.UIL
{
    /// <summary>
    /// The check box of the entry forms: Enter moves on as Tab, like the other entry controls.
    /// </summary>
    public class CheckBoxControl : CheckBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    SendKeys.Send("{Tab}");
                }
            }
            finally
            {
                base.OnKeyPress(e);
            }
        }
    }
}
