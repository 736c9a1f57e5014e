/*
 * Shows a report in a form-filling report viewer and implements the shared report-preview
 * interface, so a host can set a status label and call page setup or print, each of which opens
 * the viewer's own dialog.
 */
using System;
using System.Windows.Forms;

namespace ServiceInvoice.UIL
{
    public partial class frmInvoicePreview : Form, BasicTools.BLL.IWinChildReportPreview
    {
        #region Constructors
        public frmInvoicePreview()
        {
            InitializeComponent();
        }
        #endregion
        #region Events
        private void frmInvoicePreview_Load(object sender, EventArgs e)
        {
            try
            {
                rptVwrInvoice.RefreshReport();

                // The status label is optional: when no host has set one, the report still
                // refreshes and only the path display is skipped.
                if (StatusLabel == null) { return; }
                StatusLabel.Text = rptVwrInvoice.LocalReport.ReportPath;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region IWinChildReportPreview Members
        public ToolStripLabel StatusLabel { get; set; }
        public void SaveReport()
        {
        }
        public void PageSetup()
        {
            try
            {
                rptVwrInvoice.PageSetupDialog();
            }
            catch (Exception)
            {
            }

        }
        public void PrintReport()
        {
            try
            {
                rptVwrInvoice.PrintDialog();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
