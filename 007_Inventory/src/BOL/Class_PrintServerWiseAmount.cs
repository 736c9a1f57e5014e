/*
 * Shapes for a per-server printout of sales and returns. PrintServerWiseHead carries the company,
 * user, counter and the three totals. Each PrintServerWiseAmount pairs one sale with one return.
 */
namespace Inventory.BOL
{
    public class PrintServerWiseHead
    {
        public string CompanyName { get; set; }
        public string UserName { get; set; }
        public string CounterName { get; set; }
        public double SalesTotal { get; set; }
        public double ReturnTotal { get; set; }
        public double PayableTotal { get; set; }
    }
    public class PrintServerWiseAmount
    {
        public string ServerRemarks { get; set; }
        public string SalesSeries { get; set; }
        public string SalesNumber { get; set; }
        public double SalesAmount { get; set; }

        public string ReturnSeries { get; set; }
        public string ReturnNumber { get; set; }
        public double ReturnAmount { get; set; }

        /// <summary>
        /// Resets every field of the line to an empty string or zero so one instance can be
        /// refilled for the next line. Head totals are untouched.
        /// </summary>
        public void Clear()
        {
            ServerRemarks = "";
            SalesSeries = "";
            ReturnSeries = "";
            SalesNumber = "";
            ReturnNumber = "";
            SalesAmount = 0;
            ReturnAmount = 0;
        }
    }
}
