/*
 * Shows an invoice in a ReportViewer that fills the form and reports its progress on an optional
 * status label supplied from outside. On load the viewer renders its local report and the label
 * shows the report path, and on closing the label text goes back to "Status". Load, closing and
 * page setup errors are shown in a message box rather than thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using BasicTools.BLL;

namespace TransTools.UIL
{
    public partial class frmInvoicePreview : Form, IWinChildReportPreview
    {
        /// <summary>
        /// May stay null, and each use checks for null first.
        /// </summary>
        public ToolStripLabel StatusLabel { get; set; }

        public frmInvoicePreview()
        {
            InitializeComponent();
        }

        #region Implementation of interface functions

        private void frmInvoicePreview_Load(object sender, EventArgs e)
        {
            try
            {
                // Renders whatever the LocalReport is set up with when the form loads, so its path
                // and data need to be in place before the form is shown.
                rptVwrInvoice.RefreshReport();
                if (StatusLabel != null)
                {
                    StatusLabel.Text = rptVwrInvoice.LocalReport.ReportPath;
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmInvoicePreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (StatusLabel != null)
                {
                    // Resets the label so it no longer shows this report's path.
                    StatusLabel.Text = "Status";
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveReport()
        {

        }
        public void PageSetup()
        {
            try
            {
                rptVwrInvoice.PageSetupDialog();
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "PageSetup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PrintReport()
        {

        }

        #endregion
    }
}
