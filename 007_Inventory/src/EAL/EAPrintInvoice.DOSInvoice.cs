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
        /// Builds the whole invoice as a list of text lines, one section after another in the fixed
        /// order: reverse feed, title, header, items, services, expenses, total, amount in words,
        /// tax summary, footer, packing slip, trailing feed. The lines are then written to a text
        /// file for preview or printing. Returns false with the error set when the design file is
        /// invalid or any step throws.
        /// </summary>
        public static bool PrintDOSInvoice(InvoiceDocument objInvDoc)
        {
            bool flag;
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            string text = "";
            int num4 = 0;
            int num5 = 0;
            double num6 = 0.0;
            bool flag3 = false;
            bool flag4 = true;
            bool flag5 = true;
            bool flag6 = true;
            object obj2 = "";
            DataTable dataTable = new DataTable();
            DataTable table2 = new DataTable();
            new PrintDocument();
            List<string> printList = new List<string>();
            List<string> list2 = new List<string>();
            BODOSPrintValues dSPVals = new BODOSPrintValues();
            try
            {
                // The design files are read from this folder, and the output text file is written
                // into the same folder.
                string batFile = objInvDoc.ReportFilePath;
                if (BOGlobal.TestMode)
                {
                    batFile = @"D:\MELDANIAIndia\MELDANIASolutions\Inventory\Others";
                }
                // The name is read with a 250-character limit. The transaction setting comes
                // first, then the header setting.
                obj2 = BLCommon.UnboxString(objInvDoc.TransInfo.PrintReportName, 250);
                if (string.IsNullOrEmpty(Convert.ToString(obj2)))
                {
                    obj2 = BLCommon.UnboxString(objInvDoc.Header.PrintFile, 250);
                }
                // Only this transaction type falls back to a built-in design file name when
                // neither the transaction nor the header names one. Other types end in the
                // extension check below with an empty name.
                if ((objInvDoc.TransTypeNumber == 0x66) && string.IsNullOrEmpty(Convert.ToString(obj2)))
                {
                    obj2 = "DOSInvoice.xml";
                }
                string outputFile = batFile + @"\" + Convert.ToString(obj2);
                // The extension is compared in upper case, so ".xml" and ".XML" are both accepted.
                // Any other design format is rejected before any output file is touched.
                if (Path.GetExtension(outputFile).ToUpper() != ".XML")
                {
                    objErr.SetError(1, "PrintDOSInvoice", "An XML design file is expected in print settings");
                    return false;
                }
                // A missing design file ends the print with an error that carries the full path,
                // before any output is written.
                if (!File.Exists(outputFile))
                {
                    objErr.SetError(1, "PrintDOSInvoice", "Invoice design file not found" + "\n(" + outputFile + ")");
                    return false;
                }
                // The packing slip needs three things: the document flag set, at least one pack
                // item, and the user's confirmation. Asking last means no prompt appears when
                // there is nothing to print.
                flag3 = BLCommon.CheckByteToBool(objInvDoc.PrintPackingSlip);
                if (flag3)
                {
                    flag3 = objInvDoc.PackItems.Count > 0;
                }
                if (flag3)
                {
                    flag3 = MessageBox.Show("Print packing slip?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                num = objInvDoc.DOSPageWidth;
                num2 = objInvDoc.DOSSkipLines;
                num3 = objInvDoc.DOSReverseLines;
                // Values from the design file override the document's page settings only when
                // SetValue is true and the value is non-zero. A zero in the file means "keep the
                // document's setting", not "use zero".
                dSPVals = new EAPrintInvoice().ReadDesignParameters(outputFile);
                if (dSPVals.SetValue)
                {
                    if (dSPVals.PageWidth != 0)
                    {
                        num = dSPVals.PageWidth;
                    }
                    if (dSPVals.SkipLines != 0)
                    {
                        num2 = dSPVals.SkipLines;
                    }
                    if (dSPVals.ReverseLines != 0)
                    {
                        num3 = dSPVals.ReverseLines;
                    }
                }
                // Ten columns is the lower bound for the separator rules and centred text; a
                // smaller or negative width from either source is raised to ten.
                if (num < 10)
                {
                    num = 10;
                }
                // Skip and reverse counts are capped at 255 (0xff), so a malformed design value
                // cannot emit thousands of blank lines or a huge reverse sequence.
                if (num2 > 0xff)
                {
                    num2 = 0xff;
                }
                if (num3 > 0xff)
                {
                    num3 = 0xff;
                }
                // The paper-reverse text is added first, so the printer backs up the paper before
                // the title prints. A zero count adds nothing.
                if (num3 != 0)
                {
                    text = PaperReverse(num3);
                    printList.Add(text);
                }
                // Title rows are printed in the design file's order. Each row's text first has its
                // company tags replaced, and is then formatted by the row's own settings. A dashed
                // rule follows only when the title has at least one row.
                dataTable = new EAPrintInvoice().ReadTitleDesign(outputFile);
                if (dataTable.Rows.Count > 0)
                {
                    int index = 0;
                    while (index < dataTable.Rows.Count)
                    {
                        text = BLCommon.UnboxString(dataTable.Rows[index]["Text"]);
                        text = PrintTitleTextTag(objInvDoc.Company, text);
                        text = PrintTextFormat(text, dataTable.Rows[index]);
                        printList.Add(text);
                        index++;
                    }
                    // Each dashed rule spans the full page width so the sections line up with the
                    // header.
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                dataTable = new EAPrintInvoice().ReadHeaderDesign(outputFile);
                if (dataTable.Rows.Count > 0)
                {
                    // The header section can hold several cells per printed line. Taking the
                    // distinct "Line" values gives the line count, and lines are then requested by
                    // number starting at 1. This assumes the line numbers in the file run 1..n
                    // with no gaps.
                    table2 = new DataView(dataTable).ToTable(true, new string[] { "Line" });
                    for (int i = 1; i <= table2.Rows.Count; i++)
                    {
                        text = PrintHeaderTextTag(objInvDoc.Header, dataTable, i);
                        printList.Add(text);
                    }
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                int maxValue = 0;
                string str3 = "";
                int num9 = 0;
                byte align = 0;
                dataTable = new EAPrintInvoice().ReadItemDesign(outputFile);
                // flag4 records whether the item section is designed at all. Without an item
                // design, no item rows, padding or item total are printed, and the total-amount
                // block further down depends on this flag.
                if (dataTable.Rows.Count == 0)
                {
                    flag4 = false;
                }
                if (dataTable.Rows.Count > 0)
                {
                    // The heading row is made by joining each column's caption padded to its
                    // width, so the heading and the data rows beneath share the same column
                    // positions.
                    text = "";
                    int num12 = 0;
                    while (num12 < dataTable.Rows.Count)
                    {
                        str3 = BLCommon.UnboxString(dataTable.Rows[num12]["Text"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num12]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num12]["Align"]);
                        str3 = FormatPrintWidth(str3, num9, align);
                        text = text + str3;
                        num12++;
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                if (flag4)
                {
                    for (int j = 0; j < objInvDoc.Details.Count; j++)
                    {
                        text = "";
                        if (objInvDoc.Details[j] != null)
                        {
                            num4++;
                            for (int k = 0; k < dataTable.Rows.Count; k++)
                            {
                                str3 = "";
                                maxValue = BLCommon.UnboxInteger(dataTable.Rows[k]["ColNo"]);
                                num9 = BLCommon.UnboxInteger(dataTable.Rows[k]["Width"]);
                                align = BLCommon.UnboxByte(dataTable.Rows[k]["Align"]);
                                // A column with zero or negative width is dropped from the row
                                // entirely, so it takes no space. The heading row above still
                                // formats it through FormatPrintWidth.
                                if (num9 <= 0)
                                {
                                    continue;
                                }
                                // ColNo picks which field of the detail row fills the column.
                                // Numbers not listed here print as an empty cell of the given
                                // width, so the row alignment still holds.
                                switch (maxValue)
                                {
                                    case 0:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].SLNumber);
                                        break;

                                    case 1:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].ItemCode);
                                        break;

                                    case 2:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].ItemName);
                                        break;

                                    case 3:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].ItemRemarks);
                                        break;

                                    case 0x29:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].Description);
                                        break;

                                    case 0x2a:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].Manufacture);
                                        break;

                                    case 4:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].BatchCode);
                                        break;

                                    case 5:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].UnitName);
                                        break;

                                    case 6:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].HSNCode);
                                        break;

                                    case 7:
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].ExpiryInfo);
                                        break;

                                    case 9:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].MaxRetailPrice);
                                        break;

                                    case 10:
                                        // Quantity uses plain string conversion, not AmountFormat,
                                        // so it prints without the currency decimal formatting
                                        // used for prices and amounts.
                                        str3 = BLCommon.UnboxString(objInvDoc.Details[j].Quantity);
                                        break;

                                    case 11:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].DiscQuantity);
                                        break;

                                    case 12:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].NetPrice);
                                        break;

                                    case 13:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].UnitPrice);
                                        break;

                                    case 0x10:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].GrossAmount);
                                        break;

                                    case 0x11:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].DiscRate);
                                        break;

                                    case 0x12:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].DiscAmount);
                                        break;

                                    case 0x13:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].SpDiscRate);
                                        break;

                                    case 20:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].SpDiscAmount);
                                        break;

                                    case 0x15:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].NetAmount);
                                        break;

                                    case 0x16:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].GSTRate);
                                        break;

                                    case 0x17:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].GSTAmount);
                                        break;

                                    case 0x18:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].CessRate);
                                        break;

                                    case 0x19:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].CessAmount);
                                        break;

                                    case 0x1a:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].AddCessRate);
                                        break;

                                    case 0x1b:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].AddCessAmount);
                                        break;

                                    case 0x1c:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].TotalAmount);
                                        break;

                                    case 0x21:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].IGSTRate);
                                        break;

                                    case 0x22:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].IGSTAmount);
                                        break;

                                    case 0x23:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].CGSTRate);
                                        break;

                                    case 0x24:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].CGSTAmount);
                                        break;

                                    case 0x25:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].SGSTRate);
                                        break;

                                    case 0x26:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Details[j].SGSTAmount);
                                        break;
                                }
                                text = text + FormatPrintWidth(str3, num9, align);
                            }
                            printList.Add(text);
                        }
                    }
                    // The pad count comes from the shared sales print settings, not from the
                    // design file, so every layout uses the same item-area height.
                    num5 = BOTransSalesGroupHead.PrintSettingsSales.PrintItemCount;
                    // Pads the item area with blank lines up to the configured item count, so the
                    // sections after it start at the same paper position on every invoice. num4
                    // counts only non-null detail rows. If there are already that many rows or
                    // more, nothing is added.
                    for (int m = num4; m < num5; m++)
                    {
                        printList.Add("");
                    }
                }
                // Reuses the item design table still held in dataTable to lay out the total row
                // under the items. Only columns with a case here get a value. "Total" goes under
                // the item name column, and the rest are blank.
                if (dataTable.Rows.Count > 0)
                {
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                    text = "";
                    int num16 = 0;
                    while (num16 < dataTable.Rows.Count)
                    {
                        str3 = "";
                        maxValue = BLCommon.UnboxInteger(dataTable.Rows[num16]["ColNo"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num16]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num16]["Align"]);
                        if (num9 > 0)
                        {
                            switch (maxValue)
                            {
                                case 2:
                                    str3 = "Total";
                                    break;

                                case 10:
                                    // Null entries are filtered before summing, matching the
                                    // detail loop, which skips null rows. A null entry left in
                                    // would throw inside Sum and abort the whole print through the
                                    // catch below.
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.Quantity);
                                    str3 = BLCommon.UnboxString(num6);
                                    break;

                                case 11:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.DiscQuantity);
                                    str3 = BLCommon.UnboxString(num6);
                                    break;

                                case 0x10:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.GrossAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x12:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.DiscAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 20:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.SpDiscAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x15:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.NetAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x17:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.GSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x19:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.CessAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x1c:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.TotalAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x22:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.IGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x24:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.CGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x26:
                                    num6 = objInvDoc.Details.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.SGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;
                            }
                            text = text + FormatPrintWidth(str3, num9, align);
                        }
                        num16++;
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                // Services follow the same pattern as items: a heading row, one row per non-null
                // service, then a total row, all driven by the service design's ColNo numbering.
                // That numbering is separate from the item numbering, so the same number can mean
                // a different field here.
                dataTable = new EAPrintInvoice().ReadServiceDesign(outputFile);
                if (dataTable.Rows.Count == 0)
                {
                    flag5 = false;
                }
                if (dataTable.Rows.Count > 0)
                {
                    text = "";
                    int num17 = 0;
                    while (num17 < dataTable.Rows.Count)
                    {
                        str3 = BLCommon.UnboxString(dataTable.Rows[num17]["Text"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num17]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num17]["Align"]);
                        str3 = FormatPrintWidth(str3, num9, align);
                        text = text + str3;
                        num17++;
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                if (flag5)
                {
                    for (int n = 0; n < objInvDoc.Services.Count; n++)
                    {
                        text = "";
                        if (objInvDoc.Services[n] != null)
                        {
                            // Services are counted into the same counter as items, but the padding
                            // was already applied after the items, so this count does not add
                            // padding here.
                            num4++;
                            for (int num19 = 0; num19 < dataTable.Rows.Count; num19++)
                            {
                                str3 = "";
                                maxValue = BLCommon.UnboxInteger(dataTable.Rows[num19]["ColNo"]);
                                num9 = BLCommon.UnboxInteger(dataTable.Rows[num19]["Width"]);
                                align = BLCommon.UnboxByte(dataTable.Rows[num19]["Align"]);
                                if (num9 <= 0)
                                {
                                    continue;
                                }
                                switch (maxValue)
                                {
                                    case 0:
                                        str3 = BLCommon.UnboxString(objInvDoc.Services[n].SLNumber);
                                        break;

                                    case 1:
                                        str3 = BLCommon.UnboxString(objInvDoc.Services[n].ItemCode);
                                        break;

                                    case 2:
                                        str3 = BLCommon.UnboxString(objInvDoc.Services[n].ItemName);
                                        break;

                                    case 3:
                                        str3 = BLCommon.UnboxString(objInvDoc.Services[n].HSNCode);
                                        break;

                                    case 4:
                                        str3 = BLCommon.UnboxString(objInvDoc.Services[n].Description);
                                        break;

                                    case 6:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].UnitPrice);
                                        break;

                                    case 8:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].GrossAmount);
                                        break;

                                    case 11:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].NetAmount);
                                        break;

                                    case 12:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].GSTRate);
                                        break;

                                    case 13:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].GSTAmount);
                                        break;

                                    case 14:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].CessRate);
                                        break;

                                    case 15:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].CessAmount);
                                        break;

                                    case 0x12:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].TotalAmount);
                                        break;

                                    case 0x13:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].IGSTRate);
                                        break;

                                    case 20:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].IGSTAmount);
                                        break;

                                    case 0x15:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].CGSTRate);
                                        break;

                                    case 0x16:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].CGSTAmount);
                                        break;

                                    case 0x17:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].SGSTRate);
                                        break;

                                    case 0x18:
                                        str3 = BLCommon.AmountFormat(objInvDoc.Services[n].SGSTAmount);
                                        break;
                                }
                                text = text + FormatPrintWidth(str3, num9, align);
                            }
                            printList.Add(text);
                        }
                    }
                    num5 = BOTransSalesGroupHead.PrintSettingsSales.PrintItemCount;
                }
                if (dataTable.Rows.Count > 0)
                {
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                    text = "";
                    int num20 = 0;
                    while (num20 < dataTable.Rows.Count)
                    {
                        str3 = "";
                        maxValue = BLCommon.UnboxInteger(dataTable.Rows[num20]["ColNo"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num20]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num20]["Align"]);
                        if (num9 > 0)
                        {
                            switch (maxValue)
                            {
                                case 2:
                                    str3 = "Total";
                                    break;

                                case 8:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.GrossAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 11:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.NetAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 13:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.GSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 15:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.CessAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x12:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.TotalAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 20:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.IGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x16:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.CGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x18:
                                    num6 = objInvDoc.Services.Where<PrintServiceDetails>(item => item != null).Sum<PrintServiceDetails>(item => item.SGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;
                            }
                            text = text + FormatPrintWidth(str3, num9, align);
                        }
                        num20++;
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                // The total-amount line and amount in words are printed only when at least one of
                // the item or service sections is designed. An invoice layout with only header and
                // footer skips them.
                flag6 = flag4 || flag5;
                dataTable = new EAPrintInvoice().ReadExpenseDesign(outputFile);
                // The expense section is not checked for rows. An empty design simply yields zero
                // lines, because the distinct-line table is then empty too.
                table2 = new DataView(dataTable).ToTable(true, new string[] { "Line" });
                for (int num21 = 1; num21 <= table2.Rows.Count; num21++)
                {
                    text = PrintExpenseTextTag(objInvDoc.Header, dataTable, num21);
                    printList.Add(text);
                }
                if (flag6)
                {
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                    // The invoice amount comes from the header, not from the column sums above, so
                    // it includes whatever the expense lines add.
                    text = "Total Amount : " + BLCommon.AmountFormat(objInvDoc.Header.InvoiceAmount);
                    // The total line is formatted to a fixed width of 60, independent of the page
                    // width used for the separator rules around it.
                    text = FormatPrintText(text, 0x16, 60, 3, true, false);
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                if (flag6)
                {
                    dataTable = new EAPrintInvoice().ReadAmountWordsDesign(outputFile);
                    if (dataTable.Rows.Count > 0)
                    {
                        // The words come from the header's invoice amount, the same value printed
                        // on the total line above, rounded to a whole number before conversion.
                        objInvDoc.Header.AmountInWords = BLGeneral.Number2Words((long)Math.Round(Convert.ToDouble(objInvDoc.Header.InvoiceAmount))).Trim();
                        list2 = PrintAmountWordsTextTag(objInvDoc.Header, dataTable);
                        for (int num22 = 0; num22 < list2.Count; num22++)
                        {
                            // Empty amount-in-words lines are dropped, so a short amount does not
                            // leave blank gaps in the output.
                            if (!string.IsNullOrEmpty(list2[num22]))
                            {
                                printList.Add(list2[num22]);
                            }
                        }
                    }
                }
                dataTable = new EAPrintInvoice().ReadSummaryDesign(outputFile);
                if (dataTable.Rows.Count > 0)
                {
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                    text = "";
                    int num23 = 0;
                    while (num23 < dataTable.Rows.Count)
                    {
                        str3 = BLCommon.UnboxString(dataTable.Rows[num23]["Text"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num23]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num23]["Align"]);
                        str3 = FormatPrintWidth(str3, num9, align);
                        text = text + str3;
                        num23++;
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                    // One row per non-null tax summary entry. The serial column is the entry's
                    // position plus one, so the numbering follows list positions and skips a
                    // number wherever a null entry sits.
                    for (int num24 = 0; num24 < objInvDoc.TaxSummary.Count; num24++)
                    {
                        text = "";
                        if (objInvDoc.TaxSummary[num24] != null)
                        {
                            for (int num25 = 0; num25 < dataTable.Rows.Count; num25++)
                            {
                                str3 = "";
                                maxValue = BLCommon.UnboxInteger(dataTable.Rows[num25]["ColNo"]);
                                num9 = BLCommon.UnboxInteger(dataTable.Rows[num25]["Width"]);
                                align = BLCommon.UnboxByte(dataTable.Rows[num25]["Align"]);
                                if (num9 <= 0)
                                {
                                    continue;
                                }
                                switch (maxValue)
                                {
                                    case 0:
                                        str3 = BLCommon.UnboxString(num24 + 1);
                                        break;

                                    case 6:
                                        str3 = BLCommon.UnboxString(objInvDoc.TaxSummary[num24].HSNCode);
                                        break;

                                    case 0x15:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].NetAmount);
                                        break;

                                    case 0x16:
                                        str3 = BLCommon.UnboxString(objInvDoc.TaxSummary[num24].GSTRate);
                                        break;

                                    case 0x23:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].CGSTRate);
                                        break;

                                    case 0x24:
                                        str3 = BLCommon.UnboxString(objInvDoc.TaxSummary[num24].CGSTAmount);
                                        break;

                                    case 0x25:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].SGSTRate);
                                        break;

                                    case 0x26:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].SGSTAmount);
                                        break;

                                    case 0x21:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].IGSTRate);
                                        break;

                                    case 0x22:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].IGSTAmount);
                                        break;

                                    case 0x1c:
                                        str3 = BLCommon.AmountFormat(objInvDoc.TaxSummary[num24].TotalAmount);
                                        break;
                                }
                                text = text + FormatPrintWidth(str3, num9, align);
                            }
                            printList.Add(text);
                        }
                    }
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                // The summary total row reads the summary design still in dataTable. Here "Total"
                // is placed under the GST rate column (0x16), not the name column used in the item
                // and service totals.
                if (dataTable.Rows.Count > 0)
                {
                    text = "";
                    for (int num26 = 0; num26 < dataTable.Rows.Count; num26++)
                    {
                        str3 = "";
                        maxValue = BLCommon.UnboxInteger(dataTable.Rows[num26]["ColNo"]);
                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num26]["Width"]);
                        align = BLCommon.UnboxByte(dataTable.Rows[num26]["Align"]);
                        if (num9 > 0)
                        {
                            switch (maxValue)
                            {
                                case 0x16:
                                    str3 = "Total";
                                    break;

                                case 0x15:
                                    // Unlike the item and service totals, these sums do not filter
                                    // nulls, so the summary list must not hold null entries when a
                                    // total column is designed.
                                    num6 = objInvDoc.TaxSummary.Sum<PrintTaxWiseSummary>(item => item.NetAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x24:
                                    num6 = objInvDoc.TaxSummary.Sum<PrintTaxWiseSummary>(item => item.CGSTAmount);
                                    str3 = BLCommon.UnboxString(num6);
                                    break;

                                case 0x26:
                                    num6 = objInvDoc.TaxSummary.Sum<PrintTaxWiseSummary>(item => item.SGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x22:
                                    num6 = objInvDoc.TaxSummary.Sum<PrintTaxWiseSummary>(item => item.IGSTAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;

                                case 0x1c:
                                    num6 = objInvDoc.TaxSummary.Sum<PrintTaxWiseSummary>(item => item.TotalAmount);
                                    str3 = BLCommon.AmountFormat(num6);
                                    break;
                            }
                        }
                        text = text + FormatPrintWidth(str3, num9, align);
                    }
                    printList.Add(text);
                    text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                    printList.Add(text);
                }
                // Footer lines are requested by distinct line number, as for the header, and are
                // printed after the tax summary.
                dataTable = new EAPrintInvoice().ReadFooterDesign(outputFile);
                if (dataTable.Rows.Count > 0)
                {
                    table2 = new DataView(dataTable).ToTable(true, new string[] { "Line" });
                    for (int num27 = 1; num27 <= table2.Rows.Count; num27++)
                    {
                        text = PrintFooterTextTag(objInvDoc.Header, dataTable, num27);
                        printList.Add(text);
                    }
                }
                // Two blank lines separate the packing slip from the invoice body on the same
                // output.
                if (flag3)
                {
                    printList.Add("");
                    printList.Add("");
                    dataTable = new EAPrintInvoice().ReadPackTitleDesign(outputFile);
                    // Without a packing title design, the whole packing slip is dropped, including
                    // its items and totals, even though the user answered yes.
                    if (dataTable.Rows.Count == 0)
                    {
                        flag3 = false;
                    }
                    if (flag3)
                    {
                        table2 = new DataView(dataTable).ToTable(true, new string[] { "Line" });
                        text = FormatPrintText("PACKING SLIP", 12, num, 1, false, false);
                        printList.Add(text);
                        for (int num28 = 1; num28 <= table2.Rows.Count; num28++)
                        {
                            // The packing title lines are laid out with the header tag routine, so
                            // they draw their values from the invoice header.
                            text = PrintHeaderTextTag(objInvDoc.Header, dataTable, num28);
                            printList.Add(text);
                        }
                        printList.Add("");
                    }
                    if (flag3 && objInvDoc.PackItems.Count > 0)
                    {
                        dataTable = new EAPrintInvoice().ReadPackItemDesign(outputFile);
                        text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                        printList.Add(text);
                        text = "";
                        int num29 = 0;
                        while (num29 < dataTable.Rows.Count)
                        {
                            str3 = BLCommon.UnboxString(dataTable.Rows[num29]["Text"]);
                            num9 = BLCommon.UnboxInteger(dataTable.Rows[num29]["Width"]);
                            align = BLCommon.UnboxByte(dataTable.Rows[num29]["Align"]);
                            str3 = FormatPrintWidth(str3, num9, align);
                            text = text + str3;
                            num29++;
                        }
                        printList.Add(text);
                        text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                        printList.Add(text);
                        if (dataTable.Rows.Count > 0)
                        {
                            for (int num30 = 0; num30 < objInvDoc.PackItems.Count; num30++)
                            {
                                text = "";
                                if (objInvDoc.PackItems[num30] != null)
                                {
                                    // Packing rows also increase num4. That has no effect on the
                                    // printed padding, which was computed earlier.
                                    num4++;
                                    for (int num31 = 0; num31 < dataTable.Rows.Count; num31++)
                                    {
                                        str3 = "";
                                        maxValue = BLCommon.UnboxInteger(dataTable.Rows[num31]["ColNo"]);
                                        num9 = BLCommon.UnboxInteger(dataTable.Rows[num31]["Width"]);
                                        align = BLCommon.UnboxByte(dataTable.Rows[num31]["Align"]);
                                        if (num9 <= 0)
                                        {
                                            continue;
                                        }
                                        switch (maxValue)
                                        {
                                            case 0:
                                                str3 = BLCommon.UnboxString(objInvDoc.PackItems[num30].SLNumber);
                                                break;

                                            case 1:
                                                str3 = BLCommon.UnboxString(objInvDoc.PackItems[num30].ItemCode);
                                                break;

                                            case 2:
                                                str3 = BLCommon.UnboxString(objInvDoc.PackItems[num30].ItemName);
                                                break;

                                            case 5:
                                                str3 = BLCommon.UnboxString(objInvDoc.PackItems[num30].UnitName);
                                                break;

                                            case 10:
                                                str3 = BLCommon.UnboxString(objInvDoc.PackItems[num30].Quantity);
                                                break;

                                            case 11:
                                                str3 = BLCommon.AmountFormat(objInvDoc.PackItems[num30].DiscQuantity);
                                                break;
                                        }
                                        text = text + FormatPrintWidth(str3, num9, align);
                                    }
                                    printList.Add(text);
                                }
                            }
                            text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                            printList.Add(text);
                        }
                    }
                    // The pack total row reuses the pack item design held in dataTable. Only
                    // quantity columns are summed, and "Total" goes under the item name.
                    if (flag3)
                    {
                        text = "";
                        int num32 = 0;
                        while (num32 < dataTable.Rows.Count)
                        {
                            str3 = "";
                            maxValue = BLCommon.UnboxInteger(dataTable.Rows[num32]["ColNo"]);
                            num9 = BLCommon.UnboxInteger(dataTable.Rows[num32]["Width"]);
                            align = BLCommon.UnboxByte(dataTable.Rows[num32]["Align"]);
                            if (num9 > 0)
                            {
                                switch (maxValue)
                                {
                                    case 2:
                                        str3 = "Total";
                                        break;

                                    case 10:
                                        num6 = objInvDoc.PackItems.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.Quantity);
                                        str3 = BLCommon.UnboxString(num6);
                                        break;

                                    case 11:
                                        num6 = objInvDoc.PackItems.Where<PrintInvoiceDetails>(item => item != null).Sum<PrintInvoiceDetails>(item => item.DiscQuantity);
                                        str3 = BLCommon.UnboxString(num6);
                                        break;
                                }
                                text = text + FormatPrintWidth(str3, num9, align);
                            }
                            num32++;
                        }
                        printList.Add(text);
                        text = FormatPrintText(new string('-', num), 12, num, 1, false, false);
                        printList.Add(text);
                    }
                }
                // Trailing blank lines feed the paper past the last printed line. A zero count
                // adds none.
                if (num2 != 0)
                {
                    for (int num33 = 1; num33 <= num2; num33++)
                    {
                        printList.Add("");
                    }
                }
                // The output always goes to Invoice.txt in the design folder. FileMode.Create
                // replaces any earlier invoice there.
                FileStream stream = new FileStream(batFile + @"\Invoice.txt", FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(stream);
                for (int num34 = 0; num34 < printList.Count; num34++)
                {
                    writer.WriteLine(printList[num34]);
                }
                // The writer is closed before preview or printing so the full text is flushed to
                // disk first.
                writer.Close();
                // Preview and printing are alternatives: a previewed invoice is not sent to the
                // printer by this call.
                if (objInvDoc.ShowPreview)
                {
                    ShowFilePreview(batFile + @"\Invoice.txt");
                }
                else
                {
                    batFile = batFile + @"\Invoice.txt";
                    PrintBatchFile(batFile);
                }
                // Success clears any earlier error state, so callers see only errors from this
                // run.
                objErr.Clear();
                flag = true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "PrintDOSInvoice", ex.Message);
                flag = false;
            }
            return flag;
        }
    }
}
