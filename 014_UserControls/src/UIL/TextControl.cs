using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

namespace UserControls.UIL
{
    /// <summary>
    /// The entry text box of every form: Enter moves on as Tab, quotes become backticks, and on
    /// leaving a formula is worked out, the letter case and amount format are applied and
    /// TextEdited tells whether the text differs from TextAtFocus.
    /// </summary>
    public class TextControl : TextBox
    {
        private System.ComponentModel.IContainer components;
        private ToolTip tipMain;

        public TextControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>Set on leaving: true when the text differs from TextAtFocus.</summary>
        public bool TextEdited { get; set; }

        /// <summary>The text when focus came in; a host sets it after loading a value.</summary>
        public string TextAtFocus { get; set; } = "";

        /// <summary>Receives HelpText while the box has focus.</summary>
        public ToolStripStatusLabel StatusLabel { get; set; }

        public string HelpText { get; set; }

        public string LabelText { get; set; }

        public string ValidationText { get; set; }

        public string ValidationTitle { get; set; }

        /// <summary>The form's tool tip used for the balloons; the control's own one when null.</summary>
        public ToolTip ToolTipText { get; set; }

        /// <summary>Balloon time in milliseconds; 0 gives 5000.</summary>
        public int ToolTipDuration { get; set; }

        public eLetterCase LetterCasing { get; set; }

        /// <summary>Shows the text in the currency format on leaving.</summary>
        public bool RupeeFormat { get; set; }

        public bool SelectOnFocus { get; set; }

        /// <summary>Replaces a formula such as "(2+3)*4" with its result on leaving.</summary>
        public bool CalculateFormula { get; set; }

        #endregion

        #region Functions

        public void ClearValue()
        {
            try
            {
                this.Text = "";
                this.Tag = null;
                this.TextAtFocus = "";
                this.TextEdited = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ClearValue", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ShowToolTipText(string strText, string strTitle)
        {
            ToolTip tipShow = this.ToolTipText ?? this.tipMain;
            try
            {
                tipShow.IsBalloon = true;
                tipShow.ToolTipTitle = strTitle ?? "";
                tipShow.Show(strText ?? "", this, new Point(10, -60), this.ToolTipDuration == 0 ? 5000 : this.ToolTipDuration);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowToolTipText", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ShowValidation()
        {
            ShowToolTipText(this.ValidationText, this.ValidationTitle);
        }

        /// <summary>
        /// The text after the leave rules: a formula is replaced by its result, then the letter
        /// case and the currency format are applied. Blank text stays blank.
        /// </summary>
        private string FormatText(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText.Trim()))
                {
                    return strText;
                }
                if (this.CalculateFormula && BLCommon.IsCalculationFormula(strText))
                {
                    strText = BLCommon.UnboxDouble(new DataTable().Compute(strText, "")).ToString();
                }
                strText = BLCommon.ChangeTextCase(strText, this.LetterCasing);
                if (this.RupeeFormat)
                {
                    strText = BLCommon.AmountFormat(strText);
                }
                return strText;
            }
            catch (Exception ex)
            {
                // A formula that cannot be worked out (e.g. a division by zero) is left as typed.
                this.ShowToolTipText(ex.Message, "Calculation");
                return strText;
            }
        }

        #endregion

        #region Events

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the next control, as Tab would.
                if (e.KeyChar == '\r' && !this.Multiline)
                {
                    e.Handled = true;
                    // Mono's SendKeys types only into a window that a window manager marks active (none under Xvfb).
                    if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{Tab}");
                    else this.BeginInvoke(new MethodInvoker(delegate { this.ProcessDialogKey(Keys.Tab); }));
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

        protected override void OnEnter(EventArgs e)
        {
            try
            {
                this.TextAtFocus = this.Text;
                if (this.StatusLabel != null)
                {
                    this.StatusLabel.Text = this.HelpText ?? "";
                }
                if (this.SelectOnFocus)
                {
                    this.SelectAll();
                }
            }
            finally
            {
                base.OnEnter(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            try
            {
                string strText = FormatText(this.Text);
                if (strText != this.Text)
                {
                    this.Text = strText;
                }
                this.TextEdited = (this.TextAtFocus ?? "") != this.Text;
                if (this.StatusLabel != null)
                {
                    this.StatusLabel.Text = "";
                }
            }
            finally
            {
                base.OnLeave(e);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            try
            {
                // A message a host left in ValidationText is shown each time the box is left.
                if (!string.IsNullOrEmpty(this.ValidationText))
                {
                    ShowValidation();
                }
            }
            finally
            {
                base.OnValidated(e);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tipMain = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.tipMain.IsBalloon = true;
            this.tipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ResumeLayout(false);
        }
    }
}
