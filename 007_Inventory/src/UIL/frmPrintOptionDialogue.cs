/*
 * Shows a modal choice of print design for one transaction type and series. The caller sets
 * TransTypeNumber, SeriesNumber and PrintCopies before the form loads. The Load handler then fills
 * the design list from BLConfigOptionsPrinting and the copies box. OK looks up the full design by
 * its number into PrintOptions and closes with DialogResult.OK. An error in either step is shown
 * in a message box, and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmPrintOptionDialogue
     * Description		: Lets the user pick one of the active print designs (ConfigOptionsPrinting)
     *                    of the transaction type and series before printing; on OK PrintOptions
     *                    holds the chosen design.
     */
    public partial class frmPrintOptionDialogue : Form
    {
        /// <summary>
        /// Read only at load, where a value of 0 is raised to 1 in the copies box.
        /// </summary>
        public byte PrintCopies { get; set; }
        public int SeriesNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public BOConfigOptionsPrinting PrintOptions { get; set; }

        public frmPrintOptionDialogue()
        {
            InitializeComponent();
        }

        private void frmPrintOptionDialogue_Load(object sender, EventArgs e)
        {
            try
            {
                cboPrintDesign.DisplayMember = "NameColumn";
                cboPrintDesign.ValueMember = "NumberColumn";
                // DisplayMember and ValueMember are set before DataSource, so the list binds to
                // the named columns as soon as the data arrives.
                cboPrintDesign.DataSource = new BLConfigOptionsPrinting().SearchDetails(TransTypeNumber, SeriesNumber, 1);
                // Math.Max keeps the shown copies at 1 or more; for example, PrintCopies 0 shows 1
                // and PrintCopies 3 shows 3.
                nudCopies.Value = Math.Max(1, (int)PrintCopies);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A selected value that unboxes to 0 counts as no design chosen, so the dialog
                // stays open and PrintOptions is left unchanged.
                if (BLCommon.UnboxInteger(cboPrintDesign.SelectedValue) == 0)
                {
                    MessageBox.Show("Please select a print design", "Print Options", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                PrintOptions = new BLConfigOptionsPrinting().FindDetails(BLCommon.UnboxInteger(cboPrintDesign.SelectedValue));
                // DialogResult is set before Close so that a ShowDialog caller sees OK, and
                // PrintOptions is only filled on that path.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
