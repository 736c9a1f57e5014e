/*
 * Extends DateTimePicker so that Enter moves focus on like Tab and quote keys type a backtick.
 * Validation rejects text that does not parse as a date or that falls outside this control's own
 * range. A rejected value cancels the event and shows the designer's balloon tip. MinDate, MaxDate
 * and SetDateRange all write the two fields that OnValidating reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls.UIL
{
    public partial class DTPickerControl : DateTimePicker
    {
        //Class Properties
        private DateTime dtMin = Convert.ToDateTime("01/01/1111");
        /// <summary>
        /// Default bounds, parsed with the current culture. MinDate and MaxDate hide the base
        /// picker's properties of the same name, so they change only what OnValidating checks.
        /// </summary>
        private DateTime dtMax = Convert.ToDateTime("09/09/9999");
        public DateTime MinDate { get { return this.dtMin; } set { this.dtMin = value; } }
        public DateTime MaxDate { get { return this.dtMax; } set { this.dtMax = value; } }

        public DTPickerControl()
        {
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            //Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Queues a Tab keystroke so focus moves on as if Tab were pressed; the Enter
                    // key itself still reaches the base handler in the finally block.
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

        public void SetDateRange(DateTime StartDate, DateTime StopDate)
        {
            try
            {
                this.dtMin = StartDate; this.dtMax = StopDate;
            }
            catch (Exception X)
            {
                MessageBox.Show(X.Message, "Set Date Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            try
            {
                // Offset from the control's origin that places the balloon above it; each tip
                // stays for 2000 ms.
                Point xPoint = new Point(10, -60);
                #region "Validate Date"
                DateTime dtValue = System.DateTime.Now;
                bool result = DateTime.TryParse(this.Text, out dtValue);
                if (!result)
                {
                    //Invalid Date
                    e.Cancel = true; tipMain.Show("Please enter a valid date", this, xPoint, 2000); return;
                }
                #endregion

                //Date Range Validation
                if ((this.MinDate - Convert.ToDateTime(this.Text)).Days > 0)
                {
                    // Days counts whole days only. With MinDate at 1 Apr 00:00, a value of 31 Mar
                    // 00:00 gives 1 and is rejected, while 31 Mar 12:00 gives 0 and passes. The
                    // After check works the same way from MaxDate.
                    e.Cancel = true; tipMain.Show("Date is not with in the financial year (Before)", this, xPoint, 2000); return;
                }
                else if ((this.MaxDate - Convert.ToDateTime(this.Text)).Days < 0)
                {
                    e.Cancel = true; tipMain.Show("Date is not with in the financial year (After)", this, xPoint, 2000); return;
                }
            }
            finally
            {
                // Always runs; e.Cancel is set when a warning is shown, so focus stays on the control.
                base.OnValidating(e);
            }
        }

    }
}
