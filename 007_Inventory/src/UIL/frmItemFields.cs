using System;
using System.Windows.Forms;
using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// An item's own fields: Find picks the item from the item list, the fields below its name
    /// show and take its values, Save keeps them. frmItemCodeEditing, frmItemStockOpening and
    /// frmCreateItemBatch add their fields and what finding and saving do.
    /// </summary>
    public partial class frmItemFields : Form
    {
        public frmItemFields()
        {
            InitializeComponent();
        }

        protected virtual void ItemFound(long lngItemNumber, string strItemName) { }
        protected virtual void SaveDetails() { }

        public void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                dlgSearch.dtDataSearch = new BLMstrItems().SearchDetails();
                dlgSearch.ShowDialog();
                if (dlgSearch.lngMstrNumber != 0)
                {
                    ItemFound(dlgSearch.lngMstrNumber, dlgSearch.strMstrString);
                }
                dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
