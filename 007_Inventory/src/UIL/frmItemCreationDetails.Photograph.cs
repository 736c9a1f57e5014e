/*
 * Manages the photograph and a few item actions on the item details form, all keyed by
 * boMain.ItemNumber. The photo is removed, saved and loaded through image-master calls that each
 * pass option 21 with the item number and target the picMember box. A price dialog is opened for
 * the current item, and an edited EAN code triggers an item lookup through blMain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;
using MasterTools.BOL;
using TransTools.BOL;
using UserControls.UIL;
using UserControls.BLL;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using DataAccess.BLL;
using Inventory.UIL;
using MasterTools;

namespace Inventory.UIL
{
    public partial class frmItemCreationDetails : System.Windows.Forms.Form, BasicTools.BLL.IWinChildMaster
    {
        /// <summary>
        /// Deletes only when both blnEditMode and boMain.EditMode are set and the user answers Yes
        /// twice; a No at either prompt ends silently.
        /// </summary>
        private void btnImgRemove_Click(object sender, EventArgs e)
        {
            int intOption = 0;
            long lngPhotoNumber = 0;
            try
            {
                if (blnEditMode)
                {
                    if (MessageBox.Show("Are you sure to delete the image?", "Remove Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("You cannot recover an image once deleted\nAre you sure to delete anyway?",
                                        "Remove Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            if (boMain.EditMode)
                            {
                                // SaveItemPhotograph and ShowItemPhotograph pass the same 21, so
                                // changing it here alone would make removal miss what they store
                                // and load.
                                intOption = 21;
                                lngPhotoNumber = boMain.ItemNumber;
                                BLDataAccess.DeleteImageMaster(intOption, lngPhotoNumber);
                                // Cleared only after the delete call returns; if it throws, the
                                // picture stays on screen and the error is shown.
                                this.picMember.Image = null;
                            }
                            else
                            {
                                MessageBox.Show("Please select an item to remove its image",
                                            "Remove Image", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select an item to remove its image",
                                    "Remove Image", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false both on an exception and on a false result from the save, so callers
        /// cannot tell these apart.
        /// </summary>
        private bool SaveItemPhotograph()
        {
            try
            {
                return GeneralTools.EAL.EAGeneralTools.SaveImageMaster(21, boMain.ItemNumber, this.picMember.Image);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ShowItemPhotograph()
        {
            try
            {
                // If the lookup throws, the empty catch leaves the previous image, size mode and
                // background as they were.
                picMember.Image = GeneralTools.EAL.EAGeneralTools.FindImageMaster(21, boMain.ItemNumber, 1);
                picMember.SizeMode = PictureBoxSizeMode.Zoom;
                picMember.BackgroundImage = null;
            }
            catch (Exception)
            {
            }
        }
        private void btnBatchPrice_Click(object sender, EventArgs e)
        {
            // Only number, code and name are copied from boMain into a fresh BOItemMaster for the
            // dialog.
            BOItemMaster boProduct = new BOItemMaster();
            frmPriceDefinition frmPriceList = new frmPriceDefinition();
            try
            {
                boProduct.Number = boMain.ItemNumber;
                boProduct.Code = boMain.ItemCode;
                boProduct.Name = boMain.ItemName;
                frmPriceList.boItem = boProduct;
                frmPriceList.ShowDialog();
                frmPriceList.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception)
            { }
        }

        private void txtEANCode_Validating(object sender, CancelEventArgs e)
        {
            long lngNumber = 0;
            try
            {
                // The lookup runs only for edited text, so tabbing through an unchanged code does
                // not reload the item. A returned 0 means no match and leaves the form untouched;
                // errors are swallowed and validation is never cancelled.
                if (txtEANCode.TextEdited == true)
                {
                    lngNumber = blMain.FindItemNumber(txtEANCode.Text);
                    if (lngNumber != 0)
                    {
                        FindDetails(lngNumber);
                    }


                }

            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
