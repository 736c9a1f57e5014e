/*
 * Lets the user review and set the sales prices of the items in one inward transaction and save
 * them through BLTransItemPrice. FindDetails fills lboDetails and the grid together, so list index
 * i always matches grid row i. RefreshControl copies an object into its row and RefreshObjectList
 * copies a row back. Editing a rate or price cell runs PriceCalculation, which derives the other
 * value of the pair from the cost amount, marks the row for update and checks all prices against
 * the item master rules. boUpdate holds the transaction type, head number and save flags used by
 * loading, saving, deleting and opening the document, while boHead follows the selected
 * transaction type and drives numbering and browsing.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Inventory.BLL;
using BLGeneral = BasicTools.BLL.BLGeneral;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using DGVColumn = UserControls.UIL.DGVColumn;
using Inventory.BOL;
using Inventory.EAL;
using TransTools.UIL;
using TransTools.BLL;
using TransTools.BOL;
using GeneralTools.BOL;


namespace Inventory.UIL
{
    public partial class frmInwardItemPrice : Form, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Business object behind load, save, delete and browse; Load and SaveDetails give it
        /// boUpdate, and the type handlers keep its TransTypeNumber equal to the combo's value.
        /// </summary>
        private BLTransItemPrice blMain = new BLTransItemPrice();
        /// <summary>
        /// A single compare window is reused for every row; ItemPriceCompare creates a new one when
        /// the user has closed this one and it is disposed.
        /// </summary>
        private frmPriceCompare frmCompair = new frmPriceCompare();

        /// <summary>
        /// Public so a caller can preset TransTypeNumber, TransHeadNumber, TransactionNumber and
        /// TransactionDate before the form loads; Load opens that transaction when both numbers are
        /// non-zero. FindDetails replaces this object with the one TransBasicInformation returns.
        /// </summary>
        public BOItemPriceUpdate boUpdate = new BOItemPriceUpdate();
        /// <summary>
        /// blnEdited is set by any cell edit and cleared after load, find, new and a successful
        /// save; the close, new and browse prompts depend on it. blnPriceCompare is switched by F6
        /// and decides whether the compare window is shown or hidden.
        /// </summary>
        private bool blnEdited, blnPriceCompare;
        /// <summary>
        /// Its concrete type follows the transaction type (goods receive, transfer inward,
        /// otherwise purchase); NextKeyNumber and BrowseNextNumber are given this object, so it
        /// must be replaced whenever the type changes.
        /// </summary>
        private BOTransPurchaseGroupHead boHead;

        /// <summary>
        /// One entry per grid row in the same order; every handler indexes it by grid row, so rows
        /// are only added in FindDetails and removals are mirrored in egcItems_RowsRemoved.
        /// </summary>
        private List<BOTransItemPrice> lboDetails = new List<BOTransItemPrice>();

        public frmInwardItemPrice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the grid and the combo, then either opens the transaction preset in boUpdate or
        /// starts empty with a purchase head and its next key number.
        /// </summary>
        private void frmPurchaseItemPrice_Load(object sender, EventArgs e)
        {
            try
            {
                blnPriceCompare = false;
                // The combo lists the eTransInwardPrice values, replacing the single "Purchase"
                // item added by the designer; its value member is the enum's number.
                cboTransType.DataSource = BLGeneral.EnumToDataTable(typeof(eTransInwardPrice));

                blMain.boUpdate = boUpdate;
                // Columns must exist before ChangeColumeColour, which looks them up by name.
                GridColumnSettings();
                ChangeColumeColour();

                // Both numbers must be set by the caller; if either is zero the form starts with
                // an empty purchase entry.
                if (boUpdate.TransTypeNumber != 0 && boUpdate.TransHeadNumber != 0)
                {
                    // The combo value must be set before FindDetails, because FindDetails reads
                    // the transaction type from the combo rather than from boUpdate.
                    cboTransType.SelectedValue = (byte)boUpdate.TransTypeNumber;
                    txtTransNumber.Text = boUpdate.TransactionNumber.ToString();
                    mskTransDate.Text = boUpdate.TransactionDate;
                    FindDetails(boUpdate.TransHeadNumber);

                    // The head type is chosen the same way as in SearchDetails and the combo
                    // handler, and takes its number from boUpdate so browsing starts from the
                    // opened transaction.
                    if (boUpdate.TransTypeNumber == (int)eTransTypes.GoodsReceiveNote) boHead = new BOTransGoodsReceiveHead();
                    else if (boUpdate.TransTypeNumber == (int)eTransTypes.TransferInward) boHead = new BOTransStockInwardHead();
                    else boHead = new BOTransPurchaseHead();
                    boHead.TransHeadNumber = boUpdate.TransHeadNumber;
                }
                else
                {
                    // With no preset the form defaults to purchase, so boHead is a purchase head
                    // and gets the next free key number.
                    cboTransType.SelectedValue = (byte)eTransInwardPrice.Purchase;
                    boHead = new BOTransPurchaseHead();
                    boHead.TransHeadNumber = new BLTransInventoryHead().NextKeyNumber(boHead);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even after an error, so opening the form never counts as an unsaved edit.
                blnEdited = false;
            }
        }
        /// <summary>
        /// Puts keyboard focus in the grid and, when it has at least two rows, selects the ItemName
        /// cell of the first row; exceptions are ignored so a failure here never blocks showing the
        /// form.
        /// </summary>
        private void frmInwardItemPrice_Shown(object sender, EventArgs e)
        {
            int intFirstRow = 0;

            try
            {
                egcItems.dgcMain.Focus();

                if (egcItems.dgcMain.Rows.Count > 1)
                {
                    egcItems.dgcMain.CurrentCell = egcItems.dgcMain.Rows[intFirstRow].Cells["ItemName"];
                    egcItems.dgcMain.Rows[intFirstRow].Cells["ItemName"].Selected = true;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Closing asks for confirmation only when blnEdited is set; answering No cancels the close
        /// and keeps the edits.
        /// </summary>
        private void frmInwardItemPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to close " + this.Text + " window?\nUnsaved changes will be lost, continue?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Builds the 22 grid columns from a table, then hides, locks and enables columns from the
        /// general price options. The column indices set here are the ones that PriceCalculation,
        /// CellEnter, KeyDown and the calculate button use as plain numbers, so reordering this
        /// table changes all of them.
        /// </summary>
        private void GridColumnSettings()
        {
            int LoopCount = 0;
            byte bytSwitchState;
            string[,] Columns;
            string strSwitchCode;
            int intPriceWidth = 65;
            int intAmountWidth = 90;
            // One column descriptor per table row; the loops below index it directly, so its size
            // must match the table's 22 rows.
            DGVColumn[] GridColumn = new DGVColumn[22];

            try
            {
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;

                // Each row is column name, number, title and width; the fifth field is always
                // empty. Rate columns show the price type code plus "%" and price columns show the
                // price type caption from the general options.
                Columns = new string[22, 5] {
                { "SlNumber"               , Convert.ToString(0), "SlNo"   , "40" ,"" },
                { "ItemCode"               , Convert.ToString(1), "Code"   , "100",""},
                { "ItemName"               , Convert.ToString(2), "Item"   , "250",""},
                { "UnitName"               , Convert.ToString(3), "Unit"   , "80",""},
                { "PurchasePrice"          , Convert.ToString(4), "UnitPrice", intAmountWidth.ToString(),""},
                { "ItemCostRate"           , Convert.ToString(5), "Cost%"  , intPriceWidth.ToString(),""},
                { "ItemCostAmount"         , Convert.ToString(6), "Cost Amt" ,intAmountWidth.ToString(),""},
                { "MRPriceRate"            , Convert.ToString(7), "MRP%"    ,intPriceWidth.ToString() ,""},
                { "MaxRetailPrice"         , Convert.ToString(8), "MRP"   , intAmountWidth.ToString(),""},
                { "RetailRate"             , Convert.ToString(9), BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCode+"%"    ,intPriceWidth.ToString() ,""},
                { "RetailSalesPrice"       , Convert.ToString(10),BOGeneralOption.PriceTypes.RetailPrice.PriceTypeCaption  ,intAmountWidth.ToString() ,""},
                { "MemberRate"             , Convert.ToString(11), BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCode+"%"  ,intPriceWidth.ToString(),""},
                { "MemberSalesPrice"       , Convert.ToString(12),BOGeneralOption.PriceTypes.MemberPrice.PriceTypeCaption ,intAmountWidth.ToString() ,""},
                { "DealerRate"             , Convert.ToString(13), BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCode+"%" ,intPriceWidth.ToString() ,""},
                { "DealerSalesPrice"       , Convert.ToString(14),BOGeneralOption.PriceTypes.DealerPrice.PriceTypeCaption ,intAmountWidth.ToString() ,""},
                { "BranchRate"             , Convert.ToString(15), BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCode+"%" ,intPriceWidth.ToString() ,""},
                { "BranchSalesPrice"       , Convert.ToString(16),BOGeneralOption.PriceTypes.BranchPrice.PriceTypeCaption ,intAmountWidth.ToString() ,""},
                { "MOPRate"                , Convert.ToString(17), BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCode+"%",intPriceWidth.ToString(),""},
                { "MinOperatingPrice"      , Convert.ToString(18),BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeCaption ,intAmountWidth.ToString() ,""},
                { "UpdateItemPrice"        , Convert.ToString(19),"Update" ,"60" ,""},
                { "UnitQuantity"           , Convert.ToString(20),"UnitQuantity" ,"0" ,""},
                { "ItemNumber"             , Convert.ToString(21),"ItemNumber" ,"0" ,""},
                };

                // Every column starts visible, focusable and right aligned with Order and Number
                // equal to its table position, so index n in this array is grid column n.
                for (LoopCount = 0; LoopCount <= 21; LoopCount++)
                {
                    GridColumn[LoopCount] = new DGVColumn();
                    GridColumn[LoopCount].Focus = true;
                    GridColumn[LoopCount].Visible = true;
                    GridColumn[LoopCount].Order = LoopCount;
                    GridColumn[LoopCount].Name = Columns[LoopCount, 0];
                    GridColumn[LoopCount].Number = Convert.ToInt16(Columns[LoopCount, 1]);
                    GridColumn[LoopCount].Title = Columns[LoopCount, 2];
                    GridColumn[LoopCount].Width = Convert.ToInt16(Columns[LoopCount, 3]);
                    // A width of 0 hides the column; UnitQuantity and ItemNumber are kept in the
                    // grid as hidden values this way.
                    if (GridColumn[LoopCount].Width == 0)
                        GridColumn[LoopCount].Visible = false;
                    GridColumn[LoopCount].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // A price type with status 0 hides both its rate column and its price column, e.g.
                // status 0 for dealer price hides columns 13 and 14.
                if (BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeStatus == 0)
                {
                    GridColumn[7].Visible = false; GridColumn[8].Visible = false;
                }
                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeStatus == 0)
                {
                    GridColumn[9].Visible = false; GridColumn[10].Visible = false;
                }
                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeStatus == 0)
                {
                    GridColumn[13].Visible = false; GridColumn[14].Visible = false;
                }
                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeStatus == 0)
                {
                    GridColumn[11].Visible = false; GridColumn[12].Visible = false;
                }
                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeStatus == 0)
                {
                    GridColumn[15].Visible = false; GridColumn[16].Visible = false;
                }
                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeStatus == 0)
                {
                    GridColumn[17].Visible = false; GridColumn[18].Visible = false;
                }
                // Columns 0 to 7 (serial to MRP%) are locked, cannot take focus and are not
                // totalled; MaxRetailPrice (8) stays editable.
                for (LoopCount = 0; LoopCount <= 7; LoopCount++)
                {
                    GridColumn[LoopCount].Locked = true;
                    GridColumn[LoopCount].Focus = false;
                    GridColumn[LoopCount].Total = false;
                    GridColumn[LoopCount].Align = DataGridViewContentAlignment.MiddleLeft;
                }
                // Overrides the left alignment just set for columns 4 to 7, so only serial, code,
                // item and unit end up left aligned.
                for (LoopCount = 4; LoopCount <= 21; LoopCount++)
                {
                    GridColumn[LoopCount].Align = DataGridViewContentAlignment.MiddleRight;
                }
                // The update flag column is locked; its Y/N value is changed only through
                // ResetUpdatePriceStatus by Space or a left click.
                GridColumn[19].Locked = true;
                GridColumn[19].Align = DataGridViewContentAlignment.MiddleCenter;

                // PriceUpdateSettings is converted by DecimalToBinary, left-padded with four zeros
                // and cut to its last four characters, so a two-character result "11" becomes
                // "0011" and a longer result keeps only its last four characters.
                strSwitchCode = BOGeneralOption.PriceUpdateSettings.ToString();
                strSwitchCode = BLCommon.DecimalToBinary(strSwitchCode);
                strSwitchCode = "0000" + strSwitchCode;
                strSwitchCode = strSwitchCode.Substring(strSwitchCode.Length - 4);

                // The first character hides UnitPrice (4) and the second hides Cost% (5) when it
                // reads as true; otherwise those columns are shown.
                bytSwitchState = BLCommon.UnboxByte(strSwitchCode.Substring(0, 1));
                GridColumn[4].Visible = !BLCommon.CheckStateToBool(bytSwitchState);
                bytSwitchState = BLCommon.UnboxByte(strSwitchCode.Substring(1, 1));
                GridColumn[5].Visible = !BLCommon.CheckStateToBool(bytSwitchState);
                bytSwitchState = BLCommon.UnboxByte(strSwitchCode.Substring(2, 1));
                // The third character decides whether all five rate columns (9, 11, 13, 15, 17)
                // can take focus.
                GridColumn[9].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[13].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[11].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[15].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[17].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                // The fourth character decides whether all five sales price columns (10, 12, 14,
                // 16, 18) can take focus.
                bytSwitchState = BLCommon.UnboxByte(strSwitchCode.Substring(3, 1));
                GridColumn[10].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[14].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[12].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[16].Focus = BLCommon.CheckStateToBool(bytSwitchState);
                GridColumn[18].Focus = BLCommon.CheckStateToBool(bytSwitchState);

                egcItems.GridColumns = GridColumn;
                // Freezing column 3 keeps serial, code, item and unit in view when the price
                // columns scroll sideways.
                egcItems.dgcMain.Columns[3].Frozen = true;
                // Rows come only from FindDetails; deletion is allowed and egcItems_RowsRemoved
                // removes the matching list entry.
                egcItems.dgcMain.AllowUserToAddRows = false;
                egcItems.dgcMain.AllowUserToDeleteRows = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the object at lboDetails[intRowIndex] into the same grid row, writing amounts
        /// through AmountFormat and most rates through UnboxDouble; the list entry and the grid row
        /// must already exist.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value = BLCommon.UnboxInteger(lboDetails[intRowIndex].SlNumber);

                egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                egcItems.dgcMain.Rows[intRowIndex].Cells["UnitName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].UnitName, 250);
                egcItems.dgcMain.Rows[intRowIndex].Cells["PurchasePrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].PurchasePrice);

                egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].ItemCostAmount);

                egcItems.dgcMain.Rows[intRowIndex].Cells["MRPriceRate"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].MRPriceRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["MaxRetailPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].MaxRetailPrice);

                egcItems.dgcMain.Rows[intRowIndex].Cells["RetailRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].RetailRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["RetailSalesPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].RetailSalesPrice);
                egcItems.dgcMain.Rows[intRowIndex].Cells["MemberRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MemberRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["MemberSalesPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].MemberSalesPrice);
                egcItems.dgcMain.Rows[intRowIndex].Cells["DealerRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].DealerRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["DealerSalesPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].DealerSalesPrice);

                egcItems.dgcMain.Rows[intRowIndex].Cells["BranchRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].BranchRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["BranchSalesPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].BranchSalesPrice);
                egcItems.dgcMain.Rows[intRowIndex].Cells["MOPRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MOPRate);
                egcItems.dgcMain.Rows[intRowIndex].Cells["MinOperatingPrice"].Value = BLCommon.AmountFormat(lboDetails[intRowIndex].MinOperatingPrice);

                egcItems.dgcMain.Rows[intRowIndex].Cells["UpdateItemPrice"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].UpdateItemPrice, 250);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the editable price and rate cells and the update flag of one row back into its
        /// list object, so a save sees what the grid shows; code, name, unit and purchase price are
        /// not copied back.
        /// </summary>
        private void RefreshObjectList(int intRowIndex)
        {
            try
            {

                lboDetails[intRowIndex].SlNumber = BLCommon.UnboxInteger(egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value);
                lboDetails[intRowIndex].ItemCostRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);

                lboDetails[intRowIndex].MRPriceRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MRPriceRate"].Value);
                lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MaxRetailPrice"].Value);
                lboDetails[intRowIndex].RetailRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["RetailRate"].Value);
                lboDetails[intRowIndex].RetailSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["RetailSalesPrice"].Value);
                lboDetails[intRowIndex].MemberRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MemberRate"].Value);
                lboDetails[intRowIndex].MemberSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MemberSalesPrice"].Value);
                lboDetails[intRowIndex].DealerRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DealerRate"].Value);
                lboDetails[intRowIndex].DealerSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DealerSalesPrice"].Value);
                lboDetails[intRowIndex].BranchRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["BranchRate"].Value);
                lboDetails[intRowIndex].BranchSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["BranchSalesPrice"].Value);
                lboDetails[intRowIndex].MOPRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MOPRate"].Value);
                lboDetails[intRowIndex].MinOperatingPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MinOperatingPrice"].Value);

                lboDetails[intRowIndex].UpdateItemPrice = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UpdateItemPrice"].Value, 250);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshObjectList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recalculates one row after the cell at intColIndex changes. Rate columns (9, 11, 13, 15,
        /// 17) produce their price from the cost amount, price columns (8, 10, 12, 14, 16, 18)
        /// produce their rate, then the row is copied to its object and all prices are validated.
        /// </summary>
        private void PriceCalculation(int intRowIndex, int intColIndex)
        {
            double dblCostAmount = 0, dblRate = 0, dblPrice = 0, dblQty = 0;
            bool blnUpdateNeeded = false, blnPriceRequired = false;
            string strPriceMessage = "";
            BOMstrItems boGroup = new BOMstrItems();
            BLMstrItems blGroup = new BLMstrItems();

            try
            {
                // Both values are read from the grid, so any edits already made in the row count.
                dblCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                dblQty = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitQuantity"].Value);
                // An empty or zero quantity counts as 1, so the rate formulas never multiply a
                // price by zero.
                if (dblQty == 0) dblQty = 1;

                // Case labels are grid column indices from GridColumnSettings; an edit in any
                // other column changes no value but still runs the refresh and validation below.
                switch (intColIndex)
                {
                    case 8://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MaxRetailPrice"].Value);
                        // Rate is the markup over cost: price 125 and cost 100 give (125 - 100) /
                        // 100 * 100 = 25. With a cost of 0 the rate stays 0 and 0 is written.
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["MRPriceRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;

                    case 9://Rate
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["RetailRate"].Value);
                        // A price is written only when both the cost and the rate are positive;
                        // otherwise the existing price cell is left as it is and the row is not
                        // marked by this step.
                        if (dblCostAmount > 0 && dblRate > 0)
                        {
                            blnPriceRequired = true;
                            // Cost 100, quantity 1 and rate 20 give 100 + 100 * 20 / 100 = 120;
                            // with quantity 2 the result is 240.
                            dblPrice = dblCostAmount * dblQty + dblCostAmount * dblQty * dblRate / 100;
                            egcItems.dgcMain.Rows[intRowIndex].Cells["RetailSalesPrice"].Value = BLCommon.AmountFormat(dblPrice);
                        }
                        break;
                    case 10://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["RetailSalesPrice"].Value);
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["RetailRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;

                    case 11://Rate
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MemberRate"].Value);
                        if (dblCostAmount > 0 && dblRate > 0)
                        {
                            blnPriceRequired = true;
                            dblPrice = dblCostAmount * dblQty + dblCostAmount * dblQty * dblRate / 100;
                            egcItems.dgcMain.Rows[intRowIndex].Cells["MemberSalesPrice"].Value = BLCommon.AmountFormat(dblPrice);
                        }
                        break;
                    case 12://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MemberSalesPrice"].Value);
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["MemberRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;

                    case 13://Rate
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DealerRate"].Value);
                        if (dblCostAmount > 0 && dblRate > 0)
                        {
                            blnPriceRequired = true;
                            dblPrice = dblCostAmount * dblQty + dblCostAmount * dblQty * dblRate / 100;
                            egcItems.dgcMain.Rows[intRowIndex].Cells["DealerSalesPrice"].Value = BLCommon.AmountFormat(dblPrice);
                        }
                        break;
                    case 14://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DealerSalesPrice"].Value);
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["DealerRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;

                    case 15://Rate
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["BranchRate"].Value);
                        if (dblCostAmount > 0 && dblRate > 0)
                        {
                            blnPriceRequired = true;
                            dblPrice = dblCostAmount * dblQty + dblCostAmount * dblQty * dblRate / 100;
                            egcItems.dgcMain.Rows[intRowIndex].Cells["BranchSalesPrice"].Value = BLCommon.AmountFormat(dblPrice);
                        }
                        break;
                    case 16://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["BranchSalesPrice"].Value);
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["BranchRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;

                    case 17://Rate
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MOPRate"].Value);
                        if (dblCostAmount > 0 && dblRate > 0)
                        {
                            blnPriceRequired = true;
                            dblPrice = dblCostAmount * dblQty + dblCostAmount * dblQty * dblRate / 100;
                            egcItems.dgcMain.Rows[intRowIndex].Cells["MinOperatingPrice"].Value = BLCommon.AmountFormat(dblPrice);
                        }
                        break;
                    case 18://Price
                        dblPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MinOperatingPrice"].Value);
                        if (dblCostAmount != 0)
                            dblRate = (dblPrice - dblCostAmount) / dblCostAmount * 100;
                        egcItems.dgcMain.Rows[intRowIndex].Cells["MOPRate"].Value = BLCommon.AmountFormat(dblRate);
                        break;
                }

                // A computed price marks the row "Y" so the save picks it up; reverse calculations
                // leave the flag unchanged here.
                if (blnPriceRequired)
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UpdateItemPrice"].Value = "Y";
                // The object must hold the new values before validation, and before any save.
                RefreshObjectList(intRowIndex);

                // Cleared first so the message shown below comes only from this validation.
                BLMaster.objErr.Clear();
                boGroup.MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MaxRetailPrice"].Value);
                boGroup.RetailSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["RetailSalesPrice"].Value);
                boGroup.MemberSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MemberSalesPrice"].Value);
                boGroup.DealerSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DealerSalesPrice"].Value);
                boGroup.BranchSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["BranchSalesPrice"].Value);
                boGroup.MinOperatingPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MinOperatingPrice"].Value);
                boGroup.ItemCostPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                // Validation uses all six prices and the cost amount of the row, not just the
                // value edited, so an edit can fail because of another price in the row.
                blnUpdateNeeded = blGroup.ItemPriceValidation(boGroup);
                if (!blnUpdateNeeded)
                {
                    egcItems.dgcMain.PopupMessage(BLMaster.objErr.ErrorMessage, "Price Calculation", true);
                    strPriceMessage = BLMaster.objErr.ErrorMessage;
                }
                // A passing check writes an empty message and so clears any earlier row error,
                // including the cost and MRP warnings set by FindDetails.
                egcItems.dgcMain.Rows[intRowIndex].ErrorText = strPriceMessage;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PriceCalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Starts a blank entry: asks first when there are unsaved edits, takes the next key number
        /// for the current head type and clears the header fields, the grid and lboDetails.
        /// </summary>
        public void NewDetails()
        {
            BLTransPurchGroupHead blHead = new BLTransPurchGroupHead();
            try
            {
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to clear this window?\nUnsaved changes will be lost, continue?", "New", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                // The key number depends on boHead's concrete type, which the combo handler
                // replaces before calling this method.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);

                txtTransNumber.Text = "";
                mskTransDate.Text = "";

                // The list is cleared after the grid, so it ends empty whatever
                // egcItems_RowsRemoved has already removed.
                egcItems.ClearRows();
                lboDetails.Clear();

                blnEdited = false;
                txtTransNumber.Focus();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves lboDetails after confirmation, passing the two checkbox choices in boUpdate; on
        /// success the form is reset, on failure the business layer's message is shown and focus
        /// returns to the grid.
        /// </summary>
        public void SaveDetails()
        {
            bool blnStatus = false;
            try
            {
                if (MessageBox.Show("Save inward item price", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The checkboxes are read only here, at save time, so changing them needs no
                    // other handler.
                    boUpdate.UpdateItemRate = chkUpdateRate.Checked;
                    boUpdate.UpdateItemPrice = chkUpdatePrice.Checked;
                    blMain.boUpdate = boUpdate;

                    Cursor.Current = Cursors.WaitCursor;
                    blnStatus = blMain.SaveDetails(lboDetails);
                    if (blnStatus)
                    {
                        // Cleared before NewDetails so the reset does not ask about unsaved
                        // changes.
                        blnEdited = false;
                        NewDetails();
                    }
                    else
                    {
                        MessageBox.Show(BLTransItemPrice.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        egcItems.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Opens the transaction search for the selected type and loads the chosen transaction; a
        /// returned head number of 0 means nothing was chosen and the form is left unchanged.
        /// </summary>
        public void SearchDetails()
        {

            long lngKeyNumber = 0;
            int intTransTypeNumber = 0;
            frmSearchTransaction frmSearch;
            BLTransPurchGroupHead blHead = new BLTransPurchGroupHead();

            try
            {
                // The type is copied to boUpdate and to blMain.boUpdate so searching, loading and
                // saving agree on it.
                intTransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                boUpdate.TransTypeNumber = intTransTypeNumber;
                blMain.boUpdate.TransTypeNumber = intTransTypeNumber;

                // The head type decides which transactions frmSearchTransaction lists.
                if (intTransTypeNumber == (int)eTransTypes.GoodsReceiveNote) boHead = new BOTransGoodsReceiveHead();
                else if (intTransTypeNumber == (int)eTransTypes.TransferInward) boHead = new BOTransStockInwardHead();
                else boHead = new BOTransPurchaseHead();

                frmSearch = new frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                lngKeyNumber = frmSearch.lngHeadNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // FindDetails replaces the grid without the unsaved-changes prompt used by
                // NewDetails and BrowseDetails.
                if (lngKeyNumber != 0)
                {
                    FindDetails(lngKeyNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads a transaction into the form. It clears the grid and list, gets header data for the
        /// selected type, then adds one grid row and one list entry per item, fills empty prices
        /// from the item master and marks rows with warnings. If TransBasicInformation returns null
        /// the grid stays empty.
        /// </summary>
        public void FindDetails(long KeyNumber)
        {
            int intTransTypeNumber = 0, intMaxWidth = 250;
            bool blnErrorMarked = false;
            string strErrorMessage;
            List<BOTransItemPrice> lboItemList = new List<BOTransItemPrice>();

            try
            {
                // Clearing both keeps row indices and list indices aligned before new rows are
                // added.
                egcItems.ClearRows();
                lboDetails.Clear();

                intTransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                // The result replaces boUpdate, so its head and type numbers are set again right
                // after.
                boUpdate = blMain.TransBasicInformation(intTransTypeNumber, KeyNumber);
                if (boUpdate != null)
                {
                    boUpdate.TransHeadNumber = KeyNumber;
                    boUpdate.TransTypeNumber = intTransTypeNumber;
                    txtTransNumber.Text = boUpdate.TransactionNumber.ToString();
                    mskTransDate.Text = boUpdate.TransactionDate;

                    blMain.boUpdate.TransHeadNumber = KeyNumber;
                    blMain.boUpdate.TransTypeNumber = intTransTypeNumber;
                    lboItemList = blMain.FindDetails(KeyNumber);

                    for (int i = 0; i < lboItemList.Count(); i++)
                    {
                        strErrorMessage = "";
                        // The grid row is added before its list entry, which is why handlers such
                        // as ItemPriceCompare check lboDetails.Count before indexing.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails.Add(new BOTransItemPrice());
                        // The placeholder just added is replaced by the loaded object, so
                        // lboDetails holds the objects returned by FindDetails.
                        lboDetails[i] = lboItemList[i];
                        RefreshControl(i);

                        // Runs after RefreshControl and refreshes the row again when it fills any
                        // zero price from the master.
                        ShowMasterPriceDefault(i);
                        // Items whose flag is "U" get a light blue name cell; edited rows later
                        // turn light green in egcItems_CellEndEdit.
                        if (lboItemList[i].UpdateItemPrice == "U")
                            egcItems.dgcMain.Rows[i].Cells["ItemName"].Style.BackColor = Color.LightBlue;


                        // Both warnings can apply; the second is joined to the first with a new
                        // line, so one row can show "Cost amount changed, ..." and "Item Max
                        // Retail Price changed" together.
                        if (lboItemList[i].ItemCostAmount != lboItemList[i].InwardCostAmount)
                            strErrorMessage = "Cost amount changed, you may recalculate sales price";

                        if (lboItemList[i].ItemMaxRetailPrice != lboItemList[i].MaxRetailPrice)
                        {
                            if (!string.IsNullOrEmpty(strErrorMessage))
                                strErrorMessage += "\n";
                            strErrorMessage += "Item Max Retail Price changed";
                        }
                        // One warning is enough to show row headers for the whole grid and narrow
                        // the item column from 250 to 210 to make room for the error icons.
                        if (!string.IsNullOrEmpty(strErrorMessage))
                        {
                            blnErrorMarked = true;
                            intMaxWidth = 210;
                        }

                        egcItems.dgcMain.Rows[i].ErrorText = strErrorMessage;
                    }
                    egcItems.dgcMain.RowHeadersVisible = blnErrorMarked;
                    egcItems.dgcMain.ShowRowErrors = blnErrorMarked;
                    egcItems.dgcMain.Columns[2].Width = intMaxWidth;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Loading is never counted as an edit, even after an error.
                blnEdited = false;
            }
        }
        public void PrintDetails(bool Preview)
        {

        }
        /// <summary>
        /// Deletes the loaded price entry after confirmation; the first list entry's EditMode must
        /// be true, so an unsaved or empty grid is refused with a message.
        /// </summary>
        public void DeleteDetails()
        {
            bool blnStatus = true;
            try
            {
                if (lboDetails.Count == 0)
                {
                    MessageBox.Show("No item details found to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    if (lboDetails[0].EditMode == false)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Button2 makes No the default answer.
                if (MessageBox.Show("Are you sure to delete this inward price updation entry", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The entry is identified by boUpdate's type and head number, as set by
                    // FindDetails.
                    blnStatus = blMain.DeleteDetails(boUpdate.TransTypeNumber, boUpdate.TransHeadNumber);
                    if (blnStatus)
                        NewDetails();
                    else
                        MessageBox.Show(BLTransItemPrice.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the next or previous transaction relative to boHead's current number, asking first
        /// when there are unsaved edits.
        /// </summary>
        public void BrowseDetails(bool blnNext)
        {
            long lngHeadNumber = 0;

            try
            {
                if (blnEdited)
                {
                    if (MessageBox.Show("Are you sure to search another invoice?\nUnsaved changes will be lost, continue?", "Search", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                // A result of 0 or less means no further transaction in that direction.
                lngHeadNumber = blMain.BrowseNextNumber(boHead, blnNext);

                if (lngHeadNumber > 0)
                {
                    // Storing the number on boHead makes the next browse continue from the
                    // transaction now shown.
                    boHead.TransHeadNumber = lngHeadNumber;
                    FindDetails(lngHeadNumber);
                }
                else
                {
                    MessageBox.Show("This is the first document", "Find" + BLTransItemPrice.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any finished cell edit marks the form as edited and the row for update, recalculates the
        /// row, refreshes the compare window and colours the item name light green.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                blnEdited = true;
                // Set before PriceCalculation so RefreshObjectList copies the "Y" into the row's
                // object.
                egcItems.dgcMain.Rows[e.RowIndex].Cells["UpdateItemPrice"].Value = "Y";
                PriceCalculation(e.RowIndex, e.ColumnIndex);
                ItemPriceCompare(e.RowIndex);
                egcItems.dgcMain.Rows[e.RowIndex].Cells["ItemName"].Style.BackColor = Color.LightGreen;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Grid shortcuts: F3 opens previous purchases of the item, F6 switches the compare window,
        /// F9 copies a rate down the selected rows, and Space on the update column (19) toggles its
        /// flag.
        /// </summary>
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intRowIndex = 0;

            try
            {
                if (egcItems.dgcMain.CurrentRow != null)
                {
                    intRowIndex = egcItems.dgcMain.CurrentRow.Index;
                    if (e.KeyCode == Keys.F3)
                    {
                        ShowReportDetails(2, intRowIndex);
                    }
                    else if (e.KeyCode == Keys.F6)
                    {
                        // F6 both switches the flag and refreshes at once, so the window appears
                        // or hides without moving rows.
                        blnPriceCompare = !blnPriceCompare;
                        ItemPriceCompare(intRowIndex);
                    }
                    else if (e.KeyCode == Keys.F9 && egcItems.dgcMain.SelectedCells.Count > 0)
                    {
                        CopyPriceCalculation(egcItems.dgcMain.CurrentCell.ColumnIndex);
                    }

                    // Checked separately from the function keys; only Space on column 19 toggles
                    // the update flag.
                    if (e.KeyCode == Keys.Space && egcItems.dgcMain.CurrentCell.ColumnIndex == 19)
                    {
                        ResetUpdatePriceStatus(intRowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A left click that leaves the current cell in the update column toggles that row's flag,
        /// the mouse counterpart of Space.
        /// </summary>
        private void egcItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (egcItems.dgcMain.CurrentCell != null)
                    {
                        if (egcItems.dgcMain.CurrentCell.ColumnIndex == 19)
                            ResetUpdatePriceStatus(egcItems.dgcMain.CurrentRow.Index);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Moving to another row refreshes the compare window for it when comparison is on; errors
        /// are ignored.
        /// </summary>
        private void egcItems_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ItemPriceCompare(e.RowIndex);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Tells the compare window which of its price columns matches the entered grid column,
        /// e.g. grid columns 10 and 11 both map to 5; columns outside 5 to 17 keep the previous
        /// mapping.
        /// </summary>
        private void egcItems_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int intCurrentCol = 0;
            try
            {
                intCurrentCol = e.ColumnIndex;
                switch (intCurrentCol)
                {
                    case 5:
                    case 6:
                        frmCompair.PriceColumn = 2;
                        break;
                    case 7:
                        frmCompair.PriceColumn = 3;
                        break;
                    case 8:
                    case 9:
                        frmCompair.PriceColumn = 4;
                        break;
                    case 10:
                    case 11:
                        frmCompair.PriceColumn = 5;
                        break;
                    case 12:
                    case 13:
                        frmCompair.PriceColumn = 6;
                        break;
                    case 14:
                    case 15:
                        frmCompair.PriceColumn = 7;
                        break;
                    case 16:
                    case 17:
                        frmCompair.PriceColumn = 8;
                        break;
                }
                frmCompair.HighlightPriceColumn();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Keeps lboDetails aligned with the grid when a row is deleted; the count check skips
        /// indices that have no list entry.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                if (lboDetails.Count > e.RowIndex)
                    lboDetails.RemoveAt(e.RowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC:RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Copies the rate in the top selected row to every selected row down to the bottom one and
        /// recalculates each price; only the five rate columns are handled and other columns do
        /// nothing.
        /// </summary>
        private void CopyPriceCalculation(int intColIndex)
        {
            int intStartRow = 0, intEndRow = 0, intTemp = 0;
            double dblValue = 0;

            try
            {
                // Only the first and last selected cells are used to find the row range.
                intStartRow = egcItems.dgcMain.SelectedCells[0].RowIndex;
                intEndRow = egcItems.dgcMain.SelectedCells[egcItems.dgcMain.SelectedCells.Count - 1].RowIndex;
                // Selecting from row 5 up to row 2 gives start 5 and end 2, swapped here to 2 and
                // 5, so rows 2 to 5 receive row 2's rate.
                if (intStartRow > intEndRow)
                {
                    intTemp = intStartRow; intStartRow = intEndRow; intEndRow = intTemp;
                }
                switch (intColIndex)
                {
                    case 9:
                    case 11:
                    case 13:
                    case 15:
                    case 17:
                        // The value is read once before the loop, so every row in the range gets
                        // the same rate.
                        dblValue = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intStartRow].Cells[intColIndex].Value);
                        for (int i = intStartRow; i <= intEndRow; i++)
                        {
                            egcItems.dgcMain.Rows[i].Cells[intColIndex].Value = BLCommon.AmountFormat(dblValue);
                            PriceCalculation(i, intColIndex);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyPriceCalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For each row, visits the five rate and price pairs (9/10, 11/12, 13/14, 15/16, 17/18)
        /// and computes the price from the rate where a rate is set but the price is 0.
        /// </summary>
        private void EntireRowCalculation()
        {
            int intRateCol = 0, intSalesCol = 0;
            double dblRate = 0, dblSales = 0;
            try
            {
                for (int i = 0; i < egcItems.dgcMain.Rows.Count; i++)
                {
                    intRateCol = 9; intSalesCol = 10;
                    for (int j = 1; j <= 5; j++)
                    {
                        dblRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[i].Cells[intRateCol].Value);
                        dblSales = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[i].Cells[intSalesCol].Value);
                        // Only pairs with a rate and a zero price are recalculated, so prices
                        // already entered are kept.
                        if (dblSales == 0 && dblRate != 0)
                        {
                            PriceCalculation(i, intRateCol);
                        }
                        intRateCol = intRateCol + 2;
                        intSalesCol = intSalesCol + 2;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EntireRowCalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills each zero sales price of a row from the matching item master price and refreshes
        /// the row only when at least one was zero.
        /// </summary>
        private void ShowMasterPriceDefault(int intRowIndex)
        {
            bool blnRefLoad = false;
            try
            {
                if (lboDetails[intRowIndex].MaxRetailPrice == 0 || lboDetails[intRowIndex].RetailSalesPrice == 0 || lboDetails[intRowIndex].MemberSalesPrice == 0)
                    blnRefLoad = true;
                if (lboDetails[intRowIndex].DealerSalesPrice == 0 || lboDetails[intRowIndex].BranchSalesPrice == 0 || lboDetails[intRowIndex].MinOperatingPrice == 0)
                    blnRefLoad = true;

                // A master price that is also 0 leaves the price at 0; e.g. RetailSalesPrice 0
                // with MasterRetailPrice 45 becomes 45.
                if (lboDetails[intRowIndex].MaxRetailPrice == 0) lboDetails[intRowIndex].MaxRetailPrice = lboDetails[intRowIndex].MasterMaximumPrice;
                if (lboDetails[intRowIndex].RetailSalesPrice == 0) lboDetails[intRowIndex].RetailSalesPrice = lboDetails[intRowIndex].MasterRetailPrice;
                if (lboDetails[intRowIndex].MemberSalesPrice == 0) lboDetails[intRowIndex].MemberSalesPrice = lboDetails[intRowIndex].MasterMemberPrice;
                if (lboDetails[intRowIndex].DealerSalesPrice == 0) lboDetails[intRowIndex].DealerSalesPrice = lboDetails[intRowIndex].MasterDealerPrice;
                if (lboDetails[intRowIndex].BranchSalesPrice == 0) lboDetails[intRowIndex].BranchSalesPrice = lboDetails[intRowIndex].MasterBranchPrice;
                if (lboDetails[intRowIndex].MinOperatingPrice == 0) lboDetails[intRowIndex].MinOperatingPrice = lboDetails[intRowIndex].MasterMinimumPrice;

                if (blnRefLoad)
                    RefreshControl(intRowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowMasterPriceDefault", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Toggles the row's update flag and copies the row back to its object.
        /// </summary>
        private void ResetUpdatePriceStatus(int intRowIndex)
        {
            string strStatus = "";
            try
            {
                strStatus = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UpdateItemPrice"].Value, 250).ToUpper();
                // Only "Y" (in any case) becomes "N"; every other value, including "U", "N" or
                // empty, becomes "Y".
                if (strStatus == "Y") strStatus = "N"; else strStatus = "Y";

                egcItems.dgcMain.Rows[intRowIndex].Cells["UpdateItemPrice"].Value = strStatus;
                RefreshObjectList(intRowIndex);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// When comparison is on, shows the current row's prices beside the previous ones in
        /// frmCompair; when off, hides the window.
        /// </summary>
        private void ItemPriceCompare(int intRowIndex)
        {
            long lngHeadNumber = 0, lngItemNumber = 0;

            BOInwardItemPrice boCurrent = new BOInwardItemPrice();
            BOMstrItemPrice boItem = new BOMstrItemPrice();

            try
            {
                if (blnPriceCompare)
                {
                    // The grid can hold a row whose list entry is not yet added, and such a row is
                    // skipped.
                    if (lboDetails.Count > intRowIndex)
                    {
                        lngHeadNumber = boUpdate.TransHeadNumber;
                        lngItemNumber = lboDetails[intRowIndex].ItemNumber;

                        // The current price object is built once per row; its five rates are
                        // copied only then, so later rate edits do not reach it.
                        if (lboDetails[intRowIndex].boPriceCurrent == null)
                        {
                            boItem.ItemNumber = lngItemNumber;
                            new BLMstrItemPrice().FindItemRates(boItem);
                            lboDetails[intRowIndex].boPriceCurrent = new BOTransItemPrice();
                            lboDetails[intRowIndex].boPriceCurrent.RetailRate = lboDetails[intRowIndex].RetailRate;
                            lboDetails[intRowIndex].boPriceCurrent.MemberRate = lboDetails[intRowIndex].MemberRate;
                            lboDetails[intRowIndex].boPriceCurrent.DealerRate = lboDetails[intRowIndex].DealerRate;
                            lboDetails[intRowIndex].boPriceCurrent.BranchRate = lboDetails[intRowIndex].BranchRate;
                            lboDetails[intRowIndex].boPriceCurrent.MOPRate = lboDetails[intRowIndex].MOPRate;
                        }

                        // Name, MRP and cost are refreshed on every call, so these follow the
                        // latest edits.
                        lboDetails[intRowIndex].boPriceCurrent.ItemName = lboDetails[intRowIndex].ItemName;
                        lboDetails[intRowIndex].boPriceCurrent.MaxRetailPrice = lboDetails[intRowIndex].MaxRetailPrice;
                        lboDetails[intRowIndex].boPriceCurrent.ItemCostAmount = lboDetails[intRowIndex].ItemCostAmount;



                        // The previous price is fetched once per row and kept on the object for
                        // later calls.
                        if (lboDetails[intRowIndex].boPricePrevious == null)
                        {
                            lboDetails[intRowIndex].boPricePrevious = new BLTransItemPrice().PreviousItemPrice(lngHeadNumber, lngItemNumber);
                        }

                        // A closed compare window is disposed, so a new one is created before use.
                        if (frmCompair.IsDisposed) frmCompair = new frmPriceCompare();

                        frmCompair.ItemPricePrevious = lboDetails[intRowIndex].boPricePrevious;
                        frmCompair.ItemPriceCurrent = lboDetails[intRowIndex].boPriceCurrent;
                        frmCompair.TopMost = true;
                        // Shown owned by the parent form only when not already visible, then
                        // refreshed with the data just set.
                        if (!frmCompair.Visible) frmCompair.Show(this.ParentForm);
                        frmCompair.RefreshPriceCompaire();

                        // Focus returns to the grid so keyboard shortcuts keep working after the
                        // window appears.
                        egcItems.dgcMain.Focus();
                    }
                }
                else
                {
                    frmCompair.Hide();
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Opens a popup listing previous purchases of the row's item; F3 passes report number 2.
        /// The report uses the item number, the transaction's ledger number and the purchase
        /// transaction type.
        /// </summary>
        public void ShowReportDetails(int intReportNumber, int intRowIndex)
        {
            long lngItemNumber = 0;
            string strItemName = "";

            BOReportGeneral boReport = new BOReportGeneral();
            frmReportDetails frmDetails = new frmReportDetails();
            try
            {
                lngItemNumber = lboDetails[intRowIndex].ItemNumber;
                strItemName = lboDetails[intRowIndex].ItemName;

                boReport.ReportNumber = intReportNumber;
                // The ledger number is passed as the report type number.
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(boUpdate.LedgerNumber);
                boReport.ReportKeyNumber = lngItemNumber;

                boReport.GroupTypeNumber = (int)eTransTypes.Purchase;

                frmDetails.ReportCaption = "Previous Purchase of Item : " + strItemName;
                frmDetails.ReportTypeTrue = "Selected supplier only";
                frmDetails.ReportTypeFalse = "Last 10 Transaction";
                frmDetails.blReport = new BLTransReportPopup();

                frmDetails.ShowReport(boReport);
                frmDetails.WindowState = FormWindowState.Normal;
                frmDetails.StartPosition = FormStartPosition.CenterScreen;
                frmDetails.Show(this.MdiParent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReportDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Gives each rate and price column the background colour stored for its price type; a
        /// stored colour of 0 leaves the default. Columns must already exist, so Load calls this
        /// after GridColumnSettings.
        /// </summary>
        private void ChangeColumeColour()
        {
            try
            {
                // Stored colours are ARGB integers, turned into colours with Color.FromArgb.
                if (BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeColour != 0)
                    egcItems.dgcMain.Columns["PurchasePrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.PurchasePrice.PriceTypeColour);
                if (BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["ItemCostRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour);
                    egcItems.dgcMain.Columns["ItemCostAmount"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.PurchaseCost.PriceTypeColour);
                }
                if (BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour != 0)
                    egcItems.dgcMain.Columns["MaxRetailPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.MaxRetailPrice.PriceTypeColour);

                if (BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["RetailRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour);
                    egcItems.dgcMain.Columns["RetailSalesPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.RetailPrice.PriceTypeColour);
                }
                if (BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["MemberRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour);
                    egcItems.dgcMain.Columns["MemberSalesPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.MemberPrice.PriceTypeColour);
                }
                if (BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["DealerRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour);
                    egcItems.dgcMain.Columns["DealerSalesPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.DealerPrice.PriceTypeColour);
                }
                if (BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["BranchRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour);
                    egcItems.dgcMain.Columns["BranchSalesPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.BranchPrice.PriceTypeColour);
                }
                if (BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour != 0)
                {
                    egcItems.dgcMain.Columns["MOPRate"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour);
                    egcItems.dgcMain.Columns["MinOperatingPrice"].DefaultCellStyle.BackColor = Color.FromArgb(BOGeneralOption.PriceTypes.MinOperatePrice.PriceTypeColour);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the loaded source transaction itself; both the type and head number must be
        /// non-zero, otherwise a message asks for them.
        /// </summary>
        private void btnOpenDocument_Click(object sender, EventArgs e)
        {
            try
            {
                if (boUpdate.TransTypeNumber != 0 && boUpdate.TransHeadNumber != 0)
                {
                    EAInventory.PurchaseTransaction(boUpdate.TransTypeNumber, boUpdate.TransHeadNumber);
                }
                else
                {
                    MessageBox.Show("Please specify the transaction type and number", "Open Document", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// After confirmation, recalculates every row from its rate columns 9, 11, 13 and 15 and
        /// marks each visited row "Y".
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            int intTotRow = 0, intMaxColIndex = 16, intMinColIndex = 0;

            try
            {
                if (MessageBox.Show("Are you sure to recalculate price of listed items", "Calculate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    intTotRow = egcItems.dgcMain.Rows.Count;
                    for (int i = 0; i < intTotRow; i++)
                    {
                        intMinColIndex = 9;
                        // j goes 9, 11, 13, 15; the next value, 17, exceeds intMaxColIndex and
                        // ends the loop.
                        for (int j = intMinColIndex; j <= intMaxColIndex; j += 2)
                        {
                            PriceCalculation(i, j);
                            // Set after PriceCalculation, so the "Y" is written to the grid
                            // without being copied into the object by this step.
                            egcItems.dgcMain.Rows[i].Cells["UpdateItemPrice"].Value = "Y";
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A committed type change updates the type everywhere, swaps boHead to the matching head
        /// type and clears the form through NewDetails.
        /// </summary>
        private void cboTransType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int intTransTypeNumber = 0;

            try
            {
                intTransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                boUpdate.TransTypeNumber = intTransTypeNumber;
                blMain.boUpdate.TransTypeNumber = intTransTypeNumber;

                if (intTransTypeNumber == (int)eTransTypes.GoodsReceiveNote) boHead = new BOTransGoodsReceiveHead();
                else if (intTransTypeNumber == (int)eTransTypes.TransferInward) boHead = new BOTransStockInwardHead();
                else boHead = new BOTransPurchaseHead();

                // NewDetails may ask about unsaved edits; if the user refuses, the grid keeps the
                // old rows while the new type is already set.
                NewDetails();
            }
            catch (Exception) { }
        }
    }
}
