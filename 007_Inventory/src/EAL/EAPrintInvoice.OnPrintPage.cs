/*
 * Draws one page of an invoice during a System.Drawing.Printing page event, using layout tables
 * read from the design file named by strFileName and values taken from objInvDoc. Each section
 * follows the same steps for every design row: fill any tags in the text, get the font, width and
 * alignment from PrintLineFont, measure the text, and place it with PrintLineXPosition plus the
 * left margin. The state lives in PrintPageContext fields: the vertical cursor fltYPos, the
 * horizontal run fltXCur, and intNextItem, which carries the first unprinted item from one page
 * event to the next. PrintDocument raises the page event again while HasMorePages is set, so a
 * page break is an early return after intNextItem has been stored.
 */
#region NameSpaces

using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using BasicTools.BLL;
using GeneralTools.BLL;
using TransTools.BLL;
using Inventory.BOL;
using FileAccess.BLL;
using BasicTools.BOL;

using System.Data.SqlClient;

using GeneralTools.BOL;
using System.Data.OleDb;

using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        private sealed partial class PrintPageContext
        {
                /// <summary>
                /// Draws one page of the invoice in a fixed order: title, header, item column
                /// captions, item rows, column totals, expenses, then footer. Every section
                /// advances the shared vertical cursor fltYPos, so moving or removing a section
                /// shifts everything printed below it. Item rows that pass the bottom margin go on
                /// the next page, under the title, header and captions again; the totals, expenses
                /// and footer follow the last item.
                /// </summary>
                public void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
                {
                    // Every page event starts at the top margin. The cursor is a field, so without
                    // this reset a continuation page would start where the previous page ended.
                    fltYPos = intMarginTop;

                    #region Print Title

                    // The title design is read through a new EAPrintInvoice on every page event,
                    // so continuation pages repeat the title. An empty table skips the whole
                    // section, including its separator.
                    dtDesign = new EAPrintInvoice().ReadTitleDesign(strFileName);
                    if (dtDesign.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtDesign.Rows.Count; i++)
                        {
                            strDetails = BLCommon.UnboxString(dtDesign.Rows[i]["Text"], 250);

                            // Tags in the design text are filled from the company record before
                            // measuring, so the measured width is the width of the final text.
                            strDetails = PrintTitleTextTag(objInvDoc.Company, strDetails);

                            // PrintLineFont returns the font and also writes the cell width and
                            // alignment into intTextWidth and bytTextAlign through ref. Both must
                            // be used before the next design row overwrites them.
                            fontLine = PrintLineFont(dtDesign.Rows[i], ref intTextWidth, ref bytTextAlign);
                            sfLine = e.Graphics.MeasureString(strDetails, fontLine);
                            // The offset inside the cell comes from the cell width, the measured
                            // width truncated to int, and the alignment. Adding the left margin
                            // then turns it into a page coordinate.
                            fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                            fltXPos = fltXPos + intMarginLeft;


                            // Title rows ignore fltXCur. Each title row is its own line, drawn at
                            // the margin plus its alignment offset.
                            e.Graphics.DrawString(strDetails, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXPos, fltYPos);
                            // Each title row takes a fixed 30 units, whatever font the design
                            // chose.
                            fltYPos = fltYPos + 30;
                        }
                        // The separator runs from the left margin to intNetWidth, used as an
                        // absolute x coordinate. A 10-unit gap then comes before the header.
                        e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                        fltYPos = fltYPos + 10;
                    }
                    #endregion

                    #region Print Header

                    dtDesign = new EAPrintInvoice().ReadHeaderDesign(strFileName);
                    if (dtDesign.Rows.Count > 0)
                    {
                        // Only the number of distinct Line values is used. The loop then selects
                        // Line = 1, 2, … up to that count, so lines must be numbered from 1
                        // without gaps. With distinct values 1, 2 and 3, three rows print. A line
                        // numbered above the count is never selected.
                        vwLines = new DataView(dtDesign);
                        distValues = vwLines.ToTable(true, "Line");

                        for (int d = 1; d <= distValues.Rows.Count; d++)
                        {
                            fltXCur = 0;
                            // Cells on one line are laid out left to right in the order Select
                            // returns them. Each cell's alignment offset is computed within its
                            // own width and then shifted by the running fltXCur.
                            DataRow[] drowLines = dtDesign.Select("Line = " + d);
                            for (int j = 0; j < drowLines.Count(); j++)
                            {
                                strDetails = BLCommon.UnboxString(drowLines[j]["Text"], 250);

                                // Header tags are filled from objInvDoc.Header, not from the
                                // company record used by the title.
                                strDetails = PrintHeaderColumnTag(objInvDoc.Header, strDetails);

                                fontLine = PrintLineFont(drowLines[j], ref intTextWidth, ref bytTextAlign);
                                sfLine = e.Graphics.MeasureString(strDetails, fontLine);
                                fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                                fltXPos = fltXPos + intMarginLeft;

                                e.Graphics.DrawString(strDetails, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                                // Worked example: with cells 200 and 150 wide, the first is drawn
                                // at margin plus its offset and the second at 200 plus margin plus
                                // its own offset. fltXCur then holds 350.
                                fltXCur = fltXCur + intTextWidth;
                            }
                            // Each header line advances the cursor by a fixed 30 units, however
                            // many cells it holds.
                            fltYPos = fltYPos + 30;
                        }
                        // Backing up 5 and then advancing 5 puts the separator 5 units above the
                        // next section without changing the cursor's net position. After three
                        // header lines starting at y, the separator sits at y + 85 and the cursor
                        // ends at y + 90.
                        fltYPos = fltYPos - 5;
                        e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                        fltYPos = fltYPos + 5;
                    }
                    #endregion

                    #region Print Items

                    // These locals are shared by the captions, the item rows and the totals row
                    // below.
                    int intColNo = 0;
                    string strColumnText = "";

                    // The item design holds one row per column. Text gives the caption and ColNo
                    // picks the detail field. dtDesign keeps this table through the item rows and
                    // the totals block, which both reuse it, so it must not be replaced before the
                    // totals are drawn.
                    dtDesign = new EAPrintInvoice().ReadItemDesign(strFileName);
                    // An empty item design turns off the item rows through blnPrintInvoice. This
                    // method never sets it back to true, so it stays off for any later page event
                    // handled by the same context.
                    if (dtDesign.Rows.Count == 0) blnPrintInvoice = false;

                    if (dtDesign.Rows.Count > 0)
                    {
                        fltXCur = 0;
                        strColumnText = "";
                        for (int j = 0; j < dtDesign.Rows.Count; j++)
                        {
                            // Captions are drawn as stored in the design. No tag method is applied
                            // to them, unlike the title, header, expense and footer text.
                            strColumnText = BLCommon.UnboxString(dtDesign.Rows[j]["Text"], 250);

                            fontLine = PrintLineFont(dtDesign.Rows[j], ref intTextWidth, ref bytTextAlign);
                            // A column with zero width in the design is neither drawn nor allowed
                            // to advance fltXCur. This lets a design keep a column defined but
                            // hidden. The same check is repeated for the item rows and the totals
                            // so that all three stay aligned.
                            if (intTextWidth != 0)
                            {
                                sfLine = e.Graphics.MeasureString(strColumnText, fontLine);
                                fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                                fltXPos = fltXPos + intMarginLeft;

                                e.Graphics.DrawString(strColumnText, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                                fltXCur = fltXCur + intTextWidth;
                            }
                        }

                        // The captions take 25 units. A separator and a 10-unit gap follow before
                        // the first item row. Because this runs on every page event, continuation
                        // pages repeat the captions.
                        fltYPos = fltYPos + 25;
                        e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                        fltYPos = fltYPos + 10;
                    }
                    if (blnPrintInvoice == true)
                    {
                        // The loop starts at intNextItem, so a continuation page resumes at the
                        // first row that the previous page could not fit.
                        for (int j = intNextItem; j < objInvDoc.Details.Count; j++)
                        {
                            fltXCur = 0;
                            strDetails = "";
                            // A null entry is skipped without drawing, without moving the cursor
                            // and without counting in intItemPrint. The totals below skip null
                            // entries too.
                            if (objInvDoc.Details[j] != null)
                            {
                                // A row that would pass the bottom margin starts the next page; a
                                // page always takes at least one row.
                                if (j > intNextItem && fltYPos + 25 > intPageBottom)
                                {
                                    // Storing j before returning is what lets the next page event
                                    // resume at this row. The totals, expenses and footer are not
                                    // reached on this page. Worked example: with intPageBottom at
                                    // 1000 and fltYPos at 980, 980 + 25 = 1005 passes the bottom,
                                    // so row j moves to the next page.
                                    intNextItem = j;
                                    e.HasMorePages = true;
                                    return;
                                }
                                // intItemPrint counts the rows actually drawn. It is incremented
                                // only after the page-bottom check, so a deferred row is counted
                                // once, on the page that prints it.
                                intItemPrint++;
                                for (int i = 0; i < dtDesign.Rows.Count; i++)
                                {
                                    strColumnText = "";
                                    // ColNo selects which detail field fills the column. Numbers
                                    // without a case (8, 14, 15, 29–32, and any above 38) leave
                                    // strColumnText empty. The column is still measured and its
                                    // width still consumed, so the following columns keep their
                                    // positions.
                                    intColNo = BLCommon.UnboxInteger(dtDesign.Rows[i]["ColNo"]);
                                    // Text fields and Quantity pass through UnboxString. Prices,
                                    // discount quantity, rates and amounts pass through
                                    // AmountFormat.
                                    switch (intColNo)
                                    {
                                        case 0:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].SLNumber, 250);
                                            break;
                                        case 1:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemCode, 250);
                                            break;
                                        case 2:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemName, 250);
                                            break;
                                        case 3:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ItemRemarks, 250);
                                            break;
                                        case 4:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].BatchCode, 250);
                                            break;
                                        case 5:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].UnitName, 250);
                                            break;
                                        case 6:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].HSNCode, 250);
                                            break;
                                        case 7:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].ExpiryInfo, 250);
                                            break;
                                        case 9:
                                            strColumnText = BLCommon.AmountFormat(objInvDoc.Details[j].MaxRetailPrice);
                                            break;
                                        case 10:
                                            strColumnText = BLCommon.UnboxString(objInvDoc.Details[j].Quantity, 250);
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
                                        default: break;
                                    }
                                    // The font and width are read after the switch, from the same
                                    // design row i. Column i of every item row therefore lines up
                                    // with caption i.
                                    fontLine = PrintLineFont(dtDesign.Rows[i], ref intTextWidth, ref bytTextAlign);
                                    if (intTextWidth != 0)
                                    {
                                        sfLine = e.Graphics.MeasureString(strColumnText, fontLine);
                                        fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                                        fltXPos = fltXPos + intMarginLeft;

                                        e.Graphics.DrawString(strColumnText, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                                        fltXCur = fltXCur + intTextWidth;
                                    }
                                }
                                // Each item row takes a fixed 25 units, the same amount used in
                                // the page-bottom check. Any row that passes that check ends at or
                                // above intPageBottom. Only the first row on a page can go past
                                // it.
                                fltYPos = fltYPos + 25;
                            }
                        }
                        intNextItem = 0;      // a later run of the document starts again at the first item
                        strColumnText = "";
                        // intItemCount is reloaded from the sales print settings once the last
                        // item is drawn. Nothing in this method reads it.
                        intItemCount = BOTransSalesGroupHead.PrintSettingsSales.PrintItemCount;

                        // The separator under the last item row is drawn, then the cursor moves 5
                        // units down to the totals row.
                        e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                        fltYPos = fltYPos + 5;

                    }

                    {
                        // The totals row reuses the item design still held in dtDesign, so its
                        // cells line up with the captions and item rows. It is reached only on the
                        // page where the item loop finished. Its sums cover every non-null detail
                        // in the document, not only the rows on this page.
                        if (dtDesign.Rows.Count > 0)
                        {
                            fltXCur = 0;
                            strDetails = "";
                            for (int i = 0; i < dtDesign.Rows.Count; i++)
                            {
                                strColumnText = "";
                                // ColNo is read again for each design row. Only the numbered cases
                                // below get a value. Every other column prints an empty cell but
                                // still takes its width.
                                intColNo = BLCommon.UnboxInteger(dtDesign.Rows[i]["ColNo"]);

                                switch (intColNo)
                                {
                                    // Column 2 holds the label "Total" instead of a sum, placing
                                    // it under the item-name column.
                                    case 2:
                                        strColumnText = "Total";
                                        break;
                                    case 10:
                                        // Worked example: quantities 2 and 3 plus a null entry
                                        // give a total of 5. The two quantity totals pass through
                                        // UnboxString, while the amount totals pass through
                                        // AmountFormat.
                                        dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.Quantity);
                                        strColumnText = BLCommon.UnboxString(dblColumnTotal, 250);
                                        break;
                                    case 11:
                                        dblColumnTotal = objInvDoc.Details.Where(item => item != null).Sum(item => item.DiscQuantity);
                                        strColumnText = BLCommon.UnboxString(dblColumnTotal, 250);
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

                                    default: break;
                                }
                                // Here too, a zero width skips the cell without advancing fltXCur,
                                // so the totals keep the same column positions as the captions and
                                // item rows.
                                fontLine = PrintLineFont(dtDesign.Rows[i], ref intTextWidth, ref bytTextAlign);
                                if (intTextWidth != 0)
                                {
                                    sfLine = e.Graphics.MeasureString(strColumnText, fontLine);
                                    fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                                    fltXPos = fltXPos + intMarginLeft;

                                    e.Graphics.DrawString(strColumnText, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                                    fltXCur = fltXCur + intTextWidth;
                                }
                            }

                            // The totals row takes 25 units, then a separator and 5 units before
                            // the expenses.
                            fltYPos = fltYPos + 25;
                            e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                            fltYPos = fltYPos + 5;
                        }
                    }



                    #endregion

                    #region Print Expense
                    // Expense text is laid out by Line and cell in the same way as the header.
                    // Lines must run from 1 to the count of distinct Line values. Tags are filled
                    // from objInvDoc.Header.
                    dtDesign = new EAPrintInvoice().ReadExpenseDesign(strFileName);
                    if (dtDesign.Rows.Count > 0)
                    {
                        vwLines = new DataView(dtDesign);
                        distValues = vwLines.ToTable(true, "Line");
                        for (int d = 1; d <= distValues.Rows.Count; d++)
                        {
                            fltXCur = 0;
                            DataRow[] drowLines = dtDesign.Select("Line = " + d);
                            for (int j = 0; j < drowLines.Count(); j++)
                            {
                                // On the last expense line, a single separator is drawn before
                                // the first cell only, moving fltYPos down by 5 units so that
                                // all cells of that line share one row.
                                if (d == distValues.Rows.Count && j == 0)
                                {
                                    e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                                    fltYPos = fltYPos + 5;
                                }
                                strDetails = BLCommon.UnboxString(drowLines[j]["Text"], 250);

                                // Expense tags are filled by PrintExpenseColumnTag, separately
                                // from the header's tag method, even though both read
                                // objInvDoc.Header.
                                strDetails = PrintExpenseColumnTag(objInvDoc.Header, strDetails);
                                fontLine = PrintLineFont(drowLines[j], ref intTextWidth, ref bytTextAlign);
                                sfLine = e.Graphics.MeasureString(strDetails, fontLine);
                                fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                                fltXPos = fltXPos + intMarginLeft;

                                e.Graphics.DrawString(strDetails, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                                fltXCur = fltXCur + intTextWidth;
                            }
                            fltYPos = fltYPos + 25;
                        }
                        e.Graphics.DrawLine(penLine, (float)intMarginLeft, fltYPos, (float)intNetWidth, fltYPos);
                        fltYPos = fltYPos + 5;
                    }
                    #endregion

                    #region Print Footer
                    // No row-count guard is needed: an empty footer design gives a distinct-line
                    // count of zero and the loop below does nothing. The footer is not checked
                    // against intPageBottom, unlike the item rows.
                    dtDesign = new EAPrintInvoice().ReadFooterDesign(strFileName);

                    vwLines = new DataView(dtDesign);
                    // The footer uses the same rule as the header and expenses: lines are selected
                    // as 1 to the count of distinct Line values, and each line's cells run left to
                    // right from fltXCur = 0.
                    distValues = vwLines.ToTable(true, "Line");
                    for (int d = 1; d <= distValues.Rows.Count; d++)
                    {
                        fltXCur = 0;
                        DataRow[] drowLines = dtDesign.Select("Line = " + d);
                        for (int j = 0; j < drowLines.Count(); j++)
                        {
                            strDetails = BLCommon.UnboxString(drowLines[j]["Text"], 250);

                            // Footer tags are filled from objInvDoc.Header through the footer's
                            // own tag method.
                            strDetails = PrintFooterColumnTag(objInvDoc.Header, strDetails);

                            fontLine = PrintLineFont(drowLines[j], ref intTextWidth, ref bytTextAlign);
                            sfLine = e.Graphics.MeasureString(strDetails, fontLine);
                            fltXPos = PrintLineXPosition(intTextWidth, (int)sfLine.Width, bytTextAlign);
                            fltXPos = fltXPos + intMarginLeft;

                            e.Graphics.DrawString(strDetails, fontLine, new System.Drawing.SolidBrush(Color.Black), fltXCur + fltXPos, fltYPos);
                            fltXCur = fltXCur + intTextWidth;
                        }
                        // Each footer line takes 25 units. No separator follows the last footer
                        // line, and the page ends after it.
                        fltYPos = fltYPos + 25;
                    }


                    #endregion
                }
        }
    }
}
