/*
 * Holds process-wide online settings as static properties. These are the server, database and
 * login for the online database, the switches and login for GSP services, and the eInvoice and
 * eWayBill server addresses. EnableGSPServices is an int, while the other four enable switches are
 * bools.
 */
namespace Inventory.BOL
{
    public class BOServerOnline
    {
        public static string OnlineServer { get; set; }
        public static string OnlineDatabase { get; set; }
        public static string OnlineUserName { get; set; }
        public static string OnlinePassword { get; set; }

        public static int EnableGSPServices { get; set; }
        public static bool EnableGSPOnline { get; set; }
        public static bool EnableIRNOnline { get; set; }
        public static bool EnableEWBOnline { get; set; }
        public static bool EnableGSTSearch { get; set; }
        public static string GSPUserName { get; set; }
        public static string GSPPassword { get; set; }

        public static string eInvoiceServer { get; set; }
        public static string eWayBillServer { get; set; }

    }
}
