/*
 * Holds one barcode label settings record: printer, design and page layout values plus a
 * LabelMatrix table. Its read-only properties give a fixed caption, table name and key field,
 * which is SettingsNumber. EditMode is a plain flag that the caller sets, and nothing here acts on
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Inventory.BOL
{
    public class BOConfigBarCode
    {
        /// <summary>
        /// These three return fixed strings and have no setter, so every instance reports the same
        /// values.
        /// </summary>
        public string MasterCaption
        {
            get { return "CONFIGBARCODE"; }
        }

        public string MasterTableName
        {
            get { return "ConfigBarCode"; }
        }

        public string KeyField
        {
            get { return "SettingsNumber"; }
        }

        public bool EditMode { get; set; }

        public Int64 SettingsNumber { get; set; }

        public string SettingsName { get; set; }

        public byte SettingsStatus { get; set; }

        public string SettingsRemarks { get; set; }

        public byte PriceTypeNumber { get; set; }

        public byte PrinterTypeNumber { get; set; }

        public string DesignFileName { get; set; }
        
        public string PrinterName { get; set; }

        public byte PrintingModeNumber { get; set; }

        public byte PrintCodeNumber { get; set; }

        /// <summary>
        /// Count fields are bytes, so each one tops out at 255.
        /// </summary>
        public byte RowLabelCount{ get; set; }

        public string PrintTextDesign { get; set; }

        public int LabelPageHeight { get; set; }

        public int LabelPageWidth { get; set; }

        public byte LabelRowCount { get; set; }

        public byte PackedDate { get; set; }

        public byte DefaultDesign { get; set; }

        public byte LabelColumnCount { get; set; }

        /// <summary>
        /// Starts null because nothing here creates it, so a caller must assign a table before rows
        /// are read.
        /// </summary>
        public DataTable LabelMatrix { get; set; }
    }
}
