/*
 * Collects the extra criteria of an inventory report in a dialog: Load fills the lookup lists and
 * enables the invoice and item groups by FilterType, and OK reads every control into a fresh
 * BOReportFilter. FilterType must be set before the form loads, since Load reads it only once; the
 * caller reads boReportFilter after the dialog returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BOL;
using TransTools.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Further criteria of an inventory report (BLReportInventory.ReportFilter): FilterType 1 asks
    /// for invoice criteria, 2 for item criteria, 3 for both. OK hands them on in boReportFilter,
    /// enabled, joined by all (ConditionType 1) or any (2).
    /// </summary>
    public partial class frmFilterInventory : Form
    {
        /// <summary>
        /// Read in Load to enable the criteria groups and copied unchanged into the filter on OK; a
        /// value other than 1, 2 or 3 leaves both groups disabled.
        /// </summary>
        public byte FilterType { get; set; }
        /// <summary>
        /// Assigned only when OK succeeds, so after a failed OK it keeps whatever it held before.
        /// </summary>
        public BOReportFilter boReportFilter { get; set; }

        public frmFilterInventory()
        {
            InitializeComponent();
        }

        private void frmFilterInventory_Load(object sender, EventArgs e)
        {
            DataTable dtbCondition = new DataTable();
            try
            {
                // Rows 1 and 2 are the ConditionType values that OK reads from this list.
                dtbCondition.Columns.Add("NumberColumn", typeof(int));
                dtbCondition.Columns.Add("NameColumn", typeof(string));
                dtbCondition.Rows.Add(1, "All conditions");
                dtbCondition.Rows.Add(2, "Any condition");
                cboCondition.DataSource = dtbCondition;

                cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
                cboAccountType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eAccType));
                cboItemGroup.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails(new BOMstrItemGroups());
                cboCategory.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails(new BOMstrCategory());
                cboHSNCode.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails(new GeneralTools.BOL.BOMstrHSNCode());
                cboGSTRate.DataSource = new GeneralTools.BLL.BLMstrHSNCode().ListGSTRates();
                // Every lookup starts with nothing picked, so a criterion the user leaves alone
                // stays unselected; cboCondition is not part of this reset.
                foreach (ComboBox cboList in new ComboBox[] { cboSeriesName, cboAccountType, cboItemGroup, cboCategory, cboHSNCode, cboGSTRate })
                { cboList.SelectedIndex = -1; }

                // Invoice criteria for filter types 1 and 3, item criteria for 2 and 3.
                grpInvoice.Enabled = (FilterType == 1 || FilterType == 3);
                grpItem.Enabled = (FilterType == 2 || FilterType == 3);
            }
            catch (Exception eX)
            {
                // A failure here skips the remaining lists and the group enabling that come after
                // the failing step.
                MessageBox.Show(eX.Message, "Filter Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BOReportFilter boFilter = new BOReportFilter();
            try
            {
                boFilter.FilterType = FilterType;
                boFilter.ConditionType = BLCommon.UnboxByte(cboCondition.SelectedValue);
                // Every filter made here is marked enabled, and its counter name is always empty.
                boFilter.FilterEnabled = true;
                boFilter.TRN_SeriesNumber = BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
                boFilter.TRN_CustomerName = txtCustomerName.Text.Trim();
                boFilter.TRN_PhoneNumber = txtPhoneNumber.Text.Trim();
                boFilter.TRN_GSTNumber = txtGSTNumber.Text.Trim();
                boFilter.TRN_CounterName = "";
                // The number and amount ranges come as start and stop pairs typed as free text and
                // converted by the BLCommon unbox helpers.
                boFilter.TRN_TransNumberStart = BLCommon.UnboxLongInt(txtTransNumberStart.Text);
                boFilter.TRN_TransNumberStop = BLCommon.UnboxLongInt(txtTransNumberStop.Text);
                boFilter.TRN_TransAmountStart = BLCommon.UnboxDouble(txtTransAmountStart.Text);
                boFilter.TRN_TransAmountStop = BLCommon.UnboxDouble(txtTransAmountStop.Text);
                boFilter.TRN_AccountType = BLCommon.UnboxByte(cboAccountType.SelectedValue);
                boFilter.ITM_GroupNumber = BLCommon.UnboxInteger(cboItemGroup.SelectedValue);
                boFilter.ITM_CategoryNumber = BLCommon.UnboxInteger(cboCategory.SelectedValue);
                boFilter.ITM_HSNNumber = BLCommon.UnboxInteger(cboHSNCode.SelectedValue);
                // With no GST rate picked, the rate becomes an empty string instead of the
                // converted SelectedValue.
                boFilter.ITM_GSTRate = (cboGSTRate.SelectedIndex < 0) ? "" : BLCommon.UnboxString(cboGSTRate.SelectedValue);
                // The property is assigned only after every field has converted, and DialogResult
                // is set before Close so that a modal caller sees OK.
                boReportFilter = boFilter;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Filter OK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
