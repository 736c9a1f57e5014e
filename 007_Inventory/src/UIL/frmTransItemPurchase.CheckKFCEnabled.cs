using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.UIL
{
    public partial class frmTransItemPurchase
    {
        /// <summary>
        /// Sets blnKFCDateOut from the invoice date against the KFC withdrawal date (0: none) and
        /// recomputes TransKFCEnabled from the inter-state, GST and date flags, as the sales and
        /// order delivery screens do.
        /// </summary>
        private void CheckKFCEnabled()
        {
            long lngTransDate = 0;
            try
            {
                lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                blnKFCDateOut = !(BOGeneralOption.KFCWithdrawed == 0 || lngTransDate < BOGeneralOption.KFCWithdrawed);
                TransKFCEnabled = (!blnInterState && !blnGSTEntered && !blnKFCDateOut);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CheckKFCEnabled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
