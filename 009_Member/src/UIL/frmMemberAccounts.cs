/*
 * Adds up each member's account entries up to a chosen date and lists one row per member, with a
 * grand total below. btnShow_Click asks BLTransAccMember.SearchDetails for every entry from 1
 * January 1900 to the picked date. It then groups the returned rows by CustomerName into a new
 * two-column table that is bound to the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Member.BLL;
using TransTools.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member capital as on a date: the member account entries (TransAccMember, listed by
    /// BLTransAccMember) added up per member, with the total. lngReportType is the ledger report
    /// type the caller opens it for (4, members).
    /// </summary>
    public class frmMemberAccounts : Form
    {
        private long lngReportType;

        private DateTimePicker dtpDate;
        private Button btnShow;
        private DataGridView dgvAccounts;
        private Label lblTotal;

        public frmMemberAccounts(long lngReportType)
        {
            this.lngReportType = lngReportType;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 40 };
            this.dtpDate = new DateTimePicker { Location = new Point(80, 8), Width = 140, Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            this.btnShow = new Button { Text = "&Show", Location = new Point(230, 6), Size = new Size(80, 28) };
            this.dgvAccounts = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.lblTotal = new Label { Dock = DockStyle.Bottom, Height = 28, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Calibri", 12F, FontStyle.Bold) };

            pnlTop.Controls.Add(new Label { Text = "As on", Location = new Point(12, 12), AutoSize = true });
            pnlTop.Controls.Add(this.dtpDate);
            pnlTop.Controls.Add(this.btnShow);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);

            this.ClientSize = new Size(600, 450);
            this.Controls.Add(this.dgvAccounts);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(pnlTop);
            this.Name = "frmMemberAccounts";
            this.Text = "Member Capital";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            BOTransSearch boSearch = new BOTransSearch(601);
            DataTable dtbEntries;
            DataTable dtbCapital = new DataTable();

            boSearch.DateCondition = true;
            // The fixed early start date makes the range cover every entry up to the chosen date,
            // which gives the balance as on that date.
            boSearch.StartDate = new DateTime(1900, 1, 1);
            boSearch.StopDate = dtpDate.Value.Date;
            dtbEntries = new BLTransAccMember().SearchDetails(boSearch);

            dtbCapital.Columns.Add("MemberName", typeof(string));
            dtbCapital.Columns.Add("CapitalAmount", typeof(double));
            if (dtbEntries != null)
            {
                // Sorting by CustomerName makes members enter dtbCapital in name order.
                foreach (DataRow drwEntry in dtbEntries.Select("", "CustomerName"))
                {
                    string strMember = BLCommon.UnboxString(drwEntry["CustomerName"]);
                    // Quotes are doubled for the filter expression; for example, O'Neil becomes
                    // 'O''Neil'. Grouping is by name, so entries under the same name are added
                    // together.
                    DataRow[] drwFound = dtbCapital.Select("MemberName = '" + strMember.Replace("'", "''") + "'");
                    if (drwFound.Length == 0)
                    {
                        // The first entry for a name creates its row at 0, and the line below adds
                        // that entry to it.
                        dtbCapital.Rows.Add(strMember, 0.0);
                        drwFound = new DataRow[] { dtbCapital.Rows[dtbCapital.Rows.Count - 1] };
                    }
                    // Example: entries of 1000 and -200 for one member give 800.
                    drwFound[0]["CapitalAmount"] = BLCommon.UnboxDouble(drwFound[0]["CapitalAmount"]) + BLCommon.UnboxDouble(drwEntry["TransactionAmount"]);
                }
            }
            dgvAccounts.DataSource = dtbCapital;
            lblTotal.Text = "Total : " + BLCommon.AmountFormat(dtbCapital.Compute("SUM(CapitalAmount)", ""));
        }
    }
}
