/*
 * Runs a transaction entry form: a header of transaction, document, ledger and charge fields above
 * an item grid whose rows match, index for index, the detail objects in lboDetails. The caller
 * must assign boHead before the form loads. Load builds the grid layouts, and Clear then fetches
 * the next transaction and key numbers. Cell edits pass from the grid to the objects through the
 * validating and end-edit handlers and the BLTransDamageDetails calls, and come back through
 * RefreshControl. Edits rerun the column totals, the transaction amount and a per-unit cost that
 * spreads expenses across rows. Save, find, browse, delete and cancel hand boHead to
 * BLTransDamageHead, and ledger lookups fill the supplier boxes.
 */
#region Using Directives

using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.UIL;
using UserControls.UIL;

using TransTools.BOL;
using TransTools.BLL;
#endregion

namespace Inventory.UIL
{
    /// Implements user interface to Transaction Form
    public partial class frmDamageProcessing : Form, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        #region Intialization

        /// <summary>
        /// Holds the privilege string taken from boHead at load. FindDetails replaces boHead with a
        /// fresh object, so this copy is what restores PrivilegeValue afterwards, and SaveDetails
        /// writes it back before saving.
        /// </summary>
        private string strPrivilegeValue = "";
        /// <summary>
        /// Holds the item master table, loaded in the constructor. GridColumnSettings attaches it
        /// as the lookup data of the ItemName column, so it must be filled before Load runs.
        /// </summary>
        private DataTable dtItemLookup = new DataTable();
        /// <summary>
        /// Head-level business object used for numbering, save, find, browse, delete, cancel and
        /// privilege checks. Its objErr carries the failure details shown to the user.
        /// </summary>
        private Inventory.BLL.BLTransDamageHead blHead = new Inventory.BLL.BLTransDamageHead();
        /// <summary>
        /// Detail-level business object that validates cells, completes rows after an item is
        /// picked and reloads a document's lines. Activated keeps its TransTypeNumber in step with
        /// boHead.
        /// </summary>
        private Inventory.BLL.BLTransDamageDetails blItems = new Inventory.BLL.BLTransDamageDetails();

        /// <summary>
        /// Dirty flag checked on close. CalculateTransAmount sets it in its finally block, so any
        /// total recalculation marks the form changed. Clear and FindDetails reset it last, after
        /// their own row changes have set it.
        /// </summary>
        private bool blnEdited;
        /// <summary>
        /// True once a stored document has been loaded by FindDetails, and false after Clear.
        /// SaveDetails copies it into boHead.EditMode so the business layer can tell an update from
        /// a new record.
        /// </summary>
        private bool blnEditMode;

        /// <summary>
        /// Last error taken from blHead after a save or find. BrowseDetails also reads its
        /// ErrorName for the message title.
        /// </summary>
        public BOError objErr = new BOError();

        BasicTools.UIL.frmSearchPopup search = new BasicTools.UIL.frmSearchPopup();

        /// <summary>
        /// Detail objects for the grid rows. The item at index i always belongs to grid row i.
        /// RowsAdded appends one object and RowsRemoved removes the one at the removed index, so
        /// grid sorting is turned off to keep that pairing.
        /// </summary>
        List<Inventory.BOL.BOTransDamageDetails> lboDetails = new List<Inventory.BOL.BOTransDamageDetails>();

        /// <summary>
        /// Public head object that the opening code must set before the form is shown. The
        /// constructor does not create it, and Load, Activated and Clear all read it.
        /// </summary>
        public Inventory.BOL.BOTransDamageHead boHead;
        
        public ToolStripStatusLabel lblStatus;

        /// <summary>
        /// Number appended to the window title in Load, for example the transaction name followed
        /// by " 2".
        /// </summary>
        public byte FormCount { get; set; }

        /// Constructor to Transaction Form.
        public frmDamageProcessing()
        {
            // The designer controls must exist before FormInitialize runs. FormInitialize only
            // loads data and touches no control.
            InitializeComponent();
            // Loads the item lookup table now, before Load, because GridColumnSettings reads
            // dtItemLookup while Load runs.
            FormInitialize();
        }

        /// Method to Initialize all Collections
        private void FormInitialize()
        {
            // A failure here is reported and swallowed. dtItemLookup then keeps the empty table it
            // was created with, and the ItemName lookup opens with no items.
            try
            {
                // The wait cursor covers the item master query and is put back in finally whether
                // or not the query throws.
                Cursor.Current = Cursors.WaitCursor;
                // Fetches every item row through BLMstrItems.SearchDetails. The F5 key in the grid
                // repeats this same call to refresh the lookup later.
                dtItemLookup = new Inventory.BLL.BLMstrItems().SearchDetails();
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

        /// Method to Execute while Loading Form
        private void frmDamageProcessing_Load(object sender, EventArgs e)
        {
            // The order matters. Column layouts must exist before Clear empties the rows, and
            // Clear needs boHead set so it can fill the next numbers.
            try
            {
                Cursor.Current = Cursors.WaitCursor;     

                // Builds the 17 entry columns, including the ItemName lookup that uses
                // dtItemLookup.
                GridColumnSettings();
                // Sets the columns of the item popup grid.
                GridColumnItemLookup();
                // Sets the column widths of the item dropdown list.
                GridColumnItemDropdown();
                // Starts the form on a blank new document with fresh transaction and key numbers.
                Clear();
                txtDocNumber.Focus();

                // The transaction number comes from NextTransNumber or a loaded document and is
                // not typed by the user.
                txtTransNumber.ReadOnly = true;
                // The amount is always computed by CalculateTransAmount or loaded, so it is
                // read-only.
                txtTransAmount.ReadOnly = true;
                this.Text = boHead.TransactionName + " " + FormCount;

                // Keeps the privilege string locally because FindDetails replaces boHead with an
                // object that lacks it.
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

        /// Method to Execute when Window Activated
        private void frmDamageProcessing_Activated(object sender, EventArgs e)
        {
            // This handler runs on every activation, not just the first. Exceptions are swallowed,
            // so a missing boHead here shows nothing.
            try
            {
                // Refreshes the detail object's transaction type each time the window comes
                // forward, so later detail lookups and validation use boHead's type.
                blItems.TransTypeNumber = boHead.TransTypeNumber;
                // Keeps the child window maximized whenever it is activated.
                this.WindowState = FormWindowState.Maximized;
     
            }
            catch (Exception)
            {
            }
        }

        /// Method to Execute after Display the form
        private void frmDamageProcessing_Shown(object sender, EventArgs e)
        {
            try
            {
                // Runs after the form is displayed and moves focus to the transaction date,
                // overriding the txtDocNumber focus set during Load.
                mskTransDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to Execute when Closing the Transaction Form
        private void frmDamageProcessing_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The close prompt appears only when something has recalculated totals since the
                // last Clear or FindDetails.
                if (blnEdited == true)
                {
                    if (MessageBox.Show("Are you sure to close " + this.Text + 
                        " window?" + "\n" +
                        "Unsaved changes will be lost, continue?",
                                "Close",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No cancels the close. Yes lets it close and drops the unsaved
                        // entries.
                        e.Cancel = true;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// Method for Clear the Transaction Form and also used in Save Operation
        private void Clear()
        {
            // Resets the form to a new document. It is used by Load, New, after a save or delete,
            // and before each find or browse.
            try
            {
                // Clears both the local and the head edit mode, so a later save is treated as new.
                blnEditMode = false;
                boHead.EditMode = false;
                boHead.DataImport = false;
                boHead.UpdateMaster = false;
                boHead.TransTypeImport = 0;
                // Zeroes the import markers so a new document carries no import link.
                boHead.TransHeadImport = 0;
                
                Cursor.Current = Cursors.WaitCursor;

                //Head
                boHead.YearNumber = BOGlobal.YearNumber;
                // The series is fixed at 1 here and again in SaveDetails.
                boHead.SeriesNumber = 1;

                // The tag is cleared before new numbers are read.
                txtTransNumber.Tag = "";
                mskDocDate.Text = "";
                // Sets the transaction date to today as dd/MM/yyyy to match the 00-00-0000 mask.
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                // Asks the business layer for the next transaction number for boHead's year and
                // series. So YearNumber and SeriesNumber must be set before this call.
                txtTransNumber.Text = (blHead.NextTransNumber(boHead)).ToString();

                // Reserves the head key for the new document. FindDetails overwrites it when a
                // stored document is loaded.
                boHead.TransHeadNumber = blHead.NextKeyNumber(boHead);
                //Footer rest
                txtDebtor.Tag = "";
                txtDebtor.Text = "";
                txtCustName.Text = "";
                txtCustPhone.Text = "";
                txtGSTNumber.Text = "";
                txtDocNumber.Text = "";
                mskDocDate.Text = "";
                txtOtherCharges.Text = "";
                // Clearing rows raises RowsRemoved, which trims lboDetails and recalculates
                // totals. That recalculation sets blnEdited, and the finally block resets it.
                egcItems.dgcMain.Rows.Clear();
                boHead.TransDetails.Clear();
                // Empties the list outright, in case RowsRemoved left any objects behind.
                lboDetails.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs last, after the row clearing above has set the flag through the totals
                // path, so a fresh form does not count as edited.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }

        #region GridColumnSettings

        /// <summary>
        /// Builds the entry grid layout from a table of rows with five fields: name, column number
        /// from eTranColsDamage, title, width and an extra text. A width of "0" creates the column
        /// but hides it. Each name is also the cell key that RefreshControl and RefreshObjectList
        /// use, so renaming a row breaks those lookups.
        /// </summary>
        private void GridColumnSettings()
        {
            int intIndex = 0;


            string[,] strColumnNames;
            // There is one slot per table row. The array is indexed below by eTranColsDamage
            // values, so the table order must follow that enum.
            DGVColumn[] GridColumns = new DGVColumn[17];

            try
            {
                // Rows are removed before the columns are replaced so no row refers to the old
                // layout.
                egcItems.dgcMain.Rows.Clear();
                // Columns come only from GridColumns, not from any data source.
                egcItems.dgcMain.AutoGenerateColumns = false;

                strColumnNames = new string[,]{
                {"SlNumber",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    SlNumber).ToString(),"SlNo","40",""},
                {"ItemCode",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCode).ToString(),"Code","100",""},
                {"ItemName",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemName).ToString(),"Item","300",""},
                {"ItemRemarks",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemRemarks).ToString(),"Remarks","0",""},
                {"BatchCode", Convert.ToInt16(Inventory.BOL.eTranColsDamage.BatchCode).ToString(),"BatchCode","0","BatchCode"},
                {"UnitCode",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    UnitCode).ToString(),"Unit","100",""},
                {"Quantity",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemQuantity).ToString(),"Quantity","100",""},
                {"UnitPrice",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemUnitPrice).ToString(),"Price","100",""},
                {"NetAmount",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemNetAmount).ToString(),"NetAmount","120",""},
                {"GSTRate",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    SalesTaxRate).ToString(),"Tax %","80",""}, 
                {"GSTAmount",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    SalesTaxAmount).ToString(),"Tax Amt","0",""},
                {"CessRate",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCessRate).ToString(),"Cess%","0",""},
                {"CessAmount",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCessAmount).ToString(),"CessAmt","0",""},           
                {"TotalAmount",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemTotalAmount).ToString(),"TotalAmount","150",""},
                {"ItemCostRate",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCostRate).ToString(),"ItemCostRate","0",""},
                {"ItemCostAmount",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCostAmount).ToString(),"CostAmount","0",""},
                {"ItemNumber",Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemNumber).ToString(),"ItemNumber","0",""}
            };

                // Each column starts focusable, visible and right-aligned, with Order equal to its
                // table position. The lines after the loop then change the exceptions.
                for (intIndex = 0; intIndex < 17; intIndex++)
                {
                    GridColumns[intIndex] = new DGVColumn();
                    GridColumns[intIndex].Focus = true;
                    GridColumns[intIndex].Visible = true;
                    GridColumns[intIndex].Order = intIndex;
                    GridColumns[intIndex].Name = strColumnNames[intIndex, 0];
                    GridColumns[intIndex].Number = Convert.ToInt16(strColumnNames[intIndex, 1]);
                    GridColumns[intIndex].Title = strColumnNames[intIndex, 2];
                    GridColumns[intIndex].Width = Convert.ToInt16(strColumnNames[intIndex, 3]);
                    // For example, Remarks, BatchCode, GSTAmount, CessRate, CessAmount,
                    // ItemCostRate, ItemCostAmount and ItemNumber have width 0, so they exist for
                    // data but are not shown.
                    if (GridColumns[intIndex].Width == 0)
                    {
                        GridColumns[intIndex].Visible = false;
                    }
                    GridColumns[intIndex].Align = DataGridViewContentAlignment.MiddleRight;
                }

                // Serial number cells are not a stop for the cursor. Editing starts at the item
                // code.
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.SlNumber)].Locked = false;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.SlNumber)].Focus = false;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemCode)].Focus = true;
                // Only ItemName has a lookup. CellBeginEdit, CellEndEdit and the F8 key all test
                // for this column.
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemName)].HasLookup = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemName)].LookupData = dtItemLookup;
                // NetAmount, tax amount and total are skipped by the cursor. Tax, cess and total
                // amounts are also locked, so only the business layer fills them.
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemNetAmount)].Focus = false;

                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.SalesTaxAmount)].Focus = false;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemTotalAmount)].Focus = false;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.SalesTaxAmount)].Locked = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemCessAmount)].Locked = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemTotalAmount)].Locked = true;

                // Quantity, net, tax, cess and total amounts are summed into the total row.
                // CalculateTransAmount and CalculateCostAmount read the total row's
                // ItemTotalAmount header text.
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemQuantity)].Total = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemNetAmount)].Total = true;             
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.SalesTaxAmount)].Total = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemCessAmount)].Total = true;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemTotalAmount)].Total = true;

                // Text columns (code, unit, name) are left-aligned, and every numeric column stays
                // right-aligned.
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemCode)].Align = DataGridViewContentAlignment.MiddleLeft;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    UnitCode)].Align = DataGridViewContentAlignment.MiddleLeft;
                GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.
                    ItemName)].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.TotalCaption = 2;
                egcItems.TotalValidation = (int)Inventory.BOL.eTranColsDamage.ItemNumber;

                // Assigning GridColumns makes the control create its grid columns. The Frozen and
                // sort settings below must follow this line.
                egcItems.GridColumns = GridColumns;
                // Freezes the first column so it stays visible when scrolling sideways.
                egcItems.dgcMain.Columns[0].Frozen = true;
                

                // Sorting is turned off for every column after the first, because a sorted grid
                // would no longer match lboDetails by index.
                for (intIndex = 1; intIndex < egcItems.dgcMain.Columns.Count; intIndex++)
                {
                    egcItems.dgcMain.Columns[intIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region GridColumnItemLookup

        /// <summary>
        /// Defines the popup item grid: 13 locked columns of code, description, prices, stock and
        /// item number. Zero-width columns are kept for data but hidden.
        /// </summary>
        private void GridColumnItemLookup()
        {
            int intIndex = 0;

            string[,] strColumnNames;
            DGVColumn[] GridColumns = new DGVColumn[13];

            try
            {
                // The six fields are name, column number, title, width, an unused-here text and a
                // format flag. The flag is "1" only on the price and stock columns.
                strColumnNames = new string[,]{
                {"SlNumber","0","SlNo","40","",""},
                {"CodeColumn","1","Code","100","",""},
                {"NameColumn","2","Description","250","",""},
                {"MaxRetailPrice","3","MRP","80","","1"},
                {"ItemCostPrice","4","Cost","80","","1"},
                {"CurrentStock","5","Stock","80","","1"},
                {"RetailPrice","6","Price","80","","1"},
                {"MemberPrice","7","Price","0","","1"},
                {"DealerPrice","8","Price","0","","1"},
                {"BranchPrice","9","Price","0","","1"},
                {"PurchasePrice","10","Purchase","0","","1"},
                {"MinOperatePrice","11","MOP","0","","1"},
                {"NumberColumn","12","ItemNumber","0","",""}
                };

                for (intIndex = 0; intIndex < 13; intIndex++)
                {
                    GridColumns[intIndex] = new DGVColumn();

                    GridColumns[intIndex].Focus = true;
                    // Every popup column is locked, so the list can only be picked from, not
                    // edited.
                    GridColumns[intIndex].Locked = true;
                    GridColumns[intIndex].Visible = true;
                    GridColumns[intIndex].Order = intIndex;

                    GridColumns[intIndex].Name = strColumnNames[intIndex, 0];
                    GridColumns[intIndex].Title = strColumnNames[intIndex, 2];
                    GridColumns[intIndex].Number = Convert.ToInt16(strColumnNames[intIndex, 1]);
                    GridColumns[intIndex].Width = Convert.ToInt16(strColumnNames[intIndex, 3]);
                    if (GridColumns[intIndex].Width == 0)
                    {
                        GridColumns[intIndex].Visible = false;
                    }
                    GridColumns[intIndex].Align = DataGridViewContentAlignment.MiddleRight;
                    // Turns the sixth field into a byte format code. The empty text of the code
                    // and name rows is passed as it stands.
                    GridColumns[intIndex].Format = BLCommon.UnboxByte(strColumnNames[intIndex, 5]);
                }
                // The code and description columns are text, so they are left-aligned like the
                // entry grid's text columns.
                GridColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                GridColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.GridColumnPopup = GridColumns;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region GridColumnItemDropdown

        /// <summary>
        /// Sets widths for the item dropdown. Only dgvColSearchString has a width, 100, so it is
        /// the only visible column, and the others are hidden but present.
        /// </summary>
        private void GridColumnItemDropdown()
        {
            int intIndex = 0;

            string[,] strColumnNames;
            DGVWidth[] GridColumnWidth = new DGVWidth[6];

            try
            {
                // The four fields are name, width, an empty text and a format flag. Only
                // RetailPrice and CurrentStock carry "1".
                strColumnNames = new string[,]{
                {"SlNumber","0","",""},
                {"dgvColSearchString","100","",""},
                {"ItemCode","0","",""},
                {"RetailPrice","0","","1"},
                {"CurrentStock","0","","1"},
                {"dgvColSearchValue","0","",""}
                };

                for (intIndex = 0; intIndex < 6; intIndex++)
                {
                    GridColumnWidth[intIndex] = new DGVWidth();
                    GridColumnWidth[intIndex].Name = strColumnNames[intIndex, 0];
                    GridColumnWidth[intIndex].Width = Convert.ToInt16(strColumnNames[intIndex, 1]);
                    if (GridColumnWidth[intIndex].Width == 0)
                    {
                        GridColumnWidth[intIndex].Visible = false;
                    }
                    GridColumnWidth[intIndex].Align = DataGridViewContentAlignment.MiddleRight;
                    // Turns the fourth field into a boolean format flag.
                    GridColumnWidth[intIndex].Format = BLCommon.CheckByteToBool(strColumnNames[intIndex, 3]);
                }
                GridColumnWidth[1].Align = DataGridViewContentAlignment.MiddleLeft;
                egcItems.GridColumnWidth = GridColumnWidth;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemDropdown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the total row first and then the transaction amount. CalculateTransAmount
        /// reads the total row's header text, so swapping these two calls would use the old total.
        /// </summary>
        private void CalculateColumnTotal()
        {
            try
            {
                egcItems.ShowColumnTotal();
                CalculateTransAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Transaction amount = the total row's ItemTotalAmount + expenses. For example, a total of
        /// 1000 and expenses of 50 show 1050 formatted by AmountFormat. It then recomputes the
        /// per-unit costs, which read the amount just written.
        /// </summary>
        private void CalculateTransAmount()
        {
            double dblNetAmount = 0, dblOtherCharges = 0, dblTransAmount = 0;

            try
            {
                // The sum comes from the header text of the total grid, which ShowColumnTotal must
                // have refreshed.
                dblNetAmount = BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)Inventory.BOL.eTranColsDamage.ItemTotalAmount].HeaderText);
                // A blank expense box turns into 0 through UnboxDouble.
                dblOtherCharges = BLCommon.UnboxDouble( txtOtherCharges.Text);
                dblTransAmount = dblNetAmount + dblOtherCharges;
                // Written before CalculateCostAmount because that method reads this text back as
                // the document amount.
                txtTransAmount.Text = BLCommon.AmountFormat(dblTransAmount);
                CalculateCostAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateTransAmount",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Sets the dirty flag even when the calculation throws, so any attempt at
                // recalculation counts as an edit.
                blnEdited = true;
            }
        }

        /// <summary>
        /// Spreads the expense over rows by their share of the item total and stores a per-unit
        /// cost in each detail. For example: item total 1000, document amount 1100, so 100 extra; a
        /// row totalling 400 with quantity 4 has a 40% share, gets 40 extra, 440 in all, and a cost
        /// of 110 per unit.
        /// </summary>
        private void CalculateCostAmount()
        {
            double dblAmount = 0, dblCurrAmt = 0, dblDocAmt = 0, dblItemAmt = 0;
            double dblCurrRate = 0, dblActRate = 0, dblRatioRate = 0, dblTRate = 0;
            double dblQuantity = 0;
            int intIndex = 0;
            try
            {
                dblItemAmt = BasicTools.BLL.BLCommon.UnboxDouble(egcItems.dgvTotal.Columns[(int)Inventory.BOL.eTranColsDamage.ItemTotalAmount].HeaderText);
                dblDocAmt = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text);
                // The amount to spread is the document amount minus the item total, which equals
                // the expenses as CalculateTransAmount sets them.
                dblTRate = dblDocAmt - dblItemAmt;

                for (intIndex = 0; intIndex < lboDetails.Count; intIndex++)
                {
                    // A row with a zero total, zero quantity, or a zero grand total keeps a cost
                    // of 0, which also avoids division by zero.
                    dblAmount = 0;
                    // The final amount is divided by the row quantity to give a per-unit cost.
                    dblQuantity = lboDetails[intIndex].ItemQuantity;
                    dblCurrAmt = lboDetails[intIndex].ItemTotalAmount;

                    if (dblCurrAmt != 0 && dblItemAmt != 0 && dblQuantity != 0)
                    {
                        // This row's share of the item total, as a percentage.
                        dblCurrRate = (dblCurrAmt / dblItemAmt) * 100;// Current Rate %
                        // This row's portion of the extra amount.
                        dblRatioRate = (dblTRate * dblCurrRate) / 100; // Ratio Rate
                        dblAmount = (dblCurrAmt + dblRatioRate);
                        dblActRate = ((dblAmount - dblCurrAmt) / (dblCurrAmt));
                        dblAmount = dblAmount / dblQuantity;
                    }
                    // The cost is rounded by AmountRound, and the row is redrawn so the hidden
                    // cost cell matches the object.
                    lboDetails[intIndex].ItemCostAmount = BasicTools.BLL.BLCommon.AmountRound(dblAmount);
                    RefreshControl(intIndex);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalculateCostAmount", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Events
        
        /// Method to Call Clear Method
        public void NewDetails()
        {
            // Empties the form for a new entry and puts the cursor in the ledger code box.
            try
            {
                Clear();
                txtDebtor.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to call Save Operation
        public void SaveDetails()
        {
            // Copies the header boxes and the detail list into boHead and hands it to the business
            // layer. On success the form is cleared for the next entry.
            try
            {
                // EditMode tells the business layer whether this is a loaded document (true after
                // FindDetails) or a new one.
                boHead.EditMode = blnEditMode;
                boHead.PrivilegeValue = strPrivilegeValue;
                //Header
                boHead.EnteredDateTime = DateTime.Now.ToString();
               
                boHead.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                boHead.SeriesNumber = 1;

                // These conversions turn blank or bad text into the Unbox helpers' default values,
                // not exceptions.
                boHead.TransactionNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtTransNumber.Text);
                boHead.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);
                boHead.CustomerName = txtCustName.Text.Trim();
                boHead.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text.Trim());
                // The ledger number comes from the tag that the ledger lookups set, not from the
                // code typed in the box.
                boHead.LedgerNumber = BasicTools.BLL.BLCommon.UnboxInteger(txtDebtor.Tag);
                boHead.CustomerPhone = txtCustPhone.Text.Trim();
                boHead.GSTNumber = txtGSTNumber.Text.Trim();
                //footer
                boHead.DocumentNumber = txtDocNumber.Text.Trim();
                boHead.DocumentDate = BasicTools.BLL.BLCommon.UnboxDateString(mskDocDate.Text);
                boHead.OtherCharges = BasicTools.BLL.BLCommon.UnboxDouble(txtOtherCharges.Text.Trim());

                //Common
                boHead.CounterCreated = BasicTools.BOL.BOGlobal.MachineName;
                boHead.UserNumberCreated = BasicTools.BOL.BOGlobal.UserNumber;

                //Details
                boHead.TransDetails = lboDetails;

                Cursor.Current = Cursors.WaitCursor;

                // On success, NewDetails clears the form and fetches the next numbers. On failure
                // the form keeps its entries and shows the business layer's error.
                if ( blHead.SaveDetails(boHead))
                {
                    NewDetails();
                }
                else
                {
                    objErr = blHead.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName,
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Opens the transaction search for this form's kind of document and loads the one picked.
        /// </summary>
        public void SearchDetails()
        {
            long lngKeyNumber = 0;
            TransTools.UIL.frmSearchTransaction frmSearch;

            try
            {
                // The search dialog gets boHead so it can list documents for this transaction
                // type. Listing itself is delegated to blHead.SearchDetails.
                frmSearch = new TransTools.UIL.frmSearchTransaction(boHead);
                frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blHead.SearchDetails);
                frmSearch.ShowDialog();
                // A head number of 0 means the dialog closed without a pick.
                lngKeyNumber = frmSearch.lngHeadNumber;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                if (lngKeyNumber != 0)
                {
                    // Clear empties the grid and lboDetails first. FindDetails depends on that,
                    // because it pairs new rows with list entries by index.
                    Clear();
                    FindDetails(lngKeyNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// Method to Find Details based on User Request Parameters
        public void FindDetails(long lngHeadNumber)
        {
            // Loads a stored document by head key into boHead, the header boxes and the grid.
            // Callers clear the form first, so the row loop starts from an empty grid and an empty
            // lboDetails.
            int intTransType = 0;

            string strErrorMessage = "";

            List<Inventory.BOL.BOTransDamageDetails> lboDetailsNew = new List<Inventory.BOL.BOTransDamageDetails>();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The type is read before the call because boHead is replaced by the object that
                // FindDetails returns.
                boHead.TransHeadNumber = lngHeadNumber;
                intTransType = boHead.TransTypeNumber;
                // From here on boHead is the loaded object, so values set earlier on the old head
                // (such as PrivilegeValue) must be copied again.
                boHead = blHead.FindDetails(intTransType, lngHeadNumber);

                objErr = blHead.objErr;

                // ErrorNumber 0 means the document was found, and any other value leads to the
                // message branch below.
                if (objErr.ErrorNumber == 0)
                {
                    // The business layer reports edit mode on the loaded head. The local flag
                    // follows it so delete, cancel and save treat the document as existing.
                    blnEditMode = boHead.EditMode;
                    boHead.PrivilegeValue = strPrivilegeValue;

                    //Header
                    txtTransNumber.Text = boHead.TransactionNumber.ToString();
                    mskTransDate.Text = BLCommon.DateDataBoxing(boHead.TransactionDate);
                    txtTransAmount.Text = BLCommon.AmountFormat(boHead.TransactionAmount);
                    // The tag holds the ledger number for saving, and the box shows the ledger
                    // code.
                    txtDebtor.Tag = boHead.LedgerNumber;
                    txtDebtor.Text = boHead.LedgerCode;
                    txtCustName.Text = boHead.CustomerName;
                    txtCustPhone.Text = boHead.CustomerPhone;
                    txtGSTNumber.Text = boHead.GSTNumber;
                    // footer
                    txtDocNumber.Text = boHead.DocumentNumber;
                    mskDocDate.Text = BLCommon.DateDataBoxing(boHead.DocumentDate);
                    txtOtherCharges.Text = boHead.OtherCharges.ToString();

                    //Details
                    lboDetailsNew = blItems.FindDetails(lngHeadNumber);

                    int intIndex;
                    for (intIndex = 0; intIndex < lboDetailsNew.Count(); intIndex++)
                        {
                        // Each added row raises RowsAdded, which appends a blank object to
                        // lboDetails. The next line replaces that blank object at the same index
                        // with the loaded line.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[intIndex] = lboDetailsNew[intIndex];
                        RefreshControl(intIndex);
                    }

                    // Only the total row is refreshed, not CalculateTransAmount, so the
                    // transaction amount and per-unit costs stay as they were stored.
                    egcItems.ShowColumnTotal();
                }
                else
                {
                    strErrorMessage = objErr.ErrorMessage;
                    // A failure with an empty message still shows "Search document not found".
                    if (string.IsNullOrEmpty(strErrorMessage))
                    {
                        strErrorMessage = "Search document not found";
                    }
                    MessageBox.Show(strErrorMessage, "Find : " + objErr.ErrorName,
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A freshly loaded document counts as unedited, including after the row additions
                // above.
                blnEdited = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// Method to call delete option
        public void DeleteDetails()
        {
            // Deletes the loaded document after a privilege check and a confirmation loop. On
            // success the form returns to a blank new entry.
            bool blnReturn = true;
            bool blnPriv = false;

            try
            {
                // Checks the Delete privilege against the privilege string. On refusal,
                // blHead.objErr supplies the message shown in the else branch.
                blnPriv = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Delete);

                if (blnPriv)
                {
                    boHead.DelConfirmation = 0;
                    // A form that has not loaded a stored document has nothing to delete.
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to delete", "Delete"
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The loop ends only when DelConfirmation reaches 2, and here only
                    // blHead.DeleteConfirmation can change it. Each pass shows the text it
                    // returns, and any No answer leaves without deleting.
                    while (boHead.DelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.DeleteConfirmation(boHead).ToString(), "Delete"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question
                            , MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    if (boHead.DelConfirmation == 2)
                    {
                        // A failed delete keeps the document on screen and shows blHead's message.
                        blnReturn = blHead.DeleteDetails(boHead);
                        if (blnReturn)
                        {
                            NewDetails();
                        }
                        else
                        {
                            MessageBox.Show(blHead.objErr.ErrorMessage, "Delete",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage
                        , blHead.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to call cancel option
        public void CancelDetails()
        {
            // Uses the same privilege check and confirmation loop as DeleteDetails, but for
            // cancelling the loaded document.
            bool blnPrivilege = false;

            try
            {
                // Tests the Cancel privilege. The refusal text comes from blHead.objErr.
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.Cancel);

                if (blnPrivilege)
                {
                    boHead.CancelConfirmation = 0;
                    if (!boHead.EditMode)
                    {
                        MessageBox.Show("Please select a transaction to cancel"
                            , "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The loop runs until blHead.CancelConfirmation brings CancelConfirmation to
                    // 2. A No answer at any prompt returns at once.
                    while (boHead.CancelConfirmation < 2)
                    {
                        if (MessageBox.Show(blHead.CancelConfirmation(boHead).ToString(), "Cancel",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                            , MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    if (boHead.CancelConfirmation == 2)
                    {
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to call browse option
        public void BrowseDetails(bool blnNext)
        {
            // Moves to the next or previous stored document, depending on blnNext, once the View
            // privilege is granted.
            long lngHeadNumber = 0;
            bool blnPrivilege = false;

            try
            {
                blnPrivilege = blHead.PrivilegeValidation(boHead.PrivilegeValue, ePrivileges.View);

                if (blnPrivilege)
                {
                    // Asks the business layer for the neighbouring head key of boHead in the
                    // chosen direction. A value of 0 or less means there is none.
                    lngHeadNumber = blHead.BrowseNextNumber(boHead, blnNext);

                    if (lngHeadNumber > 0)
                    {
                        // The form is cleared before the load, because FindDetails pairs grid rows
                        // with list entries from index 0.
                        Clear();
                        FindDetails(lngHeadNumber);
                    }
                    else
                    {
                        lngHeadNumber = 0;
                        MessageBox.Show("This is the first document", "Browse : " + objErr.ErrorName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(blHead.objErr.ErrorMessage, blHead.objErr.ErrorName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Browse Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to call print option
        public void PrintDetails(bool blnPView)
        {
        }

        /// Method to call import option
        public void ImportDetails()
        {
        }

        /// Method to call datagridview events
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Keeps lboDetails the same length as the grid by appending one blank detail for
                // the added row.
                lboDetails.Add(new Inventory.BOL.BOTransDamageDetails());
                // Serial cells are 1-based. Row index 0 shows 1.
                egcItems.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                // The last row, usually the one just added, shows the current row count.
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;
                if (lboDetails.Count > 0)
                {
                    // The new detail's serial number equals the list length, so the third row gets
                    // 3.
                    lboDetails[lboDetails.Count - 1].SerialNumber = lboDetails.Count;
                }              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int intIndex = 0;
            try
            {
                // The guard skips the removal when the list is already shorter, for example after
                // Clear has emptied it.
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                // Recomputes totals, amount and costs without the removed row, which also marks
                // the form edited.
                CalculateColumnTotal();
                // When the serial column is locked, serial cells are renumbered 1, 2, 3 … so
                // removals leave no gaps.
                if (egcItems.GridColumns[0].Locked)
                {
                    for (intIndex = 1; intIndex <= egcItems.dgcMain.Rows.Count; intIndex++)
                    {
                        egcItems.dgcMain[0, intIndex - 1].Value = intIndex;
                    }
                }               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Method to call datagridview events on cell_beginedit
        private void egcItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only the ItemName lookup column gets seeded. Other columns edit normally.
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup
                    &&
                    e.ColumnIndex == (int)Inventory.BOL.eTranColsDamage.ItemName)
                {
                    // An existing row seeds the lookup with its current item, so the popup opens
                    // on that item. A row without a detail object starts from 0 and an empty name.
                    if (lboDetails.Count > e.RowIndex)
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = 
                            lboDetails[e.RowIndex].ItemNumber;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = 
                            lboDetails[e.RowIndex].ItemName;
                    }
                    else
                    {
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue = 0;
                        egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the typed text to the detail business object, which accepts or rejects it and
        /// updates the row's object. Cancelling keeps the cursor in the cell.
        /// </summary>
        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool blnAcceptEdit = true;

            string strNewValue = "";
            string strErrorMsg = "Invalid Entry";

            GeneralTools.BOL.BOMstrHSNCode boHSNCode = new GeneralTools.BOL.BOMstrHSNCode();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The last grid row is skipped and left unvalidated, so e.Cancel stays false for
                // it.
                if (e.RowIndex + 1 == egcItems.dgcMain.Rows.Count)
                {
                    return;
                }
                // Validation runs only when the grid control's CellValidate flag is set. Otherwise
                // blnAcceptEdit stays true and the edit is accepted.
                if (egcItems.CellValidate)
                {
                    // Records the old and new cell texts on the grid before the business check
                    // sees the new value.
                    egcItems.dgcMain.CellOldValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].Value);
                    // EditedFormattedValue is what the user typed, which the cell Value does not
                    // hold yet while validation runs.
                    strNewValue = Convert.ToString(egcItems.dgcMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                    egcItems.dgcMain.CellNewValue = strNewValue;

                    // The detail object receives the column index and the new text. Its
                    // ValidationNote then supplies the error text shown below.
                    blnAcceptEdit = blItems.CellValidating(lboDetails[e.RowIndex], e.ColumnIndex, strNewValue);
                    strErrorMsg = lboDetails[e.RowIndex].ValidationNote;

                    // The row is redrawn from the object, which shows any values the business
                    // layer changed or rejected.
                    RefreshControl(e.RowIndex);

                    if (!blnAcceptEdit)
                    {
                        egcItems.dgcMain.PopupMessage(strErrorMsg, "Cell Validating", true);
                    }
                    
                }
                // A false result cancels the edit and keeps focus in the cell.
                e.Cancel = !blnAcceptEdit;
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

        /// Method to call datagridview events on cell_endedit
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The form's dirty flag is set by CalculateColumnTotal below, not by this result.
            bool blnCompleted = false;

            // Copies the finished edit into the row's detail object, then redraws the row and
            // recomputes all totals.
            Inventory.BOL.BOMstrItems boItems = new Inventory.BOL.BOMstrItems();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // For the lookup column, the picked item number and name come from the column's
                // lookup state, not from the cell text.
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)
                {
                    if (e.ColumnIndex == (int)Inventory.BOL.eTranColsDamage.ItemName
                        &&
                        lboDetails.Count > e.RowIndex)
                    {
                        lboDetails[e.RowIndex].ItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                        lboDetails[e.RowIndex].ItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;

                        // Item number 0 means nothing was picked. In that case CellEditCompleted
                        // is not called and the row keeps only the copied name.
                        if (lboDetails[e.RowIndex].ItemNumber != 0)
                        {
                            // Lets the business layer complete the row for the picked item. The
                            // row is redrawn only when that succeeds.
                            blnCompleted = blItems.CellEditCompleted(lboDetails[e.RowIndex], e.ColumnIndex);
                            if (blnCompleted)
                            {
                                RefreshControl(e.RowIndex);
                            }
                        }
                    }
                }
                else
                {
                    if (lboDetails.Count > e.RowIndex)
                    {
                        // Other columns copy the whole row from the cells into the object.
                        RefreshObjectList(e.RowIndex, e.ColumnIndex);
                    }
                }

                // The row is always redrawn and totals rerun, whatever branch ran above.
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

        /// Method to call datagridview events on key_down
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intRow = 0;
            int intCol = 0;

            try
            {
                // Reads the current cell first. With no current row this throws, and the catch
                // below reports it.
                intRow = egcItems.dgcMain.CurrentRow.Index;
                intCol = egcItems.dgcMain.CurrentCell.ColumnIndex;

                if (e.KeyCode == Keys.F5)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // F5 reloads the item master into the ItemName lookup, so items added
                    // elsewhere can be picked without reopening the form.
                    egcItems.dgcMain.GridColumns[Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemName)].LookupData = new Inventory.BLL.BLMstrItems().SearchDetails();
                    Cursor.Current = Cursors.Default;
                }
                else if (e.KeyCode == Keys.F8)
                {
                    // F8 on the ItemName column takes the lookup's current pick straight into the
                    // detail object. Unlike CellEndEdit, this path does not call
                    // CellEditCompleted.
                    if (lboDetails.Count > intRow && intCol == (int)Inventory.BOL.eTranColsDamage.ItemName)
                    {
                        lboDetails[intRow].ItemNumber = egcItems.dgcMain.GridColumns[intCol].LookupValue;
                        lboDetails[intRow].ItemName = egcItems.dgcMain.GridColumns[intCol].LookupString;
                        RefreshControl(intRow);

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

        private void egcItems_Enter(object sender, EventArgs e)
        {
            try
            {
                // On entering the grid with no pending edit, the cursor jumps to the item code
                // cell of the first row. A dirty cell is left alone so the edit is not lost.
                if (egcItems.dgcMain.IsCurrentCellDirty == false)
                {
                    egcItems.dgcMain.Focus();
                    egcItems.dgcMain.CurrentCell = egcItems.dgcMain[
                        Convert.ToInt16(Inventory.BOL.eTranColsDamage.ItemCode), 0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        /// <summary>
        /// Writes one detail object into its grid row by column name. Both the grid and lboDetails
        /// must have that index, or nothing is written.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    // The cell names here must match the names in GridColumnSettings, or the Cells
                    // lookup throws.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].SerialNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemNumber"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].ItemNumber, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].UnitCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["BatchCode"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].BatchCode, 250);
                    // Numeric fields pass through UnboxDouble before being shown in the cells.
                    egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemUnitPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantity);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemNetAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].SalesTaxAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCessAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemTotalAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value =
                        BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemCostAmount);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value =
                        BLCommon.UnboxString(lboDetails[intRowIndex].ItemRemarks, 250);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies one grid row back into its detail object, the reverse of RefreshControl, then
        /// redraws the row from the object.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                // Only when both the row and its object exist. ItemNumber and BatchCode are not
                // read back, so the object keeps its own values for them.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    lboDetails[intRowIndex].SerialNumber =
                        BLCommon.UnboxInteger(egcItems.dgcMain.Rows[intRowIndex].Cells["SlNumber"].Value);
                    lboDetails[intRowIndex].ItemName =
                        BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCode =
                        BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].UnitCode =
                        BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitCode"].Value, 250);
                    lboDetails[intRowIndex].ItemUnitPrice =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["UnitPrice"].Value);
                    lboDetails[intRowIndex].ItemQuantity =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["Quantity"].Value);
                    lboDetails[intRowIndex].ItemNetAmount =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["NetAmount"].Value);
                    lboDetails[intRowIndex].SalesTaxRate =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTRate"].Value);
                    lboDetails[intRowIndex].SalesTaxAmount =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["GSTAmount"].Value);
                    lboDetails[intRowIndex].ItemCessRate =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessRate"].Value);
                    lboDetails[intRowIndex].ItemCessAmount =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["CessAmount"].Value);
                    lboDetails[intRowIndex].ItemTotalAmount =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["TotalAmount"].Value);
                    lboDetails[intRowIndex].ItemCostRate =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostRate"].Value);
                    lboDetails[intRowIndex].ItemCostAmount =
                        BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCostAmount"].Value);
                    lboDetails[intRowIndex].ItemRemarks =
                        BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemRemarks"].Value,250);
                }

                int intCol = egcItems.dgcMain.GridColumns[intColIndex].Number;

                // Redrawing shows the values as the object now holds them after the Unbox
                // conversions.
                RefreshControl(intRowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #region Ledger

        private void btnSearchDebtor_Click(object sender, EventArgs e)
        {
            try
            {
                // The search button and the F8 key in the ledger box both open the same ledger
                // search.
                SearchCustomer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtDebtor_Validating(object sender, CancelEventArgs e)
        {
            long lngLedgerNumber = 0;
            try
            {
                // A lookup runs only when the ledger box text was changed by the user. Leaving an
                // untouched box does no lookup.
                if (txtDebtor.TextEdited)
                {
                    lngLedgerNumber = FindAccountsDetails();
                    // Unknown non-empty code: validation is cancelled so focus stays in the box.
                    // An empty box passes with no ledger.
                    if (!string.IsNullOrEmpty(txtDebtor.Text) && lngLedgerNumber == 0)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Invalid ledger code", "Search Ledger",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SearchCustomer()
        {
            long lngKeyValue = 0;

            // Lists ledgers for a pick, then fills the supplier boxes from the chosen ledger.
            Accounts.BLL.BLMstrLedger blLedger = new Accounts.BLL.BLMstrLedger();
            BasicTools.UIL.frmSearchPopup frmLookUp = new BasicTools.UIL.frmSearchPopup();
            try
            {
                // The popup shows the ledgers returned by ListInvoiceLedgers.
                frmLookUp.dtDataSearch = blLedger.ListInvoiceLedgers();

                frmLookUp.ShowDialog();

                // A chosen ledger becomes the tag. Closed without a choice, the popup returns 0:
                // the tag is kept, and PopulateAccountsDetails ignores 0, so the other boxes stay
                // as they were.
                lngKeyValue = frmLookUp.lngMstrNumber;
                frmLookUp.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (lngKeyValue != 0) txtDebtor.Tag = lngKeyValue.ToString();
                PopulateAccountsDetails(lngKeyValue);
                this.txtDebtor.Focus();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks up the typed ledger code and returns its key, or 0 when the box is empty, the code
        /// is unknown, or the lookup throws. A found key also fills the supplier boxes.
        /// </summary>
        private long FindAccountsDetails()
        {
            long lngAccNumber = 0;
            string strFindValue = "";

            Accounts.BLL.BLMstrLedger accClass = new Accounts.BLL.BLMstrLedger();
            Accounts.BOL.BOMstrLedger boLedger = new Accounts.BOL.BOMstrLedger();

            try
            {
                strFindValue = txtDebtor.Text;
                if (!string.IsNullOrEmpty(strFindValue))
                {
                    boLedger.Code = txtDebtor.Text.Trim();
                    lngAccNumber = accClass.FindKeyNumber(boLedger);
                    // The tag is set even when the lookup returns 0, so an unknown code leaves "0"
                    // as the ledger.
                    txtDebtor.Tag = lngAccNumber.ToString();
                    if (lngAccNumber != 0)
                    {
                        PopulateAccountsDetails(lngAccNumber);
                    }
                }
                return lngAccNumber;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Fills code, name, GSTIN and phone from the ledger's details for a nonzero key. A key of
        /// 0 changes nothing.
        /// </summary>
        private void PopulateAccountsDetails(long lngAccNumber)
        {
            Accounts.BLL.BLMstrLedgerDetails blLedger = new Accounts.BLL.BLMstrLedgerDetails();
            Accounts.BOL.BOMstrLedgerDetails boLedger = new Accounts.BOL.BOMstrLedgerDetails();

            try
            {
                if (lngAccNumber != 0)
                {
                    boLedger = blLedger.FindDetails(lngAccNumber);

                    txtDebtor.Tag = lngAccNumber.ToString();
                    // The code box is rewritten from the ledger record, so a pick from the popup
                    // replaces whatever was typed.
                    txtDebtor.Text = boLedger.boLedger.Code;
                    txtCustName.Text = boLedger.boLedger.Name;

                    txtGSTNumber.Text = boLedger.GSTNumber;
                    txtCustPhone.Text = boLedger.PhoneNumber;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PopulateAccountsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Has the business layer recompute every row's values from a list built from lboDetails,
        /// then redraws each row and reruns the totals.
        /// </summary>
        private void ReCalculateColumnItem()
        {
            try
            {
                blItems.ReCalculateColumnValues(
                    (from Inventory.BOL.BOTransDamageDetails rs in lboDetails select rs).ToList());
                // Redraws every row, since any row's values may have changed.
                for (int intRow = 0; intRow < lboDetails.Count(); intRow++)
                {
                    RefreshControl(intRow);
                }
                CalculateColumnTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ReCalculateColumnItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtOtherCharges_Validated(object sender, EventArgs e)
        {
            try
            {
                // Only a changed expense box triggers a recalculation. Any exception here is
                // dropped silently.
                if (txtOtherCharges.TextEdited)
                {
                    CalculateTransAmount();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtDebtor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F8 opens the ledger search, and Escape empties the box through the control's
                // ClearValue.
                if (e.KeyCode == Keys.F8)
                {
                    SearchCustomer();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    txtDebtor.ClearValue();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the expense box moves focus to the item grid. The designer also
                // attaches this handler to the amount box.
                if (e.KeyChar == '\r')
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
