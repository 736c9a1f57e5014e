using System;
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
    public class frmCreateCreditCard : WinFormMaster
    {
        private BOMstrCreditCards boMain = new BOMstrCreditCards();
        private BLMstrCreditCards blMain = new BLMstrCreditCards();
        private int intRow;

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
            foreach (Control ctlField in Controls)
            {
                if (ctlField is TextBox) ctlField.Text = "";
            }
            cboAccountType.SelectedValue = (byte)TransTools.BOL.eAccTypeFin.Card;
            txtCardName.Focus();
        }

        public override void SaveDetails()
        {
            try
            {
                boMain.Code = BLCommon.UnboxString(txtCardCode.Text, 25).Trim();
                boMain.Name = BLCommon.UnboxString(txtCardName.Text, 150).Trim();
                boMain.Remarks = BLCommon.UnboxString(txtCardRemarks.Text, 150);
                boMain.Status = 1;
                boMain.AccountType = BLCommon.UnboxByte(cboAccountType.SelectedValue);
                boMain.LedgerNumber = BLCommon.UnboxLongInt(cboLedger.SelectedValue);
                boMain.ServiceChargeRate = BLCommon.UnboxDouble(txtServiceCharge.Text);
                boMain.ChargableAmount = BLCommon.UnboxDouble(txtChargable.Text);
                boMain.SortOrder = BLCommon.UnboxInteger(txtSortOrder.Text);
                if (blMain.SaveDetails(boMain))
                {
                    MessageBox.Show("Credit card saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                frmSearch.dtDataSearch = blMain.SearchDetails();
                frmSearch.ShowDialog();
                if (frmSearch.lngMstrNumber != 0)
                {
                    FindDetails(frmSearch.lngMstrNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void FindDetails(long lngKeyNumber)
        {
            BOMstrCreditCards boFound = blMain.FindDetails(lngKeyNumber);
            if (boFound != null && boFound.EditMode)
            {
                boMain = boFound;
                txtCardCode.Text = boMain.Code;
                txtCardName.Text = boMain.Name;
                txtCardRemarks.Text = boMain.Remarks;
                cboAccountType.SelectedValue = boMain.AccountType;
                cboLedger.SelectedValue = boMain.LedgerNumber;
                txtServiceCharge.Text = boMain.ServiceChargeRate.ToString();
                txtChargable.Text = boMain.ChargableAmount.ToString();
                txtSortOrder.Text = boMain.SortOrder.ToString();
            }
        }

        private T AddField<T>(string strLabel, T ctlField) where T : Control
        {
            Controls.Add(new Label { Text = strLabel, AutoSize = true, Location = new System.Drawing.Point(16, 72 + intRow * 34) });
            ctlField.Location = new System.Drawing.Point(160, 69 + intRow * 34);
            ctlField.Size = new System.Drawing.Size(240, 25);
            Controls.Add(ctlField);
            intRow++;
            return ctlField;
        }

        private void InitializeComponent()
        {
            Label lblTitle = new Label();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            SuspendLayout();

            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(420, 50);
            lblTitle.Text = "CREDIT CARDS";
            Controls.Add(lblTitle);

            txtCardCode = AddField("Code", new UserControls.UIL.TextControl());
            txtCardName = AddField("Card Name", new UserControls.UIL.TextControl());
            txtCardRemarks = AddField("Remarks", new UserControls.UIL.TextControl());
            cboAccountType = AddField("Payment Type", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            cboLedger = AddField("Posting Ledger", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            txtServiceCharge = AddField("Service Charge %", new UserControls.UIL.TextControl());
            txtChargable = AddField("Chargable Amount", new UserControls.UIL.TextControl());
            txtSortOrder = AddField("Sort Order", new UserControls.UIL.TextControl());

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            foreach (var btnItem in new[] { Tuple.Create("&New", (Action)NewDetails), Tuple.Create("&Save", (Action)SaveDetails), Tuple.Create("&Find", (Action)SearchDetails), Tuple.Create("&Close", (Action)Close) })
            {
                Button btnAction = new Button { Text = btnItem.Item1, Size = new System.Drawing.Size(90, 30) };
                Action actClick = btnItem.Item2;
                btnAction.Click += (s, e) => actClick();
                pnlButtons.Controls.Add(btnAction);
            }
            Controls.Add(pnlButtons);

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
