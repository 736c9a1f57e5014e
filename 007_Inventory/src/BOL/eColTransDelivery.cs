/*
 * Delivery grid service columns: ServiceRate is index 40, and ServiceAmount follows at 41.
 */
namespace Inventory.BOL
{
    public enum eColTransDelivery : int
    {
        ServiceRate = 40, ServiceAmount
    }
}
