/*
 * Collects a transaction type, series, date range, GST rate, optional group filter and discount
 * rate, and packs them into a BOInvoiceRecalculate for BLInvoiceRecalculate, either to show the
 * current totals or to recalculate the lines. The constructor lays out the rows and buttons, wires
 * the group-type combo, and only then calls FormInitialize to fill the combos. Choosing a group
 * type refills the group item combo. Both buttons go through ReadSelection, so its transaction and
 * series check guards both. After a successful recalculation the Show handler runs again, so the
 * label reflects the new totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Invoice recalculation (BLInvoiceRecalculate): the lines of one transaction type, series and
    /// GST rate in a date range, optionally of one item group, category, price group or HSN code,
    /// get the discount rate again and their net, tax and total worked out anew.
    /// </summary>
    public class frmInvoiceRecalculate : frmRecalculateRange
    {
        private UserControls.UIL.ComboControl cboTransType = NewCombo("cboTransType");
        private UserControls.UIL.ComboControl cboGSTRate = NewCombo("cboGSTRate");
        private UserControls.UIL.ComboControl cboGroupType = NewCombo("cboGroupType");
        private UserControls.UIL.ComboControl cboGroupItem = NewCombo("cboGroupItem");
        private TextBox txtDiscountRate = new TextBox { Name = "txtDiscountRate" };
        /// <summary>
        /// The label sits at height 230, between the discount row (190) and the buttons (262), and
        /// only btnShow_Click writes to it.
        /// </summary>
        private Label lblCurrentValue = new Label { Name = "lblCurrentValue", AutoSize = true, Location = new System.Drawing.Point(20, 230) };

        public frmInvoiceRecalculate()
        {
            Name = "frmInvoiceRecalculate";
            Text = "Invoice Recalculation";
            ClientSize = new System.Drawing.Size(560, 310);
            AddRow("Transaction", 20, 240, cboTransType);
            AddRow("Series", 54, 240, cboSeriesName);
            AddRow("Date From / To", 88, 115, dtpDateStart, dtpDateStop);
            AddRow("GST Rate", 122, 115, cboGSTRate);
            AddRow("Group", 156, 115, cboGroupType, cboGroupItem);
            AddRow("Discount Rate", 190, 115, txtDiscountRate);
            Controls.Add(lblCurrentValue);
            AddButton(new Button { Name = "btnShow" }, "&Show", 20, 262, btnShow_Click);
            AddButton(new Button { Name = "btnRecalculate" }, "&Recalculate", 148, 262, btnRecalculate_Click);
            AddButton(btnClose, "&Close", 276, 262, btnClose_Click);
            // The handler is attached before FormInitialize binds the group types, so the group
            // item list can follow the first selection made by that binding.
            cboGroupType.SelectedIndexChanged += new EventHandler(cboGroupType_SelectedIndexChanged);
            FormInitialize();
        }

        public void FormInitialize()
        {
            DataTable dtbGroupType = new DataTable();
            try
            {
                // The transaction choices come from the eTransTypeRecalculate enum, turned into a
                // table by EnumToDataTable.
                cboTransType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eTransTypeRecalculate));
                ShowRange();
                cboGSTRate.DataSource = new GeneralTools.BLL.BLMstrHSNCode().ListGSTRates();
                // The group types DAInvoiceRecalculate filters by (1 to 4); 0 takes every item.
                dtbGroupType.Columns.Add("NumberColumn", typeof(int));
                dtbGroupType.Columns.Add("NameColumn", typeof(string));
                // The "-" row with value 0 is added first, so it heads the list.
                dtbGroupType.Rows.Add(0, "-");
                foreach (eGroupType eType in new eGroupType[] { eGroupType.ItemGroup, eGroupType.Category, eGroupType.PriceGroup, eGroupType.HSNCode })
                {
                    // Each row's value is the enum's integer and its caption is the enum name as
                    // written, for example "ItemGroup".
                    dtbGroupType.Rows.Add((int)eType, eType.ToString());
                }
                cboGroupType.DataSource = dtbGroupType;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected group type number is unboxed and passed straight through, so the "-"
            // row asks the lookup for type 0.
            try
            {
                // The lookups of the stock ledger report list the same four groupings by the same numbers.
                cboGroupItem.DataSource = new BLReportDataLookup().LookupStockLedger(BLCommon.UnboxInteger(cboGroupType.SelectedValue));
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Group Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the screen into a BOInvoiceRecalculate; null (after the message) when no
        /// transaction or series is chosen.
        /// </summary>
        private BOInvoiceRecalculate ReadSelection()
        {
            BOInvoiceRecalculate boCalc = new BOInvoiceRecalculate();
            boCalc.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            boCalc.SeriesNumber = BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
            // Only these two are required. A value of 0 counts as nothing chosen, and the caller
            // must stop when null comes back.
            if (boCalc.TransTypeNumber == 0 || boCalc.SeriesNumber == 0)
            {
                MessageBox.Show("Please select the transaction and the series", "Invoice Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // The GST rate, group and discount are taken as they stand, without checks. A group
            // type of 0 is passed on unchanged.
            boCalc.GSTRate = BLCommon.UnboxDouble(cboGSTRate.SelectedValue);
            boCalc.GroupTypeNumber = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
            boCalc.GroupItemNumber = BLCommon.UnboxInteger(cboGroupItem.SelectedValue);
            // The discount comes from free text through UnboxDouble rather than from a list.
            boCalc.DiscountRate = BLCommon.UnboxDouble(txtDiscountRate.Text);
            // The date range goes to the business object as text produced by DateText.
            boCalc.TransDateStart = DateText(dtpDateStart);
            boCalc.TransDateStop = DateText(dtpDateStop);
            return boCalc;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            BOInvoiceCurrentValue boValues;
            try
            {
                BOInvoiceRecalculate boCalc = ReadSelection();
                if (boCalc == null) { return; }
                boValues = new BLInvoiceRecalculate().InvoiceCurrentValue(boCalc);
                // When the lookup returns null, the label keeps whatever it showed before.
                if (boValues != null)
                {
                    // The five amounts are joined on one line, each formatted by AmountFormat and
                    // separated by three spaces.
                    lblCurrentValue.Text = "Gross " + BLCommon.AmountFormat(boValues.GrossAmount) + "   Net " + BLCommon.AmountFormat(boValues.NetAmount)
                        + "   Tax " + BLCommon.AmountFormat(boValues.TaxAmount) + "   Cess " + BLCommon.AmountFormat(boValues.CessAmount)
                        + "   Total " + BLCommon.AmountFormat(boValues.TotalAmount);
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            BLInvoiceRecalculate blCalc = new BLInvoiceRecalculate();
            try
            {
                BOInvoiceRecalculate boCalc = ReadSelection();
                if (boCalc == null) { return; }
                // The confirmation comes after validation, so an incomplete selection never
                // reaches the question. Answering No leaves the data untouched.
                if (MessageBox.Show("The selected invoices will be recalculated, are you sure to continue?", "Invoice Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
                Cursor.Current = Cursors.WaitCursor;
                if (blCalc.InvoiceRecalculate(boCalc))
                {
                    MessageBox.Show("Invoices recalculated", "Invoice Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Show is run again with the same sender; it reads the screen afresh, so the
                    // label shows totals taken after the recalculation.
                    btnShow_Click(sender, e);
                }
                else
                {
                    // The reason is read from objErr on the same BLInvoiceRecalculate instance
                    // that ran the recalculation.
                    MessageBox.Show("Invoice recalculation failed. " + blCalc.objErr.ErrorMessage, "Invoice Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Recalculate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
