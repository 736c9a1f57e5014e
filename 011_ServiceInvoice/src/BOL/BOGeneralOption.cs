/*
 * Holds option values as static properties, so one copy is shared by all code in the process.
 * TaxCalculation and TaxCaption are read-only and always return the same constants; every other
 * option starts at zero or null until something assigns it.
 */
using System;

using BasicTools.BOL;

namespace ServiceInvoice.BOL
{
    public class BOGeneralOption
    {
        public static Byte TaxCalculation { get { return 1; } }
        public static string TaxCaption { get { return "GST"; } }
        public static Byte LetterCaseService { get; set; }
        public static Byte LetterCaseOthers { get; set; }
        /// <summary>
        /// An unset rate reads as 0.0.
        /// </summary>
        public static double PrintServiceRate { get; set; }
        public static double ScanServiceRate { get; set; }
        public static double PhotoServiceRate { get; set; }
        public static Byte DefaultSeries { get; set; }
        public static Byte DefaultQuanty { get; set; }
        public static Byte DefaultACType { get; set; }
        public static Byte DefaultPRType { get; set; }
        public static int DefaultImport { get; set; }
        public static int RoundOffLimit { get; set; }
        public static Byte RoundOffMethod { get; set; }
        public static string WindowColour { get; set; }
    }
}
