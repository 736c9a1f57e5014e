using Inventory.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Identifies an item, unit and batch together with their codes, for editing those codes.
    /// </summary>
    public class BOItemCodeMaster
    {
        /// <summary>
        /// Whether Edit Mode
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// Get or Set Item Number
        /// </summary>
        public long ItemNumber { get; set; }

        /// <summary>
        /// Get or Set Unit Number
        /// </summary>
        public int UnitNumber { get; set; }

        /// <summary>
        /// Get or Set Batch Number
        /// </summary>
        public long BatchNumber { get; set; }

        /// <summary>
        /// Get or Set Item Code to be Edited
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// Get or Set Unit Code to be Edited
        /// </summary>
        public string UnitCode { get; set; }

        /// <summary>
        /// The three codes sit alongside their numbers so one object describes the full item, unit
        /// and batch key.
        /// </summary>
        public string BatchCode { get; set; }

       
        

    }
}
