/*
 * Renders a local report definition with its data and images in a ReportViewer, then offers page
 * setup and printing. The caller fills the public boReport with the report file path, five data
 * tables, optional image paths and margins, and may set StatusLabel, all before the form loads.
 * Load runs LoadReport, then shows the report path in StatusLabel. LoadReport binds the tables
 * under fixed data set names, passes each existing image file as a URI parameter, refreshes the
 * viewer and applies custom margins. When the form starts closing, StatusLabel is reset to
 * "Status". PageSetup and PrintReport open the viewer's dialogs and show any error in a message
 * box.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BasicTools.BLL;
using Microsoft.Reporting.WinForms;
using TransTools.BLL;
using TransTools.BOL;

namespace TransTools.UIL
{
    public partial class frmPrintPreview : Form, IWinChildReportPreview
    {
        public BLReportGeneral blReport;
        public string imgPath = "";
        public DataTable dtRptData = new DataTable();
        public BOReportGeneral boReport = new BOReportGeneral();
        public ReportParameter rptParImageLogo = new ReportParameter();
        public ReportParameter rptParImagePhoto = new ReportParameter();
        public ReportParameter rptParImageDocument = new ReportParameter();

        public frmPrintPreview()
        {
            InitializeComponent();
        }

        private void frmPrintPreview_Load(object sender, EventArgs e)
        {
            try
            {
                LoadReport();
                if (this.StatusLabel != null)
                {
                    StatusLabel.Text = boReport.ReportPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmPrintPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.StatusLabel != null)
                {
                    StatusLabel.Text = "Status";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadReport()
        {
            int intTopMargin = 0;
            int intLeftMargin = 0;
            int intBottomMargin = 0;
            int intRightMargin = 0;
            PrinterSettings printerSetting = new PrinterSettings();
            PageSettings pageSetting = new PageSettings();
            PaperSize paperSize = new PaperSize();

            try
            {
                this.rvwTesting.Visible = true;
                // Clearing first keeps a second load from adding data sources whose names are
                // already present.
                this.rvwTesting.LocalReport.DataSources.Clear();

                rvwTesting.ProcessingMode = ProcessingMode.Local;

                // Required because the image parameters below point to files on disk rather than
                // to images embedded in the report.
                this.rvwTesting.LocalReport.EnableExternalImages = true;

                this.rvwTesting.LocalReport.ReportPath = boReport.ReportPath;
                // Each name must match a data set name declared in the report definition for that
                // table to reach its report items.
                this.rvwTesting.LocalReport.DataSources.Add(new ReportDataSource("DSCompany", boReport.ReportDataCompany));
                this.rvwTesting.LocalReport.DataSources.Add(new ReportDataSource("DSCaptions", boReport.ReportDataHeader));
                this.rvwTesting.LocalReport.DataSources.Add(new ReportDataSource("DSReport", boReport.ReportData));
                this.rvwTesting.LocalReport.DataSources.Add(new ReportDataSource("DSSubReport", boReport.SubReportData));
                this.rvwTesting.LocalReport.DataSources.Add(new ReportDataSource("DSReportSummery", boReport.ReportDataSummery));

                // A parameter is set only when the path is non-empty and the file exists;
                // otherwise it is left unset.
                if (boReport.ImagePathLogo != "" && File.Exists(boReport.ImagePathLogo))
                {
                    rptParImageLogo = new ReportParameter("rptParImageLogo", new Uri(boReport.ImagePathLogo).AbsoluteUri);
                    this.rvwTesting.LocalReport.SetParameters(rptParImageLogo);
                }

                if (boReport.ImagePathPhoto != "" && File.Exists(boReport.ImagePathPhoto))
                {
                    rptParImagePhoto = new ReportParameter("rptParImagePhoto", new Uri(boReport.ImagePathPhoto).AbsoluteUri);
                    this.rvwTesting.LocalReport.SetParameters(rptParImagePhoto);
                }

                if (boReport.ImagePathDocument != "" && File.Exists(boReport.ImagePathDocument))
                {
                    rptParImageDocument = new ReportParameter("rptParImageDocument", new Uri(boReport.ImagePathDocument).AbsoluteUri);
                    this.rvwTesting.LocalReport.SetParameters(rptParImageDocument);
                }

                this.rvwTesting.RefreshReport();

                // Custom margins are applied only when the top margin is non-zero, so a report
                // with a zero top margin keeps the default margins even if its other margins are
                // set.
                if (boReport.TopMargin != 0)
                {
                    pageSetting = this.rvwTesting.GetPageSettings();
                    // Each margin is scaled by 37.795 and rounded to the nearest integer, e.g. a
                    // LeftMargin of 2 gives 75.59, stored as 76.
                    intLeftMargin = Convert.ToInt32(boReport.LeftMargin * 37.795);
                    intRightMargin = Convert.ToInt32(boReport.RightMargin * 37.795);
                    intTopMargin = Convert.ToInt32(boReport.TopMargin * 37.795);
                    intBottomMargin = Convert.ToInt32(boReport.BottomMargin * 37.795);

                    // Margins takes its values in the order left, right, top, bottom.
                    pageSetting.Margins = new Margins(intLeftMargin, intRightMargin, intTopMargin, intBottomMargin);
                    this.rvwTesting.SetPageSettings(pageSetting);
                }
                this.rvwTesting.Show();
            }
            catch (Exception)
            {
                // Rethrown to the Load handler, which shows the message in a box.
                throw;
            }
        }

        public void SaveReport()
        {
        }

        public void PageSetup()
        {
            try
            {
                // Page setup changes apply to this viewer's page settings, so they affect a later
                // PrintReport.
                rvwTesting.PageSetupDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PageSetup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PrintReport()
        {
            try
            {
                rvwTesting.PrintDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
