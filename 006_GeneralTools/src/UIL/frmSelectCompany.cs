/*
 * Shows the companies in a list and makes the picked one the working company. On load the list is
 * bound to the table from BLConfigCompany, showing NameColumn and keeping NumberColumn as each
 * item's value. Select, a double-click on the list or Enter passes that number to
 * EAGeneralTools.ReadCompanyDetails. The form closes only when that read succeeds.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using GeneralTools.BLL;
using GeneralTools.EAL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Lists the companies; the one selected becomes the working company.
    /// </summary>
    public partial class frmSelectCompany : Form
    {
        public frmSelectCompany()
        {
            InitializeComponent();
        }

        private void frmSelectCompany_Load(object sender, EventArgs e)
        {
            try
            {
                // Display and value columns are set before DataSource, so binding shows names and
                // returns numbers from the first fill.
                lstCompany.DisplayMember = "NameColumn";
                lstCompany.ValueMember = "NumberColumn";
                lstCompany.DataSource = new BLConfigCompany().ListDetailsTable();
            }
            catch (Exception ex)
            {
                // If the load fails, the message is shown and the list stays empty, so Select then
                // does nothing.
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is null when the list is empty or nothing is picked; the form then
                // simply stays open.
                if (lstCompany.SelectedValue == null) return;
                if (EAGeneralTools.ReadCompanyDetails(BLCommon.UnboxLongInt(lstCompany.SelectedValue)))
                    this.Close();
                else
                    MessageBox.Show("Company not found", "Select Company", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select Company", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
