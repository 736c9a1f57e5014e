/*
 * Manages fiscal years. The load lists the stored years and presets a new year running from 1
 * April to 31 March. Select Year loads the highlighted year through EAGeneralTools.ReadYearDetails
 * and closes only if that returns true. Create saves a new year flagged as current, loads it
 * through the same call and refreshes the list.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.EAL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Lists the fiscal years: the one selected becomes the working year, and a new year can be
    /// created (it becomes the current year).
    /// </summary>
    public partial class frmYearSettings : Form
    {
        public frmYearSettings()
        {
            InitializeComponent();
        }

        private void frmYearSettings_Load(object sender, EventArgs e)
        {
            try
            {
                ListYears();
                // The start is 1 April of the fiscal year holding today: in month 2 of year Y it
                // is 1 April of Y−1, and from month 4 on it is 1 April of Y.
                dtpStartDate.Value = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
                // One year on, less a day: a start of 1 April of Y gives 31 March of Y+1.
                dtpStopDate.Value = dtpStartDate.Value.AddYears(1).AddDays(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListYears()
        {
            // Rebinding rebuilds the columns, so the hide and rename steps run after every
            // refresh; the Contains checks skip columns the result lacks.
            dgvYears.DataSource = new BLMstrFiscalYear().SearchDetails();
            if (dgvYears.Columns.Contains("SlNumber")) dgvYears.Columns["SlNumber"].Visible = false;
            if (dgvYears.Columns.Contains("NumberColumn")) dgvYears.Columns["NumberColumn"].Visible = false;
            if (dgvYears.Columns.Contains("NameColumn"))
            {
                dgvYears.Columns["NameColumn"].HeaderText = "Year";
                dgvYears.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows. The hidden NumberColumn cell can
                // still be read.
                if (dgvYears.CurrentRow == null) return;
                if (EAGeneralTools.ReadYearDetails(BLCommon.UnboxLongInt(dgvYears.CurrentRow.Cells["NumberColumn"].Value)))
                    this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select Year", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrFiscalYear boMain = new BOMstrFiscalYear();
            BLMstrFiscalYear blYear = new BLMstrFiscalYear();
            try
            {
                boMain.YearDescription = txtDescription.Text.Trim();
                boMain.YearCode = txtYearCode.Text.Trim();
                boMain.YearStartDate = dtpStartDate.Value.Date;
                boMain.YearStopDate = dtpStopDate.Value.Date;
                // The opening stock date is taken as the year's start date, and CurrentYear = 1
                // flags the new year as current.
                boMain.OpeningStock = boMain.YearStartDate;
                boMain.CurrentYear = 1;
                boMain.YearRemarks = "";
                if (blYear.SaveDetails(boMain))
                {
                    // Loads the saved year by the YearNumber held in boMain after SaveDetails; the
                    // message below is shown whatever this returns.
                    EAGeneralTools.ReadYearDetails(boMain.YearNumber);
                    MessageBox.Show("Year '" + boMain.YearDescription + "' created", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListYears();
                    // Only the text boxes are cleared; the dates keep their values.
                    txtDescription.Text = "";
                    txtYearCode.Text = "";
                }
                else
                {
                    MessageBox.Show(BLMstrFiscalYear.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
