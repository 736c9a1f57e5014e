using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Bar code settings: the label designs of ConfigBarCode (printer, printing mode, labels per
    /// row, page size, default design) with the text design whose tokens the bar code printing
    /// fills in; saved through BLConfigBarCode.
    /// </summary>
    public partial class frmSettingsBarCode : Form
    {
        BOConfigBarCode boMain = new BOConfigBarCode();
        BLConfigBarCode blMain = new BLConfigBarCode();
        bool blnListing = false;

        public frmSettingsBarCode()
        {
            InitializeComponent();
        }

        private void frmSettingsBarCode_Load(object sender, EventArgs e)
        {
            try
            {
                ShowDetails();
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void NewDetails()
        {
            boMain = new BOConfigBarCode();
            boMain.EditMode = false;
            boMain.SettingsStatus = 1;
            pgdDesign.SelectedObject = PropertyView.Show(boMain, new[] { "EditMode", "SettingsNumber", "LabelMatrix", "PrintTextDesign" });
            txtPrintTextDesign.Text = "";
        }

        private void ShowDetails()
        {
            // Rebinding selects the first row; that is no choice of the user, so it loads nothing and
            // leaves no row current (a click on any row loads it).
            blnListing = true;
            dgvDesigns.DataSource = blMain.SearchDetails();
            dgvDesigns.CurrentCell = null;
            blnListing = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                boMain.PrintTextDesign = txtPrintTextDesign.Text;
                if (blMain.SaveDetails(boMain))
                {
                    boMain.EditMode = true;
                    ShowDetails();
                    MessageBox.Show("Bar code design '" + boMain.SettingsName + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please select a design to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("Are you sure to delete the design '" + boMain.SettingsName + "'?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blMain.DeleteDetails(boMain))
                {
                    ShowDetails();
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvDesigns_SelectionChanged(object sender, EventArgs e)
        {
            BOConfigBarCode boFind;
            try
            {
                if (blnListing || dgvDesigns.CurrentRow == null)
                {
                    return;
                }
                boFind = blMain.FindDetails(BLCommon.UnboxLongInt(dgvDesigns.CurrentRow.Cells["NumberColumn"].Value));
                if (boFind != null && boFind.SettingsNumber != 0)
                {
                    boMain = boFind;
                    boMain.EditMode = true;
                    pgdDesign.SelectedObject = PropertyView.Show(boMain, new[] { "EditMode", "SettingsNumber", "LabelMatrix", "PrintTextDesign" });
                    txtPrintTextDesign.Text = boMain.PrintTextDesign;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
