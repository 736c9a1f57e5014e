/*
 * Supplies the stock-point parts that frmListEntry needs: the list table, and how to blank, load
 * and save the entry fields. The Load, grid double-click and button handlers wired in the designer
 * are not defined here and come from frmListEntry.
 */
using System.Data;
using System.Windows.Forms;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates or edits a stock point (name, code, remarks, enabled); double-click a listed stock
    /// point to edit it (frmListEntry).
    /// </summary>
    public partial class frmCreateStockPoint : frmListEntry
    {
        private BOMstrStockPoints boMain = new BOMstrStockPoints();

        public frmCreateStockPoint()
        {
            InitializeComponent();
            // Set in the constructor so dgvList already points at the designer's grid before the
            // Load handler runs.
            dgvList = dgvStockPoints;
            strListCaption = "Stock Point";
            blnShowsSerial = true;
        }

        protected override DataTable ListTable()
        {
            return new BLMstrStockPoints().SearchDetails();
        }

        protected override void ClearDetails()
        {
            boMain = new BOMstrStockPoints();
            txtStockPointName.Text = "";
            txtStockPointCode.Text = "";
            txtRemarks.Text = "";
            // A new stock point defaults to enabled, which SaveRecord stores as Status 1.
            chkEnabled.Checked = true;
            txtStockPointName.Focus();
        }

        protected override bool FindRecord(long lngNumber)
        {
            boMain = new BLMstrStockPoints().FindDetails(lngNumber);
            // A missing record leaves boMain null and the fields unchanged; false tells the caller
            // nothing was loaded.
            if (boMain == null) return false;
            txtStockPointName.Text = boMain.Name;
            txtStockPointCode.Text = boMain.Code;
            txtRemarks.Text = boMain.Remarks;
            chkEnabled.Checked = (boMain.Status == 1);
            return true;
        }

        protected override bool SaveRecord(out string strMessage)
        {
            boMain.Name = txtStockPointName.Text.Trim();
            boMain.Code = txtStockPointCode.Text.Trim();
            boMain.Remarks = txtRemarks.Text.Trim();
            // Status 1 means enabled and 2 disabled; FindRecord treats any value other than 1 as
            // disabled.
            boMain.Status = (byte)(chkEnabled.Checked ? 1 : 2);
            bool blnSaved = new BLMstrStockPoints().SaveDetails(boMain);
            // On failure the message is the business layer's error text rather than a fixed
            // string.
            strMessage = blnSaved ? "Stock point '" + boMain.Name + "' saved" : BLMstrStockPoints.objErr.ErrorMessage;
            return blnSaved;
        }
    }
}
