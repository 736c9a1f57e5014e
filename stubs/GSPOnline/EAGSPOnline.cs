// Stand-in for the GST Suvidha Provider online service (GST number search, e-invoice IRN and
// e-way bill generation on the GST portal), which this machine cannot reach. It keeps the
// credentials and document format the callers set, answers a GST search with an invalid
// registration (Validity false, the form keeps what was typed) and reports the company as not
// registered with the provider, so no IRN or e-way bill is generated.
using GeneralTools.BOL;

namespace Inventory.EAL
{
    public static class EAGSPOnline
    {
        public static string GSPUserName { get; set; }
        public static string GSPPassword { get; set; }
        public static BODocFormat InvoiceFormat { get; set; }

        /// <summary>True when the company holds an account with the provider; none here.</summary>
        public static bool ValidCustomer
        {
            get { return false; }
        }

        public static BOGSTRegInfo SearchGSTDetails(string strGSTNumber)
        {
            return new BOGSTRegInfo() { Validity = false, GSTNumber = strGSTNumber };
        }

        public static bool GenerateEInvoice(int intTypeNumber, long lngHeadNumber)
        {
            return false;
        }

        public static bool GenerateEWayBill(int intTypeNumber, long lngHeadNumber)
        {
            return false;
        }
    }
}
