/*
 * Declares the delegate signatures used as callbacks for stock value calculations, owner-drawn
 * grid cells, transaction listings returned as DataTables, and report-source display.
 */
using System.Data;

namespace TransTools.BLL
{
    public delegate double CalculateClosingStock(TransTools.BOL.BOReportBasic boSearch);
    public delegate double CalculateOpeningStockValue();
    public delegate void CellOwnerDrawEventHandler(object sender, TransTools.BLL.DGVCellDrawingEventArgs e);
    public delegate DataTable ImportTransListing(TransTools.BOL.BOTransSearch boSearch);
    public delegate void ShowReportSource(TransTools.BOL.BOReportSource boSource);
    public delegate DataTable ShowTransListing(TransTools.BOL.BOTransSearch boSearch);
}
