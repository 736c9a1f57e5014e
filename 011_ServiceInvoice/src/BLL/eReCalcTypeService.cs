/*
 * Two recalculation kinds, series type and inter-state, valued 1 and 2.
 */
namespace ServiceInvoice.BLL
{
    public enum eReCalcTypeService
    {
        SeriesType = 1,
        InterState = 2,
    }
}
