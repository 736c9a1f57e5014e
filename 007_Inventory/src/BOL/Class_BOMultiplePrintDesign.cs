/*
 * Settings objects for printing. BOConfigMultiplePrintDesign links a transaction type to two
 * BOConfigOptionsPrinting records, a member copy and a dealer copy, plus text-message choices.
 * BOPrintJoints holds five on/off switches. BODOSPrintValues holds whole-number page size, line
 * skips and margins.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using System.Windows.Forms;

namespace Inventory.BOL
{
    public class BOConfigMultiplePrintDesign : MasterTools.BOL.BOMasterBasic
    {
        public int TransTypeNumber { get; set; }

        public bool PrintMemberCopy { get; set; }
        public bool PrintDealerCopy { get; set; }
        public bool SendTextMessage { get; set; }
        public int MessageTemplate { get; set; }

        /// <summary>
        /// Neither option object is created by this class, so both stay null until a caller assigns
        /// them.
        /// </summary>
        public BOConfigOptionsPrinting PrintOptionMember { get; set; }
        public BOConfigOptionsPrinting PrintOptionDealer { get; set; }
    }
    public class BOPrintJoints
    {
        public bool HeadArea { get; set; }
        public bool HeadSalesman { get; set; }
        public bool ItemLedger { get; set; }
        public bool BrandGroup { get; set; }
        public bool ItemManufacture { get; set; }
    }

    public class BODOSPrintValues
    {
        public bool SetValue { get; set; }

        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public int SkipLines { get; set; }
        public int ReverseLines { get; set; }

        public int MarginTop { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginBottom { get; set; }
    }
}
