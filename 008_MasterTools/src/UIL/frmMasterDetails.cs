using System;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;

namespace MasterTools.UIL
{
    /// <summary>
    /// Detail master screen: name, code, remarks and status of any BOMasterDetail table (new,
    /// save, find, delete); frmMasterBasic with the code and remarks rows.
    /// boMain is handed in by the caller and holds the last saved or found entry when the dialog
    /// closes (Number 0 when none).
    /// </summary>
    public class frmMasterDetails : frmMasterBasic
    {
        public new BOMasterDetail boMain { get { return (BOMasterDetail)base.boMain; } }

        private Label lblCode;
        private TextBox txtCode;
        private Label lblRemarks;
        private TextBox txtRemarks;

        public frmMasterDetails(BOMasterDetail boMaster) : this(boMaster, new BLMasterDetail()) { }

        protected frmMasterDetails(BOMasterDetail boMaster, BLMasterDetail blMaster) : base(boMaster, blMaster) { }

        protected override void AddFields()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtCode.MaxLength = 250;
            AddRow(this.lblCode, this.txtCode, "txtCode", "Code", 160);
            this.txtRemarks.MaxLength = 250;
            AddRow(this.lblRemarks, this.txtRemarks, "txtRemarks", "Remarks", 340);
        }

        protected override void LoadFields()
        {
            txtCode.Enabled = !string.IsNullOrEmpty(boMain.CodeField);
        }

        protected override void ClearFields()
        {
            boMain.Code = "";
            boMain.Remarks = "";
        }

        protected override void ShowDetails()
        {
            base.ShowDetails();
            txtCode.Text = boMain.Code;
            txtRemarks.Text = boMain.Remarks;
        }

        protected override void ReadFields()
        {
            boMain.Code = BLCommon.UnboxString(txtCode.Text.Trim(), 250);
            boMain.Remarks = BLCommon.UnboxString(txtRemarks.Text.Trim(), 250);
        }

        protected override bool SaveMaster()
        {
            return ((BLMasterDetail)blMain).SaveDetails(boMain);
        }

        protected override bool FindMaster()
        {
            return EAMasterBasic.ListMasterDetailsLookup(boMain);
        }
    }
}
