/*
 * Builds and then shows or prints counter and server-wise RDLC reports, and also holds small
 * helpers for multi-print settings and copy captions. Each print method loads its data through a
 * business-layer call and wraps each table or object in a named ReportDataSource. It then either
 * binds these to a preview form's report viewer or adds them to a new LocalReport that
 * BLReportPrinting.PrintToPrinter sends to the printer. Errors are caught and shown in a message
 * box, and the caller sees a false, null or fallback return rather than an exception. The three
 * print methods set the wait cursor before loading data and reset it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using TransTools.BLL;
using GeneralTools.BLL;

namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        /// <summary>
        /// Opens the multi-print design dialog modally, seeded with the given options and
        /// transaction type number. It returns true only when the user closes the dialog with OK,
        /// and false on cancel or on any exception.
        /// </summary>
        public static Boolean ShowMultiplePrintDesign(BOConfigMultiplePrintDesign boMultiplePrint)
        {
            Boolean blnRes = false;
            try
            {
                Inventory.UIL.frmPrintMultipleDesign frmPrDesign = new Inventory.UIL.frmPrintMultipleDesign();
                frmPrDesign.TransTypeNumber = boMultiplePrint.TransTypeNumber;
                frmPrDesign.PrintOptions = boMultiplePrint;
                DialogResult drRes = frmPrDesign.ShowDialog();
                if (drRes == DialogResult.OK)
                {
                    blnRes = true;
                    if (frmPrDesign.PrintOptions != null)
                    {
                        boMultiplePrint = frmPrDesign.PrintOptions;
                    }
                }
                frmPrDesign.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return blnRes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowPrintDialog", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever no exception occurs, even when no submission head row is found, so
        /// true does not prove that a report was produced. blnPreview chooses between a modal
        /// preview (the default) and direct printing.
        /// </summary>
        public static Boolean PrintCounterSubmission(PrintCounterReport boCounter, Boolean blnPreview = true)
        {
            LocalReport rptReport;
            string strRptPath = "";
            PrintCounterSubmit boSubmit = new PrintCounterSubmit();

            try
            {
                ReportDataSource rdsInvHead, rdsInvDetails, rdsCounterSum, rdsCardSum;

                // A bare report file name, resolved against the working directory; in test mode a
                // fixed absolute folder is put in front of it.
                strRptPath = "CounterSubmission.rdlc";
                // testing report
                if (BOGlobal.TestMode == true)
                {
                    strRptPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC\Reports\" + strRptPath;
                }
                // testing report

                TransTools.UIL.frmInvoicePreview frmReportView = new TransTools.UIL.frmInvoicePreview();
                Cursor.Current = Cursors.WaitCursor;

                // Loads the submission head and detail tables for the caller's head number. The
                // only check that data exists is that the head table has at least one row.
                boSubmit = new BLTransSubmitHead().PrintDetails(boCounter.TransHeadNumber);
                if (boSubmit.SubmitHead.Rows.Count > 0)
                {
                    // Overwrites the remarks column of the first head row in the loaded table with
                    // the machine name, so the report prints that value in place of the stored
                    // remark.
                    boSubmit.SubmitHead.Rows[0]["TransactionRemarks"] = BOGlobal.MachineName;
                    // These four names must match the dataset names defined in
                    // CounterSubmission.rdlc. The counter and card summaries come from the
                    // caller's object, not from the fetch above.
                    rdsInvHead = new ReportDataSource("DSInvoiceHead", boSubmit.SubmitHead);
                    rdsInvDetails = new ReportDataSource("DSInvoiceDetails", boSubmit.SubmitDetails);
                    rdsCounterSum = new ReportDataSource("DSCounterSummary", boCounter.CounterSummary);
                    rdsCardSum = new ReportDataSource("DSCardSummary", boCounter.CardSummary);

                    if (blnPreview == true)
                    {
                        // form preview
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Clear();
                        // Clearing first ensures the viewer holds only these four sources and none
                        // left over from another report.
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsInvHead);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsInvDetails);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsCounterSum);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsCardSum);
                        frmReportView.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strRptPath;
                        frmReportView.rptVwrInvoice.LocalReport.ReportPath = strRptPath;
                        frmReportView.StatusLabel = StatusLabel;
                        // ShowDialog blocks until the preview is closed, so the Dispose that
                        // follows acts on a form that is already closed.
                        frmReportView.ShowDialog();
                        frmReportView.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                        // form preview
                    }
                    else
                    {
                        // direct printing
                        rptReport = new LocalReport();
                        rptReport.ReportPath = strRptPath;
                        rptReport.DataSources.Add(rdsInvHead);
                        rptReport.DataSources.Add(rdsInvDetails);
                        rptReport.DataSources.Add(rdsCounterSum);
                        rptReport.DataSources.Add(rdsCardSum);
                        // This path never assigns BLReportPrinting.PrintCopies, so it prints with
                        // whatever copy count that static value holds at this moment.
                        BLReportPrinting.PrintToPrinter(rptReport);
                        // direct printing
                    }
                }
                else
                {
                    MessageBox.Show("Counter details not found", "Print Submission", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Also reached after the "not found" message, which is why true only means that
                // nothing threw.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintCounterSubmission", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit path, both returns included, so the wait cursor never
                // outlives the call.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same flow as PrintCounterSubmission for a collection head: company, head,
        /// sales and return tables feed CounterCollection.rdlc, and blnPView chooses between
        /// preview and direct printing.
        /// </summary>
        public static Boolean PrintCounterCollection(long lngHeadNumber, Boolean blnPView)
        {
            string strRptPath = "";
            DataTable dtCompany = new DataTable();
            LocalReport rptReport;
            PrintCounterCollection boCounter = new PrintCounterCollection();

            try
            {
                ReportDataSource rdsCompany, rdsHead, rdsSales, rdsReturn;

                strRptPath = "CounterCollection.rdlc";
                // testing report
                if (BOGlobal.TestMode == true)
                {
                    // Unlike the other two reports, the test-mode folder here has no Reports
                    // subfolder.
                    strRptPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC\" + strRptPath;
                }
                // testing report

                TransTools.UIL.frmInvoicePreview frmReportView = new TransTools.UIL.frmInvoicePreview();
                Cursor.Current = Cursors.WaitCursor;

                boCounter = new BLTransCollectionHead().PrintDetails(lngHeadNumber);
                if (boCounter.CollectHead.Rows.Count > 0)
                {
                    // Company info is fetched only after the collection head is known to have
                    // rows, so nothing extra is queried when there is nothing to print.
                    dtCompany = new BLConfigCompany().CompanyInfoDataTable();

                    rdsCompany = new ReportDataSource("DSCompany", dtCompany);
                    rdsHead = new ReportDataSource("DSCounterHead", boCounter.CollectHead);
                    rdsSales = new ReportDataSource("DSCounterSales", boCounter.CollectSales);
                    rdsReturn = new ReportDataSource("DSCounterReturn", boCounter.CollectReturn);

                    if (blnPView == true)
                    {
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Clear();
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsCompany);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsHead);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsSales);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsReturn);
                        frmReportView.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strRptPath;
                        frmReportView.rptVwrInvoice.LocalReport.ReportPath = strRptPath;
                        frmReportView.StatusLabel = StatusLabel;
                        frmReportView.ShowDialog();
                        frmReportView.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                    }
                    else
                    {
                        rptReport = new LocalReport();
                        rptReport.ReportPath = strRptPath;
                        rptReport.DataSources.Add(rdsCompany);
                        rptReport.DataSources.Add(rdsHead);
                        rptReport.DataSources.Add(rdsSales);
                        rptReport.DataSources.Add(rdsReturn);

                        // Forces a single copy. Because PrintCopies is static, the value stays at
                        // 1 for later direct prints that do not set it themselves.
                        BLReportPrinting.PrintCopies = 1;
                        BLReportPrinting.PrintToPrinter(rptReport);
                    }
                }
                else
                {
                    MessageBox.Show("Counter details not found", "Print Collection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintCounterCollection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Prints local and remote amounts under one shared header. Its preview opens as a modeless
        /// MDI child instead of a modal dialog.
        /// </summary>
        public static Boolean PrintServerWiseAmount(PrintServerWiseHead boMain, PrintServerWiseAmount boLocal, PrintServerWiseAmount boRemote
            , Boolean blnPreview)
        {
            LocalReport rptReport;
            string strRptPath = "";

            try
            {
                ReportDataSource rdsHead, rdsLocal, rdsRemote;
                List<PrintServerWiseHead> lstMain = new List<PrintServerWiseHead>();
                List<PrintServerWiseAmount> lstLocal = new List<PrintServerWiseAmount>();
                List<PrintServerWiseAmount> lstRemote = new List<PrintServerWiseAmount>();

                strRptPath = "ServerWiseAmount.rdlc";
                if (BOGlobal.TestMode == true)
                {
                    strRptPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC\Reports\" + strRptPath;
                }

                TransTools.UIL.frmInvoicePreview frmReportView = new TransTools.UIL.frmInvoicePreview();
                Cursor.Current = Cursors.WaitCursor;

                // Goes ahead when at least one of the two amount objects is given; boMain is not
                // checked here.
                if (boLocal != null || boRemote != null)
                {
                    // Each object goes into a one-item list because a ReportDataSource needs a
                    // collection, so each dataset in the report gets exactly one row.
                    lstMain.Add(boMain);
                    lstLocal.Add(boLocal);
                    lstRemote.Add(boRemote);

                    rdsHead = new ReportDataSource("DSPrintHead", lstMain);
                    rdsLocal = new ReportDataSource("DSHeadLocal", lstLocal);
                    rdsRemote = new ReportDataSource("DSHeadRemote", lstRemote);
                    if (blnPreview == true)
                    {
                        // Show returns at once, so the form is not disposed here. It stays open
                        // inside the MDI parent after this method returns true.
                        frmReportView.MdiParent = frmMdiParent;
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Clear();
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsHead);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsLocal);
                        frmReportView.rptVwrInvoice.LocalReport.DataSources.Add(rdsRemote);
                        frmReportView.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strRptPath;
                        frmReportView.rptVwrInvoice.LocalReport.ReportPath = strRptPath;
                        frmReportView.StatusLabel = StatusLabel;
                        frmReportView.Show();
                    }
                    else
                    {
                        rptReport = new LocalReport();
                        rptReport.ReportPath = strRptPath;
                        rptReport.DataSources.Add(rdsHead);
                        rptReport.DataSources.Add(rdsLocal);
                        rptReport.DataSources.Add(rdsRemote);

                        BLReportPrinting.PrintToPrinter(rptReport);
                    }
                }
                else
                {
                    MessageBox.Show("Amount details not found", "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintServerWiseAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a one-row, one-column table that holds the copy caption for a report. The number
        /// is cast to Byte and then to ePrintCopies, and the enum name is upper-cased. For example,
        /// 2 gives the upper-case name of the member with value 2. A value with no matching member
        /// gives its digits instead. Values above 255 wrap, so 258 becomes 2, and -1 becomes 255.
        /// On an exception it returns null.
        /// </summary>
        public static DataTable PrintCopyCaption(int intCopy)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("CopyCaption", typeof(string));
                DataRow dr = dt.NewRow();
                dr["CopyCaption"] = ((ePrintCopies)((Byte)intCopy)).ToString().ToUpper();
                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintCopyCaption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Returns the copy numbers from 1 up to intCopies as one string, with intCopies clamped to
        /// the range 1 to 4. For example, 3 gives "123", 0 or less gives "1", and 7 gives "1234".
        /// </summary>
        public static string GenerateCopyCaption(int intCopies)
        {
            string strRes = "";
            try
            {
                if (intCopies < 1) { intCopies = 1; }
                if (intCopies > 4) { intCopies = 4; }
                for (int intLoop = 1; intLoop <= intCopies; intLoop++) strRes += intLoop.ToString();

                return strRes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GenerateCopyCaption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Falls back to the single-copy string, the same result as a request for one copy.
                return "1";
            }
        }

        /// <summary>
        /// Being static, one BOError instance is shared by every caller of this class.
        /// </summary>
        public static BOError objErr = new BOError();
    }
}
