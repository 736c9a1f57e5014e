/*
 * Lets a user choose an item, unit and batch, load its purchase price, cost and per-price-type
 * sales figures into a grid, recalculate them and save them back through BLMstrItemPrice. Each
 * grid row is one price type, keyed by the hidden PriceTypeNumber column, and the switches in
 * SaveDetails, CalculateGroupPrice, PriceValidation and ChangeColumeColour map the numbers 3 to 8
 * onto the matching property sets of the business objects. Edits move forward through a chain:
 * purchase price and cost rate give the cost amount, cost and profit rates give each row's sales
 * price, and row 0's sales price gives the margin boxes. The field boMain is shared state:
 * FindDetails replaces it with the loaded record and sets blnEditMode, and SaveDetails fills that
 * same object from the controls before saving. After a business call returns false or reports a
 * non-zero error number, its error details are read from the shared
 * MasterTools.BLL.BLMaster.objErr.
 */
using Inventory.BLL;
using Inventory.BOL;
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BOL;
using BasInterface = BasicTools.BLL.IWinChildMaster;
using BasCommon = BasicTools.BLL.BLCommon;
using UnitsBLL = Inventory.BLL.BLMstrItemUnits;
using ItemBLL = Inventory.BLL.BLMstrItems;
using ColorTools = Inventory.BOL.BOGeneralOption;
using ColorFunc = Inventory.BLL.BLConfigPriceTypes;
using ToolTipper = System.Windows.Forms.ToolTip;

namespace Inventory.UIL
{
    /// <summary>
    /// A form used to add, modify, and view item price details with support for profit margin calculations, 
    /// item pricing, and alignment with pricing type colors.
    /// </summary>
    public partial class frmPriceDefinition : Form, BasInterface
    {
        #region Private Members

        /// <summary> Holds functionalities for modify item details, including handling item prices, costs, and margins. </summary>
        public BOItemMaster boItem = new BOItemMaster();
        /// <summary> Holds details of the master table for item pricing. </summary>
        private BOMstrItemPrice boMain = new BOMstrItemPrice();
        /// <summary> Holds methods for managing master table operations for item pricing. </summary>
        private BLMstrItemPrice blMain = new BLMstrItemPrice();

        /// <summary> Holds the error message for error handling and logging functionality. </summary>
        private BOError objErr = new BOError();
        /// <summary> Holds the privilege value of the current user for access control. </summary>
        private string strPrivilegeValue = "";
        /// <summary> Holds the edit mode value. If true, the form switches to EDIT mode; otherwise, it switches to CREATE mode. </summary>
        private bool blnEditMode;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public frmPriceDefinition()
        {
            // Must run first, because FormInitialize calls Clear, which works on the controls
            // created here.
            InitializeComponent();
            // The grid has no data source until the Load event, so the row loop in Clear runs zero
            // times here; this call mainly blanks the text boxes and loads the privilege string.
            FormInitialize();
        }

        #endregion Constructor

        #region Public Functions

        /// <summary>
        /// Formats the controls and other related settings for the form.
        /// </summary>
        public void FormInitialize()
        {
            try
            {
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Public Functions

        #region Private Events

        private void frmPriceDefinition_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, only the designer's columns appear, and each one binds
                // to the list through its DataPropertyName (PriceTypeCaption, SalesPrice,
                // ProfitRate and so on), so extra properties on the list items add no columns.
                dgvItemPrice.AutoGenerateColumns = false;

                // Gives the price group search box the business object that it searches on;
                // txtPriceGroup_ItemSelected later reads the chosen group back from its
                // NumberColumn.
                txtPriceGroup.MasterBasic = new BOMstrPriceGroup();
                cboCalculation.DataSource = BLGeneral.ListPriceCalculation();
                // The rows come only from this list, one per sales price type, because the
                // designer sets AllowUserToAddRows to false.
                dgvItemPrice.DataSource = ColorFunc.ListPriceTypeSales();
                // Has to follow the binding above, since it colours rows that already exist.
                ChangeColumeColour();

                // The public boItem is read here in Load, so a caller has to set it before the
                // form is shown; a Number of 0 opens the form empty.
                if (boItem != null && boItem.Number != 0)
                {
                    txtSearchItem.txtCode.Text = boItem.Code;
                    txtSearchItem.txtName.Text = boItem.Name;
                    txtSearchItem.NumberColumn = boItem.Number;
                    // FindDetails reads the item from txtSearchItem.NumberColumn, so setting that
                    // property on the line above is what selects the record to load.
                    FindDetails(boItem.Number);
                }
            }
            catch (Exception) { }
        }

        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool blnRes;
            BOPriceCalculation boPrice = new BOPriceCalculation();
            BLMstrPriceGroup blMainRetail = new BLMstrPriceGroup();

            try
            {
                // A missing selection unboxes to 0; method 0 is then replaced by 1, the same
                // default that CalculateItemPrice uses.
                boPrice.PriceCalculation = BasCommon.UnboxByte(cboCalculation.SelectedValue);
                if (boPrice.PriceCalculation == 0)
                {
                    boPrice.PriceCalculation = 1;
                }
                boPrice.PurchasePrice = BasCommon.UnboxDouble(txtPurchPrice.Text);
                boPrice.ItemCostPrice = BasCommon.UnboxDouble(txtCostAmount.Text);
                // Row 0's sales price is passed as the maximum retail reference for every row, so
                // the calculations rely on row 0 being that base price type.
                boPrice.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);

                // Only edits in ProfitRate or SalesPrice trigger a recalculation; Discount,
                // Incentive and Commission keep whatever value was typed.
                if (e.ColumnIndex == dgvItemPrice.Columns["ProfitRate"].Index)
                {
                    // Forward direction: the new profit rate gives a sales price, and afterwards
                    // the whole row set is validated.
                    boPrice.ProfitRate = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", e.RowIndex].Value);
                    blnRes = blMainRetail.PriceCalculation(boPrice);
                    if (blnRes)
                    {
                        dgvItemPrice["SalesPrice", e.RowIndex].Value = boPrice.ItemSalesPrice;
                        PriceValidation(e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == dgvItemPrice.Columns["SalesPrice"].Index)
                {
                    boPrice.ItemSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", e.RowIndex].Value);
                    // Reverse direction: the typed sales price gives back the profit rate for the
                    // same row.
                    blnRes = blMainRetail.PriceReverseCalculation(boPrice);
                    if (blnRes)
                    {
                        dgvItemPrice["ProfitRate", e.RowIndex].Value = boPrice.ProfitRate;
                        PriceValidation(e.RowIndex);
                    }
                }


                //The Margin Calculation Here
                if (e.RowIndex == 0)
                {
                    // Re-read because the forward branch above may just have overwritten row 0's
                    // sales price; the margin has to use that new value.
                    boPrice.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    // The margin boxes are refreshed only when row 0 changes, since the margin is
                    // computed from row 0's price and the cost amount.
                    blnRes = blMainRetail.MarginAmountCalculation(boPrice);
                    if (blnRes)
                    {
                        txtMarginRate.Text = BasCommon.AmountFormat(boPrice.MarginRate);
                        txtMarginAmount.Text = BasCommon.AmountFormat(boPrice.MarginAmount);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvItemPrice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string strMessage = "";
            try
            {
                // The grid raises this event when a typed value can't be converted to the cell's
                // type; handling it stops the grid's default error dialog, and the message adds a
                // hint that only numbers are accepted.
                strMessage = e.Exception.Message;
                strMessage += "\nOnly numeric value expected";
                MessageBox.Show(strMessage, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception) { }
        }

        private void txtSearchItem_ItemSelected(object sender, UCL.SearchItemEventArgs e)
        {
            BOPriceCalcNumber boPrice = new BOPriceCalcNumber();

            try
            {
                // Assigning these data sources can raise SelectedIndexChanged on the combos, which
                // runs FindDetails with whichever unit and batch are selected at that moment.
                cboItemUnits.DataSource = (new UnitsBLL()).ListItemUnits(e.ItemNumber);
                cboItemBatch.DataSource = (new BLMstrItemBatch()).SearchDetails(e.ItemNumber);
                // A single unit is picked automatically; when there are several, the user has to
                // choose one.
                if (cboItemUnits.Items.Count == 1)
                {
                    cboItemUnits.SelectedIndex = 0;
                }

                // Reads the item's assigned price group and calculation method so that the group
                // box and the calculation combo match the item.
                boPrice = (new ItemBLL()).FindItemPriceGroup(e.ItemNumber);
                txtPriceGroup.NumberColumn = boPrice.GroupNumber;
                txtPriceGroup.NameColumn = boPrice.GroupName;
                cboCalculation.SelectedValue = (int)boPrice.PriceCalculation;
                // If the stored method isn't in the combo's list, no entry is selected and the
                // index stays -1; method 1 is then used as the fallback.
                if (cboCalculation.SelectedIndex < 0)
                {
                    cboCalculation.SelectedValue = 1;
                }
            }
            catch (Exception) { }
        }

        private void txtSearchItem_ItemDeSelected(object sender, EventArgs e)
        {
        }

        private void cboItemUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of unit reloads prices for the current item, unit and batch;
                // FindDetails takes these from the controls, not from the argument.
                FindDetails(0);
            }
            catch (Exception) { }
        }

        private void cboItemBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of batch reloads prices in the same way as a change of unit.
                FindDetails(0);
            }
            catch (Exception) { }
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are dropped here; NewDetails already reports its own errors through
                // message boxes.
                NewDetails();
            }
            catch (Exception) { }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveDetails catches and shows its own errors, so the empty catch only covers
                // anything outside it.
                SaveDetails();
            }
            catch (Exception) { }
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception) { }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception) { }
        }

        private void txtPriceGroup_ItemSelected(object sender, MasterTools.BOL.SearchItemEventArgs e)
        {
            try
            {
                // Group rates have to come first: they set the calculation method and the profit
                // rates that CalculateItemPrice reads next from the combo and the grid.
                CalculateGroupPrice();
                CalculateItemPrice();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT ItemSelected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCalculation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // SelectionChangeCommitted fires only for user choices and not when code sets
                // SelectedValue, so the prompt appears only for user changes; answering No keeps
                // the current sales prices.
                if (MessageBox.Show("Do you want to re-calculate item price?", "Recalculate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CalculateItemPrice();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPurchPrice_Validated(object sender, EventArgs e)
        {
            try
            {
                // TextEdited gates the recalculation, so tabbing through the box without changing
                // it leaves the prices alone.
                if (txtPurchPrice.TextEdited)
                {
                    CalculateItemCost();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCostRate_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtCostRate.TextEdited)
                {
                    // A cost rate edit takes the same forward path as a purchase price edit: cost
                    // amount first, then item prices.
                    CalculateItemCost();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCostAmount_Validated(object sender, EventArgs e)
        {
            bool blnRes;
            BOPriceCalculation boPrice = new BOPriceCalculation();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();

            try
            {
                if (txtCostAmount.TextEdited)
                {
                    boPrice.PurchasePrice = BasCommon.UnboxDouble(txtPurchPrice.Text);
                    boPrice.ItemCostPrice = BasCommon.UnboxDouble(txtCostAmount.Text);
                    boPrice.CostRate = BasCommon.UnboxDouble(txtCostRate.Text);
                    boPrice.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    // This is the reverse of CalculateItemCost: it derives the cost rate from a
                    // typed cost amount and purchase price.
                    blnRes = blMain.CostRateCalculation(boPrice);
                    if (blnRes)
                    {
                        txtCostRate.Text = boPrice.CostRate.ToString();
                    }
                    // Runs even if the rate could not be derived, because the item prices depend
                    // on the cost amount itself, not on the rate.
                    CalculateItemPrice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Private Events

        #region Private Functions

        private void Clear()
        {
            long Number = 0;
            try
            {
                // Returns the form to create mode; FindDetails switches it to edit mode when the
                // loaded record reports EditMode.
                blnEditMode = false;
                txtSearchItem.Clear();
                txtPriceGroup.Clear();
                txtPurchPrice.Text = "";
                txtCostRate.Text = "";
                txtCostAmount.Text = "";
                txtMarginRate.Text = "";
                txtMarginAmount.Text = "";
                // Zeroes every editable numeric cell while keeping the rows and their price types
                // bound, so the grid's layout and row colours survive the reset.
                for (int intCount = 0; intCount < dgvItemPrice.Rows.Count; intCount++)
                {
                    dgvItemPrice["SalesPrice", intCount].Value = 0;
                    dgvItemPrice["ProfitRate", intCount].Value = 0;
                    dgvItemPrice["Discount", intCount].Value = 0;
                    dgvItemPrice["Incentive", intCount].Value = 0;
                    dgvItemPrice["Commission", intCount].Value = 0;
                }
                // The combos are unbound before Items.Clear, because WinForms rejects changes to
                // Items while a DataSource is set.
                cboItemUnits.DataSource = null;
                cboItemBatch.DataSource = null;
                cboItemUnits.Items.Clear();
                cboItemBatch.Items.Clear();
                // Member names are set again so that the next DataSource assigned in
                // txtSearchItem_ItemSelected binds to NameColumn and NumberColumn.
                cboItemUnits.ValueMember = "NumberColumn";
                cboItemUnits.DisplayMember = "NameColumn";
                cboItemBatch.ValueMember = "NumberColumn";
                cboItemBatch.DisplayMember = "NameColumn";


                #region "Set Privileges"
                Number = 11301;
                // The privilege string is reloaded on every Clear; SearchDetails checks it for
                // ePrivileges.View before it opens the search popup.
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(Number);
            
                #endregion "Set Privileges"
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> Clears the fields for new data entry. </summary>
        public void NewDetails()
        {
            try
            {
                Clear();
                // Puts the cursor in the item search box, ready for the next entry.
                txtSearchItem.Focus();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> Save all modifications done in the data entry form. </summary>
        public void SaveDetails()
        {
            int intPriceType = 0;

            try
            {
                boMain.PriceChanged = true;
                // The edit mode comes from the last FindDetails, which tells the business layer
                // whether to treat the record as new or existing.
                boMain.EditMode = blnEditMode;
                boMain.PriceSource = "Change Item Price";
                boMain.ItemNumber = txtSearchItem.NumberColumn;
                boMain.UnitNumber = BasCommon.UnboxInteger(cboItemUnits.SelectedValue);
                // The batch is unboxed as a long and the price group as an int before they are
                // copied into boMain.
                boMain.BatchNumber = BasCommon.UnboxLongInt(cboItemBatch.SelectedValue);
                boMain.PriceGroupNumber = BasCommon.UnboxInteger(txtPriceGroup.NumberColumn);
                boMain.PurchasePrice = BasCommon.UnboxDouble(txtPurchPrice.Text);
                boMain.ItemCostPrice = BasCommon.UnboxDouble(txtCostAmount.Text);

                // Rows are matched by their PriceTypeNumber, not by their position; a type without
                // a row keeps whatever boMain already held, and a row with any other number is
                // skipped.
                for (int intCount = 0; intCount < dgvItemPrice.Rows.Count; intCount++)
                {
                    intPriceType = BasCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intCount].Value);
                    switch (intPriceType)
                    {
                        // For example, a row whose PriceTypeNumber is 3 fills the MaxRetailPrice
                        // set (price, discount, profit, incentive and commission rates), and a row
                        // with 4 fills the RetailSalesPrice set.
                        case 3:
                            boMain.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateMaxPrice = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateMaxPrice = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateMaxPrice = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateMaxPrice = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                        case 4:
                            boMain.RetailSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateRetail = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateRetail = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateRetail = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateRetail = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                        case 5:
                            boMain.MemberSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateMember = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateMember = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateMember = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateMember = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                        case 6:
                            boMain.DealerSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateDealer = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateDealer = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateDealer = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateDealer = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                        case 7:
                            boMain.BranchSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateBranch = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateBranch = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateBranch = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateBranch = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                        case 8:
                            boMain.MinOperatingPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                            boMain.DiscRateMinPrice = BasCommon.UnboxDouble(dgvItemPrice["Discount", intCount].Value);
                            boMain.ProfitRateMinPrice = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                            boMain.IncenRateMinPrice = BasCommon.UnboxDouble(dgvItemPrice["Incentive", intCount].Value);
                            boMain.CommRateMinPrice = BasCommon.UnboxDouble(dgvItemPrice["Commission", intCount].Value);
                            break;
                    }
                }
                Cursor.Current = Cursors.WaitCursor;
                // The rates are saved only after the header save succeeds; NewDetails then clears
                // the form and puts it back into create mode.
                if (blMain.SaveDetails(boMain))
                {
                    blMain.SaveItemRates(boMain);
                    NewDetails();
                }
                else
                {
                    // On failure the business layer leaves its details in the shared objErr, which
                    // is copied here for the message.
                    objErr = MasterTools.BLL.BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is restored even when the save throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary> Search a particular record to edit or view. </summary>
        public void SearchDetails()
        {
            long lngHeadNumber = 0;
            bool blnRes = false;

            BLMstrItems blSearch = new BLMstrItems();
            BasicTools.UIL.frmSearchPopup frmBasSearch = new BasicTools.UIL.frmSearchPopup();

            try
            {
                // Uses the privilege string loaded by Clear; if the check fails, the message from
                // objErr is shown and the popup never opens.
                blnRes = blSearch.PrivilegeValidation(strPrivilegeValue, ePrivileges.View);
                if (blnRes)
                {
                    frmBasSearch.dtDataSearch = blSearch.SearchDetails();
                    frmBasSearch.ShowDialog();
                    // The popup leaves lngMstrNumber at 0 when nothing was chosen, and in that
                    // case the search box is left unchanged.
                    lngHeadNumber = frmBasSearch.lngMstrNumber;

                    if (lngHeadNumber != 0)
                    {
						// Only the search box is filled here; the units, batches and prices are
						// not loaded by this method.
						txtSearchItem.txtCode.Text = frmBasSearch.strCodeString;
						txtSearchItem.txtName.Text = frmBasSearch.strMstrString;
						txtSearchItem.NumberColumn = lngHeadNumber;
                    }
                    frmBasSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, MasterTools.BLL.BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> Search a particular record to edit or view. </summary>
        public void FindDetails(long lngHeadNumber)
        {
            try
            {
                // The lookup key is taken from the search box and from the unit and batch combos.
                boMain.ItemNumber = txtSearchItem.NumberColumn;
                boMain.UnitNumber = BasCommon.UnboxInteger(cboItemUnits.SelectedValue);
                boMain.BatchNumber = BasCommon.UnboxInteger(cboItemBatch.SelectedValue);
                // Price fields are zeroed before the lookup, so the request carries only the key
                // fields and no figures from the previously loaded item.
                boMain.PriceGroupNumber = 0;
                boMain.PurchasePrice = 0;
                boMain.ItemCostPrice = 0;
                boMain.MinOperatingPrice = 0;
                boMain.BranchSalesPrice = 0;
                boMain.DealerSalesPrice = 0;
                boMain.MemberSalesPrice = 0;
                boMain.RetailSalesPrice = 0;
                boMain.MaxRetailPrice = 0;

                Cursor.Current = Cursors.WaitCursor;
                // boMain is replaced by the returned object, and SaveDetails later fills and saves
                // that same instance.
                boMain = blMain.FindDetails(boMain);
                objErr = MasterTools.BLL.BLMaster.objErr;

                // An error number of 0 means the lookup worked; any other value leaves the
                // controls unchanged and shows the error instead.
                if (objErr.ErrorNumber == 0)
                {
                    // The record's EditMode becomes the form's mode, and SaveDetails passes it
                    // back to the business layer.
                    blnEditMode = boMain.EditMode;
                    txtPurchPrice.Text = BasCommon.AmountFormat(boMain.PurchasePrice);
                    txtCostAmount.Text = BasCommon.AmountFormat(boMain.ItemCostPrice);
                    // The per-type figures in boMain are written into the matching grid rows.
                    ColorFunc.AssignPriceTypeToControl(dgvItemPrice, boMain);
                }
                else
                {
                    // The message title is "Find" followed directly by the error name.
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary> Delete an existing record. </summary>
        public void DeleteDetails()
        {
        }

        private bool CalculateItemCost()
        {
            bool blnRes;
            BOPriceCalculation boPrice = new BOPriceCalculation();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();

            try
            {
                boPrice.PurchasePrice = BasCommon.UnboxDouble(txtPurchPrice.Text);
                boPrice.CostRate = BasCommon.UnboxDouble(txtCostRate.Text);
                // Purchase price and cost rate give the cost amount; when this succeeds, the item
                // prices and margin are recomputed from the new cost.
                blnRes = blMain.PriceCostCalculation(boPrice);
                if (blnRes)
                {
                    txtCostAmount.Text = BasCommon.AmountFormat(boPrice.ItemCostPrice);
                    CalculateItemPrice();
                }
                // Returns true even when PriceCostCalculation reports false; only an exception
                // gives false.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCostPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool CalculateGroupPrice()
        {
            int intGroupNumber;
            int intPriceType;

            BOMstrPriceGroup boMain = new BOMstrPriceGroup();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();

            try
            {
                // The group number is cast from long to int for the group lookup.
                intGroupNumber = (int)txtPriceGroup.NumberColumn;
                boMain = blMain.FindDetails(intGroupNumber);
                // The group's calculation method is set in code, so
                // cboCalculation_SelectionChangeCommitted does not fire and no recalculation
                // prompt appears.
                cboCalculation.SelectedValue = (int)boMain.PriceCalculation;

                // Only the rate columns are filled from the group; sales prices stay as they are
                // until CalculateItemPrice runs.
                for (int intCount = 0; intCount < dgvItemPrice.Rows.Count; intCount++)
                {
                    intPriceType = BasCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intCount].Value);
                    switch (intPriceType)
                    {
                        case 3:
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateMaxPrice;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateMaxPrice;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateMaxPrice;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateMaxPrice;
                            break;
                        case 4:
                            // Rows of type 4 take the group's Customer rates.
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateCustomer;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateCustomer;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateCustomer;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateCustomer;
                            break;
                        case 5:
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateMember;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateMember;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateMember;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateMember;
                            break;
                        case 6:
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateDealer;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateDealer;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateDealer;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateDealer;
                            break;
                        case 7:
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateBranch;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateBranch;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateBranch;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateBranch;
                            break;
                        case 8:
                            dgvItemPrice["ProfitRate", intCount].Value = boMain.ProfitRateMinPrice;
                            dgvItemPrice["Discount", intCount].Value = boMain.DiscRateMinPrice;
                            dgvItemPrice["Incentive", intCount].Value = boMain.IncenRateMinPrice;
                            dgvItemPrice["Commission", intCount].Value = boMain.CommRateMinPrice;
                            break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateGroupPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool CalculateItemPrice()
        {
            bool blnRes;
            BOPriceCalculation boPrice = new BOPriceCalculation();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();
            try
            {
                // A missing calculation method unboxes to 0 and falls back to method 1.
                boPrice.PriceCalculation = BasCommon.UnboxByte(cboCalculation.SelectedValue);
                if (boPrice.PriceCalculation == 0)
                {
                    boPrice.PriceCalculation = 1;
                }
                boPrice.PurchasePrice = BasCommon.UnboxDouble(txtPurchPrice.Text);
                boPrice.ItemCostPrice = BasCommon.UnboxDouble(txtCostAmount.Text);

                for (int intCount = 0; intCount < dgvItemPrice.Rows.Count; intCount++)
                {
                    // Row 0 is re-read on each pass: the first pass overwrites row 0's SalesPrice,
                    // so every later row is calculated against the new row-0 price, not the old
                    // one.
                    boPrice.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    boPrice.ProfitRate = BasCommon.UnboxDouble(dgvItemPrice["ProfitRate", intCount].Value);
                    blnRes = blMain.PriceCalculation(boPrice);
                    if (blnRes)
                    {
                        dgvItemPrice["SalesPrice", intCount].Value = boPrice.ItemSalesPrice;
                    }
                }

                //The Margin Calculation Here
                blnRes = blMain.MarginAmountCalculation(boPrice);
                // After the loop, boPrice still holds the last row's profit rate and sales price,
                // together with the row-0 reference read on that last pass.
                if (blnRes)
                {
                    txtMarginRate.Text = BasCommon.AmountFormat(boPrice.MarginRate);
                    txtMarginAmount.Text = BasCommon.AmountFormat(boPrice.MarginAmount);
                }
                // Returns true even if some rows or the margin could not be calculated; only an
                // exception gives false.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateItemPrice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary> Changes the colour of the column based on the type of price. </summary>
        private void ChangeColumeColour()
        {
            int intPriceType = 0;
            int intColour = 0;

            try
            {
                for (int rowsCount = 0; rowsCount < dgvItemPrice.Rows.Count; rowsCount++)
                {
                    // Reset on each row, so a row whose type has no configured colour does not
                    // take the previous row's colour.
                    intColour = 0;
                    intPriceType = BasCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", rowsCount].Value);
                    // A colour value of 0 means no colour is set for that type, and the row keeps
                    // the grid's default background.
                    if (intPriceType == 3 && ColorTools.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.MaxRetailPrice.PriceTypeColour;
                    }
                    else if (intPriceType == 4 && ColorTools.PriceTypes.RetailPrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.RetailPrice.PriceTypeColour;
                    }
                    else if (intPriceType == 5 && ColorTools.PriceTypes.MemberPrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.MemberPrice.PriceTypeColour;
                    }
                    else if (intPriceType == 6 && ColorTools.PriceTypes.DealerPrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.DealerPrice.PriceTypeColour;
                    }
                    else if (intPriceType == 7 && ColorTools.PriceTypes.BranchPrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.BranchPrice.PriceTypeColour;
                    }
                    else if (intPriceType == 8 && ColorTools.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                    {
                        intColour = ColorTools.PriceTypes.MinOperatePrice.PriceTypeColour;
                    }

                    if (intColour != 0)
                    {
                        // Color.FromArgb(int) reads the value as packed 32-bit ARGB with alpha in
                        // the top byte, so a stored value whose top byte is 0 gives a fully
                        // transparent back colour.
                        dgvItemPrice.Rows[rowsCount].DefaultCellStyle.BackColor = Color.FromArgb(intColour);
                    }
                }
            }
            catch (Exception) { }
        }

        private bool PriceValidation(int intRowIndex)
        {
            int intPriceType = 0;
            bool blnRes;
            BOMstrItems boItem = new BOMstrItems();
            BLMstrItems blItem = new BLMstrItems();

            try
            {
                // The shared error is cleared first, so a failure message shown below comes from
                // this validation and not from an earlier call.
                MasterTools.BLL.BLMaster.objErr.Clear();
                // The cost and every row's sales price are collected, so the whole set of prices
                // is checked together, whichever row was edited.
                boItem.ItemCostPrice = BasCommon.UnboxDouble(txtCostAmount.Text);
                for (int intCount = 0; intCount < dgvItemPrice.Rows.Count; intCount++)
                {
                    intPriceType = BasCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intCount].Value);
                    if (intPriceType == 3)
                    {
                        boItem.MaxRetailPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                    }
                    else if (intPriceType == 4)
                    {
                        boItem.RetailSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                    }
                    else if (intPriceType == 5)
                    {
                        boItem.MemberSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                    }
                    else if (intPriceType == 6)
                    {
                        boItem.DealerSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                    }
                    else if (intPriceType == 7)
                    {
                        boItem.BranchSalesPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);
                    }
                    else if (intPriceType == 8)
                    {
                        boItem.MinOperatingPrice = BasCommon.UnboxDouble(dgvItemPrice["SalesPrice", intCount].Value);

                    }
                }
                // On failure the error text is shown as a popup on the grid rather than in a
                // message box, and false is returned.
                blnRes = blItem.ItemPriceValidation(boItem);
                if (blnRes == false)
                {
                    dgvItemPrice.PopupMessage(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Price Calculation", true);
                }
                return blnRes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PriceValidation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion Private Functions
            
        
    }
}
