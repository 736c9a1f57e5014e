using System;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Tax recalculation of the sales of one series in a date range (BLTaxRecalculate): changes an
    /// old tax rate to a new one, takes the rates from the masters, or works the line values back
    /// from the totals at the rates the lines hold.
    /// </summary>
    public partial class frmTaxReCalculation : Form
    {
        public frmTaxReCalculation()
        {
            InitializeComponent();
            FormInitialize();
        }

        public void FormInitialize()
        {
            try
            {
                cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
                cboEntryType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eItemEntryOnly));
                dtpDateStart.Value = BasicTools.BOL.BOGlobal.DateYearStart;
                dtpDateStop.Value = BasicTools.BOL.BOGlobal.DateToday;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the screen into a BOTaxRecalculate; null (after the message) when no series is chosen.
        /// </summary>
        private BOTaxRecalculate ReadSelection()
        {
            BOTaxRecalculate boTax = new BOTaxRecalculate();
            boTax.SeriesNumber = BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
            if (boTax.SeriesNumber == 0)
            {
                MessageBox.Show("Please select the series", "Tax Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboSeriesName.Focus();
                return null;
            }
            boTax.EntryTypeValue = BLCommon.UnboxInteger(cboEntryType.SelectedValue);
            boTax.TransDateStart = BLDataAccess.DateChar + dtpDateStart.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
            boTax.TransDateStop = BLDataAccess.DateChar + dtpDateStop.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
            boTax.TaxRateOld = BLCommon.UnboxDouble(txtTaxRateOld.Text);
            boTax.TaxRateNew = BLCommon.UnboxDouble(txtTaxRateNew.Text);
            boTax.CheckTaxRate = chkCheckTaxRate.Checked;
            return boTax;
        }

        private void ShowResult(bool blnResult, BLTaxRecalculate blTax)
        {
            if (blnResult)
            { MessageBox.Show("Tax recalculated", "Tax Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            { MessageBox.Show("Tax recalculation failed. " + blTax.objErr.ErrorMessage, "Tax Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnRateChange_Click(object sender, EventArgs e)
        {
            BLTaxRecalculate blTax = new BLTaxRecalculate();
            try
            {
                BOTaxRecalculate boTax = ReadSelection();
                if (boTax == null) { return; }
                if (MessageBox.Show("Tax rate " + boTax.TaxRateOld + " will be changed to " + boTax.TaxRateNew + ", are you sure to continue?", "Tax Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
                ShowResult(blTax.TaxRateChange(boTax), blTax);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Rate Change", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRateMaster_Click(object sender, EventArgs e)
        {
            BLTaxRecalculate blTax = new BLTaxRecalculate();
            try
            {
                BOTaxRecalculate boTax = ReadSelection();
                if (boTax == null) { return; }
                if (MessageBox.Show("Tax rates will be taken from the masters, are you sure to continue?", "Tax Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
                ShowResult(blTax.TaxRateUpdate(boTax), blTax);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Master Rate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            BLTaxRecalculate blTax = new BLTaxRecalculate();
            try
            {
                BOTaxRecalculate boTax = ReadSelection();
                if (boTax == null) { return; }
                ShowResult(blTax.ReverseCalculatePriceTax(boTax), blTax);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Recalculate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
