using System;

namespace TransTools.BLL
{
    /// <summary>
    /// Event data of the CellOwnerDrawEventHandler delegate, raised when a report grid draws one of
    /// its cells itself.
    /// </summary>
    public class DGVCellDrawingEventArgs : EventArgs
    {
    }
}
