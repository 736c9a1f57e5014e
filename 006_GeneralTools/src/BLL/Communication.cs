using GeneralTools.BOL;

namespace GeneralTools.BLL
{
    /// <summary>
    /// message event based on message event type
    /// </summary>
    public enum eMessageEvents : byte { SaveInvoiceMember = 1, SaveInvoiceLedger = 2, SaveInvoiceOthers = 3, SaveOrderDelivery = 4,
        /// <summary>
        /// Values run from 1 to 8 with no zero member, so a default eMessageEvents of 0 matches no
        /// named event.
        /// </summary>
        ReconcileDelivery = 5, SaveMemberBooking = 6, CounterCollection = 7, SaveSalesInvoices = 8 }

    /// <summary>
    /// enum of available communication types
    /// </summary>
    public enum eCommunicateType : byte { eMail = 1, sMessage = 2, extDevice = 4, appWarning = 5, whatsApp = 6 }
}
