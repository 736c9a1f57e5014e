/*
 * Print model for a stock transaction. PrintStockEntry bundles company information, a
 * PrintStockHead and a list of PrintStockItems rows with preview and report path settings.
 * Company, Header and Details are public fields created with the entry, so a new entry has them
 * ready to fill, while the three properties start at false or null.
 */
using System;
using System.Collections.Generic;

namespace Inventory.BOL
{
    public class PrintStockEntry
    {
        /// <summary>
        /// Fields, not properties, so any caller can replace them or set them to null directly.
        /// </summary>
        public TransTools.BOL.PrintCompanyInfo Company = new TransTools.BOL.PrintCompanyInfo();
        public PrintStockHead Header = new PrintStockHead();
        public List<PrintStockItems> Details = new List<PrintStockItems>();

        public bool ShowPreview { get; set; }
        public string ReportFilePath { get; set; }
        public string PrintReportName { get; set; }
    }
    public class PrintStockHead
    {
        public string TransCaption { get; set; }
        public string TransSeries { get; set; }
        public string TransNumber { get; set; }
        public DateTime TransDate { get; set; }

        public string TransRemarks { get; set; }
        public double TransAmount { get; set; }
        public string CustomerName { get; set; }
        public string UserName { get; set; }
        public string CounterName { get; set; }
    }
    /// <summary>
    /// Each row stores rates beside amounts, such as GSTRate and GSTAmount. No member derives one
    /// from the other, so the code filling a row must keep them consistent.
    /// </summary>
    public class PrintStockItems
    {
        public int SLNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string UnitName { get; set; }

        public double Quantity { get; set; }
        public double UnitPrice { get; set; }
        public double MaxRetailPrice { get; set; }

        public double GrossAmount { get; set; }

        public double DiscRate { get; set; }
        public double DiscAmount { get; set; }
        public double NetAmount { get; set; }

        public double GSTRate { get; set; }
        public double GSTAmount { get; set; }

        public double CessRate { get; set; }
        public double CessAmount { get; set; }
        public double AddCessRate { get; set; }
        public double AddCessAmount { get; set; }

        public double TotalAmount { get; set; }
        public string BatchCode { get; set; }

        public string ExpiryInfo { get; set; }
        public string ItemRemarks { get; set; }
        public string Description { get; set; }
        public string ItemCategory { get; set; }

        public double ItemSalesPrice { get; set; }
        public double ItemCostAmount { get; set; }
    }
}
