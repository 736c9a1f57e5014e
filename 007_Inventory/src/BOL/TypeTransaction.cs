using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Transaction types under the names the sales save and reconciliation use; each copies its
    /// TransTypeNumber from eTransTypes. The delivery sales that carry an advance are the delivery
    /// note and the sales order; the reconcile posting is the sales reconcile entry.
    /// </summary>
    public enum TypeTransaction : int
    {
        CashSales = eTransTypes.Sales,
        DeliveryNoteSales = eTransTypes.DeliveryChellan,
        DeliverySales = eTransTypes.DeliveryChellan,
        DeliverySchool = eTransTypes.SalesOrder,
        ReconcileAccounts = eTransTypes.ReconcileSales
    }
}
