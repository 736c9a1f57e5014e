/*
 * Edits one credit card or financier record. Load binds the payment-type and ledger lists and
 * starts a blank entry. FindDetails fills the fields from a stored record, and SaveMaster copies
 * the fields back into that same record and passes it to BLMstrCreditCards. Save, delete and find
 * all share the record in boMain, so whatever NewDetails or FindDetails last put there is what
 * gets saved or deleted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Credit card (and financier) master: the card, its payment type, the ledger it posts to and
    /// its service charge, saved through BLMstrCreditCards.
    /// </summary>
    public class frmCreateCreditCard : frmMasterEntry
    {
        /// <summary>
        /// The record being edited. NewDetails swaps in a blank one and FindDetails the found one,
        /// and SaveMaster, DeleteRecord and DeleteMaster all act on whichever is here.
        /// </summary>
        private BOMstrCreditCards boMain = new BOMstrCreditCards();
        private BLMstrCreditCards blMain = new BLMstrCreditCards();

        private UserControls.UIL.TextControl txtCardCode;
        private UserControls.UIL.TextControl txtCardName;
        private UserControls.UIL.TextControl txtCardRemarks;
        private UserControls.UIL.ComboControl cboAccountType;
        private UserControls.UIL.ComboControl cboLedger;
        private UserControls.UIL.TextControl txtServiceCharge;
        private UserControls.UIL.TextControl txtChargable;
        private UserControls.UIL.TextControl txtSortOrder;

        public frmCreateCreditCard()
        {
            InitializeComponent();
        }

        private void frmCreateCreditCard_Load(object sender, EventArgs e)
        {
            try
            {
                cboAccountType.DataSource = BLGeneral.EnumToDataTable(typeof(TransTools.BOL.eAccTypeFin));
                cboLedger.DataSource = new BLMstrLedger().ListAccountLedgers();
                // Runs after both lists are bound, because it selects the Card payment type, which
                // must already be in the combo's list.
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            boMain = new BOMstrCreditCards();
            ClearTextFields();
            // Set as a byte, the same type the save reads back through UnboxByte.
            cboAccountType.SelectedValue = (byte)TransTools.BOL.eAccTypeFin.Card;
            txtCardName.Focus();
        }

        protected override string SavedMessage
        {
            get { return "Credit card saved"; }
        }

        protected override bool SaveMaster()
        {
            // Code and name are trimmed before saving. Remarks keep their spaces, and status is
            // always saved as 1.
            boMain.Code = BLCommon.UnboxString(txtCardCode.Text, 25).Trim();
            boMain.Name = BLCommon.UnboxString(txtCardName.Text, 150).Trim();
            boMain.Remarks = BLCommon.UnboxString(txtCardRemarks.Text, 150);
            boMain.Status = 1;
            boMain.AccountType = BLCommon.UnboxByte(cboAccountType.SelectedValue);
            boMain.LedgerNumber = BLCommon.UnboxLongInt(cboLedger.SelectedValue);
            boMain.ServiceChargeRate = BLCommon.UnboxDouble(txtServiceCharge.Text);
            boMain.ChargableAmount = BLCommon.UnboxDouble(txtChargable.Text);
            boMain.SortOrder = BLCommon.UnboxInteger(txtSortOrder.Text);
            return blMain.SaveDetails(boMain);
        }

        protected override MasterTools.BOL.BOMasterBasic DeleteRecord
        {
            get { return boMain; }
        }

        protected override bool DeleteMaster()
        {
            return blMain.DeleteDetails(boMain);
        }

        protected override DataTable SearchTable()
        {
            return blMain.SearchDetails();
        }

        public override void FindDetails(long lngKeyNumber)
        {
            // Nothing changes unless a record is found in edit mode; otherwise the form and boMain
            // keep the current entry.
            BOMstrCreditCards boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtCardCode.Text = boMain.Code;
                txtCardName.Text = boMain.Name;
                txtCardRemarks.Text = boMain.Remarks;
                cboAccountType.SelectedValue = boMain.AccountType;
                cboLedger.SelectedValue = (int)boMain.LedgerNumber;    // for Mono, which matches a combo value by type
                txtServiceCharge.Text = boMain.ServiceChargeRate.ToString();
                txtChargable.Text = boMain.ChargableAmount.ToString();
                txtSortOrder.Text = boMain.SortOrder.ToString();
            }
        }

        /// <summary>
        /// Each field is created here and handed to AddField with its caption. Load is wired last,
        /// so the lists are bound and a blank entry started when the form opens.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AddTitle("CREDIT CARDS", 420);

            txtCardCode = AddField("Code", new UserControls.UIL.TextControl());
            txtCardName = AddField("Card Name", new UserControls.UIL.TextControl());
            txtCardRemarks = AddField("Remarks", new UserControls.UIL.TextControl());
            cboAccountType = AddField("Payment Type", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            cboLedger = AddField("Posting Ledger", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            txtServiceCharge = AddField("Service Charge %", new UserControls.UIL.TextControl());
            txtChargable = AddField("Chargable Amount", new UserControls.UIL.TextControl());
            txtSortOrder = AddField("Sort Order", new UserControls.UIL.TextControl());

            AddButtons();

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(420, 390);
            Font = new System.Drawing.Font("Calibri", 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmCreateCreditCard";
            Text = "Credit Cards";
            Load += frmCreateCreditCard_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
