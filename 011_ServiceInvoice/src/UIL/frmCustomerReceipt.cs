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
    /// Customer receipt (TransServiceMain): the customer, the amount received and a description,
    /// saved and posted by BLTransServiceMain.
    /// </summary>
    public class frmCustomerReceipt : Form
    {
        private BOTransServiceMain boMain = new BOTransServiceMain();
        private BLTransServiceMain blMain = new BLTransServiceMain();

        private TableLayoutPanel tlpReceipt;
        private DateTimePicker dtpDate;
        private TextBox txtCustomer;
        private TextBox txtAmount;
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
            this.tlpReceipt = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(460, 170), ColumnCount = 2 };
            this.dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            this.txtCustomer = new TextBox { MaxLength = 250 };
            this.txtAmount = new TextBox();
            this.txtDescription = new TextBox { MaxLength = 250 };
            this.txtRemarks = new TextBox { MaxLength = 250 };
            this.btnNew = new Button { Text = "&New", Location = new Point(212, 195), Size = new Size(80, 28) };
            this.btnSave = new Button { Text = "&Save", Location = new Point(302, 195), Size = new Size(80, 28) };
            this.btnClose = new Button { Text = "&Close", Location = new Point(392, 195), Size = new Size(80, 28) };

            AddField("Date", this.dtpDate);
            AddField("Customer", this.txtCustomer);
            AddField("Amount", this.txtAmount);
            AddField("Description", this.txtDescription);
            AddField("Remarks", this.txtRemarks);

            this.btnNew.Click += delegate { ShowDetails(new BOTransServiceMain()); };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(484, 235);
            this.Controls.AddRange(new Control[] { this.tlpReceipt, this.btnNew, this.btnSave, this.btnClose });
            this.Name = "frmCustomerReceipt";
            this.Text = "Customer Receipt";
        }

        private void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 300;
            this.tlpReceipt.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpReceipt.Controls.Add(ctlValue);
        }

        public void FindDetails(long lngHeadNumber)
        {
            BOTransServiceMain boFind = blMain.FindDetails(lngHeadNumber);
            if (boFind != null)
            {
                ShowDetails(boFind);
            }
        }

        private void ShowDetails(BOTransServiceMain boShow)
        {
            boMain = boShow;
            dtpDate.Value = boMain.EditMode ? BLCommon.UnboxDateTime(boMain.TransactionDate) : DateTime.Today;
            txtCustomer.Text = boMain.CustomerName;
            txtAmount.Text = boMain.EditMode ? BLCommon.AmountFormat(boMain.TransactionAmount) : "";
            txtDescription.Text = boMain.TransDescription;
            txtRemarks.Text = boMain.TransactionRemarks;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            boMain.TransactionDate = BLCommon.UnboxDateString(dtpDate.Value.ToString("dd/MMM/yyyy"));
            boMain.YearNumber = (int)BOGlobal.YearNumber;
            boMain.SeriesNumber = Math.Max((int)BOGeneralOption.DefaultSeries, 1);
            boMain.CustomerName = txtCustomer.Text.Trim();
            boMain.TransactionAmount = BLCommon.UnboxDouble(txtAmount.Text);
            boMain.AmountReceived = boMain.TransactionAmount;
            boMain.TransDescription = txtDescription.Text.Trim();
            boMain.TransactionRemarks = txtRemarks.Text.Trim();

            if (blMain.SaveDetails(boMain))
            {
                boMain.EditMode = true;
                MessageBox.Show("Receipt No. " + boMain.TransactionNumber + " saved", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
