namespace Inventory.BOL
{
    /// <summary>
    /// Columns of the services grid of the sales entry (laid out by ServiceInvoice's
    /// eColTransService): the service name lookup and the service code the cursor starts on.
    /// </summary>
    public enum eColTransBasicService : int
    {
        ServiceNumber = ServiceInvoice.BOL.eColTransService.ServiceCode,
        ServiceName = ServiceInvoice.BOL.eColTransService.ServiceName
    }
}
