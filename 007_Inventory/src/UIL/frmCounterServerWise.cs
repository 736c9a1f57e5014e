using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Inventory.BLL;
using TransTools.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmCounterServerWise
     * Description		: Sales - Inter Server Amount: one bill (series and number) looked up on this
     *                    server and on the second (extra) server, its sales and return amounts side by
     *                    side, with the latest bills of each server for reference.
     */
    public partial class frmCounterServerWise : Form
    {
        private BLTransCounterServerWise blMain = new BLTransCounterServerWise();
        private bool blnSecondServer;

        private ComboBox cboSeries;
        private TextBox txtTransNumber;
        private Button btnShow;
        private DataGridView dgvAmounts;

        public frmCounterServerWise()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblSeries = new Label();
            Label lblNumber = new Label();
            this.cboSeries = new ComboBox();
            this.txtTransNumber = new TextBox();
            this.btnShow = new Button();
            this.dgvAmounts = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAmounts)).BeginInit();
            this.SuspendLayout();
            lblSeries.Location = new Point(12, 15);
            lblSeries.Size = new Size(50, 20);
            lblSeries.Text = "Series";
            this.cboSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSeries.Location = new Point(70, 12);
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.Size = new Size(160, 21);
            lblNumber.Location = new Point(245, 15);
            lblNumber.Size = new Size(55, 20);
            lblNumber.Text = "Number";
            this.txtTransNumber.Location = new Point(305, 12);
            this.txtTransNumber.Name = "txtTransNumber";
            this.txtTransNumber.Size = new Size(90, 20);
            this.btnShow.Location = new Point(405, 10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.dgvAmounts.AllowUserToAddRows = false;
            this.dgvAmounts.AllowUserToDeleteRows = false;
            this.dgvAmounts.ReadOnly = true;
            this.dgvAmounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAmounts.Location = new Point(12, 45);
            this.dgvAmounts.Name = "dgvAmounts";
            this.dgvAmounts.RowHeadersVisible = false;
            this.dgvAmounts.Size = new Size(468, 160);
            this.dgvAmounts.ColumnCount = 3;
            this.dgvAmounts.Columns[0].HeaderText = "";
            this.dgvAmounts.Columns[0].Width = 160;
            this.dgvAmounts.Columns[1].HeaderText = "This Server";
            this.dgvAmounts.Columns[1].Width = 150;
            this.dgvAmounts.Columns[2].HeaderText = "Second Server";
            this.dgvAmounts.Columns[2].Width = 150;
            this.AcceptButton = this.btnShow;
            this.ClientSize = new Size(492, 217);
            this.Controls.AddRange(new Control[] { lblSeries, this.cboSeries, lblNumber, this.txtTransNumber, this.btnShow, this.dgvAmounts });
            this.Name = "frmCounterServerWise";
            this.Text = "Inter Server Amount";
            this.Load += new EventHandler(this.frmCounterServerWise_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAmounts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmCounterServerWise_Load(object sender, EventArgs e)
        {
            try
            {
                cboSeries.DisplayMember = "NameColumn";
                cboSeries.ValueMember = "NumberColumn";
                cboSeries.DataSource = blMain.ListSeriesDetails();
                // Without a second server only this server's column is filled.
                blnSecondServer = blMain.FindExtraServer();
                ShowLatest();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            int intSeries = 0, intTransNumber = 0;
            try
            {
                intSeries = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                intTransNumber = BLCommon.UnboxInteger(txtTransNumber.Text);
                ShowLatest();
                dgvAmounts.Rows.Add("Sales Amount", BLCommon.AmountFormat(blMain.LocalServerSalesAmount(intSeries, intTransNumber)),
                                    blnSecondServer ? BLCommon.AmountFormat(blMain.SecondServerSalesAmount(intSeries, intTransNumber)) : "");
                dgvAmounts.Rows.Add("Return Amount", BLCommon.AmountFormat(blMain.LocalServerReturnAmount(intSeries, intTransNumber)),
                                    blnSecondServer ? BLCommon.AmountFormat(blMain.SecondServerReturnAmount(intSeries, intTransNumber)) : "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowLatest()
        {
            dgvAmounts.Rows.Clear();
            dgvAmounts.Rows.Add("Latest Sales", LatestText(blMain.LocalServerSalesLatest()),
                                blnSecondServer ? LatestText(blMain.SecondServerSalesLatest()) : "");
            dgvAmounts.Rows.Add("Latest Return", LatestText(blMain.LocalServerReturnLatest()),
                                blnSecondServer ? LatestText(blMain.SecondServerReturnLatest()) : "");
        }

        private string LatestText(BOBasicTransaction boLatest)
        {
            if (boLatest == null) return "";
            return boLatest.TransactionNumber + " : " + BLCommon.AmountFormat(boLatest.TransactionAmount);
        }
    }
}
