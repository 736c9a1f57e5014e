/*
 * Lets the user enter a company's details and save them through BLConfigCompany, either as a new
 * company or over one picked in the top combo. boMain holds the record being worked on. It starts
 * empty, which means create, and is replaced by the found record when a company is picked. On save
 * it is filled from the text boxes. After a successful save, company details are reloaded through
 * EAGeneralTools and the form closes. On failure the business layer's error message is shown and
 * the form stays open.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.EAL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Creates a company, or edits one found in the company list; a new company becomes the
    /// working company, and the working company's details are read again after an edit.
    /// </summary>
    public partial class frmCompanyCreation : Form
    {
        /// <summary>
        /// EditMode on this object decides between create and update, which message is shown and
        /// which company number is reloaded.
        /// </summary>
        private BOConfigCompany boMain = new BOConfigCompany();

        public frmCompanyCreation()
        {
            InitializeComponent();
        }

        private void frmCompanyCreation_Load(object sender, EventArgs e)
        {
            try
            {
                cboCompany.DisplayMember = "NameColumn";
                cboCompany.ValueMember = "NumberColumn";
                cboCompany.DataSource = new BLConfigCompany().ListDetailsTable();
                // Binding a data source selects its first row; resetting to -1 leaves the combo
                // empty until the user chooses.
                cboCompany.SelectedIndex = -1;
                cboState.DisplayMember = "NameColumn";
                cboState.ValueMember = "NumberColumn";
                cboState.DataSource = new BLMstrStateCode().SearchDetails();
                // Same reset for the state list, so a new company starts with no state chosen.
                cboState.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            txtCompanyName.Focus();
        }

        private void cboCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                boMain = new BLConfigCompany().FindDetails(BLCommon.UnboxLongInt(cboCompany.SelectedValue));
                // When no editable record comes back, a fresh object keeps the next save a create
                // rather than an update.
                if (boMain == null || !boMain.EditMode)
                {
                    boMain = new BOConfigCompany();
                    return;
                }
                txtCompanyName.Text = boMain.Name;
                txtAddress.Text = boMain.CompanyAddress;
                txtPlace.Text = boMain.CompanyPlace;
                txtPhone.Text = boMain.CompanyPhone;
                txtEMail.Text = boMain.CompanyEMail;
                txtGSTNumber.Text = boMain.ComGSTNumber;
                txtRemarks.Text = boMain.CompanyRemarks;
                cboState.SelectedValue = (byte)boMain.StateNumber;     // for Mono, which matches a combo value by type: state numbers are tinyint
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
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
                boMain.StateNumber = BLCommon.UnboxInteger(cboState.SelectedValue);
                // LicExpiryDate is set empty only for a new company; an edit keeps the value
                // loaded by FindDetails.
                if (!boMain.EditMode) boMain.LicExpiryDate = "";
                if (blCompany.SaveDetails(boMain))
                {
                    // An edit reloads BOGlobal.CompanyNumber, not the edited company's number, so
                    // saving another company only refreshes the current working company's details.
                    // A create loads the number boMain holds after SaveDetails.
                    EAGeneralTools.ReadCompanyDetails(boMain.EditMode ? BOGlobal.CompanyNumber : boMain.Number);
                    MessageBox.Show("Company '" + boMain.Name + (boMain.EditMode ? "' saved" : "' created"), "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    // SaveDetails returning false without throwing leaves its reason in
                    // BLConfigCompany.objErr; thrown exceptions go to the catch below and show an
                    // error icon.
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
