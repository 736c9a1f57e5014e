/*
 * Static entry points that the host application calls to open service-invoice screens, print
 * invoices and show reports. Master-data dialogs open modally and are disposed afterwards.
 * Transaction, receipt and report forms open as MDI children of frmMdiParent, so that property
 * should be set before those methods run. Invoice printing turns an InvoiceDocument into four
 * named report data sources and then either previews or prints it. Report forms get
 * ShowReportSource as a callback, so a drill-down routes back through it to accounting screens or
 * to a new report window via ShowSource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BasicTools.BOL;
using ServiceInvoice.UIL;
using ServiceInvoice.BOL;
using ServiceInvoice.BLL;
using TransTools.BOL;
using TransTools.BLL;
using TransTools.UIL;
using MasterTools.BOL;
using MasterTools.UIL;
using Accounts.EAL;
using frmHSNMaster = GeneralTools.UIL.frmHSNMaster;
using frmInvoicePreview = ServiceInvoice.UIL.frmInvoicePreview;

namespace ServiceInvoice.EAL
{
    public class EAServiceInvoice
    {
        #region Interface EALService

        #region EntryForms

        /// <summary>
        /// A single shared error holder, so each failure overwrites the one recorded before it.
        /// Methods that do not show a message box record their failure here with code -1 and their
        /// own name.
        /// </summary>
        public static BOError objErr = new BOError();

        #endregion Entry Forms
        #region StaticByommtiesDeclare
        /// <summary>
        /// Parent used for every non-modal form opened here. If it is left null, those forms open
        /// as ordinary top-level windows.
        /// </summary>
        public static Form frmMdiParent { get; set; }

        /// <summary>
        /// Passed on to the invoice preview form so that it can report status in the host window.
        /// </summary>
        public static ToolStripLabel StatusLabel { get; set; }
        #endregion StaticByommtiesDeclare
        #region Service Entires
        /// <summary>
        /// ShowDialog blocks until the form closes, so Dispose runs only afterwards. If ShowDialog
        /// throws, Dispose is skipped and the message is shown instead.
        /// </summary>
        public static void ServiceCreation()
        {
            frmCreateService frmServ=new frmCreateService();
            try
            {
                frmServ.ShowDialog();
                frmServ.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ServiceCreation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void ServiceGroupCreation()
        {
            try
            {
                // A generic master form is driven by the service-group business object through its
                // BOMasterBasic base type.
                BOMasterBasic boGroup = new BOMstrServiceGroups();
                frmMasterBasic frmGroup = new frmMasterBasic(boGroup);
                frmGroup.ShowDialog();
                frmGroup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ServiceGroupCreation", MessageBoxButtons.OK, MessageBoxIcon.Error); ;
            }
        }
        #endregion
        #region Transaction Common
        /// <summary>
        /// The transaction type picks the header business object the form works on, and any unknown
        /// type falls back to the receipt header. For example, 126 gives a credit note and 999
        /// gives a receipt. A head number of 0 opens an empty entry, while a nonzero number loads
        /// that record.
        /// </summary>
        public static void ServiceTransactions(int intTransType, long lngHeadNumber=0)
        {
            try
            {
                frmServiceItemInvoice frmServ = new frmServiceItemInvoice();
                switch (intTransType)
                {
                    case 121:
                        frmServ.boMain = new BOTransServiceReceiptHead();
                        break;
                    case 124:
                        frmServ.boMain = new BOTransServicePaymentHead();
                        break;
                    case 126:
                        frmServ.boMain = new BOTransServiceCreditNoteHead();
                        break;
                    case 127:
                        frmServ.boMain = new BOTransServiceDebitNoteHead();
                        break;
                    case 141:
                        frmServ.boMain = new BOTransServiceQuotationHead();
                        break;
                    default:
                        frmServ.boMain = new BOTransServiceReceiptHead();
                        break;
                }
                // The wait cursor covers Show and FindDetails, and the finally block restores it
                // even when one of them throws.
                Cursor.Current = Cursors.WaitCursor;
                frmServ.MdiParent = frmMdiParent;
                frmServ.Show();
                // The record is loaded only after Show, into a form that is already displayed.
                if (lngHeadNumber != 0)
                {
                    frmServ.FindDetails(lngHeadNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Service Transactions", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Any exception from Show or FindDetails is caught and dropped, and nothing is shown or
        /// written to objErr.
        /// </summary>
        public static void CustomerReceipt(int intTransType, long lngHeadNumber = 0)
        {
            frmCustomerReceipt frmRecp = new frmCustomerReceipt();
            try
            {
                frmRecp.MdiParent = frmMdiParent;
                frmRecp.Show();
                if (lngHeadNumber != 0)
                {
                    frmRecp.FindDetails(lngHeadNumber);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region SACHSNMaster
        /// <summary>
        /// The object returned is the one built here, because the dialog is not given it. The same
        /// instance comes back whether the dialog completes or throws.
        /// </summary>
        public static BOMasterBasic CreateHSNMaster()
        {
            BOMstrHSNCode boHSN = new BOMstrHSNCode();
            frmHSNMaster hsnFrm = new frmHSNMaster();
            try
            {
                hsnFrm.ShowDialog();
                hsnFrm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                return boHSN;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateHSNMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return boHSN;
            }
        }
        #endregion

        #region General Routines
        /// <summary>
        /// This hands the work to the shared TransTools series routine, scoped to the service
        /// transaction group.
        /// </summary>
        public static void SeriesNextNumber()
        {
            try
            {
                // Series numbering is opened for the service transaction group.
                TransTools.EAL.EATransTools.SeriesNextNumber(eTransTypeGroup.Service);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EAServiceInvoice : Series Next Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true once the report has been handed to the preview form or the printer. Returns
        /// false after recording any exception in objErr.
        /// </summary>
        public static bool PrintWinInvoice(InvoiceDocument objInvDoc)
        {
            string strReportName = "";
            string strReportFilePath = "";

            try
            {
                List<GSTDetails> gstList = new List<GSTDetails>();
                
                ReportDataSource rdsInvoiceHead;
                ReportDataSource rdsTaxSummary;
                ReportDataSource rdsServices;
                ReportDataSource rdsCompany;

                LocalReport rptLocal;
                frmInvoicePreview frmRpt;

                List<PrintCompanyInfo> finalCompany = new List<PrintCompanyInfo>();
                List<PrintInvoiceHeader> finalHead = new List<PrintInvoiceHeader>();
                List<PrintServiceDetails> finalItems = new List<PrintServiceDetails>();
                List<PrintTaxWiseSummary> finalTax = new List<PrintTaxWiseSummary>();

                // Select Invoice RDLC file
                strReportName = objInvDoc.TransInfo.PrintReportName;
                // If the transaction setup names no report, the default receipt layout is used.
                if (string.IsNullOrEmpty(strReportName))
                {
                    strReportName = "ServiceReceipt.rdlc";
                }
                // The folder comes from the document, and the file name is appended later. For
                // example, folder C:\Reports and name ServiceReceipt.rdlc give
                // C:\Reports\ServiceReceipt.rdlc.
                strReportFilePath = objInvDoc.ReportFilePath;

                //-- Test Version
                if (BOGlobal.TestMode)
                {
                    // In test mode, for this one company code only, types 121 and 141 get their
                    // own layouts and every other type keeps the name chosen above. The folder is
                    // replaced for every company whenever test mode is on.
                    if (BOGlobal.CompanyCode == "1114210801")
                    {
                        if (objInvDoc.TransTypeNumber == 121)
                        {
                            strReportName = "ServiceInvoice.rdlc";
                        }
                        else if (objInvDoc.TransTypeNumber == 141)
                        {
                            strReportName = "ServiceQuotation.rdlc";
                        }
                    }
                    strReportFilePath = @"D:\MELDANIAIndia\MELDANIASolutions\ServiceInvoice\RAXL";
                }
                strReportFilePath = String.Format(@"{0}\{1}", strReportFilePath, strReportName);
                              
               
                // Company and header are single objects, so each is wrapped in a one-element list
                // for its data source. Services and TaxSummary are lists already and are used as
                // they are.
                finalCompany.Add(objInvDoc.Company);
                finalHead.Add(objInvDoc.Header);
                finalItems = objInvDoc.Services;
                finalTax = objInvDoc.TaxSummary;

                // Data Source for Head Section
                rdsCompany = new ReportDataSource("DSCompany", finalCompany);
                // These names must match the dataset names defined inside the RDLC file for the
                // report to bind its data.
                rdsInvoiceHead = new ReportDataSource("DSInvoiceHead", finalHead);
                rdsServices = new ReportDataSource("DSServiceDetails", finalItems);
                rdsTaxSummary = new ReportDataSource("DSTaxSummary", finalTax);

                // The preview opens as a non-modal MDI child, so the method returns true right
                // after Show. Anything that goes wrong later inside the viewer does not reach this
                // catch.
                if (objInvDoc.ShowPreview)  //-- Preview Report 
                {
                    frmRpt = new frmInvoicePreview();
                    // The viewer's data sources are cleared first, so no data source already on
                    // the viewer is left alongside the four added here.
                    frmRpt.rptVwrInvoice.LocalReport.DataSources.Clear();
                    frmRpt.rptVwrInvoice.LocalReport.DataSources.Add(rdsCompany);
                    frmRpt.rptVwrInvoice.LocalReport.DataSources.Add(rdsInvoiceHead);
                    frmRpt.rptVwrInvoice.LocalReport.DataSources.Add(rdsServices);
                    frmRpt.rptVwrInvoice.LocalReport.DataSources.Add(rdsTaxSummary);
                    frmRpt.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strReportFilePath;
                    frmRpt.rptVwrInvoice.LocalReport.ReportPath = strReportFilePath;
                    
                    frmRpt.StatusLabel = StatusLabel;
                    frmRpt.MdiParent = frmMdiParent;
                    frmRpt.Show();
                }
                else
                {
                    // The direct print path renders a standalone LocalReport without any form.
                    rptLocal = new LocalReport();
                    rptLocal.ReportPath = strReportFilePath;
                    rptLocal.DataSources.Add(rdsCompany);
                    rptLocal.DataSources.Add(rdsInvoiceHead);
                    rptLocal.DataSources.Add(rdsServices);
                    rptLocal.DataSources.Add(rdsTaxSummary);
                    // Copies and printer name are static settings on BLReportPrinting, so they are
                    // set just before each print to apply to this document.
                    BLReportPrinting.PrintCopies = objInvDoc.PrintCopies;
                    BLReportPrinting.PrinterName = objInvDoc.PrinterName;
                    BLReportPrinting.PrintToPrinter(rptLocal);
                }
                

                return true;
            }
            catch (Exception ex)
            {
                // Any failure here, such as a missing report file, is recorded rather than shown,
                // and the caller sees false.
                objErr.SetError(-1, "PrintWinInvoice", ex.Message);
                return false;
            } 
        }

        public static void ShowServiceOptions()
        {
            frmGeneralOptions frmOption = new frmGeneralOptions();

            try
            {
                // Errors from this dialog go to objErr instead of a message box.
                frmOption.ShowDialog();
                frmOption.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowServiceOptions", ex.Message);
            }
        }


        #region ViewReports

        /// <summary>
        /// The report number selects the report. The data comes from BLReportService, and
        /// drill-down clicks call back into ShowReportSource through the delegate. The form is
        /// maximised only after it has been shown.
        /// </summary>
        public static void ShowReports(int intReport)
        {
            frmGeneralReports frmRpt = new frmGeneralReports();
            try
            {
                frmRpt.ReportNumber = intReport;
                frmRpt.MdiParent = frmMdiParent;
                frmRpt.dlgRptSource = new ShowReportSource(ShowReportSource);
                frmRpt.blReport = new ServiceInvoice.BLL.BLReportService();
                frmRpt.Show();
                frmRpt.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReports", ex.Message);
            }
        }


        /// <summary>
        /// This works the same way as ShowReports but uses the extended report form.
        /// </summary>
        public static void ShowReportExtended(int intReport)
        {
            frmExtendedReport frmRpt = new frmExtendedReport();
            try
            {
                frmRpt.ReportNumber = intReport;
                frmRpt.MdiParent = frmMdiParent;
                frmRpt.dlgRptSource = new ShowReportSource(ShowReportSource);
                frmRpt.blReport = new ServiceInvoice.BLL.BLReportService();
                frmRpt.Show();
                frmRpt.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportExtended", ex.Message);
            }
        }

        /// <summary>
        /// A report number of 0 means open the source transaction itself. In group 1, only types 11
        /// to 32 open an accounts transaction. For example, type 15 with head 42 calls
        /// AccountTransaction(15, 42), while type 121 does nothing. A nonzero report number opens a
        /// further report: group 1 goes to the accounts module and group 2 goes to ShowSource. Any
        /// other group does nothing.
        /// </summary>
        public static void ShowReportSource(BOReportSource boSource)
        {
            int intReportGroup = 0;
            int intReportNumber = 0;
            int intTransTypeNumber = 0;
            long lngTransHeadNumber = 0;
            int intReportTypeNumber = 0;
            long lngReportKeyNumber = 0;

            try
            {
                // The report group is unboxed through the shared helper, while the other values
                // are read directly.
                intReportGroup = BasicTools.BLL.BLCommon.UnboxInteger(boSource.ReportGroup);
                intReportNumber = boSource.ReportNumber;
                intTransTypeNumber = boSource.TransTypeNumber;
                lngTransHeadNumber = boSource.TransHeadNumber;
                intReportTypeNumber = boSource.ReportTypeNumber;
                lngReportKeyNumber = boSource.ReportKeyNumber;

                if (intReportNumber == 0) // Show Source
                {
                    switch (intReportGroup)
                    {
                        case 1:
                            if (intTransTypeNumber >= 11 && intTransTypeNumber <= 32)
                            {
                                Accounts.EAL.EAAccounts.AccountTransaction(intTransTypeNumber, lngTransHeadNumber);
                            }
                            break;
                        case 2:
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (intReportGroup)
                    {
                        case 1:
                            EAAccounts.ShowSource(boSource);
                            break;
                        case 2:
                            ShowSource(boSource);
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportSource", ex.Message);
            }
        }

        /// <summary>
        /// The master key is copied into the report key, so the new report is keyed on the record
        /// that was clicked. This changes the passed object itself. The new window gets the same
        /// callback, so drill-downs can chain from report to report.
        /// </summary>
        public static void ShowSource(BOReportSource boSource)
        {
            frmGeneralReports frmRpt = new frmGeneralReports();
            try
            {
                boSource.ReportKeyNumber = boSource.MasterKeyNumber;
                boSource.ReportKeyName = boSource.MasterKeyName;
                frmRpt.ReportNumber = boSource.ReportNumber;
                frmRpt.ReportSource = boSource;
                frmRpt.MdiParent = frmMdiParent;
                frmRpt.dlgRptSource = new ShowReportSource(ShowReportSource);
                frmRpt.blReport = new ServiceInvoice.BLL.BLReportService();
                frmRpt.Show();
                frmRpt.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowSource", ex.Message);
            }
        }
        #endregion
        #endregion
        #endregion Interface EALService
    }
}
