/*
 * Holds a report's number, name, start and stop dates, and number-name pairs for its type and key,
 * with no logic.
 */
using System;

namespace TransTools.BOL
{
    public class BOReportDate
    {
        public int ReportNumber { get; set; }
        public String ReportName { get; set; }
        public DateTime ReportStartDate { get; set; }
        public DateTime ReportStopDate { get; set; }
        public int ReportTypeNumber { get; set; }
        public String ReportTypeName { get; set; }
        /// <summary>
        /// A long, unlike the int report and type numbers.
        /// </summary>
        public long ReportKeyNumber { get; set; }
        public String ReportKeyName { get; set; }
    }
    }
