/*
 * A receipt form for member charges. Picking a member loads the member and their latest charge
 * through the overridable NewCharge and LatestCharge, which prefill the amount and the next
 * period. Save stamps the dates, year, series and next transaction number onto boMain and posts it
 * through BLTransMemberCharges. boMain is first created by NewDetails on Load, so it is null until
 * the form is shown. After that it is shared by the member picker and Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member subscription receipt: the member's last paid period and the type's subscription
    /// amount are offered, the receipt is saved and posted by BLTransMemberCharges.
    /// frmReceiptPenalties takes the same screen for penalty receipts.
    /// </summary>
    public class frmReceiptSubscription : Form
    {
        protected BOTransMemberCharges boMain;
        protected BLTransMemberCharges blMain = new BLTransMemberCharges();

        private TableLayoutPanel tlpDetails;
        private DateTimePicker dtpDate;
        private TextBox txtMember;
        private Button btnMember;
        private Label lblLastPaid;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpStop;
        private TextBox txtAmount;
        private TextBox txtRemarks;
        private FlowLayoutPanel flpButtons;

        public frmReceiptSubscription()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlpDetails = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(470, 220), ColumnCount = 3 };
            this.dtpDate = NewDate();
            this.txtMember = new TextBox { ReadOnly = true, Width = 260 };
            this.btnMember = new Button { Text = "...", Width = 30 };
            this.lblLastPaid = new Label { AutoSize = true };
            this.dtpStart = NewDate();
            this.dtpStop = NewDate();
            this.txtAmount = new TextBox { Width = 140 };
            this.txtRemarks = new TextBox { MaxLength = 250, Width = 260 };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            AddRow(0, "Date", this.dtpDate);
            AddRow(1, "Member", this.txtMember);
            this.tlpDetails.Controls.Add(this.btnMember, 2, 1);
            AddRow(2, "Last Paid", this.lblLastPaid);
            AddRow(3, "From", this.dtpStart);
            AddRow(4, "To", this.dtpStop);
            AddRow(5, "Amount", this.txtAmount);
            AddRow(6, "Remarks", this.txtRemarks);

            Button btnClose = new Button { Text = "&Close", Size = new Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new Size(80, 28) };
            Button btnNew = new Button { Text = "&New", Size = new Size(80, 28) };
            btnClose.Click += delegate { this.Close(); };
            btnSave.Click += new EventHandler(this.btnSave_Click);
            btnNew.Click += delegate { NewDetails(); };
            this.flpButtons.Controls.AddRange(new Control[] { btnClose, btnSave, btnNew });

            this.btnMember.Click += new EventHandler(this.btnMember_Click);
            this.ClientSize = new Size(500, 285);
            this.Controls.Add(this.tlpDetails);
            this.Controls.Add(this.flpButtons);
            this.Name = "frmReceiptSubscription";
            this.Text = "Subscription Receipt";
            this.Load += delegate { NewDetails(); };
        }

        private static DateTimePicker NewDate()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", Width = 140 };
        }

        /// <summary>
        /// Puts the caption in column 0 and the control in column 1 of the given row. Column 2 is
        /// left free for extras such as the member button.
        /// </summary>
        private void AddRow(int intRow, string strCaption, Control ctlValue)
        {
            this.tlpDetails.Controls.Add(new Label { Text = strCaption, AutoSize = true }, 0, intRow);
            this.tlpDetails.Controls.Add(ctlValue, 1, intRow);
        }

        /// <summary>
        /// The charge object of this receipt type.
        /// </summary>
        protected virtual BOTransMemberCharges NewCharge()
        {
            return new BOTransMemberSubscription();
        }

        /// <summary>
        /// The member's last charge of this type (or the type's amount when none).
        /// </summary>
        protected virtual MemberChargeLatest LatestCharge(long lngMemberNumber)
        {
            return blMain.MemberLatestSubscription(lngMemberNumber);
        }

        private void NewDetails()
        {
            boMain = NewCharge();
            dtpDate.Value = DateTime.Today;
            dtpStart.Value = DateTime.Today;
            // The default period is one year less a day. Starting on the 1st of a month, it ends
            // on the last day of the previous month a year later.
            dtpStop.Value = DateTime.Today.AddYears(1).AddDays(-1);
            txtMember.Text = "";
            lblLastPaid.Text = "";
            txtAmount.Text = "";
            txtRemarks.Text = "";
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            BOMstrMember boMember;
            MemberChargeLatest boLatest;
            long lngMemberNumber = Member.EAL.EAMember.MemberSearch();

            // A zero number means no member was chosen, and the form stays as it was.
            if (lngMemberNumber == 0) return;
            boMember = new BLMstrMember().FindDetails(lngMemberNumber);
            if (boMember == null) return;

            boMain.MemberNumber = boMember.Number;
            boMain.MemberCode = boMember.Code;
            boMain.CustomerName = boMember.Name;
            txtMember.Text = boMember.Name + " (" + boMember.Code + ")";

            boLatest = LatestCharge(lngMemberNumber);
            // With no latest charge, the amount and period keep their current values. When nothing
            // has been charged yet, the amount is still offered but the default period stays.
            if (boLatest != null)
            {
                txtAmount.Text = BLCommon.UnboxString(boLatest.MemberAmount);
                lblLastPaid.Text = boLatest.IsCharged ? BLCommon.DateDataBoxing(boLatest.ChargeStart) + " - " + BLCommon.DateDataBoxing(boLatest.ChargeStop) : "Nothing paid";
                if (boLatest.IsCharged)
                {
                    // The new period starts the day after the last one paid.
                    dtpStart.Value = BLCommon.UnboxDateTime(boLatest.ChargeStop).AddDays(1);
                    // Uses the same one-year-less-a-day rule as a new form, counted from the new
                    // start.
                    dtpStop.Value = dtpStart.Value.AddYears(1).AddDays(-1);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            boMain.TransactionDate = BLCommon.UnboxDateString(dtpDate.Value.ToString("dd/MMM/yyyy"));
            boMain.SubscriptionStart = BLCommon.UnboxDateString(dtpStart.Value.ToString("dd/MMM/yyyy"));
            boMain.SubscriptionStop = BLCommon.UnboxDateString(dtpStop.Value.ToString("dd/MMM/yyyy"));
            boMain.YearNumber = (int)BOGlobal.YearNumber;
            // The series is always 1 on this form, and the year comes from the global working
            // year.
            boMain.SeriesNumber = 1;
            // The charge's data layer keeps the number it is given: the next one of the type's series.
            boMain.TransactionNumber = blMain.NextTransNumber(boMain);
            boMain.TransactionAmount = BLCommon.UnboxDouble(txtAmount.Text);
            // The member's share is the whole amount received.
            boMain.MemberAmount = boMain.TransactionAmount;
            boMain.TransactionRemarks = txtRemarks.Text.Trim();
            // Only the cash-book side is set on this form.
            boMain.LedgerNumberBook = (long)Accounts.BOL.eAccLedgers.CashBook;

            if (blMain.SaveDetails(boMain))
            {
                // Called only after SaveDetails succeeds. A failed save never reaches it, and the
                // next try asks NextTransNumber again.
                blMain.UpdateTransNumber(boMain);
                MessageBox.Show(this.Text + " No. " + boMain.TransactionNumber + " saved" + Environment.NewLine + blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                NewDetails();
            }
            else
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
