/*
 * An on-screen keyboard form that types into another window's control. Every key button
 * re-activates the form and control held by ActiveControlTracker, focuses that control, and then
 * calls SendKeys.Send. SendKeys delivers to whatever has focus, so the Activate then Focus order
 * must come before Send. Character keys share btnLetter_Click, which sends the button's caption.
 * Other keys have their own handlers that send a SendKeys code. The Caps and both Shift buttons
 * have no Click handler.
 */
using System;
using GeneralTools.BOL;
using System.Windows.Forms;

namespace GeneralTools.UIL
{
    public partial class frmKeyboard : Form
    {
        public frmKeyboard()
        {
            InitializeComponent();
        }

        private void frmKeyboard_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts focus on the left Shift button when the form is first shown, and ignores any
        /// failure. Because that button has no Click handler, a Space or Enter pressed while it has
        /// focus clicks it without sending anything.
        /// </summary>
        private void frmKeyboard_Shown(object sender, EventArgs e)
        {
            try
            {
                btnKeyShiftLeft.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles every character key. The caption is passed to SendKeys as is, so a button
        /// showing "Q" sends "Q". A sender that is not a Button, or a null tracked form or control,
        /// makes the click do nothing.
        /// </summary>
        private void btnLetter_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    if (ActiveControlTracker.ActiveForm != null && ActiveControlTracker.ActiveControl != null)
                    {
                        // Brings the target window to the front first, because this form has just
                        // taken activation through the click.
                        ActiveControlTracker.ActiveForm.Activate();
                        ActiveControlTracker.ActiveControl.Focus();

                        System.Windows.Forms.SendKeys.Send(btn.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown by SendKeys, is reported in a dialog instead
                // of escaping the event handler.
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a separate 4 by 10 grid of buttons wired to btnLetter_Click, plus a Space button
        /// placed at column 3, row 3 and spanning 4 columns. The designer layout does not use this
        /// method.
        /// </summary>
        private void SetupKeyboardLayout()
        {
            var tlp = new TableLayoutPanel();
            tlp.RowCount = 4;
            tlp.ColumnCount = 10;
            tlp.Dock = DockStyle.Fill;
            this.Controls.Add(tlp);

            for (int i = 0; i < tlp.RowCount; i++)
            {
                for (int j = 0; j < tlp.ColumnCount; j++)
                {
                    var btn = new Button();
                    btn.Text = "{i},{j}";
                    btn.Dock = DockStyle.Fill;
                    btn.Click += btnLetter_Click;
                    tlp.Controls.Add(btn, j, i);
                }
            }

            var spacebar = new Button();
            spacebar.Text = "Space";
            spacebar.Dock = DockStyle.Fill;
            tlp.Controls.Add(spacebar, 3, 3);
            tlp.SetColumnSpan(spacebar, 4);
        }

        /// <summary>
        /// Unlike btnLetter_Click, this handler and the ones below it do not check for null. A
        /// missing tracked form or control throws, and the catch block shows the error in a message
        /// box.
        /// </summary>
        private void btnKeyBack_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnKeyEnter_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnKeySpace_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send(" ");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnKeyTab_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "^" is the SendKeys Ctrl prefix. The right Ctrl button is wired to this same handler.
        /// </summary>
        private void btnKeyCtrlLeft_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("^");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "%" is the SendKeys Alt prefix. The right Alt button is also wired here.
        /// </summary>
        private void btnKeyAltLeft_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("%");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button for this handler shows "Esc", and it sends the Escape key.
        /// </summary>
        private void btnKeyWindows_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("{ESCAPE}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button for this handler shows "Del", and it sends the Delete key.
        /// </summary>
        private void btnKeyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveControlTracker.ActiveForm.Activate();
                ActiveControlTracker.ActiveControl.Focus();
                System.Windows.Forms.SendKeys.Send("{DELETE}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
