using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Asks before printing for the printer, the printing mode, the design file, the number of
    /// copies and the items a page, seeded from the properties; Print closes with DialogResult.OK
    /// and the properties hold the values chosen, Cancel leaves them as they were.
    /// </summary>
    public partial class frmPrintDialogue : Form
    {
        public string PrinterName { get; set; }
        public byte PrintingMode { get; set; }
        public string PrintFileName { get; set; }
        public byte PrintCopies { get; set; }
        public byte PrintItemCount { get; set; }

        public frmPrintDialogue()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmPrintDialogue_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (string strPrinter in PrinterSettings.InstalledPrinters)
                {
                    cboPrinterName.Items.Add(strPrinter);
                }
                cboPrinterName.Text = PrinterName;
                cboPrintingMode.DisplayMember = "NameColumn";
                cboPrintingMode.ValueMember = "NumberColumn";
                cboPrintingMode.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(ePrintMode));
                cboPrintingMode.SelectedValue = PrintingMode;
                txtPrintFileName.Text = PrintFileName;
                nudPrintCopies.Value = PrintCopies;
                nudPrintItemCount.Value = PrintItemCount;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrinterName = cboPrinterName.Text.Trim();
                // A mode the list does not hold (none selected) stays as it was given.
                if (cboPrintingMode.SelectedValue != null)
                {
                    PrintingMode = BLCommon.UnboxByte(cboPrintingMode.SelectedValue);
                }
                PrintFileName = txtPrintFileName.Text.Trim();
                PrintCopies = (byte)nudPrintCopies.Value;
                PrintItemCount = (byte)nudPrintItemCount.Value;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
