/*
 * Shows the globally held working date and report period in three date pickers and, on save,
 * writes them back to BOGlobal. When a working year is set, each picker is limited to that year's
 * first and last dates. A report start later than its stop is refused, and closing without saving
 * leaves the global dates untouched.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Sets the working date and the report period, inside the working year.
    /// </summary>
    public partial class frmDateSettings : Form
    {
        public frmDateSettings()
        {
            InitializeComponent();
        }

        private void frmDateSettings_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (DateTimePicker dtpDate in new DateTimePicker[] { dtpDateToday, dtpReportStart, dtpReportStop })
                {
                    // A YearNumber of 0 keeps the pickers' default range, so any date can be
                    // chosen.
                    if (BOGlobal.YearNumber != 0)
                    {
                        dtpDate.MinDate = BOGlobal.DateYearStart;
                        dtpDate.MaxDate = BOGlobal.DateYearStop;
                    }
                }
                // A stored date outside the range set above makes the picker throw; the catch
                // below reports it, and the pickers not yet filled keep their default values.
                dtpDateToday.Value = BOGlobal.DateToday;
                dtpReportStart.Value = BOGlobal.DateReportStart;
                dtpReportStop.Value = BOGlobal.DateReportStop;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a one-day period with equal start and stop is
            // accepted.
            if (dtpReportStart.Value.Date > dtpReportStop.Value.Date)
            {
                MessageBox.Show("Report start date is after the end date", "Date Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            BOGlobal.DateToday = dtpDateToday.Value.Date;
            BOGlobal.DateReportStart = dtpReportStart.Value.Date;
            BOGlobal.DateReportStop = dtpReportStop.Value.Date;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
