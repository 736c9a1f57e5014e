using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;

namespace TransTools.BLL
{
    /// <summary>
    /// Prints a local report straight to a printer, without a preview: the report's data sources
    /// line by line, PrintCopies times, on PrinterName (the default printer when empty).
    /// PrintCopyList is the caller's copy list setting, kept for the next print.
    /// </summary>
    public static class BLReportPrinting
    {
        public static int PrintCopies { get; set; } = 1;
        public static int PrintCopyList { get; set; }
        public static string PrinterName { get; set; } = "";

        public static void PrintToPrinter(LocalReport rptPrint)
        {
            List<string> lstLines = new List<string>();
            int intLine = 0;
            lstLines.Add(rptPrint.ReportPath);
            foreach (ReportDataSource rdsSource in rptPrint.DataSources)
            {
                DataTable dtbSource = rdsSource.Value as DataTable;
                if (dtbSource == null) continue;
                foreach (DataRow drwLine in dtbSource.Rows)
                {
                    lstLines.Add(string.Join("  ", Array.ConvertAll(drwLine.ItemArray, Convert.ToString)));
                }
            }
            using (PrintDocument pdcReport = new PrintDocument())
            using (Font fntLine = new Font("Courier New", 9F))
            {
                if (!string.IsNullOrEmpty(PrinterName)) pdcReport.PrinterSettings.PrinterName = PrinterName;
                pdcReport.PrinterSettings.Copies = (short)Math.Max(1, PrintCopies);
                pdcReport.PrintPage += (sender, e) =>
                {
                    float fltTop = e.MarginBounds.Top;
                    while (intLine < lstLines.Count && fltTop + fntLine.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lstLines[intLine++], fntLine, Brushes.Black, e.MarginBounds.Left, fltTop);
                        fltTop += fntLine.Height;
                    }
                    e.HasMorePages = intLine < lstLines.Count;
                };
                pdcReport.Print();
            }
        }

        /// <summary>Saves the report as a PDF file the user names, instead of printing it.</summary>
        public static void SavePDFReport(LocalReport rptPrint)
        {
            using (System.Windows.Forms.SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog())
            {
                dlgSave.Filter = "PDF files (*.pdf)|*.pdf";
                if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.File.WriteAllBytes(dlgSave.FileName, rptPrint.Render("PDF"));
                }
            }
        }
    }
}
