/*
 * Enters and edits one customer receipt held in boMain. ShowDetails puts the receipt on screen,
 * and Save fills it from the controls and hands it to BLTransServiceMain. A stored receipt reaches
 * the form through FindDetails with a head number, which replaces boMain. EditMode decides two
 * things: whether the date, list choices and amounts come from the record or start blank, and
 * whether Save draws a new transaction number. The four lists are bound once on Load, and a
 * receipt shown later selects from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using BOGeneralOption = ServiceInvoice.BOL.BOGeneralOption;

namespace ServiceInvoice.UIL
{
    /// <summary>
    /// Customer receipt (TransServiceMain): the account book, the customer and the customer's
    /// ledger, the service, the amounts billed and received, a discount, an agent's commission and
    /// the commission paid, and a description, saved and posted by BLTransServiceMain.
    /// </summary>
    public class frmCustomerReceipt : Form
    {
        /// <summary>
        /// The receipt on screen, replaced by ShowDetails and filled by btnSave_Click.
        /// </summary>
        private BOTransServiceMain boMain = new BOTransServiceMain();
        private BLTransServiceMain blMain = new BLTransServiceMain();

        private TableLayoutPanel tlpReceipt;
        private DateTimePicker dtpDate;
        private ComboBox cboBook;
        private TextBox txtCustomer;
        private ComboBox cboLedger;
        private ComboBox cboService;
        private TextBox txtAmount;
        private TextBox txtReceived;
        private TextBox txtDiscount;
        private ComboBox cboAgent;
        private TextBox txtCommission;
        private TextBox txtCommissionPaid;
        private TextBox txtDescription;
        private TextBox txtRemarks;
        private Button btnNew;
        private Button btnSave;
        private Button btnClose;

        public frmCustomerReceipt()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlpReceipt = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(460, 350), ColumnCount = 2 };
            this.dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            this.cboBook = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtCustomer = new TextBox { MaxLength = 250 };
            this.cboLedger = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboService = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtAmount = new TextBox();
            this.txtReceived = new TextBox();
            this.txtDiscount = new TextBox();
            this.cboAgent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtCommission = new TextBox();
            this.txtCommissionPaid = new TextBox();
            this.txtDescription = new TextBox { MaxLength = 250 };
            this.txtRemarks = new TextBox { MaxLength = 250 };
            this.btnNew = new Button { Text = "&New", Location = new Point(212, 375), Size = new Size(80, 28) };
            this.btnSave = new Button { Text = "&Save", Location = new Point(302, 375), Size = new Size(80, 28) };
            this.btnClose = new Button { Text = "&Close", Location = new Point(392, 375), Size = new Size(80, 28) };

            AddField("Date", this.dtpDate);
            AddField("Account Book", this.cboBook);
            AddField("Customer", this.txtCustomer);
            AddField("Customer Ledger", this.cboLedger);
            AddField("Service", this.cboService);
            AddField("Amount Billed", this.txtAmount);
            AddField("Amount Received", this.txtReceived);
            AddField("Discount", this.txtDiscount);
            AddField("Agent Ledger", this.cboAgent);
            AddField("Commission", this.txtCommission);
            AddField("Commission Paid", this.txtCommissionPaid);
            AddField("Description", this.txtDescription);
            AddField("Remarks", this.txtRemarks);

            this.btnNew.Click += delegate { ShowDetails(new BOTransServiceMain()); };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(484, 415);
            this.Controls.AddRange(new Control[] { this.tlpReceipt, this.btnNew, this.btnSave, this.btnClose });
            this.Name = "frmCustomerReceipt";
            this.Text = "Customer Receipt";
            this.Load += new EventHandler(this.frmCustomerReceipt_Load);
        }

        private void frmCustomerReceipt_Load(object sender, EventArgs e)
        {
            Accounts.BLL.BLMstrLedger blLedger = new Accounts.BLL.BLMstrLedger();

            // Cash and bank books; the customers' ledgers (Sundry Debtors); the agents' ledgers; the services.
            SetList(cboBook, blLedger.ListAccountBooks());
            // All four lists must return NameColumn and NumberColumn, because SetList binds those
            // names.
            SetList(cboLedger, blLedger.ListAccountDebtors());
            SetList(cboAgent, blLedger.ListAccountAgents());
            SetList(cboService, new BLMstrServices().SearchDetails());
            // Shows the current boMain. If FindDetails ran before the form loaded, that receipt is
            // shown again here, now with the lists bound.
            ShowDetails(boMain);
        }

        private static void SetList(ComboBox cboList, System.Data.DataTable dtbList)
        {
            cboList.DataSource = dtbList;
            cboList.DisplayMember = "NameColumn";
            cboList.ValueMember = "NumberColumn";
        }

        /// <summary>
        /// Each call adds a caption and its control as one row of the two-column table, each field
        /// 300 wide.
        /// </summary>
        private void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 300;
            this.tlpReceipt.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpReceipt.Controls.Add(ctlValue);
        }

        /// <summary>
        /// Loads a stored receipt by head number. A null result keeps whatever the form already
        /// shows.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            BOTransServiceMain boFind = blMain.FindDetails(lngHeadNumber);
            if (boFind != null)
            {
                ShowDetails(boFind);
            }
        }

        /// <summary>
        /// Makes boShow the receipt that Save writes into; a new BOTransServiceMain clears the
        /// form.
        /// </summary>
        private void ShowDetails(BOTransServiceMain boShow)
        {
            boMain = boShow;
            // A new receipt starts on today's date.
            dtpDate.Value = boMain.EditMode ? BLCommon.UnboxDateTime(boMain.TransactionDate) : DateTime.Today;
            txtCustomer.Text = boMain.CustomerName;
            foreach (ComboBox cboList in new[] { cboBook, cboLedger, cboService, cboAgent })
            {
                // Twice: under Mono a bound list leaves a chosen row for its first on the first.
                cboList.SelectedIndex = -1;
                cboList.SelectedIndex = -1;
            }
            // Only a stored receipt selects list entries; a new one leaves all four lists blank.
            if (boMain.EditMode)
            {
                // Cast to the lists' int columns, for Mono, which matches a combo value by type.
                cboBook.SelectedValue = (int)boMain.LedgerNumberBook;
                cboLedger.SelectedValue = (int)boMain.LedgerNumberHead;
                cboService.SelectedValue = (int)boMain.ServiceNumber;
                cboAgent.SelectedValue = (int)boMain.LedgerNumberAgent;
            }
            // On a new receipt the amounts show as empty text rather than 0.
            txtAmount.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.TransactionAmount) : "";
            txtReceived.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.AmountReceived) : "";
            txtDiscount.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.DiscountAmount) : "";
            txtCommission.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.CommissionAmount) : "";
            txtCommissionPaid.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.CommissionPaid) : "";
            txtDescription.Text = boMain.TransDescription;
            txtRemarks.Text = boMain.TransactionRemarks;
        }

        /// <summary>
        /// Rebuilds boMain from the controls. A stored receipt keeps its number, and a new one gets
        /// the next number first.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the day, month and year pass through the formatted string, so the time of day
            // from the picker is dropped.
            boMain.TransactionDate = BLCommon.UnboxDateString(dtpDate.Value.ToString("dd/MMM/yyyy"));
            boMain.YearNumber = (int)BOGlobal.YearNumber;
            // A DefaultSeries of 0 becomes series 1, while 3 stays 3.
            boMain.SeriesNumber = Math.Max((int)BOGeneralOption.DefaultSeries, 1);
            if (!boMain.EditMode)
            {
                // The number shown for a new receipt; the data layer takes the series' next number
                // again when it inserts.
                boMain.TransactionNumber = blMain.NextTransNumber(boMain);
            }
            boMain.CustomerName = txtCustomer.Text.Trim();
            boMain.LedgerNumberBook = BLCommon.UnboxLongInt(cboBook.SelectedValue);
            boMain.LedgerNumberHead = BLCommon.UnboxLongInt(cboLedger.SelectedValue);
            boMain.ServiceNumber = BLCommon.UnboxLongInt(cboService.SelectedValue);
            boMain.TransactionAmount = BLCommon.UnboxDouble(txtAmount.Text);
            boMain.AmountReceived = BLCommon.UnboxDouble(txtReceived.Text);
            boMain.DiscountAmount = BLCommon.UnboxDouble(txtDiscount.Text);
            boMain.LedgerNumberAgent = BLCommon.UnboxLongInt(cboAgent.SelectedValue);
            boMain.CommissionAmount = BLCommon.UnboxDouble(txtCommission.Text);
            boMain.CommissionPaid = BLCommon.UnboxDouble(txtCommissionPaid.Text);
            boMain.TransDescription = txtDescription.Text.Trim();
            boMain.TransactionRemarks = txtRemarks.Text.Trim();

            // Setting EditMode after a successful save means a second Save skips NextTransNumber
            // and keeps the number already shown.
            if (blMain.SaveDetails(boMain))
            {
                boMain.EditMode = true;
                MessageBox.Show("Receipt No. " + boMain.TransactionNumber + " saved", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The error is read from this form's own BLTransServiceMain instance.
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
