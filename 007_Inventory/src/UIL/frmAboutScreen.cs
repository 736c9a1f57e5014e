/*
 * Shows an About box that lists the product name and version, then the software company's name,
 * phones and web site, all read from static configuration properties. The layout is built in code
 * here rather than in a separate designer file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GeneralTools.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmAboutScreen
     * Description		: Help - About: the product, its version and the software company set at start-up
     *                    (EAGeneralTools.ProductInitialization).
     */
    public partial class frmAboutScreen : Form
    {
        private Label lblProduct;
        private Label lblCompany;
        private Button btnClose;

        public frmAboutScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblCompany = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(330, 45);
            this.lblCompany.Location = new Point(12, 60);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(330, 60);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(267, 125);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "&Close";
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(354, 160);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutScreen";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new EventHandler(this.frmAboutScreen_Load);
            this.ResumeLayout(false);
        }

        private void frmAboutScreen_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the configuration fails, the labels stay blank and the error is
                // shown.
                lblProduct.Text = BOConfigProduct.ProductName + Environment.NewLine + "Version " + BOConfigProduct.ProductVersion;
                lblCompany.Text = BOSoftwareCompany.CompanyName + Environment.NewLine + BOSoftwareCompany.CompanyPhones
                                  + Environment.NewLine + BOSoftwareCompany.CompanyWebSite;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
