/*
 * Creates and saves the next fiscal year from a start date proposed at load, then calls the
 * caller-supplied opening routines for it. Load picks the start, the start picker's ValueChanged
 * derives the stop date and description, and Create saves the year before calling the opening
 * routines in order, stock first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GeneralTools.BLL;
using GeneralTools.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmFinancialYear
     * Description		: Creates the next financial year (the day after the latest year's end, twelve
     *                    months long unless changed), makes it the current year, and then runs the
     *                    opening routines handed in: the item opening stock and the ledger opening
     *                    balances of the new year.
     */
    public partial class frmFinancialYear : Form
    {
        /// <summary>
        /// Optional routines set by the opener; each is called with the new year's number only
        /// after a successful save, and a null one is skipped.
        /// </summary>
        public CreateItemOpening dlgStockOpening;
        public CreateLedgerOpening dlgLedgerOpening;

        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblStop;
        private DateTimePicker dtpStop;
        private Button btnCreate;
        private Button btnCancel;

        public frmFinancialYear()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblStart = new Label();
            this.dtpStart = new DateTimePicker();
            this.lblStop = new Label();
            this.dtpStop = new DateTimePicker();
            this.btnCreate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = "Description";
            this.txtDescription.Location = new Point(110, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(200, 20);
            this.lblStart.Location = new Point(12, 43);
            this.lblStart.Size = new Size(90, 20);
            this.lblStart.Text = "Start Date";
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.CustomFormat = "dd/MM/yyyy";
            this.dtpStart.Location = new Point(110, 40);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(120, 20);
            this.dtpStart.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            this.lblStop.Location = new Point(12, 71);
            this.lblStop.Size = new Size(90, 20);
            this.lblStop.Text = "Stop Date";
            this.dtpStop.Format = DateTimePickerFormat.Custom;
            this.dtpStop.CustomFormat = "dd/MM/yyyy";
            this.dtpStop.Location = new Point(110, 68);
            this.dtpStop.Name = "dtpStop";
            this.dtpStop.Size = new Size(120, 20);
            this.btnCreate.Location = new Point(154, 100);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(75, 23);
            this.btnCreate.Text = "C&reate";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 135);
            this.Controls.AddRange(new Control[] { this.lblDescription, this.txtDescription, this.lblStart, this.dtpStart,
                                                   this.lblStop, this.dtpStop, this.btnCreate, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFinancialYear";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Financial Year";
            this.Load += new EventHandler(this.frmFinancialYear_Load);
            this.ResumeLayout(false);
        }

        private void frmFinancialYear_Load(object sender, EventArgs e)
        {
            BOMstrFiscalYear boLatest;
            try
            {
                // The new year follows the latest one; with no year at all it starts today.
                boLatest = new BLMstrFiscalYear().FindLatestYear();
                if (boLatest != null && boLatest.YearNumber > 0)
                    dtpStart.Value = boLatest.YearStopDate.Date.AddDays(1);
                else
                    dtpStart.Value = DateTime.Today;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every change of the start, including the value Load sets, and overwrites any
        /// stop date or description typed before it; a start on day 1 of a month in year Y gives a
        /// stop on the last day of the previous month in Y+1 and the description Y-(Y+1).
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            dtpStop.Value = dtpStart.Value.Date.AddYears(1).AddDays(-1);
            txtDescription.Text = dtpStart.Value.Year + "-" + dtpStop.Value.Year;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            BOMstrFiscalYear boYear = new BOMstrFiscalYear();
            BLMstrFiscalYear blYear = new BLMstrFiscalYear();
            try
            {
                boYear.YearDescription = txtDescription.Text.Trim();
                boYear.YearCode = boYear.YearDescription;
                boYear.YearStartDate = dtpStart.Value.Date;
                boYear.YearStopDate = dtpStop.Value.Date;
                // The opening stock date is the first day of the new year.
                boYear.OpeningStock = dtpStart.Value.Date;
                boYear.CurrentYear = 1;
                boYear.YearRemarks = "";

                // On a failed save the reason comes from the shared BLMstrFiscalYear.objErr, and
                // the form stays open with no opening routine run.
                if (!blYear.SaveDetails(boYear))
                {
                    MessageBox.Show(BLMstrFiscalYear.objErr.ErrorMessage, "Financial Year", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The opening routines run for the year just written (SaveDetails sets its number).
                if (dlgStockOpening != null) dlgStockOpening((byte)boYear.YearNumber);
                if (dlgLedgerOpening != null) dlgLedgerOpening((byte)boYear.YearNumber);

                MessageBox.Show("Financial year " + boYear.YearDescription + " created", "Financial Year", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DialogResult is set only after both opening routines finish; if one throws, the
                // error shows and the form stays open with the year already saved.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
