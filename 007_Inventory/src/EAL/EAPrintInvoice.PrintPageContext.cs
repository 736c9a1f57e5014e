using System.Data;
using System.Drawing;

namespace Inventory.EAL
{
    public partial class EAPrintInvoice
    {
        /// <summary>
        /// What one print run of an invoice design carries from page to page: the document, the
        /// design file and the running position and totals, as PrintWindowsDirect sets them up
        /// before it hands PrintPage on to OnPrintPage.
        /// </summary>
        private sealed partial class PrintPageContext
        {
            public Inventory.BOL.InvoiceDocument objInvDoc;
            public string strFileName = "";
            public string strDetails = "";

            public DataTable dtDesign = new DataTable();
            public DataTable distValues = new DataTable();
            public DataView vwLines;

            public Font fontLine;
            public SizeF sfLine;
            public Pen penLine;

            public float fltXPos;
            public float fltYPos;
            public float fltXCur;
            public int intTextWidth;
            public byte bytTextAlign;
            public int intMarginLeft;
            public int intNetWidth;
            public int intMarginTop;
            public int intPageBottom;
            public int intNextItem;

            public double dblColumnTotal;
            public bool blnPrintInvoice = true;
            public int intItemPrint;
            public int intItemCount;
        }
    }
}
