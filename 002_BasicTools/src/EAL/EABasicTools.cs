/*
 * Builds a small modal dialog in code that asks for a repeat interval in days and writes the
 * answer into the given RecurFrequency. The box starts from RecurValue limited to 0–3650, and only
 * OK stores a new RecurValue. Failures are shown in a message box rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BOL;

namespace BasicTools.EAL
{
    /// <summary>
    /// Entry points of the basic tools' dialogs.
    /// </summary>
    public class EABasicTools
    {
        /// <summary>
        /// Asks how often a setting repeats, in days, starting from boFreq.RecurValue. OK writes
        /// the number back and sets RecurEnable; closing the dialog leaves boFreq as it was.
        /// </summary>
        public static void ShowRecurringFrequency(RecurFrequency boFreq)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // frees it and the controls added to it.
            using (Form frmFrequency = new Form())
            {
                Label lblDays = new Label();
                NumericUpDown nudDays = new NumericUpDown();
                Button btnOK = new Button();
                Button btnCancel = new Button();
                try
                {
                    lblDays.Text = "Repeat every (days)";
                    lblDays.Location = new Point(12, 15);
                    lblDays.AutoSize = true;
                    nudDays.Location = new Point(140, 12);
                    nudDays.Maximum = 3650;
                    // Clamping is needed because NumericUpDown.Value throws outside Minimum (0 by
                    // default) and Maximum. For example, a stored 5000 shows as 3650 and -3 shows
                    // as 0.
                    nudDays.Value = Math.Max(0, Math.Min(3650, boFreq.RecurValue));
                    btnOK.Text = "&OK";
                    btnOK.Location = new Point(60, 45);
                    // Giving each button a DialogResult closes the modal form with that result, so
                    // no click handlers are needed.
                    btnOK.DialogResult = DialogResult.OK;
                    btnCancel.Text = "&Cancel";
                    btnCancel.Location = new Point(145, 45);
                    btnCancel.DialogResult = DialogResult.Cancel;
                    frmFrequency.Text = "Frequency";
                    frmFrequency.ClientSize = new Size(270, 80);
                    frmFrequency.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frmFrequency.StartPosition = FormStartPosition.CenterParent;
                    frmFrequency.MaximizeBox = false;
                    frmFrequency.MinimizeBox = false;
                    // Enter presses OK and Esc presses Cancel.
                    frmFrequency.AcceptButton = btnOK;
                    frmFrequency.CancelButton = btnCancel;
                    frmFrequency.Controls.AddRange(new Control[] { lblDays, nudDays, btnOK, btnCancel });
                    BLL.BLCommon.TakeTypedNumbers(frmFrequency);    // for Mono, whose number boxes can drop a typed change

                    // ShowDialog blocks until a button is pressed or the form is closed.
                    boFreq.RecurEnable = frmFrequency.ShowDialog() == DialogResult.OK;
                    if (boFreq.RecurEnable) boFreq.RecurValue = (int)nudDays.Value;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "EABasicTools : ShowRecurringFrequency", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
