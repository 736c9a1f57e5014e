/*
 * Lets the user choose which copies of a transaction to print, a design for each copy, and whether
 * to send a text message. The caller sets TransTypeNumber and may pass earlier choices in
 * PrintOptions. Load fills both design lists for that transaction type and restores the check
 * boxes. OK writes the choices back into PrintOptions and closes the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmPrintMultipleDesign
     * Description		: Asks which copies of a transaction to print (member copy, dealer copy), the
     *                    print design of each, and whether a text message goes out; on OK the choices
     *                    are written into PrintOptions.
     */
    public partial class frmPrintMultipleDesign : Form
    {
        public int TransTypeNumber { get; set; }
        public BOConfigMultiplePrintDesign PrintOptions { get; set; }

        public frmPrintMultipleDesign()
        {
            InitializeComponent();
        }

        private void frmPrintMultipleDesign_Load(object sender, EventArgs e)
        {
            BLConfigOptionsPrinting blPrint = new BLConfigOptionsPrinting();
            try
            {
                cboMemberDesign.DisplayMember = "NameColumn";
                cboMemberDesign.ValueMember = "NumberColumn";
                // Each list gets its own table from a separate call, so choosing a design in one
                // list does not move the other.
                cboMemberDesign.DataSource = blPrint.SearchDetails(TransTypeNumber, 0, 1);
                cboDealerDesign.DisplayMember = "NameColumn";
                cboDealerDesign.ValueMember = "NumberColumn";
                cboDealerDesign.DataSource = blPrint.SearchDetails(TransTypeNumber, 0, 1);
                // Only the check boxes are restored from the earlier choices.
                if (PrintOptions != null)
                {
                    chkMemberCopy.Checked = PrintOptions.PrintMemberCopy;
                    chkDealerCopy.Checked = PrintOptions.PrintDealerCopy;
                    chkSendMessage.Checked = PrintOptions.SendTextMessage;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BLConfigOptionsPrinting blPrint = new BLConfigOptionsPrinting();
            try
            {
                // A checked copy needs a design whose number is not 0; an unchecked copy is not
                // tested.
                if ((chkMemberCopy.Checked && BLCommon.UnboxInteger(cboMemberDesign.SelectedValue) == 0) ||
                    (chkDealerCopy.Checked && BLCommon.UnboxInteger(cboDealerDesign.SelectedValue) == 0))
                {
                    MessageBox.Show("Please select a print design for each copy", "Print Design", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (PrintOptions == null)
                {
                    // Created here when the caller passed none, so the caller reads the result
                    // from this property.
                    PrintOptions = new BOConfigMultiplePrintDesign();
                }
                PrintOptions.TransTypeNumber = TransTypeNumber;
                PrintOptions.PrintMemberCopy = chkMemberCopy.Checked;
                PrintOptions.PrintDealerCopy = chkDealerCopy.Checked;
                PrintOptions.SendTextMessage = chkSendMessage.Checked;
                // Designs are looked up only for checked copies; an unchecked copy keeps whatever
                // option PrintOptions already held.
                if (chkMemberCopy.Checked)
                {
                    PrintOptions.PrintOptionMember = blPrint.FindDetails(BLCommon.UnboxInteger(cboMemberDesign.SelectedValue));
                }
                if (chkDealerCopy.Checked)
                {
                    PrintOptions.PrintOptionDealer = blPrint.FindDetails(BLCommon.UnboxInteger(cboDealerDesign.SelectedValue));
                }
                // Cancel closes with DialogResult.Cancel through its button's own setting, so OK
                // is returned only from here.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
