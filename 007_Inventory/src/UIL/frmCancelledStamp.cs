using System;
using System.Windows.Forms;

namespace Inventory.UIL
{
    /* Form Name		: frmCancelledStamp
     * Description		: Stamp window shown over a transaction that stands cancelled; StampCode 1
     *                    reads "CANCELLED", 2 "CANCELLED IN e-INVOICE WEBSITE" (an IRN exists).
     */
    public partial class frmCancelledStamp : Form
    {
        public byte StampCode { get; set; } = 1;

        public frmCancelledStamp()
        {
            InitializeComponent();
        }

        private void frmCancelledStamp_Load(object sender, EventArgs e)
        {
            try
            {
                lblStamp.Text = (StampCode == 2) ? "CANCELLED IN e-INVOICE WEBSITE" : "CANCELLED";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancelled Stamp", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
