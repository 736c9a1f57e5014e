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
    public enum eCommunicateType : byte { eMail = 0x01, sMessage = 0x02, extDevice = 0x04, appWarning = 0x05, whatsApp = 0x06 }
}
