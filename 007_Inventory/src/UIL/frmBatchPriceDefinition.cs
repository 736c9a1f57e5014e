/*
 * Form for editing the sales prices of one item, unit and batch. A batch code or item search
 * identifies the item, and its units fill the unit combo. A unit selection makes FindDetails load
 * the purchase price, cost and one grid row per sales price type into the form. Edits to the cost
 * fields or to the grid's profit and sales cells are recalculated through BLMstrPriceGroup, and
 * the margin is refreshed. SaveDetails copies everything back into the shared boMain record and
 * hands it to blMain. Clear resets blnEditMode and strPrivilegeValue, FindDetails updates both,
 * and SaveDetails and SearchDetails read them.
 */
namespace Inventory.UIL
{    
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BasicTools.BLL;
    using BasicTools.UIL;
    using BasicTools.BOL;

    using GeneralTools.BLL;
    using GeneralTools.BOL;    

    using MasterTools.BLL;
    using MasterTools.BOL;    


    using Inventory.BOL;
    using BLGeneral = Inventory.BLL.BLGeneral;
    using Inventory.BLL;
    using Inventory.UCL;
    using UserControls.BOL;
    using BasicTools;

    public partial class frmBatchPriceDefinition : Form, IWinChildMaster
    {
        #region Private Variable

        /// <summary>
        /// Set from the loaded record in FindDetails and reset to false by Clear. SaveDetails
        /// passes it on as boMain.EditMode.
        /// </summary>
        bool blnEditMode;
        /// <summary>
        /// Reloaded on every Clear. SearchDetails checks it for View rights before opening the item
        /// search.
        /// </summary>
        string strPrivilegeValue = "";

        /// <summary>
        /// One record object shared by FindDetails and SaveDetails. FindDetails replaces it with
        /// the record returned by blMain. SaveDetails overwrites only the fields it assigns, so any
        /// other field keeps whatever the last find or save left in it.
        /// </summary>
        private BOMstrItemPrice boMain = new BOMstrItemPrice();
        private BLMstrItemPrice blMain = new BLMstrItemPrice();
        /// <summary>
        /// Takes a reference to BLMaster.objErr after a find or a failed save, so its message and
        /// name can be shown.
        /// </summary>
        private BOError objErr = new BOError();          

        #endregion // End of --> Private  Variable 

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because Clear touches the designer controls. The grid
        /// is bound only later, in the Load handler, so here Clear's zeroing loop finds no rows.
        /// </summary>
        public frmBatchPriceDefinition()
        {
            InitializeComponent();
            FormInitialize();
        }

        /// <summary>
        /// Every exception from Clear ends up in a message box titled "Load" rather than escaping
        /// the constructor.
        /// </summary>
        public void FormInitialize()
        {
            try
            {               
                this.Clear();  
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        #endregion

        #region Ctrl Events

        /// <summary>
        /// Runs once when the form loads. It binds the calculation methods and the sales price type
        /// rows, then colours the rows. Any exception is swallowed, which can leave the grid
        /// without rows.
        /// </summary>
        private void frmBatchPriceDefinition_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before DataSource so that only the designer's columns appear. They pick
                // their data by DataPropertyName; for example, the hidden PriceTypeNumber column
                // is read by the save, colouring and validation loops.
                dgvItemPrice.AutoGenerateColumns = false;

                cboCalculation.DataSource = BLGeneral.ListPriceCalculation();
                dgvItemPrice.DataSource = BLConfigPriceTypes.ListPriceTypeSales();

                // Must follow the grid binding, because it reads each bound row's PriceTypeNumber.
                ChangeColumeColour();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the form to an empty entry state without unbinding the grid. Edit mode goes off,
        /// the item search and batch code are cleared, and the cost and margin boxes are blanked.
        /// Each price row keeps its type but has its values set to zero. The unit list is emptied.
        /// </summary>
        private void Clear()
        {
            long privilegeTypeNumber = 0;

            try
            {
                blnEditMode = false;

                txtSearchItem.Clear();

                txtBatchCode.Tag = "";
                // The batch number lives in Tag, where SearchItemBatch puts it and SaveDetails and
                // FindDetails read it, so Tag is cleared along with the visible code.
                txtBatchCode.Text = "";
               
                txtPurchPrice.Text = "";
                txtCostRate.Text = "";
                txtCostAmount.Text = "";

                txtMarginRate.Text = "";
                txtMarginAmount.Text = "";

                // Only the value cells are zeroed. The Price Type caption and the hidden
                // PriceTypeNumber stay, because SaveDetails and ChangeColumeColour depend on them.
                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    dgvItemPrice["SalesPrice", intRow].Value = 0;
                    dgvItemPrice["ProfitRate", intRow].Value = 0;
                    dgvItemPrice["Discount", intRow].Value = 0;
                    dgvItemPrice["Incentive", intRow].Value = 0;
                    dgvItemPrice["Commission", intRow].Value = 0;
                }

                // DataSource is removed first because WinForms does not allow Items to be modified
                // while a list control is bound. The members are set again so the next binding in
                // txtSearchItem_ItemSelected shows names and yields numbers.
                cboItemUnits.DataSource = null;
                cboItemUnits.Items.Clear();
                cboItemUnits.ValueMember = "NumberColumn";
                cboItemUnits.DisplayMember = "NameColumn";

                // The privilege values for this fixed privilege type are fetched again on every
                // clear, so SearchDetails sees the current user's rights.
                privilegeTypeNumber = 11301;
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(privilegeTypeNumber);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Also called after a successful save, which leaves the form empty and ready for the next
        /// item.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                this.Clear();                
                txtSearchItem.Focus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Builds the save record from the form. PriceChanged is always set and the source text is
        /// fixed. The item, unit and batch come from the search control, the unit combo and the
        /// batch Tag. Purchase and cost prices are parsed from their text boxes.
        /// </summary>
        public void SaveDetails()
        {
            int intPriceTypeNumber = 0;

            try
            {
                boMain.PriceChanged = true;

                boMain.EditMode = blnEditMode;
                boMain.PriceSource = "Change Item Price";
               
                boMain.ItemNumber = txtSearchItem.NumberColumn;
                boMain.UnitNumber = BLCommon.UnboxInteger(cboItemUnits.SelectedValue);
                boMain.BatchNumber = BLCommon.UnboxLongInt(txtBatchCode.Tag);              

                boMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                boMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);

                // Each grid row is routed by its hidden PriceTypeNumber to that price type's five
                // fields. For example, a Retail row showing sales 120 and discount 5 sets
                // RetailSalesPrice to 120 and DiscRateRetail to 5. Rows of a type not listed are
                // skipped. A type with no row keeps its earlier boMain values.
                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    intPriceTypeNumber = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intRow].Value);
                    switch (intPriceTypeNumber)
                    {
                        case (int)ePriceType.MRP:
                            boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateMaxPrice = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;

                        case (int)ePriceType.Retail:
                            boMain.RetailSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateRetail = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateRetail = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateRetail = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateRetail = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;

                        case (int)ePriceType.Member:
                            boMain.MemberSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateMember = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateMember = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateMember = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateMember = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;

                        case (int)ePriceType.Dealer:
                            boMain.DealerSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateDealer = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateDealer = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateDealer = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateDealer = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;

                        case (int)ePriceType.Branch:
                            boMain.BranchSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateBranch = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateBranch = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateBranch = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateBranch = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;

                        case (int)ePriceType.MOP:
                            boMain.MinOperatingPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                            boMain.DiscRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice["Discount", intRow].Value);
                            boMain.ProfitRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);
                            boMain.IncenRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice["Incentive", intRow].Value);
                            boMain.CommRateMinPrice = BLCommon.UnboxDouble(dgvItemPrice["Commission", intRow].Value);
                            break;
                    }
                }

                // The finally block restores the default cursor on every path, including
                // exceptions.
                Cursor.Current = Cursors.WaitCursor;

                // Item rates are written only after the main save succeeds. NewDetails then clears
                // the form. On failure the form keeps its values so the user can correct them, and
                // the error comes from BLMaster.objErr.
                if (blMain.SaveDetails(boMain))
                {
                    blMain.SaveItemRates(boMain);
                    NewDetails();
                }
                else
                {
                    this.objErr = BLMaster.objErr;
                    MessageBox.Show(this.objErr.ErrorMessage, this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the item search popup, which is the toolbar Find action, after checking View
        /// rights in strPrivilegeValue. Without the right, BLMaster.objErr's message is shown and
        /// nothing opens.
        /// </summary>
        public void SearchDetails()
        {
            long lngDetailsNumber = 0;
            bool blnPrivilege = false;

            BLMstrItems bLMstrItems = new BLMstrItems();
            frmSearchPopup searchForm= new frmSearchPopup();

            try
            {
                blnPrivilege = bLMstrItems.PrivilegeValidation(strPrivilegeValue, ePrivileges.View);
                if (blnPrivilege)
                {
                    searchForm.dtDataSearch = bLMstrItems.SearchDetails();
                    searchForm.ShowDialog();

                    lngDetailsNumber = searchForm.lngMstrNumber;
                    // The popup leaves lngMstrNumber at zero when nothing is picked, so the item
                    // fields are written only for a real selection.
                    if (lngDetailsNumber != 0)
                    {
                        txtSearchItem.txtCode.Text = searchForm.strCodeString;
                        txtSearchItem.txtName.Text = searchForm.strMstrString;
                        txtSearchItem.NumberColumn = lngDetailsNumber;
                    }
                    searchForm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Loads the stored prices for the current item, unit and batch. The key fields come from
        /// the controls and the price fields are reset to zero before the lookup. Nothing happens
        /// while no item is chosen (item number 0).
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            try
            {
                boMain.ItemNumber = txtSearchItem.NumberColumn;
                boMain.UnitNumber = BLCommon.UnboxInteger(cboItemUnits.SelectedValue);
                boMain.BatchNumber = BLCommon.UnboxInteger(txtBatchCode.Tag);
                boMain.PriceGroupNumber = 0;
                boMain.PurchasePrice = 0;
                boMain.ItemCostPrice = 0;
                boMain.MinOperatingPrice = 0;
                boMain.BranchSalesPrice = 0;
                boMain.DealerSalesPrice = 0;
                boMain.MemberSalesPrice = 0;
                boMain.RetailSalesPrice = 0;
                boMain.MaxRetailPrice = 0;

                if (boMain.ItemNumber != 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // boMain is replaced by the returned record. Success is judged by
                    // BLMaster.objErr.ErrorNumber rather than a return flag.
                    boMain = blMain.FindDetails(boMain);

                    this.objErr = BLMaster.objErr;
                    if (this.objErr.ErrorNumber == 0)
                    {
                        blnEditMode = boMain.EditMode;

                        txtPurchPrice.Text = BLCommon.AmountFormat(boMain.PurchasePrice);
                        txtCostAmount.Text = BLCommon.AmountFormat(boMain.ItemCostPrice);
                        // Fills each price type row's values from the loaded record.
                        BLConfigPriceTypes.AssignPriceTypeToControl(dgvItemPrice, boMain);              
                    }
                    else
                    {
                        MessageBox.Show(this.objErr.ErrorMessage, "Find" + this.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void DeleteDetails()
        {            
        }

        /// <summary>
        /// Recalculates after a grid cell edit. The local boMain is a price-calculation object,
        /// separate from the form's record. Editing ProfitRate computes that row's sales price;
        /// editing SalesPrice reverse-computes its profit rate. Other columns trigger no price
        /// calculation. After a successful calculation, PriceValidation checks every row.
        /// </summary>
        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool blnSuccess = false;

            BOPriceCalculation boMain = new BOPriceCalculation();
            BLMstrPriceGroup blMain = new BLMstrPriceGroup();

            try
            {
                boMain.PriceCalculation = BLCommon.UnboxByte(cboCalculation.SelectedValue);
                // No calculation method selected unboxes to 0 and falls back to method 1, the same
                // default txtSearchItem_ItemSelected uses.
                if (boMain.PriceCalculation == 0)
                {
                    boMain.PriceCalculation = 1;
                }
                    
                boMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                boMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);
                // Row 0's sales price is passed as the maximum retail price for every row's
                // calculation.
                boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);

                if (e.ColumnIndex == dgvItemPrice.Columns["ProfitRate"].Index)
                {
                    boMain.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", e.RowIndex].Value);

                    blnSuccess = blMain.PriceCalculation(boMain);
                    if (blnSuccess)
                    {
                        dgvItemPrice["SalesPrice", e.RowIndex].Value = boMain.ItemSalesPrice;
                        PriceValidation(e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == dgvItemPrice.Columns["SalesPrice"].Index)
                {
                    boMain.ItemSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", e.RowIndex].Value);
                   
                    blnSuccess = blMain.PriceReverseCalculation(boMain);
                    if (blnSuccess)
                    {
                        dgvItemPrice["ProfitRate", e.RowIndex].Value = boMain.ProfitRate;
                        PriceValidation(e.RowIndex);                        
                    }
                }

                // Any edit in row 0 refreshes the margin boxes. MaxRetailPrice is read again
                // because the edit above may just have changed row 0's sales price.
                if (e.RowIndex == 0)
                {
                    boMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    blnSuccess = blMain.MarginAmountCalculation(boMain);
                    
                    if (blnSuccess)
                    {
                        txtMarginRate.Text = BLCommon.AmountFormat(boMain.MarginRate);
                        txtMarginAmount.Text = BLCommon.AmountFormat(boMain.MarginAmount);
                    }
                }                
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Raised when typed text cannot be converted for the cell. The conversion message is shown
        /// together with a hint that only numbers are accepted.
        /// </summary>
        private void dgvItemPrice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string strMessage = "";

            try
            {
                strMessage = e.Exception.Message;
                strMessage += "\nOnly numeric value expected";

                MessageBox.Show(strMessage, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reacts to an item being chosen in the search control. It binds that item's units and
        /// picks the unit explicitly when there is exactly one. The selection change runs
        /// FindDetails through cboItemUnits_SelectedIndexChanged. Then it sets the calculation
        /// combo to the item's price group method. Exceptions are swallowed.
        /// </summary>
        private void txtSearchItem_ItemSelected(object sender, Inventory.UCL.SearchItemEventArgs e)
        {
            BOPriceCalcNumber boMain = new BOPriceCalcNumber();
            
            try
            {
                cboItemUnits.DataSource = new BLMstrItemUnits().ListItemUnits(e.ItemNumber);
                if (cboItemUnits.Items.Count == 1)
                {
                    cboItemUnits.SelectedIndex = 0;
                }                

                boMain = new BLMstrItems().FindItemPriceGroup(e.ItemNumber);

                cboCalculation.SelectedValue = (int)boMain.PriceCalculation;
                // A method value with no matching combo entry leaves SelectedIndex at -1, so
                // method 1 is selected instead.
                if (cboCalculation.SelectedIndex < 0)
                {
                    cboCalculation.SelectedValue = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtSearchItem_ItemDeSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads prices whenever the unit changes. FindDetails does nothing while no item is set.
        /// </summary>
        private void cboItemUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FindDetails(0);
            }
            catch (Exception)
            {
            }
        }

        private void cboItemBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FindDetails(0);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Like the other toolbar handlers below, this only forwards to a public method that shows
        /// its own errors, so the outer catch stays empty.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                NewDetails();
            }
            catch (Exception)
            {
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Find opens the item search popup through SearchDetails, not FindDetails.
        /// </summary>
        private void tsbFind_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception)
            {
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Order matters here: CalculateGroupPrice writes the group's profit rates into the grid
        /// before CalculateItemPrice reads them to compute the sales prices.
        /// </summary>
        private void txtPriceGroup_ItemSelected(object sender, MasterTools.BOL.SearchItemEventArgs e)
        {
            try
            {
                CalculateGroupPrice();
                CalculateItemPrice();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "TXT ItemSelected", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Only a user edit (TextEdited) triggers the cost recalculation, which in turn recomputes
        /// every sales price.
        /// </summary>
        private void txtPurchPrice_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtPurchPrice.TextEdited)
                {
                    CalculateItemCost();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Same cascade as a purchase price edit: the cost amount is recomputed from the purchase
        /// price and the new rate, then the prices.
        /// </summary>
        private void txtCostRate_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtCostRate.TextEdited)
                {
                    CalculateItemCost();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// For a directly edited cost amount, the cost rate is derived backwards from the amount
        /// and the purchase price, and then the sales prices are recomputed. The rate is written
        /// with ToString, not AmountFormat.
        /// </summary>
        private void txtCostAmount_Validated(object sender, EventArgs e)
        {
            bool blnSuccess = false;

            BOPriceCalculation BOMain = new BOPriceCalculation();
            BLMstrPriceGroup BLMain = new BLMstrPriceGroup();

            try
            {
                if (txtCostAmount.TextEdited)
                {
                    BOMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                    BOMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);
                    BOMain.CostRate = BLCommon.UnboxDouble(txtCostRate.Text);
                    BOMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);

                    blnSuccess = BLMain.CostRateCalculation(BOMain);
                    if (blnSuccess)
                    {
                        txtCostRate.Text = BOMain.CostRate.ToString();
                    }

                    // Runs even when the rate calculation fails, so prices always follow the typed
                    // cost amount.
                    CalculateItemPrice();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Computes the cost amount from the purchase price and cost rate and, on success,
        /// recalculates all prices. It returns true even when the calculation reports failure;
        /// false comes only from an exception.
        /// </summary>
        private bool CalculateItemCost()
        {
            bool blnSuccess = false;

            BOPriceCalculation BOMain = new BOPriceCalculation();
            BLMstrPriceGroup BLMain = new BLMstrPriceGroup();

            try
            {
                BOMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                BOMain.CostRate = BLCommon.UnboxDouble(txtCostRate.Text);

                blnSuccess = BLMain.PriceCostCalculation(BOMain);
                if (blnSuccess)
                {
                    txtCostAmount.Text = BLCommon.AmountFormat(BOMain.ItemCostPrice);

                    CalculateItemPrice();
                }
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CalculateCostPrice", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }            
        }

        /// <summary>
        /// Copies the item's price group rates into the grid. FindItemPriceGroup gives the group
        /// number and FindDetails loads that group. Profit, discount, incentive and commission
        /// rates are set per row by price type; sales prices are left as they are. The Retail row
        /// takes the group's Customer rates.
        /// </summary>
        private bool CalculateGroupPrice()
        {
            int intRow = 0;
            int intPriceTypeNumber = 0;

            BOMstrPriceGroup BOMain = new BOMstrPriceGroup();
            BLMstrPriceGroup BLMain = new BLMstrPriceGroup();

            try
            {
                BOMain = BLMain.FindDetails(new BLMstrItems().FindItemPriceGroup(txtSearchItem.NumberColumn).GroupNumber);

                for (int intRow1 = 0; intRow1 < dgvItemPrice.Rows.Count; intRow1++)
                {
                    intPriceTypeNumber = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intRow1].Value);
                    switch (intPriceTypeNumber)
                    {
                        case (int)ePriceType.MRP:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateMaxPrice;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateMaxPrice;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateMaxPrice;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateMaxPrice;
                            break;

                        case (int)ePriceType.Retail:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateCustomer;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateCustomer;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateCustomer;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateCustomer;
                            break;

                        case (int)ePriceType.Member:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateMember;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateMember;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateMember;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateMember;
                            break;

                        case (int)ePriceType.Dealer:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateDealer;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateDealer;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateDealer;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateDealer;
                            break;

                        case (int)ePriceType.Branch:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateBranch;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateBranch;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateBranch;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateBranch;
                            break;

                        case (int)ePriceType.MOP:
                            dgvItemPrice["ProfitRate", intRow1].Value = BOMain.ProfitRateMinPrice;
                            dgvItemPrice["Discount", intRow1].Value = BOMain.DiscRateMinPrice;
                            dgvItemPrice["Incentive", intRow1].Value = BOMain.IncenRateMinPrice;
                            dgvItemPrice["Commission", intRow1].Value = BOMain.CommRateMinPrice;
                            break;
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CalculateGroupPrice", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }


        /// <summary>
        /// Recomputes every row's sales price from its profit rate with calculation method 1,
        /// whatever the combo shows. Then it refreshes the margin boxes.
        /// </summary>
        private bool CalculateItemPrice()
        {
            bool blnSuccess = false;

            BOPriceCalculation BOMain = new BOPriceCalculation();
            BLMstrPriceGroup BLMain = new BLMstrPriceGroup();
            try
            {
                BOMain.PriceCalculation = 1;
                BOMain.PurchasePrice = BLCommon.UnboxDouble(txtPurchPrice.Text);
                BOMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);

                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    // Read again on each pass because row 0's price may have changed on the first
                    // pass. With three rows, row 0 is computed first, and rows 1 and 2 then use
                    // its new price as the maximum retail price.
                    BOMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", 0].Value);
                    BOMain.ProfitRate = BLCommon.UnboxDouble(dgvItemPrice["ProfitRate", intRow].Value);

                    blnSuccess = BLMain.PriceCalculation(BOMain);
                    if (blnSuccess)
                    {
                        dgvItemPrice["SalesPrice", intRow].Value = BOMain.ItemSalesPrice;
                    }
                }

                // Uses the calculation object as the loop left it, with MaxRetailPrice holding row
                // 0's price.
                blnSuccess = BLMain.MarginAmountCalculation(BOMain);
                if (blnSuccess)
                {
                    txtMarginRate.Text = BLCommon.AmountFormat(BOMain.MarginRate);
                    txtMarginAmount.Text = BLCommon.AmountFormat(BOMain.MarginAmount);
                }

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "CalculateItemPrice", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Gives each row the back colour configured for its price type in the general options. A
        /// stored colour of 0 means none is set, and the row keeps its default style. Non-zero
        /// values are read as packed ARGB integers by Color.FromArgb.
        /// </summary>
        private void ChangeColumeColour()
        {
            int intPriceType = 0;
            int intPriceColour = 0;

            try
            {
                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    intPriceColour = 0;
                    intPriceType = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber", intRow].Value);

                    if (intPriceType == (int)ePriceType.MRP && Inventory.BOL.BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour;
                    }
                    else if (intPriceType == (int)ePriceType.Retail && Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour;
                    }
                    else if (intPriceType == (int)ePriceType.Member && Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour;
                    }
                    else if (intPriceType == (int)ePriceType.Dealer && Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour;
                    }
                    else if (intPriceType == (int)ePriceType.Branch && Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour;
                    }
                    else if (intPriceType == (int)ePriceType.MOP && Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                    {
                        intPriceColour = Inventory.BOL.BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour;
                    }

                    if (intPriceColour != 0)
                    {
                        dgvItemPrice.Rows[intRow].DefaultCellStyle.BackColor = Color.FromArgb(intPriceColour);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks all rows' sales prices together against the cost price, not just the edited row.
        /// It returns the business layer's verdict, and on failure shows BLMaster.objErr's message
        /// as a popup on the grid.
        /// </summary>
        private bool PriceValidation(int intRowIndex)
        {
            int intPriceTypeNumber;
            bool blnSuccess = false;

            BOMstrItems BOMain = new BOMstrItems();
            BLMstrItems BLMain = new BLMstrItems();

            try
            {
                // The shared error is cleared first so that a failure message always comes from
                // this validation run.
                BLMaster.objErr.Clear();

                BOMain.ItemCostPrice = BLCommon.UnboxDouble(txtCostAmount.Text);

                for (int intRow = 0; intRow < dgvItemPrice.Rows.Count; intRow++)
                {
                    intPriceTypeNumber = BLCommon.UnboxInteger(dgvItemPrice["PriceTypeNumber",intRow].Value);
                    if (intPriceTypeNumber == (int)ePriceType.MRP)
                    {
                        BOMain.MaxRetailPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                    else if (intPriceTypeNumber == (int)ePriceType.Retail)
                    {
                        BOMain.RetailSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                    else if (intPriceTypeNumber == (int)ePriceType.Member)
                    {
                        BOMain.MemberSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                    else if (intPriceTypeNumber == (int)ePriceType.Dealer)
                    {
                        BOMain.DealerSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                    else if (intPriceTypeNumber == (int)ePriceType.Branch)
                    {
                        BOMain.BranchSalesPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                    else if (intPriceTypeNumber == (int)ePriceType.MOP)
                    {
                        BOMain.MinOperatingPrice = BLCommon.UnboxDouble(dgvItemPrice["SalesPrice", intRow].Value);
                    }
                }

                blnSuccess = BLMain.ItemPriceValidation(BOMain);
                if (!blnSuccess)
                {
                    dgvItemPrice.PopupMessage(BLMaster.objErr.ErrorMessage,"Price Calculation",true);
                }
                return blnSuccess;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "PriceValidation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }  
        #endregion        

        /// <summary>
        /// Resolves a typed batch code to its batch and item. A found batch (EditMode true) stores
        /// its number in txtBatchCode.Tag and fills the item search control from the item record.
        /// FindDetails then runs with the unit currently selected. It returns false when no batch
        /// matches, leaving the form unchanged.
        /// </summary>
        private bool SearchItemBatch(string strBatchCode)
        {
            bool blnSuccess = false;

            BOMstrItems BOItem = new BOMstrItems();
            BLMstrItems BLItem = new BLMstrItems();

            BOMstrItemBatch BOMain = new BOMstrItemBatch();
            BLMstrItemBatch BLMain = new BLMstrItemBatch();

            try
            {
                strBatchCode = strBatchCode.Trim();
                BOMain = BLMain.FindDetails_Code(strBatchCode);              
                if (BOMain.EditMode)
                {
                    blnSuccess = true;

                    txtBatchCode.Tag = BOMain.BatchNumber;

                    BOItem = BLItem.FindDetails(BOMain.ItemNumber);
                    
                    txtSearchItem.NumberColumn = BOItem.ItemNumber;
                    txtSearchItem.txtName.Text = BOItem.ItemName;
                    txtSearchItem.txtCode.Text = BOItem.ItemCode;

                    FindDetails(0);
                }

                return blnSuccess;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "SearchItemBatch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// An empty code is accepted without a lookup. In Textile batch mode, the text is parsed as
        /// a number, turned into a batch code and written back to the box before the search. An
        /// unknown code cancels validation so focus stays, and shows a tooltip. After an exception
        /// e.Cancel stays false and focus may leave.
        /// </summary>
        private void txtBatchCode_Validating(object sender, CancelEventArgs e)
        {
            string strBatchCode = "";
            try
            {
                strBatchCode = txtBatchCode.Text.Trim();
                if (string.IsNullOrEmpty(strBatchCode) == false)
                {
                    if (Inventory.BOL.BOGeneralOption.ItemBatchType == (int)EnumInventory.ItemBatchType.Textile)
                    {
                        strBatchCode = BLMstrItemBatch.GenerateTextileBatchCode(BLCommon.UnboxLongInt(strBatchCode));
                        txtBatchCode.Text = strBatchCode;
                    }

                    e.Cancel = !(SearchItemBatch(strBatchCode));
                    if (e.Cancel)
                    {
                        txtBatchCode.ShowToolTipText("Invalid Batch Code", "Item Batch");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


    }//End of Class
}//End of Namespace
