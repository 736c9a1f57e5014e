using System;
using BasicTools.BLL;
using BasicTools.DAL;
using System.Windows.Forms;
using System.ComponentModel;
using GeneralTools.BLL;
using Inventory.BLL;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransBasic, IWinChildTransaction
    {

        private void lblWebSite_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                tTipInventory.ToolTipTitle = "PIN Distance";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LBL MouseHover", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
