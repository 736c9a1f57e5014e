/*
 * Byte-backed keys 1 to 11 naming online server, GSP, ASP, e-invoice and e-way bill settings in
 * declaration order.
 */
namespace Inventory.BOL
{

    public enum eDataOnline : byte
    {
        OnlineServer = 1, OnlineDatabase, OnlineUser, OnlinePassword, 
        EnableGSPServices , GSPUserName, GSPPassword,
        ASPUserName, ASPPassword,
        eInvoiceServer , eWayBillServer
    }

  
}
