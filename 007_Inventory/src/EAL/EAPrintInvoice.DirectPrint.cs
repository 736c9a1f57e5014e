/*
 * Prints invoices and stock entries in three ways: drawing an invoice on a Windows printer from an
 * XML layout file, passing lists of company, header and item objects to a local RDLC report for
 * preview or printing, or starting a batch file that sits beside a saved invoice text file. Text
 * helpers replace {{Tag}} placeholders with company, header, expense or footer values. The
 * per-line builders select layout rows by their Line number, fill each row's tags, fit the text to
 * the row's width with FormatPrintWidth and join the columns left to right. FormatPrintText wraps
 * fitted text in printer control characters picked by font size, bold and underline. Errors go to
 * the shared objErr object, and forms open as children of the shared frmMdiParent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Inventory.UIL;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using GeneralTools.UIL;
using TransTools.BOL;
using TransTools.BLL;
using BEGlobal = BasicTools.BOL.BOGlobal;
using InvBOL = Inventory.BOL;
namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        /// <summary>
        /// Prints an invoice through a PrintDocument. It finds the XML layout file, checks it,
        /// reads page size and margins from it, fills in defaults and hands all layout values to a
        /// PrintPageContext, whose OnPrintPage draws the pages. It returns false with a user error
        /// in objErr when the file is not .xml or does not exist. Any other exception is shown in a
        /// message box and also returns false. The cursor is reset to the default on every exit
        /// path.
        /// </summary>
        public static bool PrintWindowsDirect(InvBOL.InvoiceDocument objInvDoc)
        {
          
            // Page sizes and margins start at zero so that the defaults below apply unless the
            // layout or the document supplies a value.
            int intPageWidth = 0;
            int intPageHeight = 0;
            int intSkipLines = 0;
            int intMarginTop = 0;
            int intMarginLeft = 0;
            int intMarginRight = 0;
            int intMarginBottom = 0;
            int intReverseLines = 0;
            int intNetWidth = 0;

            string strFileName = "";
            string strDetails = "";
            string strPrintPath = "";
            string strPrintFile = "";

            int intItemCount = 0;
            int intItemPrint = 0;
            double dblColumnTotal = 0;

            bool blnPrintInvoice = true;

            DataTable dtDesign = new DataTable();
            DataTable distValues = new DataTable();
            PrintDocument prDoc = new PrintDocument();
            List<String> lstDetailPrint = new List<string>();
            InvBOL.BODOSPrintValues objDosPrint = new InvBOL.BODOSPrintValues();

            float fltXPos = 0;
            float fltYPos = 0;
            float fltXCur = 0;
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            SizeF sfLine = new SizeF();
            Pen penLine = new Pen(Color.Black, 2);
            try
            {
                strPrintPath = objInvDoc.ReportFilePath;
                // In test mode the layout folder is replaced by a fixed local folder, and the
                // document's ReportFilePath is ignored.
                if (BEGlobal.TestMode)
                {
                    strPrintPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\Others";
                }
                // The layout file name is taken from the transaction's PrintReportName, then from
                // the header's PrintFile, then, for sales documents only, DOSInvoice.xml. A
                // non-sales document with neither name set keeps an empty name; the path then ends
                // in a backslash and fails the extension check below.
                strPrintFile = BLCommon.UnboxString(objInvDoc.TransInfo.PrintReportName);
                if (string.IsNullOrEmpty(strPrintFile))
                {
                    strPrintFile = BLCommon.UnboxString(objInvDoc.Header.PrintFile);
                }
                if (objInvDoc.TransTypeNumber == (byte)eTransTypes.Sales &&
                    string.IsNullOrEmpty(strPrintFile))
                {
                    strPrintFile = "DOSInvoice.xml";
                }
                strFileName = strPrintPath + @"\" + strPrintFile;
                // The extension test ignores case through ToUpper, so Invoice.Xml passes. It runs
                // before the existence test, so a missing non-XML file gets the XML message.
                if (System.IO.Path.GetExtension(strFileName).ToUpper() != ".XML")
                {
                    objErr.SetError(BOError.IsUserError, "PrintWindowsInvoice", "An XML design file is expected for printing");
                    return false;
                }
                if (!File.Exists(strFileName))
                {
                    objErr.SetError(BOError.IsUserError, "PrintWindowsInvoice", "Invoice design file not found\n(" + strFileName + ")");
                    return false;
                }
                // Width, skip lines and reverse lines start from the invoice document. Height and
                // margins stay at zero unless the layout sets them.
                intPageWidth = objInvDoc.DOSPageWidth;
                intSkipLines = objInvDoc.DOSSkipLines;
                intReverseLines = objInvDoc.DOSReverseLines;
                // ReadDesignParameters is an instance method, hence the temporary EAPrintInvoice.
                // Its values replace all eight settings only when SetValue is true.
                objDosPrint = new EAPrintInvoice().ReadDesignParameters(strFileName);
                if (objDosPrint.SetValue)
                {
                    intPageWidth = objDosPrint.PageWidth;
                    intPageHeight = objDosPrint.PageHeight;
                    intSkipLines = objDosPrint.SkipLines;
                    intReverseLines = objDosPrint.ReverseLines;
                    intMarginTop = objDosPrint.MarginTop;
                    intMarginLeft = objDosPrint.MarginLeft;
                    intMarginRight = objDosPrint.MarginRight;
                    intMarginBottom = objDosPrint.MarginBottom;
                }
                // A width or height below 500 is treated as unset and replaced with the A4 size
                // 827 x 1169. Any margin left at 0 becomes 100, so a true zero margin cannot be
                // requested.
                if (intPageWidth < 500)
                {
                    intPageWidth = 827;
                }
                if (intPageHeight < 500)
                {
                    intPageHeight = 1169;
                }
                if (intMarginTop == 0)
                {
                    intMarginTop = 100;
                }
                if (intMarginLeft == 0)
                {
                    intMarginLeft = 100;
                }
                if (intMarginRight == 0)
                {
                    intMarginRight = 100;
                }
                if (intMarginBottom == 0)
                {
                    intMarginBottom = 100;
                }
                // Drawing starts at the top margin. intNetWidth is the x position of the right
                // margin, not the printable width: with the defaults, 827 - 100 gives 727, and the
                // left margin of 100 is passed separately.
                fltYPos = intMarginTop;
                intNetWidth = intPageWidth - intMarginRight;

                // PaperSize dimensions are in hundredths of an inch, so 827 x 1169 is 8.27 x 11.69
                // inches. The name "A4" is used whatever size the layout gives.
                prDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", intPageWidth, intPageHeight);

                // The handler object receives the layout path, the empty tables, the pen, the
                // starting positions, the counters and the margins as they stand now. It also gets
                // the page bottom, worked out as height minus bottom margin (1169 - 100 = 1069
                // with the defaults).
                prDoc.PrintPage += new PrintPageContext
                {
                    objInvDoc = objInvDoc, strFileName = strFileName, strDetails = strDetails, dtDesign = dtDesign, distValues = distValues,
                    sfLine = sfLine, penLine = penLine, fltXPos = fltXPos, fltYPos = fltYPos, fltXCur = fltXCur, intTextWidth = intTextWidth,
                    bytTextAlign = bytTextAlign, intMarginLeft = intMarginLeft, intNetWidth = intNetWidth, dblColumnTotal = dblColumnTotal,
                    blnPrintInvoice = blnPrintInvoice, intItemPrint = intItemPrint, intItemCount = intItemCount,
                    intMarginTop = intMarginTop, intPageBottom = intPageHeight - intMarginBottom
                }.OnPrintPage;
                // objErr is cleared just before printing so that errors from earlier calls do not
                // remain in it after this print.
                objErr.Clear();
                // Print raises PrintPage for each page before it returns. Exceptions thrown by the
                // handler reach the catch below.
                prDoc.Print();
                return true;
            }
            catch (Exception e)
            {
                // The layout-file checks above record their errors in objErr, but unexpected
                // exceptions go straight to a message box.
                MessageBox.Show(e.Message, "Print Windows Direct", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Prints a stock entry with a local RDLC report, either in the preview form or straight to
        /// the printer. Company and header are wrapped in one-item lists because each
        /// ReportDataSource takes a collection. The names DSCompany, DSInvoiceHead and
        /// DSInvoiceDetails must match the dataset names in the report file. Any exception is
        /// stored in objErr and the method returns false.
        /// </summary>
        public static bool PrintWinStockEntry(InvBOL.PrintStockEntry objInvDoc)
        {
            string strReportFile = "";
            string strReportPath = "";
            ReportDataSource reportsrcinvhead;
            ReportDataSource reportsrccompany;
            ReportDataSource reportsrcinvdetails;

            List<PrintCompanyInfo> lstCompany = new List<PrintCompanyInfo>();
            List<InvBOL.PrintStockHead> lstInvHead = new List<InvBOL.PrintStockHead>();
            List<InvBOL.PrintStockItems> lstInvItems = new List<InvBOL.PrintStockItems>();
            try
            {
                strReportFile = BLCommon.UnboxString(objInvDoc.PrintReportName);
                strReportPath = objInvDoc.ReportFilePath;
                if (BEGlobal.TestMode)
                {
                    // Test mode replaces the report folder with a fixed local one.
                    strReportPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\RDLC";
                }
                // The path is built from the folder, a backslash and PrintReportName, with no
                // check that the file exists.
                strReportPath = strReportPath + @"\" + strReportFile;

                lstCompany.Add(objInvDoc.Company);
                lstInvHead.Add(objInvDoc.Header);
                // The details list is assigned as it is, so the report reads the same item objects
                // the caller holds.
                lstInvItems = objInvDoc.Details;

                reportsrccompany = new ReportDataSource("DSCompany", lstCompany);
                reportsrcinvhead = new ReportDataSource("DSInvoiceHead", lstInvHead);
                reportsrcinvdetails = new ReportDataSource("DSInvoiceDetails", lstInvItems);
                // Preview opens a non-modal MDI child and returns straight away, so true only
                // means the form was shown, not that anything was printed.
                if (objInvDoc.ShowPreview)
                {
                    TransTools.UIL.frmInvoicePreview frminvprint = new TransTools.UIL.frmInvoicePreview();
                    // The viewer's data sources are cleared first so the report sees exactly these
                    // three.
                    frminvprint.rptVwrInvoice.LocalReport.DataSources.Clear();
                    frminvprint.rptVwrInvoice.LocalReport.DataSources.Add(reportsrccompany);
                    frminvprint.rptVwrInvoice.LocalReport.DataSources.Add(reportsrcinvhead);
                    frminvprint.rptVwrInvoice.LocalReport.DataSources.Add(reportsrcinvdetails);
                    frminvprint.rptVwrInvoice.LocalReport.ReportEmbeddedResource = strReportPath;
                    frminvprint.rptVwrInvoice.LocalReport.ReportPath = strReportPath;
                    // The form uses the class's shared status label and MDI parent.
                    frminvprint.StatusLabel = StatusLabel;
                    frminvprint.MdiParent = frmMdiParent;
                    frminvprint.Show();
                }
                else
                {
                    // Without preview, a standalone LocalReport gets the same three data sources
                    // and is passed to BLReportPrinting.PrintToPrinter.
                    Microsoft.Reporting.WinForms.LocalReport localrpt = new Microsoft.Reporting.WinForms.LocalReport();
                    localrpt.ReportPath = strReportPath;
                    localrpt.DataSources.Add(reportsrccompany);
                    localrpt.DataSources.Add(reportsrcinvhead);
                    localrpt.DataSources.Add(reportsrcinvdetails);
                    BLReportPrinting.PrintToPrinter(localrpt);
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOError.enumErrorType.etError, "PrintWinStockEntry", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds an Arial font from a layout row's Size and Bold columns and returns the row's
        /// Width and Align through the ref parameters. A Size of 0 makes the Font constructor
        /// throw, as does any unreadable column; either case returns Arial 12 regular. Ref values
        /// read before the failure stay set.
        /// </summary>
        private static Font PrintLineFont(DataRow dtRow, ref int intTextWidth, ref byte bytTextAlign)
        {
            byte bytFontSize = 0;
            string strFontName = "Arial";
            bool blnBold = false;
            Font fntPrinter;
            FontStyle fstyle = FontStyle.Regular;
            try
            {
                intTextWidth = BLCommon.UnboxInteger(dtRow["Width"]);
                bytTextAlign = BLCommon.UnboxByte(dtRow["Align"]);
                bytFontSize = BLCommon.UnboxByte(dtRow["Size"]);
                blnBold = BLCommon.CheckByteToBool(dtRow["Bold"]);
                fstyle = FontStyle.Regular;
                if (blnBold)
                {
                    fstyle = FontStyle.Bold;
                }
                // The size is taken in points, the Font constructor's default unit.
                fntPrinter = new Font(strFontName, bytFontSize, fstyle);
                return fntPrinter;
            }
            catch (Exception)
            {
                return new Font("Arial", 12, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Computes the horizontal offset of a text within a print area. Right alignment places it
        /// at the area width minus the text width, and centre alignment at half that gap. Left
        /// alignment or any other value gives 0. For example, an area of 700 and a text of 200 give
        /// 500 for right and 250 for centre.
        /// </summary>
        private static int PrintLineXPosition(int intWidthPrint, int intWidthText, byte bytAlignment)
        {
            int intXPos = 0;
            try
            {
                if (bytAlignment == (byte)InvBOL.PrintDesignAlign.Right)
                {
                    intXPos = intWidthPrint - intWidthText;
                }
                else if (bytAlignment == (byte)InvBOL.PrintDesignAlign.Center)
                {
                    // Integer division drops half units: a gap of 101 gives 50.
                    intXPos = (intWidthPrint - intWidthText) / 2;
                }
                // A text wider than the area, such as 800 in 700, would give a negative offset.
                // The clamp puts it at the left edge instead.
                if (intXPos < 0)
                {
                    intXPos = 0;
                }
                return intXPos;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Replaces each company {{Tag}} in the template with the matching PrintCompanyInfo value.
        /// String.Replace is case-sensitive, so a tag spelled differently stays as written, and a
        /// null value removes the tag. The replacements run in the order listed, so a value that
        /// itself contains a later tag gets that tag replaced too. On an exception, such as a null
        /// objTitle, the text is returned as far as it was converted.
        /// </summary>
        private static string PrintTitleTextTag(PrintCompanyInfo objTitle, string strTagPrint)
        {
            string strTextPrint = "";
            try
            {
                strTextPrint = BLCommon.UnboxString(strTagPrint);
                strTextPrint = strTextPrint.Replace("{{CompanyCode}}", objTitle.CompanyCode);
                strTextPrint = strTextPrint.Replace("{{CompanyName}}", objTitle.CompanyName);
                strTextPrint = strTextPrint.Replace("{{CompanyAddress}}", objTitle.CompanyAddress);
                strTextPrint = strTextPrint.Replace("{{CompanyPlace}}", objTitle.CompanyPlace);
                strTextPrint = strTextPrint.Replace("{{CompanyPost}}", objTitle.CompanyPost);
                strTextPrint = strTextPrint.Replace("{{CompanyGSTIN}}", objTitle.CompanyGSTIN);
                strTextPrint = strTextPrint.Replace("{{CompanyDistrict}}", objTitle.CompanyDistrict);
                strTextPrint = strTextPrint.Replace("{{CompanyPhone}}", objTitle.CompanyPhone);
                strTextPrint = strTextPrint.Replace("{{CompanyRemarks}}", objTitle.CompanyRemarks);
                strTextPrint = strTextPrint.Replace("{{CompanyPINCode}}", objTitle.CompanyPINCode);
                strTextPrint = strTextPrint.Replace("{{CompanyPANCard}}", objTitle.CompanyPANCard);
                strTextPrint = strTextPrint.Replace("{{CompanyEMail}}", objTitle.CompanyEMail);
                strTextPrint = strTextPrint.Replace("{{CompanyWebSite}}", objTitle.CompanyWebSite);
                strTextPrint = strTextPrint.Replace("{{CompanyState}}", objTitle.CompanyState);
                strTextPrint = strTextPrint.Replace("{{CompanyLicense01}}", objTitle.CompanyLicense01);
                strTextPrint = strTextPrint.Replace("{{CompanyLicense02}}", objTitle.CompanyLicense02);
                strTextPrint = strTextPrint.Replace("{{LicenseExpiryDate}}", objTitle.LicenseExpiryDate);
                // InvoiceCaption comes from the company object here. The header's caption uses the
                // separate {{InvCaption}} tag.
                strTextPrint = strTextPrint.Replace("{{InvoiceCaption}}", objTitle.InvoiceCaption);
                strTextPrint = strTextPrint.Replace("{{CompanyBankName}}", objTitle.CompanyBankName);
                strTextPrint = strTextPrint.Replace("{{CompanyBankAccount}}", objTitle.CompanyBankAccount);
                strTextPrint = strTextPrint.Replace("{{CompanyAccountName}}", objTitle.CompanyAccountName);
                strTextPrint = strTextPrint.Replace("{{CompanyBankBranch}}", objTitle.CompanyBankBranch);
                strTextPrint = strTextPrint.Replace("{{CompanyBankIFSCode}}", objTitle.CompanyBankIFSCode);
                return strTextPrint;
            }
            catch (Exception)
            {
                return strTextPrint;
            }
        }
        /// <summary>
        /// Builds one header text line. It takes every layout row whose Line equals intLine, fills
        /// the row's Text with header values, fits it to the row's Width and Align, and appends it
        /// to the right of the columns before it. With no matching rows the result is empty. If a
        /// row throws, the columns already joined are returned.
        /// </summary>
        private static string PrintHeaderTextTag(InvBOL.PrintInvoiceHeader objTitle, DataTable dtDesign, int intLine)
        {
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            string strTextPrint = "";
            string strTextLine = "";
            try
            {
                // intLine.ToString() gives a plain integer, so the filter is always a valid
                // expression such as "Line = 3".
                DataRow[] drTextArray = dtDesign.Select("Line = " + intLine.ToString());
                for (int intItem = 0; intItem < drTextArray.Count(); intItem++)
                {
                    strTextPrint = BLCommon.UnboxString(drTextArray[intItem]["Text"]);
                    strTextPrint = PrintHeaderColumnTag(objTitle, strTextPrint);
                    intTextWidth = BLCommon.UnboxInteger(drTextArray[intItem]["Width"]);
                    bytTextAlign = BLCommon.UnboxByte(drTextArray[intItem]["Align"]);
                    // A Width of 0 drops the column, because FormatPrintWidth returns an empty
                    // string for it.
                    strTextPrint = FormatPrintWidth(strTextPrint, intTextWidth, bytTextAlign);
                    strTextLine = strTextLine + strTextPrint;
                }
                return strTextLine;
            }
            catch (Exception)
            {
                return strTextLine;
            }
        }
        /// <summary>
        /// Fills header tags from the invoice header. {{AccountType}} becomes CASH or CREDIT only
        /// for those two account types; for any other type the tag stays in the text.
        /// </summary>
        private static string PrintHeaderColumnTag(InvBOL.PrintInvoiceHeader objTitle, string strTextPrint)
        {
            try
            {
                if (objTitle.AccountType == (byte)eAccTypeMain.Cash)
                {
                    strTextPrint = strTextPrint.Replace("{{AccountType}}", "CASH");
                }
                if (objTitle.AccountType == (byte)eAccTypeMain.Credit)
                {
                    strTextPrint = strTextPrint.Replace("{{AccountType}}", "CREDIT");
                }
                strTextPrint = strTextPrint.Replace("{{Series}}", objTitle.Series);
                strTextPrint = strTextPrint.Replace("{{InvNumber}}", objTitle.InvNumber);
                // In this custom format, "/" is the current culture's date separator. Day and
                // month always print as two digits and the year as four.
                strTextPrint = strTextPrint.Replace("{{InvDate}}", objTitle.InvDate.ToString("dd/MM/yyyy"));
                strTextPrint = strTextPrint.Replace("{{InvCaption}}", objTitle.InvCaption);
                strTextPrint = strTextPrint.Replace("{{CustName}}", objTitle.CustName);
                strTextPrint = strTextPrint.Replace("{{CustAddress}}", objTitle.CustAddress);
                strTextPrint = strTextPrint.Replace("{{CustPlace}}", objTitle.CustPlace);
                strTextPrint = strTextPrint.Replace("{{CustPhone}}", objTitle.CustPhone);
                strTextPrint = strTextPrint.Replace("{{CustPINCode}}", objTitle.CustPINCode);
                strTextPrint = strTextPrint.Replace("{{CustGSTNumber}}", objTitle.CustGSTNumber);
                strTextPrint = strTextPrint.Replace("{{CustPANNumber}}", objTitle.CustPANNumber);
                strTextPrint = strTextPrint.Replace("{{CustState}}", objTitle.CustState);
                strTextPrint = strTextPrint.Replace("{{eWayBillNumber}}", objTitle.eWayBillNumber);
                strTextPrint = strTextPrint.Replace("{{DocNumber}}", objTitle.DocNumber);
                // DocDate is inserted as stored, not reformatted like InvDate.
                strTextPrint = strTextPrint.Replace("{{DocDate}}", objTitle.DocDate);
                strTextPrint = strTextPrint.Replace("{{VehicleNumber}}", objTitle.VehicleNumber);
                strTextPrint = strTextPrint.Replace("{{DelPlace}}", objTitle.DelPlace);
                strTextPrint = strTextPrint.Replace("{{DelTerms}}", objTitle.DelTerms);
                strTextPrint = strTextPrint.Replace("{{DelAddress}}", objTitle.DelAddress);
                strTextPrint = strTextPrint.Replace("{{TransportMode}}", objTitle.TransportMode);
                strTextPrint = strTextPrint.Replace("{{Remarks}}", objTitle.Remarks);
                strTextPrint = strTextPrint.Replace("{{Description}}", objTitle.Description);
                strTextPrint = strTextPrint.Replace("{{AreaCodeName}}", objTitle.AreaCodeName);
                strTextPrint = strTextPrint.Replace("{{SalesmanName}}", objTitle.SalesmanName);
                return strTextPrint;
            }
            catch (Exception)
            {
                return strTextPrint;
            }
        }
        /// <summary>
        /// Works like the header line builder but fills columns through PrintExpenseColumnTag, so
        /// header tags on an expense line stay unreplaced.
        /// </summary>
        private static string PrintExpenseTextTag(InvBOL.PrintInvoiceHeader objTitle, DataTable dtDesign, int intLine)
        {
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            string strTextPrint = "";
            string strTextLine = "";
            try
            {
                DataRow[] drTextArray = dtDesign.Select("Line = " + intLine.ToString());
                for (int intItem = 0; intItem < drTextArray.Count(); intItem++)
                {
                    strTextPrint = BLCommon.UnboxString(drTextArray[intItem]["Text"]);
                    strTextPrint = PrintExpenseColumnTag(objTitle, strTextPrint);
                    intTextWidth = BLCommon.UnboxInteger(drTextArray[intItem]["Width"]);
                    bytTextAlign = BLCommon.UnboxByte(drTextArray[intItem]["Align"]);
                    strTextPrint = FormatPrintWidth(strTextPrint, intTextWidth, bytTextAlign);
                    strTextLine = strTextLine + strTextPrint;
                }
                return strTextLine;
            }
            catch (Exception)
            {
                return strTextLine;
            }
        }
        /// <summary>
        /// Fills expense and total tags. Freight, cooly and invoice amounts are numbers formatted
        /// with "0.00", so 1234.5 prints as 1234.50 with the culture's decimal separator. The other
        /// amounts are strings and are inserted as stored.
        /// </summary>
        private static string PrintExpenseColumnTag(InvBOL.PrintInvoiceHeader objTitle, string strTextPrint)
        {
            try
            {
                strTextPrint = strTextPrint.Replace("{{DiscRate}}", objTitle.DiscRate);
                strTextPrint = strTextPrint.Replace("{{DiscAmount}}", objTitle.DiscAmount);
                strTextPrint = strTextPrint.Replace("{{GSTAmount}}", objTitle.GSTAmount);
                strTextPrint = strTextPrint.Replace("{{CGSTAmount}}", objTitle.CGSTAmount);
                strTextPrint = strTextPrint.Replace("{{SGSTAmount}}", objTitle.SGSTAmount);
                strTextPrint = strTextPrint.Replace("{{IGSTAmount}}", objTitle.IGSTAmount);
                strTextPrint = strTextPrint.Replace("{{CessAmount}}", objTitle.CessAmount);
                strTextPrint = strTextPrint.Replace("{{FloodCessAmount}}", objTitle.FloodCessAmount);
                strTextPrint = strTextPrint.Replace("{{FreightAmount}}", objTitle.FreightAmount.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{CoolyAmount}}", objTitle.CoolyAmount.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{PackingAmount}}", objTitle.PackingAmount);
                strTextPrint = strTextPrint.Replace("{{WastageAmount}}", objTitle.WastageAmount);
                strTextPrint = strTextPrint.Replace("{{RoundOffAmount}}", objTitle.RoundOff);
                strTextPrint = strTextPrint.Replace("{{InvoiceAmount}}", objTitle.InvoiceAmount.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{AmountInWords}}", objTitle.AmountInWords);
                // {{OthersAmount}} and {{ServiceAmount}} always become empty. {{TaxTotalAmount}},
                // {{CessTotalAmount}} and {{DiscountAmount}} repeat the GST, cess and discount
                // values filled above.
                strTextPrint = strTextPrint.Replace("{{OthersAmount}}", "");
                strTextPrint = strTextPrint.Replace("{{TaxTotalAmount}}", objTitle.GSTAmount);
                strTextPrint = strTextPrint.Replace("{{CessTotalAmount}}", objTitle.CessAmount);
                strTextPrint = strTextPrint.Replace("{{ServiceAmount}}", "");
                strTextPrint = strTextPrint.Replace("{{DiscountAmount}}", objTitle.DiscAmount);
                strTextPrint = strTextPrint.Replace("{{SpecialDiscount}}", objTitle.SpDiscAmount);
                return strTextPrint;
            }
            catch (Exception)
            {
                return strTextPrint;
            }
        }
        /// <summary>
        /// Works like the header line builder, with PrintFooterColumnTag supplying the values.
        /// </summary>
        private static string PrintFooterTextTag(InvBOL.PrintInvoiceHeader objTitle, DataTable dtDesign, int intLine)
        {
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            string strTextPrint = "";
            string strTextLine = "";
            try
            {
                DataRow[] drTextArray = dtDesign.Select("Line = " + intLine.ToString());
                for (int intItem = 0; intItem < drTextArray.Count(); intItem++)
                {
                    strTextPrint = BLCommon.UnboxString(drTextArray[intItem]["Text"]);
                    strTextPrint = PrintFooterColumnTag(objTitle, strTextPrint);
                    intTextWidth = BLCommon.UnboxInteger(drTextArray[intItem]["Width"]);
                    bytTextAlign = BLCommon.UnboxByte(drTextArray[intItem]["Align"]);
                    strTextPrint = FormatPrintWidth(strTextPrint, intTextWidth, bytTextAlign);
                    strTextLine = strTextLine + strTextPrint;
                }
                return strTextLine;
            }
            catch (Exception)
            {
                return strTextLine;
            }
        }
        /// <summary>
        /// Fills footer tags from the header and from global session values. Company name, machine
        /// name and user name come from BEGlobal rather than from the invoice.
        /// </summary>
        private static string PrintFooterColumnTag(InvBOL.PrintInvoiceHeader objTitle, string strTextPrint)
        {
            try
            {
                strTextPrint = strTextPrint.Replace("{{CompanyName}}", BEGlobal.CompanyName);
                strTextPrint = strTextPrint.Replace("{{LedgerOpening}}", objTitle.LedgerOpening.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{LedgerBalance}}", objTitle.LedgerBalance.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{ReceiptAmount}}", objTitle.ReceiptAmount.ToString("0.00"));
                strTextPrint = strTextPrint.Replace("{{AmountSaved}}", objTitle.AmountSaved);
                strTextPrint = strTextPrint.Replace("{{CounterName}}", BEGlobal.MachineName);
                // The time is taken when the tag is filled, in 12-hour form with the AM/PM
                // designator and no space: five past two in the afternoon prints as 02:05PM.
                strTextPrint = strTextPrint.Replace("{{PrintTime}}", DateTime.Now.ToString("hh:mmtt"));
                strTextPrint = strTextPrint.Replace("{{UserName}}", BEGlobal.UserName);
                strTextPrint = strTextPrint.Replace("{{Remarks}}", objTitle.Remarks);
                strTextPrint = strTextPrint.Replace("{{Description}}", objTitle.Description);
                return strTextPrint;
            }
            catch (Exception)
            {
                return strTextPrint;
            }
        }
        /// <summary>
        /// Splits the amount in words into one fixed-width string per layout line. The first layout
        /// row gives the split width and the template that holds {{AmountInWords1}}, and the split
        /// pieces are also stored in objTitle.AmountWordsLines. Output lines are made for Line
        /// numbers 1 to n, where n is the count of distinct Line values, so layout lines must be
        /// numbered from 1 without gaps. An empty layout throws on Rows[0] and the method returns
        /// null, so callers must check for it.
        /// </summary>
        private static List<string> PrintAmountWordsTextTag(InvBOL.PrintInvoiceHeader objTitle, DataTable dtDesign)
        {
            DataView dvPrint;
            DataTable dtLines;
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            string strTextPrint = "";
            List<String> lstStringWords = new List<string>();

            try
            {
                dvPrint = new DataView(dtDesign);
                // ToTable(true, "Line") keeps distinct values only, so several columns on one line
                // count once.
                dtLines = dvPrint.ToTable(true, "Line");

                intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[0]["Width"]);
                strTextPrint = BLCommon.UnboxString(dtDesign.Rows[0]["Text"]);
                strTextPrint = strTextPrint.Replace("{{AmountInWords1}}", objTitle.AmountInWords);
                // The whole template is split, so any text around the tag in the first row wraps
                // along with the words.
                objTitle.AmountWordsLines = BLCommon.SplitStringSentence(strTextPrint, intTextWidth);

                for (int intLoop = 0; intLoop < dtLines.Rows.Count; intLoop++)
                {
                    DataRow[] drTextArray = dtDesign.Select("Line = " + (intLoop + 1).ToString());
                    if (drTextArray.Count() > 0)
                    {
                        strTextPrint = "";
                        // Only the first row of each line supplies width and alignment; any
                        // further columns on that line are ignored.
                        intTextWidth = BLCommon.UnboxInteger(drTextArray[0]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(drTextArray[0]["Align"]);
                        // When the words run out before the layout lines do, the line gets an
                        // empty text and comes out as spaces only. For example, with three layout
                        // lines and two pieces, the third output is blank.
                        if (objTitle.AmountWordsLines.Count > intLoop)
                        {
                            strTextPrint = objTitle.AmountWordsLines[intLoop].Trim();
                        }
                        strTextPrint = FormatPrintWidth(strTextPrint, intTextWidth, bytTextAlign);
                        lstStringWords.Add(strTextPrint);
                    }
                }
                return lstStringWords;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads width, alignment, size and bold from a layout row and passes them to
        /// FormatPrintText without underline. If a column is missing or unreadable, the original
        /// text is returned with no padding and no control codes.
        /// </summary>
        private static string PrintTextFormat(string strTextPrint, DataRow dtRow)
        {
            int intTextWidth = 0;
            byte bytTextAlign = 0;
            byte bytFontSize = 0;
            bool blnBold = false;

            try
            {
                intTextWidth = BLCommon.UnboxInteger(dtRow["Width"]);
                bytTextAlign = BLCommon.UnboxByte(dtRow["Align"]);
                bytFontSize = BLCommon.UnboxByte(dtRow["Size"]);
                blnBold = BLCommon.CheckByteToBool(dtRow["Bold"]);

                strTextPrint = FormatPrintText(strTextPrint, bytFontSize, intTextWidth, bytTextAlign, blnBold, false);

                return strTextPrint;
            }
            catch (Exception)
            {
                return strTextPrint;
            }
        }
        /// <summary>
        /// Wraps text for a character printer. Optional bold and underline control pairs go around
        /// the text first, the result is fitted to the width, and then a prefix and suffix chosen
        /// by font size wrap the whole. Sizes are tested by upper bound, so 9 falls in the 10
        /// branch, 0 in the 8 branch, and anything over 22 in the last branch, which adds a prefix
        /// only.
        /// </summary>
        private static string FormatPrintText(string strPrintText, byte bytSize, int intWidth, byte bytAlign, bool blnBold, bool blnULine)
        {
            string strTextOut = "";
            strTextOut = strPrintText;
            try
            {
                if (blnBold)
                {
                    // The bold pair adds four characters that FormatPrintWidth counts toward the
                    // width. With width 10, "ABC" in bold fills only six visible columns: three
                    // letters and three spaces.
                    strTextOut = (char)27 + "E" + strTextOut + (char)27 + "F";
                }
                if (blnULine)
                {
                    // The underline pair adds six counted characters in the same way.
                    strTextOut = (char)27 + "-1" + strTextOut + (char)27 + "-0";
                }
                strTextOut = FormatPrintWidth(strTextOut, intWidth, bytAlign);
                if (bytSize <= 8)
                {
                    strTextOut = "" + (char)18 + (char)27 + "M" + (char)15 + strTextOut + (char)18 + (char)18 + (char)27 + "P";
                }
                else if (bytSize <= 10)
                {
                    strTextOut = "" + (char)18 + (char)27 + "P" + (char)15 + strTextOut + (char)18 + (char)18 + (char)27 + "P";
                }
                else if (bytSize <= 12)
                {
                    strTextOut = "" + (char)18 + (char)27 + "g" + strTextOut + (char)18 + (char)27 + "P";
                }
                else if (bytSize <= 14)
                {
                    strTextOut = "" + (char)18 + (char)27 + "M" + strTextOut + (char)18 + (char)27 + "P";
                }
                else if (bytSize <= 16)
                {
                    strTextOut = "" + (char)18 + (char)27 + "P" + strTextOut + (char)18 + (char)27 + "P";
                }
                else if (bytSize <= 18)
                {
                    strTextOut = (char)27 + "w" + '1' + strTextOut + (char)27 + "w" + '0';
                }
                else if (bytSize <= 20)
                {
                    strTextOut = (char)27 + "W" + '1' + (char)15 + strTextOut + (char)18 + (char)27 + "W" + '0';
                }
                else if (bytSize <= 22)
                {
                    strTextOut = (char)14 + strTextOut + (char)20;
                }
                else
                {
                    strTextOut = "" + (char)18 + (char)20 + strTextOut;
                }
                return strTextOut;
            }
            catch (Exception)
            {
                return strTextOut;
            }
        }
        /// <summary>
        /// Fits text to a column of intWidth characters. Left alignment, and any unknown value,
        /// pads on the right and cuts to the width: "ABCDEF" at 4 gives "ABCD". Right alignment
        /// pads on the left and keeps the last characters: "ABCDEF" at 4 gives "CDEF" and "AB"
        /// gives "  AB". A width of 0 gives an empty string; a negative width or null text throws,
        /// and the empty string is returned.
        /// </summary>
        private static string FormatPrintWidth(string strPrintText, int intWidth, byte bytAlign)
        {
            string strLine = "";
            try
            {
                if (intWidth == 0)
                {
                    strLine = "";
                }
                else if (bytAlign == (byte)InvBOL.PrintDesignAlign.Left)
                {
                    strLine = strPrintText.PadRight(intWidth).Substring(0, intWidth);
                }
                else if (bytAlign == (byte)InvBOL.PrintDesignAlign.Right)
                {
                    strLine = strPrintText.PadLeft(intWidth);
                    strLine = strLine.Substring(strLine.Length - intWidth);
                }
                else if (bytAlign == (byte)InvBOL.PrintDesignAlign.Center)
                {
                    // Centre alignment only pads on the left, to (width + length) / 2, with no
                    // right padding and no cutting. "AB" at width 6 gives "  AB", four characters,
                    // and text longer than the width is returned whole.
                    strLine = strPrintText.PadLeft((intWidth + strPrintText.Length) / 2);
                }
                else
                {
                    strLine = strPrintText.PadRight(intWidth).Substring(0, intWidth);
                }
                return strLine;
            }
            catch (Exception)
            {
                return strLine;
            }
        }
        /// <summary>
        /// Returns how many characters fit on a line for a font size and a paper width in inches.
        /// Only the listed sizes have their own count; any other size, such as 9, uses 80. The
        /// count is divided by 8 before multiplying, and integer division drops the remainder: size
        /// 10 at 8 inches gives 137 / 8 = 17, times 8 = 136, and size 20 gives 8 x 8 = 64.
        /// </summary>
        private static int PaperLineCharCount(byte bytFontSize, int intWidthInch)
        {
            int intCharCount = 0;
            try
            {
                switch (bytFontSize)
                {
                    case 8:
                        intCharCount = 160;
                        break;
                    case 10:
                        intCharCount = 137;
                        break;
                    case 12:
                        intCharCount = 120;
                        break;
                    case 14:
                        intCharCount = 96;
                        break;
                    case 16:
                        intCharCount = 80;
                        break;
                    case 18:
                        intCharCount = 80;
                        break;
                    case 20:
                        intCharCount = 68;
                        break;
                    case 22:
                        intCharCount = 40;
                        break;
                    default:
                        intCharCount = 80;
                        break;
                }
                intCharCount = (intCharCount / 8) * intWidthInch;

                return intCharCount;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Builds the control string for intRevLines reverse lines: four escape sequences, each
        /// followed by one amount character. The amounts add up to 36 per line and none exceeds
        /// 216, so larger totals are spread over the four. For example, 3 lines give 108, 0, 0, 0;
        /// 8 give 216, 72, 0, 0; 20 give 216, 216, 216, 72, a total of 720.
        /// </summary>
        private static string PaperReverse(int intRevLines)
        {
            int intRev1 = 216;
            int intRev2 = 216;
            int intRev3 = 0;
            int intRev4 = 0;
            string strPrinterCode = "";
            string strReturnCode;
            try
            {
                switch (intRevLines)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        intRev1 = 36 * intRevLines;
                        intRev2 = 0;
                        break;
                    case 7:
                        intRev2 = 36;
                        break;
                    case 8:
                        intRev2 = 72;
                        break;
                    case 9:
                        intRev2 = 108;
                        break;
                    case 10:
                        intRev2 = 144;
                        break;
                    case 11:
                        intRev2 = 180;
                        break;
                    case 12:
                        break;
                    case 13:
                        intRev3 = 36;
                        break;
                    case 14:
                        intRev3 = 72;
                        break;
                    case 15:
                        intRev3 = 108;
                        break;
                    case 16:
                        intRev3 = 144;
                        break;
                    case 17:
                        intRev3 = 180;
                        break;
                    case 18:
                        intRev3 = 216;
                        break;
                    case 19:
                        intRev3 = 216;
                        intRev4 = 36;
                        break;
                    case 20:
                        intRev3 = 216;
                        intRev4 = 72;
                        break;
                    case 21:
                        intRev3 = 216;
                        intRev4 = 108;
                        break;
                    case 22:
                        intRev3 = 216;
                        intRev4 = 144;
                        break;
                    case 23:
                        intRev3 = 216;
                        intRev4 = 180;
                        break;
                    default:
                        intRev3 = 216;
                        intRev4 = 216;
                        break;
                }
                // Each amount is cast to a char, so every value from 0 to 216 becomes exactly one
                // character of the string.
                strPrinterCode = (char)27 + "j" + (char)intRev1 + (char)27
                                                       + "j" + (char)intRev2 + (char)27
                                                       + "j" + (char)intRev3 + (char)27
                                                       + "j" + (char)intRev4;
                strReturnCode = strPrinterCode;
            }
            catch (Exception)
            {
                strReturnCode = "";
            }
            return strReturnCode;
        }
        /// <summary>
        /// Opens the rich text editor as an MDI child and loads strFileName into it. The form is
        /// shown before the file is loaded, so if loading throws, the form stays open and the error
        /// goes to objErr.
        /// </summary>
        public static void ShowFilePreview(string strFileName)
        {
            TransTools.UIL.frmRichTextEditor frmRtfEditor = new TransTools.UIL.frmRichTextEditor();
            try
            {
                frmRtfEditor.MdiParent = frmMdiParent;
                frmRtfEditor.Show();
                frmRtfEditor.ShowTextFile(strFileName);
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOError.enumErrorType.etError, "ShowFilePreview", ex.Message);
            }
        }
        /// <summary>
        /// Runs Print.bat with strFileName as the working directory and blocks the calling thread
        /// until it exits. The argument is used as a folder, not as a file.
        /// </summary>
        public static bool PrintBatchFile_01(string strFileName)
        {
            System.Diagnostics.Process prcBatFile = null;
            try
            {
                // String.Format with no arguments returns the text unchanged unless it contains
                // braces. A stray brace throws a FormatException, which the catch turns into
                // false.
                strFileName = string.Format(strFileName);
                prcBatFile = new System.Diagnostics.Process();
                prcBatFile.StartInfo.WorkingDirectory = strFileName;
                prcBatFile.StartInfo.FileName = @"Print.bat";
                prcBatFile.StartInfo.CreateNoWindow = false;
                prcBatFile.Start();
                // True is returned once the batch ends, whatever its exit code.
                prcBatFile.WaitForExit();
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOError.enumErrorType.etError, "PrintBatchFile", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Starts the Print.bat that sits beside an invoice text file and returns without waiting.
        /// Both files must exist: each missing one is reported in a message box and returns false.
        /// Errors from starting the process go to objErr.
        /// </summary>
        public static bool PrintBatchFile(string strFileName)
        {
            string strBatchFile = "";
            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Specified Invoice file not found\n(" + strFileName + ")", "Invoice File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Replace is case-sensitive and changes every occurrence. A name without
                // "Invoice.txt" leaves strBatchFile equal to the invoice path, which then passes
                // the check below and is the file that gets started.
                strBatchFile = strFileName.Replace(@"Invoice.txt", @"Print.bat");
                if (!File.Exists(strBatchFile))
                {
                    MessageBox.Show("Specified Batch file not found\n(" + strBatchFile + ")", "Batch File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Process.Start returns as soon as the process launches, so true does not mean the
                // batch finished or printed.
                Process.Start(strBatchFile);
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BOError.enumErrorType.etError, "PrintBatchFile", ex.Message);
                return false;
            }
        }
    }
}
