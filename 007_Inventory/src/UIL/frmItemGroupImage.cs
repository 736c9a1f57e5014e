/*
 * Binds two master types, item group and category, to the first combo. Choosing a type refills the
 * second combo with that type's records through BLMasterBasic. Choosing a record shows its stored
 * picture, and Browse replaces the preview with a file from disk. Save stores whatever the picture
 * box holds under the chosen type number and record number. The picture box is the only state
 * Browse and Save share, so saving without browsing writes back the picture that was loaded from
 * the store.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// The picture of an item group or a category (ImageMaster under the master type number, as
    /// item pictures are kept under eMasterTypes.Item): pick the group, load a picture file, save.
    /// EAInventory.CategoryGroupImages opens it as a dialog.
    /// </summary>
    public partial class frmItemGroupImage : Form
    {
        public frmItemGroupImage()
        {
            InitializeComponent();
        }

        private void frmItemGroupImage_Load(object sender, EventArgs e)
        {
            DataTable dtTypes = new DataTable();
            try
            {
                dtTypes.Columns.Add("NumberColumn", typeof(int));
                dtTypes.Columns.Add("NameColumn", typeof(string));
                // The list values are the eMasterTypes numbers themselves, so they can go
                // unchanged to the image lookup and save.
                dtTypes.Rows.Add((int)eMasterTypes.ItemGroup, "Item Group");
                dtTypes.Rows.Add((int)eMasterTypes.Category, "Category");
                cboMasterType.DataSource = dtTypes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboMasterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            MasterTools.BOL.BOMasterBasic boMaster;
            try
            {
                // Any type other than Category, including no selection, loads item groups.
                if (BLCommon.UnboxInteger(cboMasterType.SelectedValue) == (int)eMasterTypes.Category)
                    boMaster = new BOMstrCategory();
                else
                    boMaster = new BOMstrItemGroups();
                // Rebinding the group list can change its selection, which reloads the preview
                // through cboMaster_SelectedIndexChanged.
                cboMaster.DataSource = new MasterTools.BLL.BLMasterBasic().SearchDetails(boMaster);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Group Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs on every change of group, so a picture chosen with Browse but not saved is
            // dropped. It has no try block of its own.
            picGroup.Image = GeneralTools.EAL.EAGeneralTools.FindImageMaster(BLCommon.UnboxInteger(cboMasterType.SelectedValue),
                BLCommon.UnboxLongInt(cboMaster.SelectedValue), 1);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            try
            {
                dlgOpen.Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    // The file is copied into a new Bitmap for the preview; nothing is stored
                    // until Save.
                    picGroup.Image = new Bitmap(Image.FromFile(dlgOpen.FileName));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both a selected group and a picture are required; an empty preview cannot be
                // saved.
                if (cboMaster.SelectedIndex < 0 || picGroup.Image == null)
                {
                    MessageBox.Show("Please select a group and a picture", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (GeneralTools.EAL.EAGeneralTools.SaveImageMaster(BLCommon.UnboxInteger(cboMasterType.SelectedValue),
                    BLCommon.UnboxLongInt(cboMaster.SelectedValue), picGroup.Image))
                {
                    // The confirmation names the group by the combo's display text.
                    MessageBox.Show("Picture of '" + cboMaster.Text + "' saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(GeneralTools.EAL.EAGeneralTools.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
