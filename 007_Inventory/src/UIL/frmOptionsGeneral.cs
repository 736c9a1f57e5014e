/*
 * Edits the application-wide general options, which are held in static properties of two
 * BOGeneralOption classes plus two registry values, and edits per-type software warning records.
 * The Load handler copies the current settings into the tabs. The Apply button then writes back
 * one of two groups, chosen by the visible tab. The Application tab saves only the selected
 * warning record through BLConfigSoftwareWarning. Every other tab writes all option fields back
 * into the statics and registry, then calls BLConfigOptionGeneral.SaveDetails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BOL;

namespace Inventory.UIL
{
    public partial class frmOptionsGeneral : Form
    {
        /// <summary>
        /// Warning object and its business-logic class; each warning method creates fresh
        /// instances, so no state carries over between a load and a save.
        /// </summary>
        private GeneralTools.BOL.BOConfigSoftwareWarning boWarn = null;
        private GeneralTools.BLL.BLConfigSoftwareWarning blWarn = null;

        public frmOptionsGeneral()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Fills every control from the current static option values and the registry. On any
        /// exception, Apply is disabled so partly loaded values cannot be written back.
        /// </summary>
        private void frmOptionsGeneral_Load(object sender, EventArgs e)
        {
            try
            {
                txtCurRupees.Text = BasicTools.BOL.BOGeneralOption.CurrencyRupees;
                txtCurPaisa.Text = BasicTools.BOL.BOGeneralOption.CurrencyPaisa;
                txtSymbolName.Text = BasicTools.BOL.BOGeneralOption.RupeeSymbolName;
                txtSymbolChar.Text = BasicTools.BOL.BOGeneralOption.RupeeSymbolChar;
                txtBatchCount.Text = Inventory.BOL.BOGeneralOption.BatchListCount.ToString();

                // The Tag keeps the rent service number that SaveOptionDetails stores. The Text is
                // only for display: here it shows the number, and after a lookup it shows the
                // service name.
                txtRentService.Tag = Inventory.BOL.BOGeneralOption.RentServiceItem;
                txtRentService.Text = Inventory.BOL.BOGeneralOption.RentServiceItem.ToString();
                txtCurDecimals.Text = BasicTools.BLL.BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.CurrencyDecimals);
                txtQtyDecimals.Text = BasicTools.BLL.BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.QuantityDecimals);
                mskOpeningStock.Text = BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MM/yyyy");
                chkUnitMultiple.Checked = Inventory.BOL.BOGeneralOption.MultipleUnits;
                chkBatchMultiple.Checked = Inventory.BOL.BOGeneralOption.MultipleBatch;

                // The batch combos get their DataSource before SelectedValue is set below; setting
                // the value first would leave no rows to match.
                cboBatchType.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(Inventory.BOL.eBatchType));
                cboBatchList.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(Inventory.BOL.eBatchList));

                cboBatchType.SelectedValue = BasicTools.BLL.BLCommon.UnboxByte(Inventory.BOL.BOGeneralOption.ItemBatchType);
                cboBatchList.SelectedValue = BasicTools.BLL.BLCommon.UnboxByte(Inventory.BOL.BOGeneralOption.BatchListMethod);

                chkEnableItemDefault.Checked = Inventory.BOL.BOGeneralOption.ItemBatchDefault;
                chkVolumeBasedPrice.Checked = Inventory.BOL.BOGeneralOption.VolumeBasedPrice;
                chkStockConsolidated.Checked = Inventory.BOL.BOGeneralOption.StockConsolidated;
                chkItemNameDuplication.Checked = Inventory.BOL.BOGeneralOption.ItemNameDuplication;
                txtBackupFolder.Text = BasicTools.BOL.BOGeneralOption.BackupFolder;
                txtBackupPostfix.Text = BasicTools.BOL.BOGeneralOption.BackupPostfix;
                chkGRNStockInward.Checked = BasicTools.BOL.BOGeneralOption.GRNStockInward;
                chkDCStockOutward.Checked = BasicTools.BOL.BOGeneralOption.DCStockOutward;

                // Builds the format preview from the decimals text, the same way the TextChanged
                // handlers do after each later edit.
                txtCurFormat.Text = BasicTools.BLL.BLCommon.ShowFormatDecimals(BasicTools.BLL.BLCommon.UnboxByte(txtCurDecimals.Text));
                txtQtyFormat.Text = BasicTools.BLL.BLCommon.ShowFormatDecimals(BasicTools.BLL.BLCommon.UnboxByte(txtQtyDecimals.Text));
                
                cboImgLayout.DataSource = new GeneralTools.BLL.BLGeneralOptions().EnumToDataTable(typeof(System.Windows.Forms.ImageLayout));
                // The home image path and layout live in the registry under the product name, not
                // in the BOGeneralOption statics.
                txtFileName.Text = new BasicTools.BLL.BLRegistry().GetRegistry(Application.ProductName, "HomeImagePath");
                cboImgLayout.SelectedValue = BasicTools.BLL.BLCommon.UnboxInteger(new BasicTools.BLL.BLRegistry().GetRegistry(Application.ProductName, "HomeImageLayout"));

                // Without a super login, the Others and Application tabs are removed. Their
                // controls stay filled, and SaveOptionDetails still writes the Others values back
                // unchanged.
                if (!BasicTools.BOL.BOGlobal.IsSuperLogin)
                {
                    tabOptions.TabPages.Remove(tabPageOthers);
                    tabOptions.TabPages.Remove(tabPageApplication);
                }
                else
                {
                    boWarn = new GeneralTools.BOL.BOConfigSoftwareWarning();
                    blWarn = new GeneralTools.BLL.BLConfigSoftwareWarning();

                    cboWarningType.DataSource = blWarn.SearchDetails();
                    // No warning type is selected at start, so the warning fields stay empty until
                    // the user picks one. A programmatic change like this one does not raise
                    // SelectionChangeCommitted.
                    cboWarningType.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                btnSave.Enabled = false;
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves only the group that belongs to the visible tab. Settings edited on the Application
        /// tab are not saved by Apply from any other tab, and the reverse holds too. The called
        /// methods show their own messages.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int intSettingsNumber = 0;

            try
            {
                // On the Application tab, the warning type's selected value is the record number
                // passed to SaveWarningDetails.
                if (tabOptions.SelectedTab == tabPageApplication)
                {
                    intSettingsNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboWarningType.SelectedValue);
                    SaveWarningDetails(intSettingsNumber);
                }
                else
                {
                    SaveOptionDetails();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps the currency format preview in step with the decimals box. For example, typing 3
        /// shows the preview for three decimals.
        /// </summary>
        private void txtCurDecimals_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtCurFormat.Text = BasicTools.BLL.BLCommon.ShowFormatDecimals(BasicTools.BLL.BLCommon.UnboxByte(txtCurDecimals.Text));
            }
            catch (Exception ex)
            {
            }
        }

        private void txtQtyDecimals_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtQtyFormat.Text = BasicTools.BLL.BLCommon.ShowFormatDecimals(BasicTools.BLL.BLCommon.UnboxByte(txtQtyDecimals.Text));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A SaveFileDialog is used only to pick a .jpg path. OverwritePrompt is off, so choosing
        /// an existing image does not ask to overwrite it. The path reaches the registry only when
        /// Apply is pressed.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string strFileName = "";

            try
            {
                dlgUpdate.Filter = "Image Files (*.jpg)|*.jpg";
                dlgUpdate.OverwritePrompt = false;
                dlgUpdate.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (dlgUpdate.ShowDialog(this) == DialogResult.OK)
                {
                    strFileName = dlgUpdate.FileName;
                    txtFileName.Text = strFileName;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void chkBatchMultiple_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking multiple batch clears the batch type, so a type is never kept for a
                // disabled feature. Rechecking the box then forces a new choice before saving.
                if (!chkBatchMultiple.Checked) { cboBatchType.SelectedIndex = -1; }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the service master lookup. Only when the user confirms a choice are the Tag
        /// (number) and Text (name) replaced.
        /// </summary>
        private void btnSearchService_Click(object sender, EventArgs e)
        {
            ServiceInvoice.BOL.BOServiceMaster boMaster = new ServiceInvoice.BOL.BOServiceMaster();

            try
            {
                if (MasterTools.EAL.EAMasterBasic.ListMasterLookup(boMaster))
                {
                    txtRentService.Tag = boMaster.Number;
                    txtRentService.Text = boMaster.Name;
                }    
            }
            catch (Exception ex)
            {
            }
        }

        #endregion Events

        #region Functions

        private void SaveOptionDetails()
        {
            try
            {
                // This check runs before any static is touched, so a rejected save leaves all
                // options as they were. The finally block still restores the cursor.
                if (chkBatchMultiple.Checked && cboBatchType.SelectedIndex < 0)
                {
                    MessageBox.Show("Batch Type should be specified if multiple batch is enabled\n(General Options -> Item -> Batch Type)", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                }

                // From here the values are copied into the shared statics, which are persisted
                // only at the end. If SaveDetails fails, the statics already hold the new values
                // for the rest of the session.
                BasicTools.BOL.BOGeneralOption.CurrencyRupees = BasicTools.BLL.BLCommon.UnboxString(txtCurRupees.Text);
                BasicTools.BOL.BOGeneralOption.CurrencyPaisa = BasicTools.BLL.BLCommon.UnboxString(txtCurPaisa.Text);
                BasicTools.BOL.BOGeneralOption.RupeeSymbolName = BasicTools.BLL.BLCommon.UnboxString(txtSymbolName.Text);
                BasicTools.BOL.BOGeneralOption.RupeeSymbolChar = BasicTools.BLL.BLCommon.UnboxString(txtSymbolChar.Text);
                BasicTools.BOL.BOGeneralOption.CurrencyDecimals = BasicTools.BLL.BLCommon.UnboxByte(txtCurDecimals.Text);
                BasicTools.BOL.BOGeneralOption.QuantityDecimals = BasicTools.BLL.BLCommon.UnboxByte(txtQtyDecimals.Text);

                Inventory.BOL.BOGeneralOption.MultipleUnits = chkUnitMultiple.Checked;
                Inventory.BOL.BOGeneralOption.MultipleBatch = chkBatchMultiple.Checked;
                Inventory.BOL.BOGeneralOption.ItemBatchType = BasicTools.BLL.BLCommon.UnboxByte(cboBatchType.SelectedValue);
                Inventory.BOL.BOGeneralOption.BatchListMethod = BasicTools.BLL.BLCommon.UnboxByte(cboBatchList.SelectedValue);
                Inventory.BOL.BOGeneralOption.BatchListCount = BasicTools.BLL.BLCommon.UnboxByte(txtBatchCount.Text);
                // A count of 0, for example from a box holding "0", is stored as 10 instead.
                if (Inventory.BOL.BOGeneralOption.BatchListCount == 0) { Inventory.BOL.BOGeneralOption.BatchListCount = 10; }

                Inventory.BOL.BOGeneralOption.ItemBatchDefault = chkEnableItemDefault.Checked;
                Inventory.BOL.BOGeneralOption.VolumeBasedPrice = chkVolumeBasedPrice.Checked;
                Inventory.BOL.BOGeneralOption.StockConsolidated = chkStockConsolidated.Checked;
                Inventory.BOL.BOGeneralOption.ItemNameDuplication = chkItemNameDuplication.Checked;
                Inventory.BOL.BOGeneralOption.RentServiceItem = BasicTools.BLL.BLCommon.UnboxInteger(txtRentService.Tag);
                BasicTools.BOL.BOGeneralOption.BackupFolder = BasicTools.BLL.BLCommon.UnboxString(txtBackupFolder.Text);
                BasicTools.BOL.BOGeneralOption.BackupPostfix = BasicTools.BLL.BLCommon.UnboxString(txtBackupPostfix.Text);
                BasicTools.BOL.BOGeneralOption.GRNStockInward = chkGRNStockInward.Checked;
                BasicTools.BOL.BOGeneralOption.DCStockOutward = chkDCStockOutward.Checked;

                new BasicTools.BLL.BLRegistry().SaveRegistry(Application.ProductName, "HomeImagePath", txtFileName.Text);
                new BasicTools.BLL.BLRegistry().SaveRegistry(Application.ProductName, "HomeImageLayout", cboImgLayout.SelectedValue.ToString());

                Cursor.Current = Cursors.WaitCursor;
                // Writes the static option values that were just assigned; the wait cursor covers
                // this call.
                new Inventory.BLL.BLConfigOptionGeneral().SaveDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires only on a user selection, not on the SelectedIndex = -1 resets in Load and
        /// ClearWarningDetails.
        /// </summary>
        private void cboWarningType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int intSettingsNumber = 0;
            try
            {
                intSettingsNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboWarningType.SelectedValue);
                ShowWarningDetails(intSettingsNumber);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The warning frequency is carried as a string in mskWarningStart.Tag. The recurrence
        /// dialog edits a copy of it, and the Tag is updated only when the dialog returns with
        /// RecurEnable set.
        /// </summary>
        private void btnFrequency_Click(object sender, EventArgs e)
        {
            BasicTools.BOL.RecurFrequency boFreq = new BasicTools.BOL.RecurFrequency();

            try
            {
                boFreq.RecurValue = BasicTools.BLL.BLCommon.UnboxInteger(mskWarningStart.Tag);

                BasicTools.EAL.EABasicTools.ShowRecurringFrequency(boFreq);
                if (boFreq.RecurEnable)
                {
                    mskWarningStart.Tag = boFreq.RecurValue.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Resets the warning area after a successful save, which includes deselecting the type, so
        /// the next edit starts from a fresh selection.
        /// </summary>
        private void ClearWarningDetails()
        {
            try
            {
                cboWarningType.SelectedIndex = -1;
                chkEnableWarning.Checked = false;
                txtActivationMessage.Text = "";
                txtWarningMessage.Text = "";
                // The Tag is cleared along with the text because it holds the frequency that
                // SaveWarningDetails reads.
                mskWarningStart.Tag = "";
                mskWarningStart.Text = "";
                mskLastShown.Text = "";
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the stored record for the chosen type. The fields are filled only when the
        /// returned object has EditMode set; otherwise they keep whatever they showed before.
        /// </summary>
        private void ShowWarningDetails(int intSettingsNumber)
        {
            boWarn = new GeneralTools.BOL.BOConfigSoftwareWarning();
            blWarn = new GeneralTools.BLL.BLConfigSoftwareWarning();

            try
            {
                boWarn = blWarn.FindDetails(intSettingsNumber);
                if (boWarn.EditMode)
                {
                    chkEnableWarning.Checked = BasicTools.BLL.BLCommon.CheckByteToBool(boWarn.Status);
                    txtWarningMessage.Text = boWarn.SettingsValue;
                    txtActivationMessage.Text = boWarn.SettingsValue02;

                    // Start and last-shown dates are stored as numbers and converted to date
                    // strings for the masked boxes; SaveWarningDetails reverses this with
                    // DateToNumber.
                    mskWarningStart.Tag = boWarn.SettingsFrequency.ToString();
                    mskWarningStart.Text = BasicTools.BLL.BLCommon.NumberToDateString(boWarn.SettingsStartDate);
                    mskLastShown.Text = BasicTools.BLL.BLCommon.NumberToDateString(boWarn.SettingsLastShown);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void SaveWarningDetails(int intSettingsNumber)
        {
            bool bln = false;

            boWarn = new GeneralTools.BOL.BOConfigSoftwareWarning();
            blWarn = new GeneralTools.BLL.BLConfigSoftwareWarning();

            try
            {
                // EditMode is always set, so the save is sent as an edit of the record whose
                // number is the selected type, never as a new one.
                boWarn.EditMode = true;
                boWarn.Number = intSettingsNumber;
                boWarn.Name = BasicTools.BLL.BLCommon.UnboxString(cboWarningType.Text);
                boWarn.Status = BasicTools.BLL.BLCommon.CheckBoolToByte(chkEnableWarning.Checked);
                // Both messages pass through UnboxString with a length argument of 2500.
                boWarn.SettingsValue = BasicTools.BLL.BLCommon.UnboxString(txtWarningMessage.Text, 2500);
                boWarn.SettingsValue02 = BasicTools.BLL.BLCommon.UnboxString(txtActivationMessage.Text, 2500);

                boWarn.SettingsFrequency = BasicTools.BLL.BLCommon.UnboxInteger(mskWarningStart.Tag);
                boWarn.SettingsStartDate = BasicTools.BLL.BLCommon.DateToNumber(mskWarningStart.Text);
                boWarn.SettingsLastShown = BasicTools.BLL.BLCommon.DateToNumber(mskLastShown.Text);

                // On success the form is cleared. On failure, the reason is read from the static
                // objErr on BLConfigSoftwareWarning, not from a return value.
                bln = blWarn.SaveDetails(boWarn);
                if (bln)
                {
                    ClearWarningDetails();
                }
                else
                {
                    MessageBox.Show(GeneralTools.BLL.BLConfigSoftwareWarning.objErr.ErrorMessage, "SaveWarningDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveWarningDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Functions
    }
}
