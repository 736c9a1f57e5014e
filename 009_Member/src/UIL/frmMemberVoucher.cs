/*
 * A voucher form for member receipts and payments. The member picker fills boMain, and Save copies
 * the date, amount and remarks into it, chooses the two ledgers by voucher type and passes it to
 * BLTransAccMember. The same boMain carries the chosen member until a save succeeds or New
 * replaces it, so a member must be picked before Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member receipt (31) or payment (32) voucher: the member, the amount and remarks, saved in
    /// TransAccMember and posted between the cash book and the member's ledger by
    /// BLTransAccMember (a payment posts the other way round).
    /// </summary>
    public class frmMemberVoucher : Form
    {
        /// <summary>
        /// Set by the caller. 32 makes a payment, and any other value is treated as a receipt in
        /// both the title and the ledger choice.
        /// </summary>
        private int intTransType;
        private BOTransAccMember boMain = new BOTransAccMember();
        private BLTransAccMember blMain = new BLTransAccMember();

        private TableLayoutPanel tlpDetails;
        private DateTimePicker dtpDate;
        private TextBox txtMember;
        private Button btnMember;
        private TextBox txtAmount;
        private TextBox txtRemarks;
        private FlowLayoutPanel flpButtons;

        public frmMemberVoucher(int intTransType)
        {
            this.intTransType = intTransType;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlpDetails = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(460, 150), ColumnCount = 3 };
            this.dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", Width = 140 };
            this.txtMember = new TextBox { ReadOnly = true, Width = 260 };
            this.btnMember = new Button { Text = "...", Width = 30 };
            this.txtAmount = new TextBox { Width = 140 };
            this.txtRemarks = new TextBox { MaxLength = 250, Width = 260 };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            this.tlpDetails.Controls.Add(new Label { Text = "Date", AutoSize = true }, 0, 0);
            this.tlpDetails.Controls.Add(this.dtpDate, 1, 0);
            this.tlpDetails.Controls.Add(new Label { Text = "Member", AutoSize = true }, 0, 1);
            this.tlpDetails.Controls.Add(this.txtMember, 1, 1);
            this.tlpDetails.Controls.Add(this.btnMember, 2, 1);
            this.tlpDetails.Controls.Add(new Label { Text = "Amount", AutoSize = true }, 0, 2);
            this.tlpDetails.Controls.Add(this.txtAmount, 1, 2);
            this.tlpDetails.Controls.Add(new Label { Text = "Remarks", AutoSize = true }, 0, 3);
            this.tlpDetails.Controls.Add(this.txtRemarks, 1, 3);

            Button btnClose = new Button { Text = "&Close", Size = new Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new Size(80, 28) };
            Button btnNew = new Button { Text = "&New", Size = new Size(80, 28) };
            btnClose.Click += delegate { this.Close(); };
            btnSave.Click += new EventHandler(this.btnSave_Click);
            btnNew.Click += delegate { NewDetails(); };
            this.flpButtons.Controls.AddRange(new Control[] { btnClose, btnSave, btnNew });

            this.btnMember.Click += new EventHandler(this.btnMember_Click);
            this.ClientSize = new Size(490, 215);
            this.Controls.Add(this.tlpDetails);
            this.Controls.Add(this.flpButtons);
            this.Name = "frmMemberVoucher";
            this.Text = intTransType == 32 ? "Member Payment" : "Member Receipt";
            this.Load += delegate { NewDetails(); };
        }

        private void NewDetails()
        {
            // A new object is made rather than cleared, so no member or number from the last
            // voucher carries over.
            boMain = new BOTransAccMember();
            boMain.TransTypeNumber = intTransType;
            dtpDate.Value = DateTime.Today;
            txtMember.Text = "";
            txtAmount.Text = "";
            txtRemarks.Text = "";
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            BOMstrMember boMember;
            long lngMemberNumber = Member.EAL.EAMember.MemberSearch();

            // A zero number is taken as no choice and leaves the voucher unchanged.
            if (lngMemberNumber == 0) return;
            boMember = new BLMstrMember().FindDetails(lngMemberNumber);
            if (boMember == null) return;

            boMain.MemberNumber = boMember.Number;
            boMain.CustomerName = boMember.Name;
            boMain.LedgerNumber = boMember.LedgerNumber;
            txtMember.Text = boMember.Name + " (" + boMember.Code + ")";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            long lngLedgerCash = (long)Accounts.BOL.eAccLedgers.CashBook;
            // Falls back to the general member ledger in eAccLedgers when the chosen member's
            // ledger number is zero.
            long lngLedgerMember = boMain.LedgerNumber != 0 ? boMain.LedgerNumber : (long)Accounts.BOL.eAccLedgers.Member;

            boMain.TransactionDate = dtpDate.Value.ToString("dd/MMM/yyyy");
            boMain.TransactionAmount = BLCommon.UnboxDouble(txtAmount.Text);
            boMain.TransactionRemarks = txtRemarks.Text.Trim();
            // A receipt brings the amount into the cash book from the member; a payment the other
            // way round.
            boMain.LedgerNumberBook = intTransType == 32 ? lngLedgerMember : lngLedgerCash;
            boMain.LedgerNumberHead = intTransType == 32 ? lngLedgerCash : lngLedgerMember;

            // This check comes after the fields are copied, so a missing member stops the save but
            // leaves the entered values on boMain.
            if (boMain.MemberNumber == 0)
            {
                MessageBox.Show("Select a member", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (blMain.SaveDetails(boMain))
            {
                // TransHeadNumber is read back from the same object after SaveDetails, and the
                // form is then reset. On failure the entries stay so the user can correct them and
                // retry.
                MessageBox.Show(this.Text + " No. " + boMain.TransHeadNumber + " saved" + Environment.NewLine + blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                NewDetails();
            }
            else
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
