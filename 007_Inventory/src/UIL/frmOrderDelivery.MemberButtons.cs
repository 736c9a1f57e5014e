/*
 * Click handlers for the member buttons on the order delivery form. Each one calls the form's
 * member search or creation routine and shows any exception in an error message box, so a failure
 * does not escape the event handler.
 */
using System;
using System.Windows.Forms;
using BasicTools;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools;
using TransTools.DAL;
using TransTools.BLL;
using Inventory.DAL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        private void btnSearchMember_Click(object sender, EventArgs e)
        {
            try
            {
                SearchMember();
            }
            catch (System.Exception ex)
            {
                // The caption is the same for both buttons; only the exception message tells the
                // failures apart.
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreateMember_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMember();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
