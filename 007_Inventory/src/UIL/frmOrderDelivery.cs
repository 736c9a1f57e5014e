/*
 * Runs a sales order-delivery entry window: the constructor fills the series, salesman and area
 * combos, and Load configures the grid and header, selects a series, calls Clear and applies
 * option-driven colours and visibility. Header flags for series type, price type, inter-state, GST
 * entered and KFC enabled are properties whose setters pass a changed value on to the item and
 * service business objects and recalculate the item grid. Clear resets both the on-screen fields
 * and the shared boHead transaction object, and fetches fresh transaction and key numbers. Focus
 * is saved on Deactivate and restored on Activated, and closing asks for confirmation while
 * blnEdited is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BasicTools.BLL;
using Accounts.BLL;
using MasterTools.BLL;
using Inventory.BLL;
using Inventory.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using ServiceInvoice.BLL;

using ServiceInvoice.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.UIL
{
    public partial class frmOrderDelivery : Form, BasicTools.BLL.IWinChildInventory, BasicTools.BLL.IWinChildTranBrowse, BasicTools.BLL.IWinChildTransaction, BasicTools.BLL.IWinChildTransBasic
    {
        private string strCellValue = "";
        private string strPrivilegeValue = "";
        /// <summary>
        /// Item table shared by the ItemName grid column lookup and the grid popup search. Clear
        /// reloads it, so both always point at the same rows.
        /// </summary>
        private DataTable dtItemLookup = new DataTable();

        private BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        private BOSettingsPrinting boPrintSetting = new BOSettingsPrinting();
        private BLTransSalesGroupHead blHead = new BLTransSalesGroupHead();
        private BLTransServiceDetails blService = new BLTransServiceDetails();
        private BLTransSalesGroupDetails blItems = new BLTransSalesGroupDetails();
        private BasicTools.UIL.frmSearchPopup search = new BasicTools.UIL.frmSearchPopup();
        private List<BOTransServiceDetails> lboServices = new List<BOTransServiceDetails>();
        private List<BOTransSalesGroupDetails> lboDetails = new List<BOTransSalesGroupDetails>();

        public byte FormCount { get; set; }
        /// <summary>
        /// Setting the same value again does nothing. Only a real change is pushed to both the item
        /// and service objects and triggers a series-type recalculation of the grid.
        /// </summary>
        public byte TransSeriesType
        {
            get { return bytSeriesType; }
            set
            {
                byte bytPrevious = bytSeriesType;
                bytSeriesType = value;
                if (bytSeriesType != bytPrevious)
                {
                    blItems.TransSeriesType = bytSeriesType;
                    blService.TransSeriesType = bytSeriesType;
                    ReCalculateColumnItem(eReCalcTypeItem.SeriesType);
                }
            }
        }
        /// <summary>
        /// Only the item object receives the price type, and the grid is recalculated only when the
        /// value actually changes.
        /// </summary>
        public byte TransPriceType
        {
            get { return bytPriceType; }
            set
            {
                byte bytPrevious = bytPriceType;
                bytPriceType = value;
                if (bytPriceType != bytPrevious)
                {
                    blItems.TransPriceType = bytPriceType;
                    ReCalculateColumnItem(eReCalcTypeItem.PriceType);
                }
            }
        }
        /// <summary>
        /// A change also re-derives KFC enabled. For example, switching to inter-state makes the
        /// expression false, which turns KFC off through its own setter before the inter-state
        /// recalculation runs.
        /// </summary>
        public bool TransInterState
        {
            get { return blnInterState; }
            set
            {
                bool blnPrevious = blnInterState;
                blnInterState = value;
                if (blnInterState != blnPrevious)
                {
                    blItems.TransInterState = blnInterState;
                    blService.TransInterState = blnInterState;
                    TransKFCEnabled = !blnInterState && !TransGSTEntered && !blnKFCDateOut;
                    ReCalculateColumnItem(eReCalcTypeItem.InterState);
                }
            }
        }
        /// <summary>
        /// Usually set as a derived value rather than by hand. It is true only when the sale is not
        /// inter-state, GST is not entered and blnKFCDateOut is false. A change recalculates the
        /// grid.
        /// </summary>
        public bool TransKFCEnabled
        {
            get { return blnKFCEnabled; }
            set
            {
                bool blnPrevious = blnKFCEnabled;
                blnKFCEnabled = value;
                if (blnKFCEnabled != blnPrevious)
                {
                    blItems.TransKFCEnabled = blnKFCEnabled;
                    blService.TransKFCEnabled = blnKFCEnabled;
                    ReCalculateColumnItem(eReCalcTypeItem.KFCEnable);
                }
            }
        }
        /// <summary>
        /// Unlike the other flags, this setter does not recalculate the grid itself. Any
        /// recalculation comes only from the KFC setter, when the derived KFC value flips.
        /// </summary>
        public bool TransGSTEntered
        {
            get { return blnGSTEntered; }
            set
            {
                bool blnPrevious = blnGSTEntered;
                blnGSTEntered = value;
                if (blnGSTEntered != blnPrevious)
                {
                    blItems.TransGSTEntered = blnGSTEntered;
                    blService.TransGSTEntered = blnGSTEntered;
                    TransKFCEnabled = !blnInterState && !blnGSTEntered && !blnKFCDateOut;
                }
            }
        }
        /// <summary>
        /// InitializeComponent must run first so the combos exist before FormInitialize binds them.
        /// Errors are shown rather than thrown, so the form is still created when a lookup fails.
        /// </summary>
        public frmOrderDelivery()
        {
            InitializeComponent();
            try
            {
                FormInitialize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM TransSalesEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Binds the series, salesman and area-code combos to freshly queried lists. Load later
        /// depends on the series list to pick a default.
        /// </summary>
        private void FormInitialize()
        {
            BLMstrLedger blLedger = new BLMstrLedger();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cboSeries.DataSource = new BLMstrSeries().ListDetails(true, "");
                cboSalesman.DataSource = blLedger.ListAccountSalesman();
                cboAreaCode.DataSource = new BLMasterBasic().SearchDetails(new BOMstrAreaCodes());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void frmOrderDelivery_Load(object sender, EventArgs e)
        {
            int intColor = 0;
            Color objColor = new Color();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GridColumnSettings();
                HeadFieldSettings();
                GridColumnItemLookup();
                GridColumnItemDropdown();
                // Load order matters: the grid columns and lookups are set up before Clear, which
                // assigns lookup data to those columns and reads the selected series.
                cboSeries.SelectedValue = (short)boOption.DefaultSeries;      // for Mono, which matches a combo value by type: series numbers are smallint
                // If the default series is not in the list, a single available series is selected
                // anyway, so the series number read below is never empty in that case.
                if (cboSeries.Items.Count == 1)
                {
                    cboSeries.SelectedIndex = 0;
                }
                blItems.TransSeriesNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboSeries.SelectedValue);
                Clear();
                txtMemCode.Focus();
                ctrlFocus = mskTransDate;
                txtTransNumber.ReadOnly = true;
                txtTransAmount.ReadOnly = true;
                //--privileges
                this.strPrivilegeValue = boHead.PrivilegeValue;
                this.Text = boHead.TransactionName + " " + this.FormCount;
                //--get the print settings
                boPrintSetting = new BLConfigSettingsPrint().TransPrintSettings(boHead.TransTypeNumber);
                blService.PriceInclusive = boOption.TaxInclusive;
                blItems.ItemBatchType = BOGeneralOption.ItemBatchType;
                blItems.TaxCalculation = BOGeneralOption.TaxCalculation;
                blService.TaxCalculation = BOGeneralOption.TaxCalculation;
                lblProfitAmount.Visible = boOption.ShowItemProfit;
                objColor = System.Drawing.SystemColors.Control;
                // A WindowColour of 0 keeps the system control colour. Any other value is used as
                // a packed ARGB colour for the panels, total box and grid background.
                intColor = BasicTools.BLL.BLCommon.UnboxInteger(boOption.WindowColour);
                if (intColor != 0)
                {
                    objColor = System.Drawing.Color.FromArgb(intColor);
                }
                panHeader.BackColor = objColor;
                panMiddle.BackColor = objColor;
                panFooter.BackColor = objColor;
                txtTransAmount.BackColor = objColor;
                egcItems.dgcMain.BackgroundColor = objColor;
                lblCostStock.Visible = (boOption.ShowItemStock || boOption.ShowItemCost);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void frmOrderDelivery_Activated(object sender, EventArgs e)
        {
            try
            {
                // Copies the transaction type to the item object each time the window is
                // activated, before focus is restored.
                blItems.TransTypeNumber = boHead.TransTypeNumber;
                WindowState = FormWindowState.Maximized;
                this.Refresh();
                this.Focus();
                // ctrlFocus holds the control that was active when the window last lost
                // activation. When nothing was saved, the item grid gets focus.
                if (ctrlFocus == null)
                {
                    egcItems.dgcMain.Focus();
                }
                else
                {
                    ctrlFocus.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmOrderDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F4 moves focus between the item grid and the footer. From the grid it focuses
                // the footer panel and sends a Tab to reach its first field; otherwise it selects
                // column 1 of the first grid row. F9 saves.
                if (e.KeyCode == Keys.F4)
                {
                    if (this.ActiveControl == egcItems)
                    {
                        panFooter.Focus();
                        SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        egcItems.dgcMain.Focus();
                        egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, 0];
                    }
                }
                else if (e.KeyCode == Keys.F9)
                {
                    SaveDetails();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmOrderDelivery_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The prompt appears only when blnEdited is set, and answering No cancels the
                // close.
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to close " + this.Text + " window?\nUnsaved changes will be lost, continue?", "Close",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
                // frmCancel is closed only when the close goes ahead, so a cancelled close leaves
                // it open.
                if (!e.Cancel && frmCancel != null)
                {
                    frmCancel.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmOrderDelivery_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Saves the active control for Activated to restore. Any error here is ignored so
                // that losing activation never shows a message.
                ctrlFocus = this.ActiveControl;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resets the window for a new transaction. blnEdited is cleared in finally, so it is false
        /// even when the reset fails partway.
        /// </summary>
        private void Clear()
        {
            try
            {
                blnEditMode = false;
                boHead.EditMode = false;
                blnPrintInvoice = false;
                cboSeries.Enabled = true;
                boHead.DataImport = false;
                boHead.TransTypeImport = 0;
                boHead.TransHeadImport = 0;
                txtDocNumber.ReadOnly = false;

                Cursor.Current = Cursors.WaitCursor;
                // Setting the property first recalculates the grid with the default price type.
                // boHead then receives the same value.
                TransPriceType = boOption.DefaultPRType;
                boHead.PriceTypeNumber = boOption.DefaultPRType;
                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                // The series must be copied into boHead before NextTransNumber and FindTypeDetails
                // below, because both use boHead.SeriesNumber.
                boHead.SeriesNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboSeries.SelectedValue);
                txtTransNumber.Tag = "";
                mskTransDate.MinDate = BasicTools.BOL.BOGlobal.DateYearStart;
                mskTransDate.MaxDate = BasicTools.BOL.BOGlobal.DateYearStop;
                mskTransDate.Text = BasicTools.BOL.BOGlobal.DateToday.ToString("dd/MM/yyyy");
                txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                lblUser.Text = "Counter: " + BasicTools.BOL.BOGlobal.MachineName
                    + "\nUser: " + BasicTools.BOL.BOGlobal.UserName;
                // Options are loaded before TransSeriesType is assigned, so the recalculation that
                // setter may trigger sees the options for this transaction type. blHead is then
                // given the same options object.
                blItems.TransOptions = new BLConfigOptionInventory().GetOptionObject(boHead.TransTypeNumber);
                TransSeriesType = new BLMstrSeries().FindTypeDetails(boHead.SeriesNumber);
                blHead.TransOptions = blItems.TransOptions;

                boHead.CashTender.Clear();
                // Both TransInterState and TransGSTEntered go through their setters, and
                // CheckKFCEnabled is then called to settle KFC explicitly.
                TransInterState = false;
                TransGSTEntered = false;
                // After both flags are false, the derived KFC value depends only on blnKFCDateOut.
                CheckKFCEnabled();

                txtMemCode.ClearValue();
                txtCustName.Text = "";
                txtCustAddress.Text = "";
                txtCustPlace.Text = "";
                txtCustPhone.Text = "";
                txtTransRemarks.Text = "";
                txtDescription.Text = "";

                txtDocNumber.Text = "";
                mskDocDate.Text = "";

                txtMemCode.Tag = "";
                txtMemCode.Text = "";
                txtExpenses.Text = "";
                txtOtherCharges.Text = "";
                txtDiscRate.Text = "";
                txtDiscAmount.Text = "";
                txtRoundOff.Text = "";
                txtCashReceived.Text = "";
                txtCashBalance.Text = "";
                // The grid rows, boHead's detail list and the local detail list are all emptied,
                // so no lines carry over into the next transaction.
                egcItems.dgcMain.Rows.Clear();
                boHead.TransDetails.Clear();
                lboDetails.Clear();
                cboSalesman.SelectedIndex = -1;
                cboAreaCode.SelectedIndex = -1;

                // The head key number is fetched after the series, year and type have been set on
                // boHead.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                if (frmCancel != null)
                {
                    frmCancel.Close();
                }
                //--discount type
                if (boOption.DiscByAmount)
                {
                    txtDiscRate.ReadOnly = true;
                    txtDiscAmount.ReadOnly = false;
                    txtDiscRate.BackColor = System.Drawing.SystemColors.Control;
                    txtDiscAmount.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    txtDiscRate.ReadOnly = false;
                    txtDiscAmount.ReadOnly = true;
                    txtDiscRate.BackColor = System.Drawing.SystemColors.Window;
                    txtDiscAmount.BackColor = System.Drawing.SystemColors.Control;
                }
                // The stock-and-price item list is loaded only when stock or cost is shown.
                // Otherwise the plain item list is used.
                if (boOption.ShowItemStock || boOption.ShowItemCost)
                {
                    dtItemLookup = new BLMstrItems().SearchStockPriceList();
                }
                else
                {
                    dtItemLookup = new BLMstrItems().SearchDetails();
                }
                dtpTransTime.Text = DateTime.Now.ToShortTimeString();

                //--data populated in code below is also dependent on option values
                egcItems.GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = dtItemLookup;
                egcItems.DataPopupSearch = dtItemLookup;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
