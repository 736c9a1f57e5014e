/*
 * Builds a plain-text invoice from an XML design file and then either previews it or sends it to
 * print. The design is read one section at a time: title, header, items, services, expenses, total
 * amount, amount in words, tax summary, footer and an optional packing slip. Each section appends
 * its lines to one list, which is then written to Invoice.txt in the print folder. Every section
 * reloads the shared dtDesign table, and each total row reads the design that its own section left
 * in that table, so the sections must stay in this order. Errors are reported through objErr, and
 * the method returns false.
 */
namespace Inventory.EAL
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using Inventory.BLL;
    using Inventory.BOL;
    using System;
    using System.Data;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using BLGeneral = BasicTools.BLL.BLGeneral;

    public partial class EAPrintInvoice
    {
        /// <summary>
        /// Returns true once Invoice.txt has been written and handed to preview or print. It
        /// returns false with a user error when the design file has the wrong extension or is
        /// missing, and false with a system error for any exception thrown inside the try block.
        /// That includes a null objInvDoc, because its first use is inside the try.
        /// </summary>
        public static bool PrintDOSInvoice(InvoiceDocument objInvDoc)
        {
            // Assigned in both the success path and the catch block, so it is always set before
            // the final return.
            bool blnSuccess;
            int intPageWidth = 0;
            int intSkipLines = 0;
            int intReverseLines = 0;
            string strPrintLine = "";
            int intRowCount = 0;
            int intPrintItemCount = 0;
            double dblColumnTotal = 0.0;
            bool blnPrintPackingSlip = false;
            bool blnItemDesign = true;
            bool blnServiceDesign = true;
            bool blnPrintTotal = true;
            // Held as object because BLCommon.UnboxString returns the stored name. Every later use
            // goes through Convert.ToString.
            object objPrintFile = "";
            DataTable dtDesign = new DataTable();
            DataTable dtLineNumbers = new DataTable();
            new PrintDocument();
            // Collects every output line in order. Nothing is written to disk until all sections
            // have been built, so a failure midway leaves no partial new Invoice.txt.
            List<string> lstPrintLines = new List<string>();
            List<string> lstAmountWords = new List<string>();
            // Replaced by the result of ReadDesignParameters further down. Only its PageWidth,
            // SkipLines and ReverseLines are used, and only when SetValue is true.
            BODOSPrintValues objDosPrint = new BODOSPrintValues();
            try
            {
                // This folder is used twice: the design file is looked up in it, and Invoice.txt
                // is written back into it.
                string strPrintPath = objInvDoc.ReportFilePath;
                if (BOGlobal.TestMode)
                {
                    // In test mode a fixed folder replaces the document's report path, for reading
                    // the design and for writing the output.
                    strPrintPath = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\Others";
                }
                // The design file name is taken from the first non-empty of three sources: the
                // transaction's print report name, the header's print file, and "DOSInvoice.xml"
                // for sales only. For example, a sales invoice with both names empty uses
                // DOSInvoice.xml.
                objPrintFile = BLCommon.UnboxString(objInvDoc.TransInfo.PrintReportName, 250);
                if (string.IsNullOrEmpty(Convert.ToString(objPrintFile)))
                {
                    objPrintFile = BLCommon.UnboxString(objInvDoc.Header.PrintFile, 250);
                }
                // For any other transaction type with both names empty, the file name stays empty.
                // The path then ends in a backslash with no extension and is rejected by the
                // extension check below.
                if ((objInvDoc.TransTypeNumber == (int)eTransTypes.Sales) && string.IsNullOrEmpty(Convert.ToString(objPrintFile)))
                {
                    objPrintFile = "DOSInvoice.xml";
                }
                // The path is joined with a literal backslash, so strPrintPath is expected not to
                // end in one already.
                string strDesignFile = strPrintPath + @"\" + Convert.ToString(objPrintFile);
                // The extension test ignores case through ToUpper, so "Invoice.Xml" passes while
                // "Invoice.txt" or a name with no extension fails as a user error.
                if (Path.GetExtension(strDesignFile).ToUpper() != ".XML")
                {
                    objErr.SetError(BOError.IsUserError, "PrintDOSInvoice", "An XML design file is expected in print settings");
                    return false;
                }
                // Checked after the extension test, so a wrong extension is reported even when the
                // file does not exist.
                if (!File.Exists(strDesignFile))
                {
                    objErr.SetError(BOError.IsUserError, "PrintDOSInvoice", "Invoice design file not found" + "\n(" + strDesignFile + ")");
                    return false;
                }
                // The packing slip must pass three gates in turn: the document's byte flag, at
                // least one pack item, and a Yes from the user. The dialog appears only when the
                // first two pass, and it blocks until it is answered.
                blnPrintPackingSlip = BLCommon.CheckByteToBool(objInvDoc.PrintPackingSlip);
                if (blnPrintPackingSlip)
                {
                    blnPrintPackingSlip = objInvDoc.PackItems.Count > 0;
                }
                if (blnPrintPackingSlip)
                {
                    blnPrintPackingSlip = MessageBox.Show("Print packing slip?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                // The document supplies the default width, skip and reverse counts. The design's
                // values replace them only when SetValue is true and the design value is non-zero.
                // For example, document width 80 with design width 0 stays 80, while design width
                // 132 gives 132.
                intPageWidth = objInvDoc.DOSPageWidth;
                intSkipLines = objInvDoc.DOSSkipLines;
                intReverseLines = objInvDoc.DOSReverseLines;
                objDosPrint = new EAPrintInvoice().ReadDesignParameters(strDesignFile);
                if (objDosPrint.SetValue)
                {
                    if (objDosPrint.PageWidth != 0)
                    {
                        intPageWidth = objDosPrint.PageWidth;
                    }
                    if (objDosPrint.SkipLines != 0)
                    {
                        intSkipLines = objDosPrint.SkipLines;
                    }
                    if (objDosPrint.ReverseLines != 0)
                    {
                        intReverseLines = objDosPrint.ReverseLines;
                    }
                }
                // Any width under 10, including zero or a negative design value, is raised to 10.
                // Every dash separator is built from this width, so it always has at least ten
                // characters.
                if (intPageWidth < 10)
                {
                    intPageWidth = 10;
                }
                // Skip and reverse counts are capped at 255, so a malformed design value
                // cannot emit thousands of blank lines or a huge reverse sequence.
                if (intSkipLines > 255)
                {
                    intSkipLines = 255;
                }
                if (intReverseLines > 255)
                {
                    intReverseLines = 255;
                }
                // When a reverse count is set, the PaperReverse sequence becomes the very first
                // line of the output, ahead of the title. A count of zero adds nothing.
                if (intReverseLines != 0)
                {
                    strPrintLine = PaperReverse(intReverseLines);
                    lstPrintLines.Add(strPrintLine);
                }
                // Each title design row becomes exactly one output line. Its Text is first
                // expanded with company data by PrintTitleTextTag and then formatted using the
                // same design row. The closing dash line is added only when there is at least one
                // title row.
                dtDesign = new EAPrintInvoice().ReadTitleDesign(strDesignFile);
                if (dtDesign.Rows.Count > 0)
                {
                    int index = 0;
                    while (index < dtDesign.Rows.Count)
                    {
                        strPrintLine = BLCommon.UnboxString(dtDesign.Rows[index]["Text"]);
                        strPrintLine = PrintTitleTextTag(objInvDoc.Company, strPrintLine);
                        strPrintLine = PrintTextFormat(strPrintLine, dtDesign.Rows[index]);
                        lstPrintLines.Add(strPrintLine);
                        index++;
                    }
                    // Separator lines are a run of intPageWidth dashes passed through
                    // FormatPrintText with the same fixed arguments that every other dash line in
                    // this method uses.
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                dtDesign = new EAPrintInvoice().ReadHeaderDesign(strDesignFile);
                if (dtDesign.Rows.Count > 0)
                {
                    dtLineNumbers = new DataView(dtDesign).ToTable(true, new string[] { "Line" });
                    for (int i = 1; i <= dtLineNumbers.Rows.Count; i++)
                    {
                        // PrintHeaderTextTag assembles one printed line from every design row with
                        // that line number and the header data. The packing slip title reuses this
                        // same method further down.
                        strPrintLine = PrintHeaderTextTag(objInvDoc.Header, dtDesign, i);
                        lstPrintLines.Add(strPrintLine);
                    }
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                int intColNo = 0;
                string strColumnText = "";
                int intTextWidth = 0;
                byte bytTextAlign = 0;
                // Each item design row describes one column with Text (the heading), Width, Align
                // and ColNo, which selects the detail field. Rows are printed in table order.
                dtDesign = new EAPrintInvoice().ReadItemDesign(strDesignFile);
                // blnItemDesign records whether the item section is designed at all. Without an
                // item design, no item rows, padding or item total are printed, and the
                // total-amount block further down depends on this flag.
                if (dtDesign.Rows.Count == 0)
                {
                    blnItemDesign = false;
                }
                // The heading row passes every design row to FormatPrintWidth, whatever its width.
                // The data and total rows below skip columns whose width is zero or less.
                if (dtDesign.Rows.Count > 0)
                {
                    strPrintLine = "";
                    int intHeadCol = 0;
                    while (intHeadCol < dtDesign.Rows.Count)
                    {
                        strColumnText = BLCommon.UnboxString(dtDesign.Rows[intHeadCol]["Text"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intHeadCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intHeadCol]["Align"]);
                        strColumnText = FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                        strPrintLine = strPrintLine + strColumnText;
                        intHeadCol++;
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // blnItemDesign has the same value as the test above, so item rows and padding
                // appear only when the item design has columns.
                if (blnItemDesign)
                {
                    for (int j = 0; j < objInvDoc.Details.Count; j++)
                    {
                        strPrintLine = "";
                        // Null detail entries produce no line and do not count towards
                        // intRowCount, which drives the blank-line padding below.
                        if (objInvDoc.Details[j] != null)
                        {
                            intRowCount++;
                            for (int k = 0; k < dtDesign.Rows.Count; k++)
                            {
                                strColumnText = "";
                                intColNo = BLCommon.UnboxInteger(dtDesign.Rows[k]["ColNo"]);
                                intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[k]["Width"]);
                                bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[k]["Align"]);
                                // A column with width zero or less is left out of the data row
                                // entirely, with no padding for it.
                                if (intTextWidth <= 0)
                                {
                                    continue;
                                }
                                // ColNo selects the field for the column. A ColNo with no case
                                // here, such as 8, 14 or 15, leaves the text empty, and
                                // FormatPrintWidth still fills the column's width so that later
                                // columns keep their positions.
                                switch (intColNo)
                                {
                                    case 0:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].SLNumber);
                                        break;

                                    case 1:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemCode);
                                        break;

                                    case 2:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemName);
                                        break;

                                    case 3:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemRemarks);
                                        break;

                                    // C# requires distinct case labels, so these two enum values
                                    // cannot equal any numeric label in this switch.
                                    case (int)eColDOSPrint.Description:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].Description);
                                        break;

                                    case (int)eColDOSPrint.Manufacture:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].Manufacture);
                                        break;

                                    case 4:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].BatchCode);
                                        break;

                                    case 5:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].UnitName);
                                        break;

                                    case 6:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].HSNCode);
                                        break;

                                    case 7:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ExpiryInfo);
                                        break;

                                    case 9:
                                        // Text fields go through UnboxString and money or rate
                                        // fields through AmountFormat. Quantity (10) uses
                                        // UnboxString, while DiscQuantity (11) uses AmountFormat.
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].MaxRetailPrice);
                                        break;

                                    case 10:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].Quantity);
                                        break;

                                    case 11:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].DiscQuantity);
                                        break;

                                    case 12:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].NetPrice);
                                        break;

                                    case 13:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].UnitPrice);
                                        break;

                                    case 16:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].GrossAmount);
                                        break;

                                    case 17:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].DiscRate);
                                        break;

                                    case 18:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].DiscAmount);
                                        break;

                                    case 19:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].SpDiscRate);
                                        break;

                                    case 20:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].SpDiscAmount);
                                        break;

                                    case 21:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].NetAmount);
                                        break;

                                    case 22:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].GSTRate);
                                        break;

                                    case 23:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].GSTAmount);
                                        break;

                                    case 24:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].CessRate);
                                        break;

                                    case 25:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].CessAmount);
                                        break;

                                    case 26:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].AddCessRate);
                                        break;

                                    case 27:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].AddCessAmount);
                                        break;

                                    case 28:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].TotalAmount);
                                        break;

                                    case 33:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].IGSTRate);
                                        break;

                                    case 34:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].IGSTAmount);
                                        break;

                                    case 35:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].CGSTRate);
                                        break;

                                    case 36:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].CGSTAmount);
                                        break;

                                    case 37:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].SGSTRate);
                                        break;

                                    case 38:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].SGSTAmount);
                                        break;
                                }
                                // The row is the concatenation of the fitted columns, so its width
                                // is the sum of the widths of the columns printed.
                                strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                            }
                            lstPrintLines.Add(strPrintLine);
                        }
                    }
                    // The padding target comes from the sales print settings for every transaction
                    // type, not from the design file.
                    intPrintItemCount = BOTransSalesGroupHead.PrintSettingsSales.PrintItemCount;
                    // Pads the item area with blank lines up to the configured item count, so the
                    // sections after it start at the same paper position on every invoice.
                    // intRowCount counts only non-null detail rows. If there are already that many
                    // rows or more, nothing is added.
                    for (int m = intRowCount; m < intPrintItemCount; m++)
                    {
                        lstPrintLines.Add("");
                    }
                }
                // Reuses the item design table still held in dtDesign to lay out the total row
                // under the items. Only columns with a case here get a value. "Total" goes under
                // the item name column, and the rest are blank.
                if (dtDesign.Rows.Count > 0)
                {
                    // A dash line always separates the item rows, or the padding, from the total
                    // row.
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = "";
                    int intCol = 0;
                    while (intCol < dtDesign.Rows.Count)
                    {
                        strColumnText = "";
                        intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                        // Columns with width zero or less are skipped here as well, so the total
                        // row lines up with the data rows.
                        if (intTextWidth > 0)
                        {
                            switch (intColNo)
                            {
                                case 2:
                                    strColumnText = "Total";
                                    break;

                                case 10:
                                    // Each sum skips null details, the same rule used when
                                    // printing rows, so the totals match the lines shown. Quantity
                                    // totals are printed through UnboxString, and money totals
                                    // through AmountFormat.
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.Quantity);
                                    strColumnText = BLCommon.UnboxString(dblColumnTotal);
                                    break;

                                case 11:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.DiscQuantity);
                                    strColumnText = BLCommon.UnboxString(dblColumnTotal);
                                    break;

                                case 16:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.GrossAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 18:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.DiscAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 20:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.SpDiscAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 21:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.NetAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 23:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.GSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 25:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.CessAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 28:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.TotalAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 34:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.IGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 36:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.CGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 38:
                                    dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.SGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;
                            }
                            strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                        }
                        intCol++;
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // The service design uses its own ColNo numbering. For example, 3 is HSN code here
                // but item remarks in the item design, and 8 is gross amount here but unused in
                // items.
                dtDesign = new EAPrintInvoice().ReadServiceDesign(strDesignFile);
                if (dtDesign.Rows.Count == 0)
                {
                    blnServiceDesign = false;
                }
                // The service heading row is built the same way as the item heading, from each
                // row's Text, Width and Align.
                if (dtDesign.Rows.Count > 0)
                {
                    strPrintLine = "";
                    int intHeadCol = 0;
                    while (intHeadCol < dtDesign.Rows.Count)
                    {
                        strColumnText = BLCommon.UnboxString(dtDesign.Rows[intHeadCol]["Text"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intHeadCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intHeadCol]["Align"]);
                        strColumnText = FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                        strPrintLine = strPrintLine + strColumnText;
                        intHeadCol++;
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // Service rows are printed straight after the item totals. No blank-line padding
                // follows them.
                if (blnServiceDesign)
                {
                    for (int n = 0; n < objInvDoc.Services.Count; n++)
                    {
                        strPrintLine = "";
                        // Null service entries are skipped. Non-null ones keep adding to
                        // intRowCount, continuing from the item count.
                        if (objInvDoc.Services[n] != null)
                        {
                            intRowCount++;
                            for (int intCol = 0; intCol < dtDesign.Rows.Count; intCol++)
                            {
                                strColumnText = "";
                                intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                                intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                                bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                                if (intTextWidth <= 0)
                                {
                                    continue;
                                }
                                // As with items, a ColNo without a case, for example 5, 7, 9 or
                                // 10, prints an empty column of the design width.
                                switch (intColNo)
                                {
                                    case 0:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Services[n].SLNumber);
                                        break;

                                    case 1:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Services[n].ItemCode);
                                        break;

                                    case 2:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Services[n].ItemName);
                                        break;

                                    case 3:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Services[n].HSNCode);
                                        break;

                                    case 4:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.Services[n].Description);
                                        break;

                                    case 6:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].UnitPrice);
                                        break;

                                    case 8:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].GrossAmount);
                                        break;

                                    case 11:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].NetAmount);
                                        break;

                                    case 12:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].GSTRate);
                                        break;

                                    case 13:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].GSTAmount);
                                        break;

                                    case 14:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].CessRate);
                                        break;

                                    case 15:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].CessAmount);
                                        break;

                                    case 18:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].TotalAmount);
                                        break;

                                    case 19:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].IGSTRate);
                                        break;

                                    case 20:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].IGSTAmount);
                                        break;

                                    case 21:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].CGSTRate);
                                        break;

                                    case 22:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].CGSTAmount);
                                        break;

                                    case 23:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].SGSTRate);
                                        break;

                                    case 24:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.Services[n].SGSTAmount);
                                        break;
                                }
                                strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                            }
                            lstPrintLines.Add(strPrintLine);
                        }
                    }
                    intPrintItemCount = BOTransSalesGroupHead.PrintSettingsSales.PrintItemCount;
                }
                // dtDesign still holds the service design here, so this total row uses service
                // column numbers: 8 for gross, 11 for net, 13 for GST, 15 for cess and 18 for
                // total.
                if (dtDesign.Rows.Count > 0)
                {
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = "";
                    int intCol = 0;
                    while (intCol < dtDesign.Rows.Count)
                    {
                        strColumnText = "";
                        intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                        if (intTextWidth > 0)
                        {
                            switch (intColNo)
                            {
                                case 2:
                                    strColumnText = "Total";
                                    break;

                                case 8:
                                    // Service totals also leave out null entries, matching the
                                    // rows printed above.
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.GrossAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 11:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.NetAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 13:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.GSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 15:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.CessAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 18:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.TotalAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 20:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.IGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 22:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.CGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 24:
                                    dblColumnTotal = objInvDoc.Services.Where(item => item != null).Sum(item => item.SGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;
                            }
                            strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                        }
                        intCol++;
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // The total amount and its words are printed when at least one of the item and
                // service sections has a design. With neither designed, the invoice carries no
                // total line.
                blnPrintTotal = blnItemDesign || blnServiceDesign;
                // Expense lines come from PrintExpenseTextTag, one per distinct Line value. There
                // is no row-count guard: an empty design gives zero distinct lines, so the loop
                // adds nothing.
                dtDesign = new EAPrintInvoice().ReadExpenseDesign(strDesignFile);
                dtLineNumbers = new DataView(dtDesign).ToTable(true, new string[] { "Line" });
                for (int intLine = 1; intLine <= dtLineNumbers.Rows.Count; intLine++)
                {
                    // Like the header, expense line numbers are requested from 1 up to the count
                    // of distinct values.
                    strPrintLine = PrintExpenseTextTag(objInvDoc.Header, dtDesign, intLine);
                    lstPrintLines.Add(strPrintLine);
                }
                if (blnPrintTotal)
                {
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                    // The total comes from the header's InvoiceAmount, not from summing item or
                    // service rows. It is laid out with FormatPrintText arguments that differ from
                    // those used for the dash lines.
                    strPrintLine = "Total Amount : " + BLCommon.AmountFormat(objInvDoc.Header.InvoiceAmount);
                    strPrintLine = FormatPrintText(strPrintLine, 22, 60, 3, true, false);
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                if (blnPrintTotal)
                {
                    // Amount in words needs both a printed total and an amount-words design with
                    // at least one row.
                    dtDesign = new EAPrintInvoice().ReadAmountWordsDesign(strDesignFile);
                    if (dtDesign.Rows.Count > 0)
                    {
                        // The words come from the header's invoice amount, the same value printed
                        // on the total line above, rounded to a whole number before conversion.
                        objInvDoc.Header.AmountInWords = BLGeneral.Number2Words((long)Math.Round(Convert.ToDouble(objInvDoc.Header.InvoiceAmount))).Trim();
                        // PrintAmountWordsTextTag may return several lines.
                        lstAmountWords = PrintAmountWordsTextTag(objInvDoc.Header, dtDesign);
                        for (int intWordLine = 0; intWordLine < lstAmountWords.Count; intWordLine++)
                        {
                            // Empty word lines are dropped, so only lines with text reach the
                            // output.
                            if (!string.IsNullOrEmpty(lstAmountWords[intWordLine]))
                            {
                                lstPrintLines.Add(lstAmountWords[intWordLine]);
                            }
                        }
                    }
                }
                // The tax summary prints a dash line, a heading row from each design row's Text,
                // another dash line, one row per non-null TaxSummary entry, and a closing dash
                // line.
                dtDesign = new EAPrintInvoice().ReadSummaryDesign(strDesignFile);
                if (dtDesign.Rows.Count > 0)
                {
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = "";
                    int intHeadCol = 0;
                    while (intHeadCol < dtDesign.Rows.Count)
                    {
                        strColumnText = BLCommon.UnboxString(dtDesign.Rows[intHeadCol]["Text"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intHeadCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intHeadCol]["Align"]);
                        strColumnText = FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                        strPrintLine = strPrintLine + strColumnText;
                        intHeadCol++;
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                    for (int intRow = 0; intRow < objInvDoc.TaxSummary.Count; intRow++)
                    {
                        strPrintLine = "";
                        // A null summary entry prints no line, but it still moves intRow on.
                        if (objInvDoc.TaxSummary[intRow] != null)
                        {
                            for (int intCol = 0; intCol < dtDesign.Rows.Count; intCol++)
                            {
                                strColumnText = "";
                                intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                                intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                                bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                                if (intTextWidth <= 0)
                                {
                                    continue;
                                }
                                switch (intColNo)
                                {
                                    // The serial number is the entry's position plus one, not a
                                    // running count of printed rows. For example, entries [a,
                                    // null, b] print b as 3.
                                    case 0:
                                        strColumnText = BLCommon.UnboxString(intRow + 1);
                                        break;

                                    case 6:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.TaxSummary[intRow].HSNCode);
                                        break;

                                    case 21:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].NetAmount);
                                        break;

                                    case 22:
                                        // GST rate and CGST amount are printed through
                                        // UnboxString, while the other rates and amounts use
                                        // AmountFormat, so their number formats can differ.
                                        strColumnText = BLCommon.UnboxString(objInvDoc.TaxSummary[intRow].GSTRate);
                                        break;

                                    case 35:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].CGSTRate);
                                        break;

                                    case 36:
                                        strColumnText = BLCommon.UnboxString(objInvDoc.TaxSummary[intRow].CGSTAmount);
                                        break;

                                    case 37:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].SGSTRate);
                                        break;

                                    case 38:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].SGSTAmount);
                                        break;

                                    case 33:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].IGSTRate);
                                        break;

                                    case 34:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].IGSTAmount);
                                        break;

                                    case 28:
                                        strColumnText = BLCommon.AmountFormat(objInvDoc.TaxSummary[intRow].TotalAmount);
                                        break;
                                }
                                strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                            }
                            lstPrintLines.Add(strPrintLine);
                        }
                    }
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // The summary total row reads the summary design still in dtDesign. Here "Total"
                // is placed under the GST rate column (22), not the name column used in the item
                // and service totals.
                if (dtDesign.Rows.Count > 0)
                {
                    strPrintLine = "";
                    // The summary total sums every TaxSummary entry directly, with no null filter.
                    for (int intCol = 0; intCol < dtDesign.Rows.Count; intCol++)
                    {
                        strColumnText = "";
                        intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                        if (intTextWidth > 0)
                        {
                            switch (intColNo)
                            {
                                // "Total" sits under column 22. Columns 21, 36, 38, 34 and 28
                                // carry sums, and any other column stays blank.
                                case 22:
                                    strColumnText = "Total";
                                    break;

                                case 21:
                                    dblColumnTotal = objInvDoc.TaxSummary.Sum(item => item.NetAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 36:
                                    dblColumnTotal = objInvDoc.TaxSummary.Sum(item => item.CGSTAmount);
                                    // The CGST total uses UnboxString, matching the CGST amount
                                    // cells above rather than the AmountFormat used for the SGST
                                    // and IGST totals.
                                    strColumnText = BLCommon.UnboxString(dblColumnTotal);
                                    break;

                                case 38:
                                    dblColumnTotal = objInvDoc.TaxSummary.Sum(item => item.SGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 34:
                                    dblColumnTotal = objInvDoc.TaxSummary.Sum(item => item.IGSTAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;

                                case 28:
                                    dblColumnTotal = objInvDoc.TaxSummary.Sum(item => item.TotalAmount);
                                    strColumnText = BLCommon.AmountFormat(dblColumnTotal);
                                    break;
                            }
                        }
                        // Unlike the item and service total rows, this append sits outside the
                        // width check, so every design column, including one with width zero or
                        // less, passes through FormatPrintWidth.
                        strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                    }
                    lstPrintLines.Add(strPrintLine);
                    strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                    lstPrintLines.Add(strPrintLine);
                }
                // Footer lines are built by PrintFooterTextTag from the header, numbered from 1
                // like the header and expense lines, and are printed only when the footer design
                // has rows.
                dtDesign = new EAPrintInvoice().ReadFooterDesign(strDesignFile);
                if (dtDesign.Rows.Count > 0)
                {
                    dtLineNumbers = new DataView(dtDesign).ToTable(true, new string[] { "Line" });
                    for (int intLine = 1; intLine <= dtLineNumbers.Rows.Count; intLine++)
                    {
                        strPrintLine = PrintFooterTextTag(objInvDoc.Header, dtDesign, intLine);
                        lstPrintLines.Add(strPrintLine);
                    }
                }
                // The packing slip follows the footer in the same file, separated by two empty
                // lines.
                if (blnPrintPackingSlip)
                {
                    lstPrintLines.Add("");
                    lstPrintLines.Add("");
                    dtDesign = new EAPrintInvoice().ReadPackTitleDesign(strDesignFile);
                    // Without a pack title design, the slip is dropped completely, even after the
                    // user chose Yes, and the pack total row below is skipped as well.
                    if (dtDesign.Rows.Count == 0)
                    {
                        blnPrintPackingSlip = false;
                    }
                    if (blnPrintPackingSlip)
                    {
                        dtLineNumbers = new DataView(dtDesign).ToTable(true, new string[] { "Line" });
                        // The fixed "PACKING SLIP" heading is followed by the pack title lines,
                        // which are rendered through PrintHeaderTextTag just like the invoice
                        // header.
                        strPrintLine = FormatPrintText("PACKING SLIP", 12, intPageWidth, 1, false, false);
                        lstPrintLines.Add(strPrintLine);
                        for (int intLine = 1; intLine <= dtLineNumbers.Rows.Count; intLine++)
                        {
                            strPrintLine = PrintHeaderTextTag(objInvDoc.Header, dtDesign, intLine);
                            lstPrintLines.Add(strPrintLine);
                        }
                        lstPrintLines.Add("");
                    }
                    // The pack item count was already checked before the dialog, so for a slip
                    // still being printed this second test always passes.
                    if (blnPrintPackingSlip && objInvDoc.PackItems.Count > 0)
                    {
                        // If the pack item design is empty, the heading loop produces one empty
                        // line between two dash lines, and no item rows are printed.
                        dtDesign = new EAPrintInvoice().ReadPackItemDesign(strDesignFile);
                        strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                        lstPrintLines.Add(strPrintLine);
                        strPrintLine = "";
                        int intHeadCol = 0;
                        while (intHeadCol < dtDesign.Rows.Count)
                        {
                            strColumnText = BLCommon.UnboxString(dtDesign.Rows[intHeadCol]["Text"]);
                            intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intHeadCol]["Width"]);
                            bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intHeadCol]["Align"]);
                            strColumnText = FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                            strPrintLine = strPrintLine + strColumnText;
                            intHeadCol++;
                        }
                        lstPrintLines.Add(strPrintLine);
                        strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                        lstPrintLines.Add(strPrintLine);
                        if (dtDesign.Rows.Count > 0)
                        {
                            for (int intRow = 0; intRow < objInvDoc.PackItems.Count; intRow++)
                            {
                                strPrintLine = "";
                                if (objInvDoc.PackItems[intRow] != null)
                                {
                                    // Packing rows also increase intRowCount. That has no effect
                                    // on the printed padding, which was computed earlier.
                                    intRowCount++;
                                    for (int intCol = 0; intCol < dtDesign.Rows.Count; intCol++)
                                    {
                                        strColumnText = "";
                                        intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                                        intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                                        bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                                        if (intTextWidth <= 0)
                                        {
                                            continue;
                                        }
                                        // Pack columns use the item ColNo values, but only 0, 1,
                                        // 2, 5, 10 and 11 are filled. Any other ColNo prints blank
                                        // at its width.
                                        switch (intColNo)
                                        {
                                            case 0:
                                                strColumnText = BLCommon.UnboxString(objInvDoc.PackItems[intRow].SLNumber);
                                                break;

                                            case 1:
                                                strColumnText = BLCommon.UnboxString(objInvDoc.PackItems[intRow].ItemCode);
                                                break;

                                            case 2:
                                                strColumnText = BLCommon.UnboxString(objInvDoc.PackItems[intRow].ItemName);
                                                break;

                                            case 5:
                                                strColumnText = BLCommon.UnboxString(objInvDoc.PackItems[intRow].UnitName);
                                                break;

                                            case 10:
                                                strColumnText = BLCommon.UnboxString(objInvDoc.PackItems[intRow].Quantity);
                                                break;

                                            case 11:
                                                strColumnText = BLCommon.AmountFormat(objInvDoc.PackItems[intRow].DiscQuantity);
                                                break;
                                        }
                                        strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                                    }
                                    lstPrintLines.Add(strPrintLine);
                                }
                            }
                            strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                            lstPrintLines.Add(strPrintLine);
                        }
                    }
                    // The pack total row reuses the pack item design held in dtDesign. Only
                    // quantity columns are summed, and "Total" goes under the item name.
                    if (blnPrintPackingSlip)
                    {
                        strPrintLine = "";
                        int intCol = 0;
                        while (intCol < dtDesign.Rows.Count)
                        {
                            strColumnText = "";
                            intColNo = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["ColNo"]);
                            intTextWidth = BLCommon.UnboxInteger(dtDesign.Rows[intCol]["Width"]);
                            bytTextAlign = BLCommon.UnboxByte(dtDesign.Rows[intCol]["Align"]);
                            if (intTextWidth > 0)
                            {
                                switch (intColNo)
                                {
                                    case 2:
                                        strColumnText = "Total";
                                        break;

                                    case 10:
                                        dblColumnTotal = objInvDoc.PackItems.Where(item => item != null).Sum(item => item.Quantity);
                                        strColumnText = BLCommon.UnboxString(dblColumnTotal);
                                        break;

                                    case 11:
                                        // Both quantity totals skip null pack items and are
                                        // printed through UnboxString, with no amount formatting.
                                        dblColumnTotal = objInvDoc.PackItems.Where(item => item != null).Sum(item => item.DiscQuantity);
                                        strColumnText = BLCommon.UnboxString(dblColumnTotal);
                                        break;
                                }
                                strPrintLine = strPrintLine + FormatPrintWidth(strColumnText, intTextWidth, bytTextAlign);
                            }
                            intCol++;
                        }
                        lstPrintLines.Add(strPrintLine);
                        strPrintLine = FormatPrintText(new string('-', intPageWidth), 12, intPageWidth, 1, false, false);
                        lstPrintLines.Add(strPrintLine);
                    }
                }
                // Skip lines are empty lines added at the very end of the output. For example, 3
                // adds three lines. Zero or a negative count adds none.
                if (intSkipLines != 0)
                {
                    for (int intBlankLine = 1; intBlankLine <= intSkipLines; intBlankLine++)
                    {
                        lstPrintLines.Add("");
                    }
                }
                // FileMode.Create replaces any Invoice.txt already in the folder, so each print
                // overwrites the last one.
                FileStream stream = new FileStream(strPrintPath + @"\Invoice.txt", FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(stream);
                // Lines are written in the order they were collected, each ended by the platform
                // newline.
                for (int intLine = 0; intLine < lstPrintLines.Count; intLine++)
                {
                    writer.WriteLine(lstPrintLines[intLine]);
                }
                // Closing the writer flushes it and closes the underlying stream, so the file is
                // complete before preview or print opens it.
                writer.Close();
                // Either preview or print runs, never both.
                if (objInvDoc.ShowPreview)
                {
                    ShowFilePreview(strPrintPath + @"\Invoice.txt");
                }
                else
                {
                    // strPrintPath is reused to hold the full file path before it is passed to
                    // PrintBatchFile.
                    strPrintPath = strPrintPath + @"\Invoice.txt";
                    PrintBatchFile(strPrintPath);
                }
                // objErr is cleared only on this success path, so an earlier error is not left
                // behind after a good print.
                objErr.Clear();
                blnSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a file access error or a null member of the document, is
                // recorded as a system error with its message, and the method returns false.
                objErr.SetError(BOError.ERROR_SYSTEM, "PrintDOSInvoice", ex.Message);
                blnSuccess = false;
            }
            return blnSuccess;
        }
    }
}
