/*
 * Defines byte-backed account-type and price-type enums and a key set for invoice printing
 * settings. Every account-type enum is a subset of eAccTypeMain with the same numbers, so a byte
 * converted between them keeps its meaning.
 */
using System.Resources;

namespace TransTools.BOL
{
    public enum eAccType : byte { Cash = 1, Credit = 2, Card = 3 }
    /// <summary>
    /// Card keeps the value 3 rather than being renumbered to 2.
    /// </summary>
    public enum eAccTypeCashCard : byte { Cash = 1, Card = 3}
    public enum eAccTypeCashCredit : byte { Cash = 1, Credit = 2 }
    public enum eAccTypeFin : byte { Cash = 1, Credit = 2, Card = 3, Finance = 5 }
    public enum eAccTypeMain : byte { Cash = 1, Credit = 2, Card = 3, Counter = 4, Finance = 5 }
    public enum ePrice_Type : byte { P_Price = 1, P_Cost = 2, MR_Price = 3, S_Price_1 = 4, S_Price_2 = 5, S_Price_3 = 6, S_Price_4 = 7, MO_Price = 8 }

    public enum eInvPrinting
    {        
        PrinterName = 1,
        PrintingMode = 2,
        PrintFileName = 3,
        PrintItemCount = 4,
        PrintShowPreview = 5,
        PrintSeriesWise = 6,

        PrintHeaderText = 7,
        PrintCaptionText = 8,
        PrintFooterText = 9,
        
        PrintCopies = 10,

        DynamicPaperSize = 11,
        DefaultPaperSize = 12,
        DynamicHeightItem = 13,
        DynamicHeightTax = 14,

        ShowPrintDialog = 15,

        FormatPrintPrefix = 16,
        FormatPrintDigits = 17,
        FormatPrintPostfix = 18,

        /// <summary>
        /// Numbering jumps from 18 to 26, so values 19 through 25 match no member.
        /// </summary>
        DOSSkipLines = 26,
        DOSReverseLines = 27,
        DOSPageWidth = 28,

    }
}
