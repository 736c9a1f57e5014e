/*
 * Runs an asset transaction entry screen: a header of number, dates, source, remarks and expense
 * sits above an item grid, and each grid row has a matching row object in lboDetails. boHead
 * carries the header and is passed to BLTransAssetHead for numbering, finding, saving and
 * deleting, so the caller must assign boHead before the form loads. A cell edit goes through
 * blItems for validation and derived values, and RefreshControl pushes the row object back into
 * the cells. CalculateColumnTotal then reruns the total row, the transaction amount and the
 * per-row cost that spreads the expense over the items. blnEdited marks unsaved changes for the
 * closing prompt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.UIL;
using Accounts.BOL;
using Accounts.BLL;
using UserControls.UIL;
using System.Linq;
namespace Accounts.UIL
{
    public partial class frmAssetTransaction : WinForm
    {
        /// <summary>
        /// Set by every recalculation in CalculateTransAmount and cleared by Clear and FindDetails;
        /// when true, closing the form asks for confirmation.
        /// </summary>
        private bool blnEdited = false;
        /// <summary>
        /// Copied from boHead.EditMode after a successful find and sent back with the header on
        /// save; Clear resets it to false for a new entry.
        /// </summary>
        private bool blnEditMode = false;
        /// <summary>
        /// Taken from boHead on load and written back to boHead on save and after each find.
        /// </summary>
        private string strPrivilegeValue = "";
        /// <summary>
        /// Asset item master rows used as the lookup source for the item name column. It is filled
        /// in the constructor, before Load builds the column that points at it. F5 in the grid
        /// replaces the column's lookup data directly rather than this field.
        /// </summary>
        DataTable dtItemLookup = new DataTable();
        /// <summary>
        /// Header business layer: numbering, find, browse, save and delete, plus the privilege and
        /// confirmation checks.
        /// </summary>
        BLTransAssetHead blHead = new BLTransAssetHead();
        /// <summary>
        /// Item row business layer: cell validation, derived values after an item is picked, and
        /// loading a document's rows. Its TransTypeNumber is refreshed from boHead each time the
        /// form is activated.
        /// </summary>
        BLTransAssetDetails blItems = new BLTransAssetDetails();
        /// <summary>
        /// Last error copied from blHead after a find or a failed save.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Header object supplied by the caller. It must be set before Load, because Clear, the
        /// window title and the privilege value are read from it there.
        /// </summary>
        public BOTransAssetHead boHead;
        public  ToolStripStatusLabel lblStatus;
        BasicTools.UIL.frmSearchPopup search = new BasicTools.UIL.frmSearchPopup();
        /// <summary>
        /// Row objects kept at the same indexes as the grid rows: RowsAdded appends, RowsRemoved
        /// removes at the row index, and every copy between grid and object goes through that
        /// index. On save this same list is attached to boHead.TransDetails.
        /// </summary>
        List<Accounts.BOL.BOTransAssetDetails> lboDetails = new List<BOL.BOTransAssetDetails>();
        /// <summary>
        /// InitializeComponent must run first so the grid exists. FormInitialize then loads the
        /// item lookup table before Load reads it into the column settings.
        /// </summary>
        public frmAssetTransaction()
        {
            InitializeComponent();
            FormInitialize();
        }
        private void FormInitialize()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A failure here is only reported; the field keeps the empty table it was created
                // with, so the form still opens.
                dtItemLookup = new BLMstrAssetItem().SearchDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds the main grid columns, then the popup and dropdown layouts the grid uses for item
        /// lookup, and then resets the header and grid for a new document.
        /// </summary>
        private void frmAssetTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The columns must exist before Clear empties the rows and before any
                // RefreshControl writes cells by column name.
                GridColumnSettings();
                GridColumnItemLookup();
                GridColumnItemDropdown();
                Clear();
                txtDocNumber.Focus();
                // The transaction number comes from blHead.NextTransNumber and the amount from
                // CalculateTransAmount, so both boxes are made read-only.
                txtTransNumber.ReadOnly = true;
                txtTransAmount.ReadOnly = true;
                this.Text = boHead.TransactionName;
                strPrivilegeValue = boHead.PrivilegeValue;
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
        /// <summary>
        /// On every activation, copies the transaction type from the current boHead into the item
        /// business layer and maximizes the window. Errors are swallowed.
        /// </summary>
        private void frmAssetTransaction_Activated(object sender, EventArgs e)
        {
            try
            {
                blItems.TransTypeNumber = boHead.TransTypeNumber;
                WindowState = FormWindowState.Maximized;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shown fires after Load, so focus ends on the transaction date when the form first
        /// appears.
        /// </summary>
        private void frmAssetTransaction_Shown(object sender, EventArgs e)
        {
            try
            {
                mskTransDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prompts only when blnEdited is set; answering No cancels the close, and every other path
        /// lets the form close.
        /// </summary>
        private void frmAssetTransaction_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (blnEdited == true && MessageBox.Show("Are you sure to close " + this.Text + " window?\nUnsaved changes will be lost, continue?",
                                                            "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Puts the form into new-document state: clears the edit and import flags on boHead, draws
        /// the next transaction and key numbers, blanks the header fields, and empties the grid and
        /// both detail lists. blnEdited is cleared in finally, so even a reset that fails leaves no
        /// unsaved-change prompt.
        /// </summary>
        private void Clear()
        {
            try
            {
                blnEditMode = false;
                boHead.EditMode = false;
                boHead.DataImport = false;
                boHead.UpdateMaster = false;
                boHead.TransTypeImport = 0;
                boHead.TransHeadImport = 0;

                Cursor.Current = Cursors.WaitCursor;
                // The series and year must be set before the two number calls below, which take
                // boHead as their input.
                boHead.SeriesNumber = 11;
                boHead.YearNumber = BOGlobal.YearNumber;
                txtTransNumber.Tag = "";
                mskDocDate.Text = "";
                // Defaults the transaction date to the global current date in day/month/year form;
                // the document date is left blank.
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                txtTransNumber.Text = blHead.NextTransNumber(boHead).ToString();
                // Assigns the header key for a new document; FindDetails later overwrites it with
                // the key of a loaded one.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                txtCustName.Text = "";
                txtTransRemarks.Text = "";
                txtDocNumber.Text = "";
                mskDocDate.Text = "";
                txtOtherCharges.Text = "";
                // Grid rows and both detail lists are emptied together so that lboDetails indexes
                // keep matching grid rows. After a save, boHead.TransDetails and lboDetails are
                // the same list.
                egcItems.dgcMain.Rows.Clear();
                boHead.TransDetails.Clear();
                lboDetails.Clear();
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
        /// <summary>
        /// Builds the 21 entry columns from a table of name, column number, title and width. Each
        /// row's position in strColArray must equal the numeric value of its eTranColsAsset member,
        /// because the columns are afterwards indexed by those enum values. RefreshControl also
        /// addresses cells by the names given here.
        /// </summary>
        private void GridColumnSettings()
        {
            int intCount = 0;
            // The array length, the table's row count and the loop bound of 21 must all agree.
            DGVColumn[] dgvCol = new DGVColumn[21];
            try
            {
                //reset the gridview
                egcItems.dgcMain.Rows.Clear();

                // Set Default Properties for EntryGridControl
                egcItems.dgcMain.AutoGenerateColumns = false;

                // Create New Columns for EntryGridControl
                string[,] strColArray = {
                                           { "SlNumber", Convert.ToInt16((BOL.eTranColsAsset.SerialNumber)).ToString(), "SlNo", "40", "" },
                                           { "ItemCode", Convert.ToInt16((BOL.eTranColsAsset.AssetItemCode)).ToString(), "Code", "100", "" },
                                           { "ItemName", Convert.ToInt16((BOL.eTranColsAsset.AssetItemName)).ToString(), "Item", "300", "" },
                                           { "ItemRemarks", Convert.ToInt16((BOL.eTranColsAsset.AssetRemarks)).ToString(), "Remarks", "250", "" },
                                           { "Quantity", Convert.ToInt16((BOL.eTranColsAsset.ItemQuantity)).ToString(), "Quantity", "100", "" },
                                           { "UnitPrice", Convert.ToInt16((BOL.eTranColsAsset.ItemUnitPrice)).ToString(), "Price", "100", "" },
                                           { "NetAmount", Convert.ToInt16((BOL.eTranColsAsset.ItemNetAmount)).ToString(), "NetAmount", "0", "" },
                                           { "GSTRate", Convert.ToInt16((BOL.eTranColsAsset.SalesTaxRate)).ToString(), "Tax %", "0", "" },
                                           { "GSTAmount", Convert.ToInt16((BOL.eTranColsAsset.SalesTaxAmount)).ToString(), "Tax Amt", "0", "" },
                                           { "CessRate", Convert.ToInt16((BOL.eTranColsAsset.ItemCessRate)).ToString(), "Cess%", "0", "" },
                                           { "CessAmount", Convert.ToInt16((BOL.eTranColsAsset.ItemCessAmount)).ToString(), "CessAmt", "0", "" },
                                           { "TotalAmount", Convert.ToInt16((BOL.eTranColsAsset.ItemTotalAmount)).ToString(), "TotalAmount", "150", "" },
                                           { "ItemCostRate", Convert.ToInt16((BOL.eTranColsAsset.ItemCostRate)).ToString(), "ItemCostRate", "0", "" },
                                           { "ItemCostAmount", Convert.ToInt16((BOL.eTranColsAsset.ItemCostAmount)).ToString(), "CostAmount", "0", "" },
                                           { "IGSTRate", Convert.ToInt16((BOL.eTranColsAsset.IGSTRate)).ToString(), "IGST%", "0", "" },
                                           { "IGSTAmount", Convert.ToInt16((BOL.eTranColsAsset.IGSTAmount)).ToString(), "IGSTAmt", "0", "" },
                                           { "CGSTRate", Convert.ToInt16((BOL.eTranColsAsset.CGSTRate)).ToString(), "CGST%", "0", "" },
                                           { "CGSTAmount", Convert.ToInt16((BOL.eTranColsAsset.CGSTAmount)).ToString(), "CGSTAmt", "0", "" },
                                           { "SGSTRate", Convert.ToInt16((BOL.eTranColsAsset.SGSTRate)).ToString(), "SGST%", "0", "" },
                                           { "SGSTAmount", Convert.ToInt16((BOL.eTranColsAsset.SGSTAmount)).ToString(), "SGSTAmt", "0", "" },
                                           { "ItemNumber", Convert.ToInt16((BOL.eTranColsAsset.AssetItemNumber)).ToString(), "ItemNumber", "0", "" }
                                       };

                // Create Columns
                for (intCount = 0; intCount < 21; intCount++)
                {
                    dgvCol[intCount] = new DGVColumn();
                    dgvCol[intCount].Focus = true;
                    dgvCol[intCount].Visible = true;
                    dgvCol[intCount].Order = intCount;
                    dgvCol[intCount].Name = strColArray[intCount, 0];
                    // The column number is the enum value, stored as text in the table's second
                    // field and converted back here.
                    dgvCol[intCount].Number = Convert.ToInt16(strColArray[intCount, 1]);
                    dgvCol[intCount].Title = strColArray[intCount, 2];
                    dgvCol[intCount].Width = Convert.ToInt16(strColArray[intCount, 3]);
                    // A width of "0" hides the column. Only serial, code, item, remarks, quantity,
                    // price and total stay visible. The net, tax, cess, cost, GST split and item
                    // number columns are carried hidden so RefreshControl and RefreshObjectList
                    // can still read and write them.
                    if (dgvCol[intCount].Width == 0) dgvCol[intCount].Visible = false;
                    dgvCol[intCount].Align = DataGridViewContentAlignment.MiddleRight;
                }
                dgvCol[(int)BOL.eTranColsAsset.SerialNumber].Locked = false;
                dgvCol[(int)BOL.eTranColsAsset.SerialNumber].Focus = false;

                dgvCol[(int)BOL.eTranColsAsset.AssetItemCode].Focus = true;
                // Only the item name column has a lookup. The cell events test HasLookup and this
                // column index to route edits through LookupValue and LookupString.
                dgvCol[(int)BOL.eTranColsAsset.AssetItemName].HasLookup = true;
                dgvCol[(int)BOL.eTranColsAsset.AssetItemName].LookupData = dtItemLookup;

                dgvCol[(int)BOL.eTranColsAsset.ItemNetAmount].Focus = false;
                dgvCol[(int)BOL.eTranColsAsset.SalesTaxAmount].Focus = false;
                dgvCol[(int)BOL.eTranColsAsset.ItemTotalAmount].Focus = false;
                // Tax, cess and total amount cells are locked; RefreshControl fills their values
                // from the row object.
                dgvCol[(int)BOL.eTranColsAsset.SalesTaxAmount].Locked = true;
                dgvCol[(int)BOL.eTranColsAsset.ItemCessAmount].Locked = true;
                dgvCol[(int)BOL.eTranColsAsset.ItemTotalAmount].Locked = true;
                // Columns flagged Total are summed into the total row by ShowColumnTotal.
                // CalculateTransAmount reads the ItemTotalAmount sum from that row's header text.
                dgvCol[(int)BOL.eTranColsAsset.ItemQuantity].Total = true;
                dgvCol[(int)BOL.eTranColsAsset.ItemNetAmount].Total = true;
                dgvCol[(int)BOL.eTranColsAsset.SalesTaxAmount].Total = true;
                dgvCol[(int)BOL.eTranColsAsset.ItemCessAmount].Total = true;
                dgvCol[(int)BOL.eTranColsAsset.ItemTotalAmount].Total = true;

                dgvCol[(int)BOL.eTranColsAsset.AssetItemCode].Align = DataGridViewContentAlignment.MiddleLeft;
                dgvCol[(int)BOL.eTranColsAsset.AssetItemName].Align = DataGridViewContentAlignment.MiddleLeft;
                dgvCol[(int)BOL.eTranColsAsset.AssetRemarks].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.TotalCaption = 2;
                egcItems.TotalValidation = 20;


                // Add Columns to EntryGridControl
                egcItems.GridColumns = dgvCol;

                // Freeze S.No Column in EntryGridControl
                egcItems.dgcMain.Columns[0].Frozen = true;

                //Disable sorting for all the columns
                for (intCount = 1; intCount < egcItems.dgcMain.Columns.Count; intCount++)
                    egcItems.dgcMain.Columns[intCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Defines the 13 columns of the item lookup popup. Every column is locked, and columns
        /// with width "0" (the extra price levels, purchase, MOP and item number) are hidden. The
        /// sixth field sets Format, which is "1" on the price and stock columns. Code and
        /// description are left-aligned and the rest right-aligned.
        /// </summary>
        private void GridColumnItemLookup()
        {
            int intCount = 0;
            DGVColumn[] dgvCol = new DGVColumn[13];
            try
            {
                // Create New Columns for EntryGridControl Item Lookup
                string[,] strColArray ={
                                         {"SlNumber", "0", "SlNo", "40", "", ""},
                                         {"CodeColumn", "1", "Code", "100", "", ""},
                                         {"NameColumn", "2", "Description", "250", "", ""},
                                         {"MaxRetailPrice", "3", "MRP", "80", "", "1"},
                                         {"ItemCostPrice", "4", "Cost", "80", "", "1"},
                                         {"CurrentStock", "5", "Stock", "80", "", "1"},
                                         {"RetailPrice", "6", "Price", "80", "", "1"},
                                         {"MemberPrice", "7", "Price", "0", "", "1"},
                                         {"DealerPrice", "8", "Price", "0", "", "1"},
                                         {"BranchPrice", "9", "Price", "0", "", "1"},
                                         {"PurchasePrice", "10", "Purchase", "0", "", "1"},
                                         {"MinOperatePrice", "11", "MOP", "0", "", "1"},
                                         {"NumberColumn", "12", "ItemNumber", "0", "", ""}
                                      };
                // Create Columns
                for (intCount = 0; intCount < 13; intCount++)
                {
                    dgvCol[intCount] = new DGVColumn();
                    dgvCol[intCount].Focus = true;
                    dgvCol[intCount].Locked = true;
                    dgvCol[intCount].Visible = true;
                    dgvCol[intCount].Order = intCount;
                    dgvCol[intCount].Name = strColArray[intCount, 0];
                    dgvCol[intCount].Title = strColArray[intCount, 2];
                    dgvCol[intCount].Number = Convert.ToInt16(strColArray[intCount, 1]);
                    dgvCol[intCount].Width = Convert.ToInt16(strColArray[intCount, 3]);
                    if (dgvCol[intCount].Width == 0) dgvCol[intCount].Visible = false;
                    dgvCol[intCount].Align = DataGridViewContentAlignment.MiddleRight;
                    dgvCol[intCount].Format = BLCommon.UnboxByte(strColArray[intCount, 5]);
                }
                dgvCol[1].Align = DataGridViewContentAlignment.MiddleLeft;
                dgvCol[2].Align = DataGridViewContentAlignment.MiddleLeft;

                // Add Columns to EntryGridControl
                egcItems.GridColumnPopup = dgvCol;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Defines the six column widths for the item dropdown. Only the search string column has a
        /// nonzero width (100) and is left-aligned; the other five have width 0 and are marked not
        /// visible. The fourth field marks the price and stock columns for formatting.
        /// </summary>
        private void GridColumnItemDropdown()
        {
            int intCount = 0;
            DGVWidth[] dgvCol = new DGVWidth[6];
            try
            {
                string[,] strColArray ={
                                          {"SlNumber", "0", "", ""},
                                          {"dgvColSearchString", "100", "", ""},
                                          {"ItemCode", "0", "", ""},
                                          {"RetailPrice", "0", "", "1"},
                                          {"CurrentStock", "0", "", "1"},
                                          {"dgvColSearchValue", "0", "", ""},
                                      };

                // Create Columns
                for (intCount = 0; intCount < 6; intCount++)
                {
                    dgvCol[intCount] = new DGVWidth();

                    dgvCol[intCount].Name = strColArray[intCount, 0];
                    dgvCol[intCount].Width = Convert.ToInt16(strColArray[intCount, 1]);
                    if (dgvCol[intCount].Width == 0) dgvCol[intCount].Visible = false;
                    dgvCol[intCount].Align = DataGridViewContentAlignment.MiddleRight;
                    dgvCol[intCount].Format = BLCommon.CheckByteToBool(strColArray[intCount, 3]);
                }
                dgvCol[1].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.GridColumnWidth = dgvCol;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemDropdown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ShowColumnTotal must run first, because CalculateTransAmount reads the refreshed total
        /// row and in turn reruns the per-row cost split.
        /// </summary>
        private void CalculateColumnTotal()
        {
            try
            {
                // Calculate Total Row and Transaction Amount
                egcItems.ShowColumnTotal();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The transaction amount is the grid's item total plus the expense field, minus a discount
        /// that stays at zero here. Example: an item total of 1000 and an expense of 50 give 1050,
        /// shown formatted in the read-only amount box.
        /// </summary>
        private void CalculateTransAmount()
        {
            double dblItemDiscount = 0;
            double dblItemTotalCost = 0;
            double dblOtherCharges = 0;
            double dblTransAmount = 0;
            try
            {
                // The total is parsed back from the total row's header text, so it reflects the
                // last ShowColumnTotal call.
                dblItemTotalCost = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)BOL.eTranColsAsset.ItemTotalAmount].HeaderText);

                dblOtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);

                dblTransAmount = dblItemTotalCost + dblOtherCharges - dblItemDiscount;

                txtTransAmount.Text = BLCommon.AmountFormat(dblTransAmount);

                // Called after the amount text is written, because CalculateCostAmount reads that
                // text back.
                CalculateCostAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateTransAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs in finally, so every recalculation, even a failed one, counts as an unsaved
                // change.
                blnEdited = true;
            }
        }
        /// <summary>
        /// Spreads the expense over the rows in proportion to each row's total, then divides by
        /// quantity to get a cost per unit, which is stored in the row's ItemCostAmount. Example:
        /// item total 1000 and transaction amount 1050 give an expense of 50. A row worth 400 with
        /// quantity 4 has a 40% share, takes 20 of the expense, and gets (400 + 20) / 4 = 105.
        /// </summary>
        private void CalculateCostAmount()
        {
            double dblItemAmount = 0;
            double dblItemTotalCost = 0;
            double dblTransAmount = 0;
            double dblItemPercentage = 0;
            double dblItemExpCost = 0;
            double dblItemExpAmount = 0;
            double dblItemCostRate = 0;
            double dblItemQty = 0;

            try
            {
                dblItemTotalCost = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)BOL.eTranColsAsset.ItemTotalAmount].HeaderText);

                dblTransAmount = BLCommon.UnboxDouble(txtTransAmount.Text);

                // The expense is recovered as the transaction amount minus the item total, both as
                // read from the screen.
                dblItemExpAmount = dblTransAmount - dblItemTotalCost;

                for (int intRCounter = 0; intRCounter < lboDetails.Count; intRCounter++)
                {
                    dblItemCostRate = 0;
                    dblItemQty = lboDetails[intRCounter].ItemQuantity;
                    dblItemAmount = lboDetails[intRCounter].ItemTotalAmount;

                    // A row with zero amount or zero quantity, or a zero grand total, skips the
                    // division and gets a cost of 0.
                    if (dblItemAmount != 0 && dblItemTotalCost != 0 && dblItemQty != 0)
                    {
                        dblItemPercentage = dblItemAmount / dblItemTotalCost * 100;
                        dblItemExpCost = dblItemExpAmount * dblItemPercentage / 100;
                        dblItemCostRate = dblItemAmount + dblItemExpCost;
                        dblItemCostRate = dblItemCostRate / dblItemQty;
                    }
                    // Each row is redisplayed after its cost is set; the loop covers every entry
                    // in lboDetails.
                    lboDetails[intRCounter].ItemCostAmount = BLCommon.AmountRound(dblItemCostRate);
                    RefreshControl(intRCounter);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCostAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Override of the WinForm base that starts a fresh document; it is also used after a
        /// successful save or delete.
        /// </summary>
        public override void NewDetails()
        {
            try
            {
                Clear();
                txtDocNumber.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the header fields into boHead, attaches lboDetails as its detail list and asks
        /// blHead to save. On success the form resets for the next document. On failure blHead's
        /// error is shown and the entry stays on screen.
        /// </summary>
        public override void SaveDetails()
        {
            try
            {
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;
                boHead.EnteredDateTime = DateTime.Now.ToString();
                boHead.YearNumber = BOGlobal.YearNumber;
                boHead.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.CustomerName = BLCommon.UnboxString(txtCustName.Text, 250);
                boHead.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boHead.TransactionRemarks = BLCommon.UnboxString(txtTransRemarks.Text, 250);
                boHead.DocumentNumber = txtDocNumber.Text.Trim();
                boHead.DocumentDate = BLCommon.UnboxDateString(mskDocDate.Text);
                boHead.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text.Trim());
                boHead.CounterCreated = BOGlobal.MachineName;
                boHead.UserNumberCreated = BOGlobal.UserNumber;
                // The list itself is attached by reference, so the Clear that follows a successful
                // save empties it through both names.
                boHead.TransDetails = lboDetails;

                Cursor.Current = Cursors.WaitCursor;

                if (blHead.SaveDetails(boHead))
                {
                    NewDetails();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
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
        /// Loads the header with the given key into boHead and fills the fields. It then adds one
        /// grid row per stored item and places each item object at the matching index. Loading
        /// always ends with blnEdited false. Callers must empty the grid and lboDetails first, as
        /// BrowseDetails does with Clear, because rows are appended while list slots are addressed
        /// from 0.
        /// </summary>
        public override void FindDetails(long lngHeadNumber)
        {
            Boolean blnSuccess = false;
            String strMessage = "";
            List<BOTransAssetDetails> lboItems = new List<BOTransAssetDetails>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                boHead.TransHeadNumber = lngHeadNumber;
                blnSuccess = blHead.FindDetails(boHead);
                objErr = blHead.objErr;
                if (blnSuccess == true)
                {
                    // Edit mode follows what the business layer set on boHead, and DeleteDetails
                    // and CancelDetails proceed only when it is true.
                    blnEditMode = boHead.EditMode;
                    boHead.PrivilegeValue = strPrivilegeValue;

                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);
                    txtTransAmount.Text = BLCommon.AmountFormat(boHead.TransactionAmount);
                    txtCustName.Text = boHead.CustomerName;
                    txtTransRemarks.Text = boHead.TransactionRemarks;
                    txtDocNumber.Text = boHead.DocumentNumber;
                    // The document date is assigned as stored, while the transaction date goes
                    // through DateDataBoxing.
                    mskDocDate.Text = boHead.DocumentDate;
                    txtOtherCharges.Text = boHead.OtherCharges.ToString();

                    lboItems = blItems.FindDetails(lngHeadNumber);

                    for (int intCounter = 0; intCounter < lboItems.Count(); intCounter++)
                    {
                        // Adding a row raises RowsAdded, which appends a new detail object. That
                        // is why the slot at intCounter exists before the next line replaces it
                        // with the loaded item.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[intCounter] = lboItems[intCounter];
                        RefreshControl(intCounter);
                    }
                    // Only the total row is refreshed; the stored transaction amount stays as
                    // loaded, and the cost split is not rerun.
                    egcItems.ShowColumnTotal();
                }
                else
                {
                    strMessage = objErr.ErrorMessage;
                    if (string.IsNullOrEmpty(strMessage))
                    {
                        strMessage = "Search document not found";
                    }
                    MessageBox.Show(strMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Requires the Delete privilege and a loaded document. Confirmation repeats while
        /// boHead.DelConfirmation is below 2. This loop never changes that counter itself, so it
        /// relies on DeleteConfirmation to advance it, and any No answer ends the method. The
        /// delete runs only when the counter is exactly 2, after which the form resets.
        /// </summary>
        public override void DeleteDetails()
        {
            Boolean blnDelete = true;
            Boolean blnSuccess = false;
            try
            {
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);
                if (blnSuccess == true)
                {
                    boHead.DelConfirmation = 0;
                    if (boHead.EditMode == false)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    do
                    {
                        if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    while (boHead.DelConfirmation < 2);

                    if (boHead.DelConfirmation == 2)
                    {
                        blnDelete = blHead.DeleteDetails(boHead);
                        if (blnDelete == true)
                        {
                            NewDetails();
                        }
                        else
                        {
                            MessageBox.Show(blHead.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Uses the same privilege check and repeated confirmation as DeleteDetails, here with the
        /// Cancel privilege and boHead.CancelConfirmation. A No answer at any prompt leaves the
        /// document untouched.
        /// </summary>
        public override void CancelDetails()
        {
            Boolean blnSuccess = false;

            try
            {
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Cancel);
                if (blnSuccess == true)
                {
                    boHead.CancelConfirmation = 0;
                    if (boHead.EditMode == false)
                    {
                        MessageBox.Show("Please select a transaction to cancel", "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    do
                    {
                        if (MessageBox.Show(blHead.CancelConfirmation(boHead).ToString(), "Cancel", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    while (boHead.CancelConfirmation < 2);

                    if (boHead.CancelConfirmation == 2)
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks blHead for the neighbouring document key in the direction given by blnNext,
        /// starting from the current boHead. The key is fetched before Clear, because Clear
        /// replaces boHead.TransHeadNumber with a new key. Clear then empties the grid so
        /// FindDetails can refill it from row 0. A result of 0 or less shows a message and keeps
        /// the current document.
        /// </summary>
        public override void BrowseDetails(bool blnNext)
        {
            long lngNumber = 0;
            Boolean blnSuccess = false;

            try
            {
                blnSuccess = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);
                if (blnSuccess == true)
                {
                    lngNumber = blHead.BrowseNextNumber(boHead, blnNext);
                    if (lngNumber > 0)
                    {
                        Clear();
                        FindDetails(lngNumber);
                    }
                    else
                    {
                        lngNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public override void PrintDetails(bool blnPView)
        {
        }
        public override void ImportDetails()
        {
        }
        /// <summary>
        /// Keeps lboDetails growing with the grid. One new detail object is appended each time this
        /// event fires, and its serial number is set to the list count. The serial cells of the
        /// added row and of the last row are set to their 1-based positions, so adding the third
        /// row gives serial 3.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            try
            {
                lboDetails.Add(new BOTransAssetDetails());
                egcItems.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
                if (lboDetails.Count > 0)
                {
                    lboDetails[lboDetails.Count - 1].SerialNumber = lboDetails.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Drops the row object at the removed index when one exists, then reruns totals and cost.
        /// When the first column's Locked flag is set, it renumbers the serial cells from 1.
        /// Example: removing row 2 of 4 leaves serials 1, 2, 3.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int intCount = 0;
            try
            {
                if (lboDetails.Count > e.RowIndex) lboDetails.RemoveAt(e.RowIndex);
                // Totals are rerun after the object is gone, so the removed row no longer counts;
                // this also marks the form as edited.
                CalculateColumnTotal();
                if (egcItems.GridColumns[0].Locked)
                {
                    for (intCount = 1; intCount <= egcItems.dgcMain.Rows.Count; intCount++)
                    {
                        egcItems.dgcMain[0, intCount - 1].Value = intCount;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Before the item name cell opens, seeds the column's lookup value and text from that
        /// row's object, so the popup starts on the current item. Rows with no object yet start at
        /// 0 and an empty string.
        /// </summary>
        private void egcItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup == true)
                {
                    if (e.ColumnIndex == (int)BOL.eTranColsAsset.AssetItemName)
                    {
                        if (lboDetails.Count() > e.RowIndex)
                        {
                            egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = lboDetails[e.RowIndex].AssetItemNumber;
                            egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = lboDetails[e.RowIndex].AssetItemName;
                        }
                        else
                        {
                            egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = 0;
                            egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Validates the edited text through blItems against the row object, which may update that
        /// object. The row is redisplayed either way. An invalid result shows a popup and cancels
        /// the edit, so focus stays in the cell. Validation is skipped on the last grid row and
        /// whenever CellValidate is off.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            Boolean blnValid = true;
            String strNewValue = "";
            String strNote = "Invalid Entry";

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Ignores validation while editing Total Row
                if (e.RowIndex + 1 == egcItems.dgcMain.Rows.Count) return;

                if (egcItems.CellValidate == true)
                {
                    egcItems.dgcMain.CellOldValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value);
                    strNewValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                    egcItems.dgcMain.CellNewValue = strNewValue;

                    // The grid column index is passed as the column number; this holds because the
                    // columns were created in eTranColsAsset order.
                    blnValid = blItems.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strNewValue);
                    strNote = lboDetails[e.RowIndex].ValidationNote;

                    RefreshControl(e.RowIndex);
                    if (blnValid == false)
                    {
                        egcItems.dgcMain.PopupMessage(strNote, "Cell Validating", true);
                    }
                }
                // When CellValidate is off, blnValid is still true here, so the edit is accepted.
                e.Cancel = blnValid == false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Commits a finished edit to the row object. For the item name column, the picked lookup
        /// value and text are copied in, and when an item was picked blItems.CellEditCompleted may
        /// fill in the other fields. For any other column, RefreshObjectList reads the whole row
        /// back. Both paths end by redisplaying the row and rerunning totals, the expense share and
        /// the edited flag.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Boolean blnCalcualte = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (egcItems.GridColumns[e.ColumnIndex].HasLookup == true)
                {
                    if (e.ColumnIndex == (int)BOL.eTranColsAsset.AssetItemName && lboDetails.Count() > e.RowIndex)
                    {
                        lboDetails[e.RowIndex].AssetItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                        lboDetails[e.RowIndex].AssetItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                        // An item number of 0 means nothing was picked, so no derived values are
                        // requested.
                        if (lboDetails[e.RowIndex].AssetItemNumber != 0)
                        {
                            blnCalcualte = blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                            if (blnCalcualte == true)
                            {
                                RefreshControl(e.RowIndex);
                            }
                        }
                    }
                }
                else if (lboDetails.Count() > e.RowIndex)
                {
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);
                }
                RefreshControl(e.RowIndex);
                CalculateColumnTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// F5 reloads the asset item master into the item name column's lookup. F8 on the item name
        /// cell commits the column's current lookup choice to the row object and reruns totals
        /// without waiting for the edit to end.
        /// </summary>
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intRowIndex = 0, intColIndex = 0;

            try
            {
                intRowIndex = egcItems.dgcMain.CurrentRow.Index;
                intColIndex = egcItems.dgcMain.CurrentCell.ColumnIndex;

                if (e.KeyCode == Keys.F5)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    egcItems.dgcMain.GridColumns[(int)BOL.eTranColsAsset.AssetItemName].LookupData = new BLMstrAssetItem().SearchDetails();
                    Cursor.Current = Cursors.Default;
                }

                if (e.KeyCode == Keys.F8)
                {

                    if (lboDetails.Count() > intRowIndex && intColIndex == (int)BOL.eTranColsAsset.AssetItemName)
                    {
                        lboDetails[intRowIndex].AssetItemNumber = egcItems.dgcMain.GridColumns[intColIndex].LookupValue;
                        lboDetails[intRowIndex].AssetItemName = egcItems.dgcMain.GridColumns[intColIndex].LookupString;
                        RefreshControl(intRowIndex);
                        CalculateColumnTotal();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// On entering the grid with no pending cell edit, moves to the code cell of the first row.
        /// </summary>
        private void egcItems_Enter(object sender, EventArgs e)
        {
            try
            {
                if (egcItems.dgcMain.IsCurrentCellDirty == false)
                {
                    egcItems.dgcMain.Focus();
                    egcItems.dgcMain.CurrentCell = egcItems.dgcMain[1, 0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Pushes one row object into its grid cells by column name, and does nothing unless both
        /// the grid and lboDetails have that index. The names must match those created in
        /// GridColumnSettings.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count() > intRowIndex)
                {
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].SerialNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].AssetItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].AssetItemCode, 250);
                    // The hidden ItemNumber cell is written here, but RefreshObjectList never
                    // reads it back. In this form's own code, AssetItemNumber is set only by the
                    // lookup in CellEndEdit and KeyDown or by loading a document.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].AssetItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemTotalAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].IGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].CGSTAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].SGSTAmount);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies every visible and hidden cell of one row back into its object through the
        /// BLCommon conversions. It then redisplays the row so the cells show the converted values.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            int intColNumber = 0;
            try
            {
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count() > intRowIndex)
                {
                    lboDetails[intRowIndex].SerialNumber = BLCommon.UnboxInteger(egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value);
                    lboDetails[intRowIndex].AssetItemName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].AssetItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].ItemUnitPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value);
                    lboDetails[intRowIndex].ItemQuantity = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value);
                    lboDetails[intRowIndex].ItemNetAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value);
                    lboDetails[intRowIndex].SalesTaxRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                    lboDetails[intRowIndex].SalesTaxAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value);
                    lboDetails[intRowIndex].ItemCessRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                    lboDetails[intRowIndex].ItemCessAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value);
                    lboDetails[intRowIndex].ItemTotalAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value);
                    lboDetails[intRowIndex].ItemCostRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                    lboDetails[intRowIndex].ItemCostAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    lboDetails[intRowIndex].ItemRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value, 250);
                    lboDetails[intRowIndex].IGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTRate"].Value);
                    lboDetails[intRowIndex].IGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["IGSTAmount"].Value);
                    lboDetails[intRowIndex].CGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTRate"].Value);
                    lboDetails[intRowIndex].CGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CGSTAmount"].Value);
                    lboDetails[intRowIndex].SGSTRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTRate"].Value);
                    lboDetails[intRowIndex].SGSTAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SGSTAmount"].Value);

                }
                intColNumber = egcItems.dgcMain.GridColumns[intColIndex].Number;
                RefreshControl(intRowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Hands the row objects to blItems for recalculation, then redisplays every row and reruns
        /// totals and cost.
        /// </summary>
        private void ReCalculateColumnItem()
        {
            try
            {
                // Cast and ToList build a new list holding the same row objects, so changes the
                // business layer makes to those objects show up here, but changes to the list
                // itself do not.
                blItems.ReCalculateColumnValues(lboDetails.Cast<BOTransAssetDetails>().ToList());
                for (int intCounter = 0; intCounter < lboDetails.Count(); intCounter++)
                {
                    RefreshControl(intCounter);
                }
                CalculateColumnTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReCalculateColumnItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Recalculates the amount and the cost split only when the expense text was actually
        /// edited; errors are swallowed.
        /// </summary>
        private void txtOtherCharges_Validated(object sender, EventArgs e)
        {
            try
            {
                if (txtOtherCharges.TextEdited == true) CalculateTransAmount();
            }
            catch (Exception) { }
        }
        private void txtTransAmount_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
