/*
 * Builds a tax recalculation dialog in code on top of frmRecalculateRange. It adds an entry type
 * combo, old and new rate boxes and a check box to the inherited series combo and date pickers.
 * All three action buttons share ReadSelection, which turns the screen into a BOTaxRecalculate and
 * stops when no series is chosen, and ShowResult, which reports the returned flag or the business
 * layer's error. Rate Change and Master Rate ask for confirmation before calling TaxRateChange or
 * TaxRateUpdate. Recalculate calls ReverseCalculatePriceTax with no prompt.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Tax recalculation of the sales of one series in a date range (BLTaxRecalculate): changes an
    /// old tax rate to a new one, takes the rates from the masters, or works the line values back
    /// from the totals at the rates the lines hold.
    /// </summary>
    public class frmTaxReCalculation : frmRecalculateRange
    {
        /// <summary>
        /// The controls are created in field initializers, so they already exist when the
        /// constructor places them.
        /// </summary>
        private UserControls.UIL.ComboControl cboEntryType = NewCombo("cboEntryType");
        private TextBox txtTaxRateOld = new TextBox { Name = "txtTaxRateOld" };
        private TextBox txtTaxRateNew = new TextBox { Name = "txtTaxRateNew" };
        /// <summary>
        /// This control has its own fixed location because the constructor adds it with
        /// Controls.Add directly, not through AddRow.
        /// </summary>
        private CheckBox chkCheckTaxRate = new CheckBox { Name = "chkCheckTaxRate", AutoSize = true, Location = new System.Drawing.Point(150, 154), Text = "Only lines at the new rate" };

        public frmTaxReCalculation()
        {
            Name = "frmTaxReCalculation";
            Text = "Tax Recalculation";
            ClientSize = new System.Drawing.Size(420, 276);
            // cboSeriesName, dtpDateStart, dtpDateStop and btnClose are inherited; only the entry
            // type combo, the rate boxes and the check box are declared in this class.
            AddRow("Series", 20, 240, cboSeriesName);
            AddRow("Entry Type", 54, 240, cboEntryType);
            AddRow("Date From / To", 88, 115, dtpDateStart, dtpDateStop);
            AddRow("Tax Rate Old / New", 122, 115, txtTaxRateOld, txtTaxRateNew);
            Controls.Add(chkCheckTaxRate);
            AddButton(new Button { Name = "btnRateChange" }, "Rate &Change", 20, 190, btnRateChange_Click);
            AddButton(new Button { Name = "btnRateMaster" }, "&Master Rate", 148, 190, btnRateMaster_Click);
            AddButton(new Button { Name = "btnRecalculate" }, "&Recalculate", 276, 190, btnRecalculate_Click);
            // The Close button and its handler come from the base form; only its caption and
            // position are given here.
            AddButton(btnClose, "&Close", 276, 228, btnClose_Click);
            // Runs after every control has been added, so the entry type combo is already on the
            // form when its data source is assigned.
            FormInitialize();
        }

        public void FormInitialize()
        {
            try
            {
                ShowRange();
                // Unlike the series, an entry type left unselected is not rejected; it is passed
                // on as whatever UnboxInteger returns for it.
                cboEntryType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eItemEntryOnly));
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
            boTax.TransDateStart = DateText(dtpDateStart);
            boTax.TransDateStop = DateText(dtpDateStop);
            // Both rates and the check box are read for every action, although only the Rate
            // Change prompt shows the rates to the user.
            boTax.TaxRateOld = BLCommon.UnboxDouble(txtTaxRateOld.Text);
            boTax.TaxRateNew = BLCommon.UnboxDouble(txtTaxRateNew.Text);
            boTax.CheckTaxRate = chkCheckTaxRate.Checked;
            return boTax;
        }

        /// <summary>
        /// Reads objErr from the same BLTaxRecalculate instance that ran the action, so the message
        /// shown belongs to that call.
        /// </summary>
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
                // The prompt shows the rates after unboxing, so blank or unreadable text appears
                // as the number it was turned into, before the user confirms.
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
                // This action has no confirmation step, unlike Rate Change and Master Rate.
                ShowResult(blTax.ReverseCalculatePriceTax(boTax), blTax);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Recalculate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
