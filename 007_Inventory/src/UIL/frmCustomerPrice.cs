/*
 * Edits the item prices kept for one debtor ledger. A debtor is picked either through the code
 * search box or the Find popup; both paths empty the grid and the lboDetails list and then call
 * FindDetails, which adds one grid row per stored price. The grid and lboDetails are kept
 * index-aligned: each row-added event appends an empty LedgerItemPrice, each removed row drops the
 * entry at the same index, and cell edits flow from grid to object and back through
 * RefreshObjectList and RefreshControl. Save sends the ledger number and the list to blMain, and a
 * successful save or delete resets the form through NewDetails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicTools.UIL;
using Accounts.BLL;
using BasicTools.BLL;
using Inventory.BOL;
using Inventory.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using Accounts.BOL;
using UserControls.UIL;

namespace Inventory.UIL
{
    public partial class frmCustomerPrice : Form
    {
        public frmCustomerPrice()
        {
            InitializeComponent();
        }

        private void frmCustomerPrice_Load(object sender, EventArgs e)
        {
            try
            {
                // The debtor search box is given a ledger master object before use;
                // GridColumnSettings then builds the columns that the cell handlers index into.
                codeSearchDebtor.MasterGroup = new BOMstrLedger();

                GridColumnSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Builds the grid column definitions from the strInput table, one per table row, with
        /// Order equal to the row index. The column positions matter elsewhere: CellEndEdit treats
        /// column 1 as the item code and column 2 as the item name lookup, and the same name
        /// strings are used as cell names in RefreshControl and RefreshObjectList.
        /// </summary>
        private void GridColumnSettings()
        {
            int intloop = 0;
            DGVColumn[] dgcSettings = new DGVColumn[4];

            try
            {
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;

                // Field name, Number, Title, Width. 
                string[,] strInput = { 
                                        {"SlNumber", "0", "SlNo", "50", ""},
                                        {"ItemCode", "1", "Code", "100", ""},
                                        {"ItemName", "2", "Item", "250", ""},
                                        {"ItemPrice", "3", "Price", "100", ""}
                                    };

                // The bound of 3 matches both the four rows of strInput and the size of
                // dgcSettings.
                for (intloop = 0; intloop <= 3; intloop++)
                {
                    dgcSettings[intloop] = new DGVColumn();

                    dgcSettings[intloop].Focus = true;
                    dgcSettings[intloop].Visible = true;
                    dgcSettings[intloop].Order = intloop;
                    dgcSettings[intloop].Name = strInput[intloop, 0];
                    dgcSettings[intloop].Number = Convert.ToInt16(strInput[intloop, 1]);
                    dgcSettings[intloop].Title = strInput[intloop, 2];
                    dgcSettings[intloop].Width = Convert.ToInt16(strInput[intloop, 3]);
                    // A width of 0 hides a column; none of the four rows here uses it.
                    if (dgcSettings[intloop].Width == 0)
                        dgcSettings[intloop].Visible = false;
                    dgcSettings[intloop].Align = DataGridViewContentAlignment.MiddleLeft;
                }

                // The serial number column is locked and takes no focus because the row handlers
                // fill it; the item name column gets the item list as its lookup data, and the
                // price column is right-aligned.
                dgcSettings[0].Focus = false;
                dgcSettings[0].Locked = true;
                dgcSettings[2].HasLookup = true;
                dgcSettings[2].LookupData = new BLMstrItems().SearchDetails();
                dgcSettings[3].Align = DataGridViewContentAlignment.MiddleRight;

                egcItems.GridColumns = dgcSettings;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the debtor box, the grid rows and both price lists; after a save
        /// boMain.LedgerPrice is the same list as lboDetails, while after FindDetails it is a
        /// separate list, so both are cleared.
        /// </summary>
        private void Clear()
        {
            try
            {
                codeSearchDebtor.Clear();

                egcItems.dgcMain.Rows.Clear();

                boMain.LedgerPrice.Clear();
                lboDetails.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void NewDetails()
        {
            try
            {
                Clear();
                codeSearchDebtor.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the chosen debtor number and the list itself, not a copy, into boMain, so
        /// boMain.LedgerPrice refers to lboDetails afterwards. On success the form is reset for the
        /// next entry; on failure the message from blMain.objErr is shown and the grid keeps its
        /// rows so they can be corrected.
        /// </summary>
        public void SaveDetails()
        {
            Boolean blnRetValue = false;

            try
            {
                boMain.LedgerNumber = codeSearchDebtor.NumberColumn;  // Debtor Number
                boMain.LedgerPrice = lboDetails;                    // Items with price

                blnRetValue = blMain.SaveDetails(boMain);

                if (blnRetValue)
                {
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the ledger search popup and, when it returns a non-zero number, fills the debtor
        /// box with the chosen number, name and code, then loads that debtor's prices. The grid and
        /// lboDetails are emptied first so FindDetails starts from index 0 on both.
        /// </summary>
        public void SearchDetails()
        {
            int intFindNumber = 0;

            Boolean blnRetValue = false;
            frmSearchPopup frmSearch = new frmSearchPopup();

            try
            {
                blnRetValue = true;

                if (blnRetValue == true)
                {

                    frmSearch.dtDataSearch = new BLMstrLedger().ListInvoiceLedgers();

                    frmSearch.ShowDialog();

                    intFindNumber = Convert.ToInt32(frmSearch.lngMstrNumber);

                    // A zero number leaves the current debtor and rows as they are.
                    if (intFindNumber != 0)
                    {
                        codeSearchDebtor.NumberColumn = frmSearch.lngMstrNumber;
                        codeSearchDebtor.NameColumn = frmSearch.strMstrString;
                        codeSearchDebtor.CodeColumn = frmSearch.strCodeString;

                        egcItems.ClearRows();
                        lboDetails.Clear();

                        FindDetails(intFindNumber);
                    }
                    frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the stored prices for a ledger into a new boMain and shows them row by row.
        /// lboDetails[i] is assigned, not added, so an entry must already exist at i;
        /// egcItems_RowsAdded, bound to the grid's row-added event, appends one as each row is
        /// added, which is why lboDetails has to be empty on entry. For example, with two stored
        /// prices, row 0 and entry 0 are created, filled and shown, then row 1 the same way.
        /// </summary>
        public void FindDetails(long lngLedgerNumber)
        {
            string strErrorString = "";
            List<LedgerItemPrice> lstItemPrices = new List<LedgerItemPrice>();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                boMain = blMain.FindDetails(lngLedgerNumber);

                // Any non-zero error number is treated as a failed lookup and its message is shown
                // instead of rows.
                if (blMain.objErr.ErrorNumber == 0)          //If successfully finded 
                {
                    lstItemPrices = boMain.LedgerPrice;

                    for (int i = 0; i < boMain.LedgerPrice.Count; i++)
                    {
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[i] = lstItemPrices[i];

                        RefreshControl(i);
                    }
                }
                else
                {
                    strErrorString = blMain.objErr.ErrorMessage;
                    MessageBox.Show(strErrorString, "Find Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restored even when loading fails or returns early.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A zero debtor number means no customer is selected, so nothing is sent for deletion. The
        /// confirmation defaults to No; only a Yes answer followed by a successful delete clears
        /// the form.
        /// </summary>
        public void DeleteDetails()
        {
            long lngLedgerNumber = 0;

            try
            {
                lngLedgerNumber = codeSearchDebtor.NumberColumn;

                if (lngLedgerNumber == 0)
                {
                    MessageBox.Show("Please select a customer to delete price", "Delete", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show("Are you sure to delete selected customer price?", "Delete", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (blMain.DeleteDetails(lngLedgerNumber))
                    {
                        NewDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region EGC Events

        /// <summary>
        /// Keeps lboDetails in step with the grid by appending one empty entry per added-row event,
        /// then writes serial numbers: the new row gets its index plus one, and the last row gets
        /// the row count. For example, a third row at index 2 is numbered 3.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lboDetails.Add(new LedgerItemPrice());

                egcItems.dgcMain[0, e.RowIndex].Value = e.RowIndex + 1;
                egcItems.dgcMain[0, egcItems.dgcMain.Rows.Count - 1].Value = egcItems.dgcMain.Rows.Count;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drops the entry at the removed row's index when one exists, recomputes the totals row,
        /// then renumbers every remaining row from 1. For example, deleting the second of four rows
        /// leaves serials 1, 2, 3.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int i = 0;

            try
            {
                if (lboDetails.Count > e.RowIndex)
                {
                          lboDetails.RemoveAt(e.RowIndex);
                }

                egcItems.ShowColumnTotal();

                for (i = 1; i <= egcItems.dgcMain.Rows.Count; i++)
                {
                    egcItems.dgcMain[0, i - 1].Value = i;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Routes an edit by column. An item picked from the name lookup, or a typed item code, is
        /// turned into an item number and the whole entry is replaced by what
        /// blMain.CellEditCompleted returns for it; any other column is read back from the grid
        /// into the entry. Every path ends by writing the entry back to its row, so the grid shows
        /// the values the object holds.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strCode = "";
            LedgerItemPrice boLedgerItemPrice = new LedgerItemPrice();

            try
            {
                // Set the lookup selected row data to collections
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)
                {
                    if (e.ColumnIndex == 2)          // Item name column
                    {
                        if (lboDetails.Count > e.RowIndex)
                        {
                            // The lookup number and name are stored first, but the next step
                            // replaces the entry with a new object built from the item number
                            // alone.
                            lboDetails[e.RowIndex].ItemNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                            lboDetails[e.RowIndex].ItemName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;

                            lboDetails[e.RowIndex] = blMain.CellEditCompleted(lboDetails[e.RowIndex].ItemNumber);
                        }
                    }
                }
                else if (e.ColumnIndex == 1)         // Item code column
                {
                    // The typed code is converted to an item number, then the entry is rebuilt the
                    // same way as for the name lookup.
                    strCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[e.RowIndex].Cells["ItemCode"].Value, 250);

                    lboDetails[e.RowIndex].ItemNumber = blMain.ItemNumberFromCode(strCode);
                    lboDetails[e.RowIndex] = blMain.CellEditCompleted(lboDetails[e.RowIndex].ItemNumber);
                }
                else if (lboDetails.Count > e.RowIndex)
                {
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);
                }
                RefreshControl(e.RowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void egcItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F5 reloads the item list into the lookup column chosen by eColsBarCode.ItemName,
                // so the lookup reflects the current items without reopening the form.
                if (e.KeyCode == Keys.F5)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    egcItems.dgcMain.GridColumns[Convert.ToInt16(eColsBarCode.ItemName)].LookupData = new BLMstrItems().SearchDetails();
                    egcItems.dgcMain.PopupMessage("Item list refreshed successfully", "Items", true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs for every key, which only has an effect after F5 set the wait cursor.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes an entry's name, code and price to its row as strings; both the row and the entry
        /// must exist at that index, otherwise nothing is written.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemCode, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemPrice"].Value = BasicTools.BLL.BLCommon.UnboxString(lboDetails[intRowIndex].ItemPrice, 250);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshControl", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads name, code and price from the row into the entry, the price converted to a double,
        /// then writes them back so the cells show the converted values.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                if (lboDetails.Count > intRowIndex)
                {
                    lboDetails[intRowIndex].ItemName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].ItemPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemPrice"].Value);

                    RefreshControl(intRowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshObjectList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region TS Events

        /// <summary>
        /// Each toolbar button only forwards to its matching action method, which catches and
        /// reports its own errors.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSB Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSB Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSB Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSB Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Picking a debtor in the search box empties the grid and list before loading, so rows and
        /// entries stay index-aligned; any error here is discarded without a message.
        /// </summary>
        private void codeSearchDebtor_ItemSelected(object sender, MasterTools.BOL.SearchItemEventArgs e)
        {
            try
            {
                egcItems.ClearRows();
                lboDetails.Clear();

                FindDetails(codeSearchDebtor.NumberColumn);

            }
            catch (Exception)
            {
            }
        }
    }
}
