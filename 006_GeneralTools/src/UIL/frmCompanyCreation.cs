using System;
using System.Windows.Forms;
using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.EAL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates a company; the new company becomes the working company.
    /// </summary>
    public partial class frmCompanyCreation : Form
    {
        public frmCompanyCreation()
        {
            InitializeComponent();
        }

        private void frmCompanyCreation_Load(object sender, EventArgs e)
        {
            txtCompanyName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOConfigCompany boMain = new BOConfigCompany();
            BLConfigCompany blCompany = new BLConfigCompany();
            try
            {
                boMain.Name = txtCompanyName.Text.Trim();
                boMain.CompanyAddress = txtAddress.Text.Trim();
                boMain.CompanyPlace = txtPlace.Text.Trim();
                boMain.CompanyPhone = txtPhone.Text.Trim();
                boMain.CompanyEMail = txtEMail.Text.Trim();
                boMain.ComGSTNumber = txtGSTNumber.Text.Trim();
                boMain.CompanyRemarks = txtRemarks.Text.Trim();
                boMain.LicExpiryDate = "";
                if (blCompany.SaveDetails(boMain))
                {
                    EAGeneralTools.ReadCompanyDetails(boMain.Number);
                    MessageBox.Show("Company '" + boMain.Name + "' created", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show(BLConfigCompany.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
