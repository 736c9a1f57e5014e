using System;
using System.Windows.Forms;

namespace UserControls.UIL
{
    /// <summary>
    /// The list box of every form, bound to NameColumn/NumberColumn lookups: Enter moves on as
    /// Tab, and Escape clears the choice when EscapeDeselect is set.
    /// </summary>
    public class ComboControl : ComboBox
    {
        public ComboControl()
        {
            this.DisplayMember = "NameColumn";
            this.ValueMember = "NumberColumn";
        }

        /// <summary>Escape leaves the box with nothing selected.</summary>
        public bool EscapeDeselect { get; set; }

        /// <summary>The form's tool tip that the host uses for this box's messages.</summary>
        public ToolTip ToolTipText { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape && this.EscapeDeselect && !this.DroppedDown)
                {
                    this.SelectedIndex = -1;
                    this.Text = "";
                }
            }
            finally
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the next control, as Tab would; with the list open it
                // only takes the highlighted item.
                if (e.KeyChar == '\r' && !this.DroppedDown)
                {
                    e.Handled = true;
                    SendKeys.Send("{Tab}");
                }
                else if (e.KeyChar == '"' || e.KeyChar == '\'')
                {
                    e.KeyChar = Convert.ToChar("`");
                }
            }
            finally
            {
                base.OnKeyPress(e);
            }
        }
    }
}
