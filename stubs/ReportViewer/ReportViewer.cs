// Stand-in for the report viewer control of Microsoft.Reporting.WinForms (not that product): it
// does not read the RDLC layout; it shows each data source handed to the report in a plain grid on
// its own tab, and the report parameters on a last tab. Print writes those grids as plain text
// pages. Only the members the suite calls are here.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local = 0,
        Remote = 1
    }

    public class ReportViewer : UserControl
    {
        private readonly TabControl tabReport = new TabControl();
        private PageSettings pageSettings = new PageSettings();
        private string strReportText = "";
        private int intPrintLine = 0;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            tabReport.Dock = DockStyle.Fill;
            Controls.Add(tabReport);
        }

        public LocalReport LocalReport { get; private set; }

        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Shows the report's data again: one tab per data source (a grid of its rows) and a tab
        /// with the report file and the parameters.
        /// </summary>
        public void RefreshReport()
        {
            tabReport.TabPages.Clear();
            foreach (ReportDataSource rdsSource in LocalReport.DataSources)
            {
                TabPage tabPage = new TabPage(rdsSource.Name);
                DataGridView dgvData = new DataGridView();
                dgvData.Dock = DockStyle.Fill;
                dgvData.ReadOnly = true;
                dgvData.AllowUserToAddRows = false;
                dgvData.DataSource = LocalReport.SourceTable(rdsSource);
                tabPage.Controls.Add(dgvData);
                tabReport.TabPages.Add(tabPage);
            }

            TabPage tabParameters = new TabPage("Parameters");
            ListBox lstParameters = new ListBox();
            lstParameters.Dock = DockStyle.Fill;
            lstParameters.Items.Add("Report: " + LocalReport.ReportPath);
            foreach (ReportParameter rptParameter in LocalReport.Parameters)
            {
                lstParameters.Items.Add(rptParameter.Name + " = " + string.Join(", ", rptParameter.Values));
            }
            tabParameters.Controls.Add(lstParameters);
            tabReport.TabPages.Add(tabParameters);
        }

        public PageSettings GetPageSettings()
        {
            return (PageSettings)pageSettings.Clone();
        }

        public void SetPageSettings(PageSettings pageSettings)
        {
            this.pageSettings = (PageSettings)pageSettings.Clone();
        }

        public DialogResult PageSetupDialog()
        {
            PageSetupDialog dlgPageSetup = new PageSetupDialog();
            dlgPageSetup.PageSettings = pageSettings;
            return dlgPageSetup.ShowDialog();
        }

        /// <summary>
        /// Asks for a printer and prints the report's data as text, one block per data source.
        /// </summary>
        public DialogResult PrintDialog()
        {
            PrintDocument prnDocument = new PrintDocument();
            PrintDialog dlgPrint = new PrintDialog();
            DialogResult dlgResult;

            prnDocument.DefaultPageSettings = pageSettings;
            prnDocument.PrintPage += PrintPage;
            dlgPrint.Document = prnDocument;
            dlgResult = dlgPrint.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                strReportText = LocalReport.ReportText();
                intPrintLine = 0;
                prnDocument.Print();
            }
            return dlgResult;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            string[] strLines = strReportText.Split('\n');
            Font fntPrint = new Font(FontFamily.GenericMonospace, 8);
            float fltTop = e.MarginBounds.Top;

            while (intPrintLine < strLines.Length && fltTop + fntPrint.Height <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(strLines[intPrintLine], fntPrint, Brushes.Black, e.MarginBounds.Left, fltTop);
                fltTop += fntPrint.Height;
                intPrintLine++;
            }
            e.HasMorePages = intPrintLine < strLines.Length;
        }
    }
}
