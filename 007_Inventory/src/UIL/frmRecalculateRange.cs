using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// A recalculation over the transactions of one series in a date range: rows of captioned
    /// choices with the series and the dates among them, and a row of buttons with Close.
    /// frmTaxReCalculation and frmInvoiceRecalculate lay out their own rows and do their own jobs.
    /// </summary>
    public class frmRecalculateRange : Form
    {
        protected UserControls.UIL.ComboControl cboSeriesName = NewCombo("cboSeriesName");
        protected DateTimePicker dtpDateStart = NewDate("dtpDateStart");
        protected DateTimePicker dtpDateStop = NewDate("dtpDateStop");
        protected Button btnClose = new Button { Name = "btnClose", DialogResult = DialogResult.Cancel };

        public frmRecalculateRange()
        {
            Font = new Font("Calibri", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            CancelButton = btnClose;
        }

        protected static UserControls.UIL.ComboControl NewCombo(string strName)
        {
            return new UserControls.UIL.ComboControl { Name = strName, DropDownStyle = ComboBoxStyle.DropDownList };
        }

        private static DateTimePicker NewDate(string strName)
        {
            return new DateTimePicker { Name = strName, CustomFormat = "dd/MMM/yyyy", Format = DateTimePickerFormat.Custom };
        }

        /// <summary>
        /// A caption at the left and its fields from 150 on, each intWidth wide and 10 apart.
        /// </summary>
        protected void AddRow(string strCaption, int intTop, int intWidth, params Control[] ctlFields)
        {
            Controls.Add(new Label { AutoSize = true, Location = new Point(20, intTop + 4), Text = strCaption });
            for (int i = 0; i < ctlFields.Length; i++)
            {
                ctlFields[i].SetBounds(150 + i * (intWidth + 10), intTop, intWidth, 24);
                ctlFields[i].TabIndex = Controls.Count;
                Controls.Add(ctlFields[i]);
            }
        }

        protected void AddButton(Button btnItem, string strText, int intLeft, int intTop, EventHandler ehClick)
        {
            btnItem.SetBounds(intLeft, intTop, 120, 30);
            btnItem.Text = strText;
            btnItem.TabIndex = Controls.Count;
            btnItem.Click += ehClick;
            Controls.Add(btnItem);
        }

        /// <summary>
        /// The series list and the dates from the start of the year to today.
        /// </summary>
        protected void ShowRange()
        {
            cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
            dtpDateStart.Value = BasicTools.BOL.BOGlobal.DateYearStart;
            dtpDateStop.Value = BasicTools.BOL.BOGlobal.DateToday;
        }

        /// <summary>
        /// A picked date as the SQL text the recalculations filter with.
        /// </summary>
        protected static string DateText(DateTimePicker dtpDate)
        {
            return BLDataAccess.DateChar + dtpDate.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
