/*
 * Series master entry built on frmListEntry, filling in its hooks: the list table, the type
 * choices, clearing, finding and saving. boMain is the shared record. ClearDetails replaces it
 * with a new one, FindRecord loads it from a listed number and shows its fields, and SaveRecord
 * copies the fields back into it before saving, so a save after a find writes to that record.
 */
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates or edits a document series (name, code, type, remarks); double-click a listed
    /// series to edit it (frmListEntry).
    /// </summary>
    public partial class frmSeriesCreation : frmListEntry
    {
        private BOMstrSeries boMain = new BOMstrSeries();

        public frmSeriesCreation()
        {
            InitializeComponent();
            // dgvSeries only exists after InitializeComponent, so the base's grid is wired after
            // it.
            dgvList = dgvSeries;
            strListCaption = "Series";
        }

        protected override DataTable ListTable()
        {
            return new BLMstrSeries().SearchDetails();
        }

        protected override void LoadFields()
        {
            cboSeriesType.DisplayMember = "NameColumn";
            cboSeriesType.ValueMember = "NumberColumn";
            cboSeriesType.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eSeriesType));
        }

        protected override void ClearDetails()
        {
            // A fresh object keeps the last found record's data out of the next save.
            boMain = new BOMstrSeries();
            txtSeriesName.Text = "";
            txtSeriesCode.Text = "";
            txtRemarks.Text = "";
            chkEnabled.Checked = true;
            // Setting index 0 on an empty combo would throw, hence the count check.
            if (cboSeriesType.Items.Count > 0) cboSeriesType.SelectedIndex = 0;
            txtSeriesName.Focus();
        }

        protected override bool FindRecord(long lngNumber)
        {
            boMain = new BLMstrSeries().FindDetails(lngNumber);
            // On a miss the method returns false and leaves the fields as they were.
            if (boMain == null) return false;
            txtSeriesName.Text = boMain.Name;
            txtSeriesCode.Text = boMain.Code;
            txtRemarks.Text = boMain.Remarks;
            // Status 1 means enabled; any other value shows unchecked, and SaveRecord writes 2 for
            // unchecked.
            chkEnabled.Checked = (boMain.Status == 1);
            // The byte cast gives the stored number the type the combo's value column is matched
            // against.
            cboSeriesType.SelectedValue = (byte)boMain.Group.Number;
            return true;
        }

        protected override bool SaveRecord(out string strMessage)
        {
            boMain.Name = txtSeriesName.Text.Trim();
            boMain.Code = txtSeriesCode.Text.Trim();
            boMain.Remarks = txtRemarks.Text.Trim();
            boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
            boMain.Group.Number = BLCommon.UnboxLongInt(cboSeriesType.SelectedValue);
            bool blnSaved = new BLMstrSeries().SaveDetails(boMain);
            // On failure the text comes from the shared error holder of BLMstrSeries.
            strMessage = blnSaved ? "Series '" + boMain.Name + "' saved" : BLMstrSeries.objErr.ErrorMessage;
            return blnSaved;
        }
    }
}
