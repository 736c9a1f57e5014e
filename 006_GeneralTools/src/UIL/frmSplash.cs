/*
 * Fills the splash labels once, on Load, from the product configuration, and falls back to the
 * assembly's own product name and version when the configured ones are null or empty.
 */
using System;
using System.Windows.Forms;
using GeneralTools.BOL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Start-up window: product, version and software company, with the configuration progress.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            try
            {
                lblProduct.Text = string.IsNullOrEmpty(BOConfigProduct.ProductName) ? Application.ProductName : BOConfigProduct.ProductName;
                lblVersion.Text = "Version " + (string.IsNullOrEmpty(BOConfigProduct.ProductVersion) ? Application.ProductVersion : BOConfigProduct.ProductVersion);
                lblCompany.Text = BOSoftwareCompany.CompanyName;
            }
            catch (Exception ex)
            {
                // A failure while reading the configuration is only reported, and the splash stays
                // open showing whatever labels were set before the exception.
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
