/*
 * Edits scheme master records in a window. The header holds name, status, remarks, applicability,
 * offer type, member and time flags and a validity range. The grid holds detail rows that are
 * mirrored one-for-one in lboDetails. The constructor runs Clear, which resets the header and
 * fetches the next key number; Load then builds the grid and popup columns and fills the combo
 * lists. Grid events keep lboDetails aligned with the rows, and cell edits or F8 lookups write
 * into the row object and then back to the grid through RefreshControl. The public New, Save,
 * Search, Find and Delete methods move the header and list to and from BLMstrSchemes, and read
 * failures from the shared BLMaster.objErr.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.UIL;
using UserControls.UIL;
using MasterTools.BOL;
using MasterTools.BLL;

using Inventory.BOL;
using Inventory.BLL;
using BLGeneral = BasicTools.BLL.BLGeneral;

#endregion

namespace Inventory.UIL
{
    public partial class frmSchemeSettings : Form, IWinChildMaster
    {
        /// <summary>
        /// Header object for the scheme on screen; Clear resets it, FindDetails replaces it with
        /// the loaded record, and SaveDetails and DeleteDetails send it to blMain.
        /// </summary>
        BOMstrSchemes boMain = new BOMstrSchemes();
        BLMstrSchemes blMain = new BLMstrSchemes();
        /// <summary>
        /// Holds the last error copied from BLMaster.objErr after a failed save or a find.
        /// </summary>
        BOError objErr = new BOError();
        /// <summary>
        /// One detail object per grid row, kept at the same index as its row; RowsAdded appends and
        /// RowsRemoved removes, so code that indexes it by row number depends on those handlers
        /// having run.
        /// </summary>
        List<BOMstrSchemeDetails> lboDetails = new List<BOMstrSchemeDetails>();
        /// <summary>
        /// False for a new scheme; FindDetails takes it from the loaded record, and SaveDetails
        /// passes it on as boMain.EditMode.
        /// </summary>
        bool blnEditMode;

        /// <summary>
        /// Clear runs here, before Load has bound the combo lists or built the grid columns, so its
        /// combo and grid resets act on empty controls at this point.
        /// </summary>
        public frmSchemeSettings()
        {
            InitializeComponent();
            FormInitialize();
        }

        /// <summary>
        /// Columns must exist before the grid is used, so both column builders run before the combo
        /// sources are set; any exception that escapes here is dropped without a message.
        /// </summary>
        private void frmSchemeSettings_Load(object sender, EventArgs e)
        {
            try
            {
                GridColumnSettings();
                GridColumnItemLookup();

                cboStatus.DataSource = BLGeneral.ListMasterStatus();
                // The applicability and offer combos list enum members as rows, shown through
                // NameColumn with the value in NumberColumn, as set in the designer code.
                cboApplicable.DataSource = BLGeneral.EnumToDataTable(typeof(eSchemeApplicable));
                cboOffer.DataSource = BLGeneral.EnumToDataTable(typeof(eSchemeOfferType));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Focus is set on Shown rather than Load, because the window has to be visible before a
        /// control can take focus.
        /// </summary>
        private void frmSchemeSettings_Shown(object sender, EventArgs e)
        {
            try
            {
                txtSchemeName.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wraps Clear so that the constructor shows a message box instead of throwing.
        /// </summary>
        public void FormInitialize()
        {
            try
            {
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Puts the form back to a blank new scheme: edit mode off, inputs emptied, combos
        /// unselected, detail rows removed and a fresh code fetched.
        /// </summary>
        private void Clear()
        {
            try
            {
                blnEditMode = false;
                // Number is zeroed before boMain is passed to NextKeyNumber below, and Status
                // starts at 1.
                boMain.Number = 0;
                boMain.Status = 1;

                txtSchemeName.Text = "";
                txtRemarks.Text = "";

                cboStatus.SelectedIndex = -1;
                cboOffer.SelectedIndex = -1;
                cboApplicable.SelectedIndex = -1;

                // After a save, boMain.SchemeDetails points to lboDetails itself, so this call
                // empties that same list; the grid rows and lboDetails are then cleared as well so
                // that the list and the rows both end at zero.
                boMain.SchemeDetails.Clear();
                egcItems.dgcMain.Rows.Clear();
                lboDetails.Clear();

                chkMembeScheme.Checked = false;
                chkTimeBased.Checked = false;

                // The code shown to the user is the new key number as text, so for a next number
                // of 15 the read-only code box shows 15.
                boMain.Number = blMain.NextKeyNumber(boMain);
                boMain.Code = boMain.Number.ToString();
                txtSchemeCode.Text = boMain.Code;

                // Both ends of the validity range start at today's date.
                dtpValidityStart.Value = BOGlobal.DateToday;
                dtpValidityStop.Value = BOGlobal.DateToday;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the 16 entry-grid columns from a table of name, column number, title and width.
        /// </summary>
        private void GridColumnSettings()
        {
            const int dgCols = 16;
            int intCol = 0;
            // Row order must match the eColsScheme values, because later lines index gridColumns
            // by casting those enum values. The names in the first field are the cell names that
            // RefreshControl and RefreshObjectList use.
            string[,] strColumns =
                new string[dgCols, 5]{
                {"SlNumber",Convert.ToInt16(eColsScheme.SlNumber).ToString(),"No","40",""},
                {"ItemCode",Convert.ToInt16(eColsScheme.ItemCode).ToString(),"Code","120",""},
                {"ItemName",Convert.ToInt16(eColsScheme.ItemName).ToString(),"Item","250",""},
                {"MaxPrice",Convert.ToInt16(eColsScheme.MaxPrice).ToString(),"MRP","100",""},
                {"SalePrice",Convert.ToInt16(eColsScheme.SalePrice).ToString(),"Price","100",""},
                {"ItemGroup",Convert.ToInt16(eColsScheme.ItemGroup).ToString(),"Group","200",""},
                {"MinQuantity",Convert.ToInt16(eColsScheme.MinQuantity).ToString(),"Min Qty","80","0"},
                {"MaxQuantity",Convert.ToInt16(eColsScheme.MaxQuantity).ToString(),"Max Qty","80",""},
                {"MinTransAmount",Convert.ToInt16(eColsScheme.MinInvAmount).ToString(),"Min Amount","0",""},
                {"MaxTransAmount",Convert.ToInt16(eColsScheme.MaxInvAmount).ToString(),"Max Amount","0",""},
                {"OfferItem",Convert.ToInt16(eColsScheme.OfferItem).ToString(),"Item","0",""},
                {"ItemDiscRate",Convert.ToInt16(eColsScheme.ItemDiscRate).ToString(),"Disc%","80",""},
                {"DiscountPrice",Convert.ToInt16(eColsScheme.DiscountPrice).ToString(),"OfferPrice","120",""},
                {"DiscQuantity",Convert.ToInt16(eColsScheme.DiscQuantity).ToString(),"Free","0",""},
                {"TransDiscRate",Convert.ToInt16(eColsScheme.TransDiscRate).ToString(),"Bill Disc%","0",""},
                {"Description",Convert.ToInt16(eColsScheme.Description).ToString(),"Description","150",""}};

            DGVColumn[] gridColumns = new DGVColumn[dgCols];
            try
            {
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;

                for (intCol = 0; intCol < dgCols; intCol++)
                {
                    gridColumns[intCol] = new DGVColumn();
                    gridColumns[intCol].Focus = true;
                    gridColumns[intCol].Visible = true;

                    gridColumns[intCol].Order = intCol;
                    gridColumns[intCol].Name = strColumns[intCol, 0];
                    gridColumns[intCol].Number = Convert.ToInt16(strColumns[intCol, 1]);
                    gridColumns[intCol].Title = strColumns[intCol, 2];
                    gridColumns[intCol].Width = Convert.ToInt16(strColumns[intCol, 3]);
                    // A width of 0 hides the column, so Min Amount, Max Amount, the offer Item,
                    // Free and Bill Disc% are created but not shown.
                    if (gridColumns[intCol].Width == 0)
                    {
                        gridColumns[intCol].Visible = false;
                    }
                    gridColumns[intCol].Align = DataGridViewContentAlignment.MiddleLeft;
                }

                // Item name and item group open lookups; the name lookup lists the item price list
                // and the group lookup lists the item groups.
                gridColumns[(int)eColsScheme.ItemName].HasLookup = true;
                gridColumns[(int)eColsScheme.ItemGroup].HasLookup = true;
                gridColumns[(int)eColsScheme.ItemCode].ShowLookup = 2;

                gridColumns[(int)eColsScheme.ItemName].LookupData = new BLMstrItems().SearchItemPriceList();

                BLMasterDetail blParent = new BLMasterDetail();
                gridColumns[(int)eColsScheme.ItemGroup].LookupData = blParent.SearchDetails(new BOMstrItemGroups());

                // The serial number is locked and skips focus, and both prices are locked because
                // FindItemDetails fills them from the item record.
                gridColumns[(int)eColsScheme.SlNumber].Focus = false;
                gridColumns[(int)eColsScheme.SlNumber].Locked = true;
                gridColumns[(int)eColsScheme.MaxPrice].Locked = true;
                gridColumns[(int)eColsScheme.SalePrice].Locked = true;

                // Positions 3 through 13 are right-aligned as numbers, which covers MRP through
                // Free; Group and the offer Item are then set back to left alignment.
                for (intCol = 3; intCol <= 13; intCol++)
                {
                    gridColumns[intCol].Align = DataGridViewContentAlignment.MiddleRight;
                }

                gridColumns[(int)eColsScheme.ItemGroup].Align = DataGridViewContentAlignment.MiddleLeft;
                gridColumns[(int)eColsScheme.OfferItem].Align = DataGridViewContentAlignment.MiddleLeft;

                // The columns are assigned last, after every property has been set on the array.
                egcItems.TotalCaption = 2;
                egcItems.GridColumns = gridColumns;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Defines the eight columns of the popup that opens for an item lookup.
        /// </summary>
        private void GridColumnItemLookup()
        {
            const int dgCols = 8;
            int intCol = 0;

            // Each row holds name, number, title, width, an unused field and a format code; a
            // width of 0 hides Price, Stock, Cost and the item number.
            string[,] strColumns =
                new string[dgCols, 6]{
                {"SlNumber","0","SlNo","40","",""},
                {"CodeColumn","1","Code","100","",""},
                {"NameColumn","2","Description","250","",""},
                {"MaxRetailPrice","3","MRP","80","","1"},
                {"RetailPrice","4","Price","0","","1"},
                {"CurrentStock","5","Stock","0","","1"},
                {"ItemCostPrice","6","Cost","0","","1"},
                {"NumberColumn","7","ItemNumber","0","",""}};
            DGVColumn[] gridColumns = new DGVColumn[dgCols];
            try
            {

                for (intCol = 0; intCol < dgCols; intCol++)
                {
                    gridColumns[intCol] = new DGVColumn();
                    gridColumns[intCol].Focus = true;
                    // Every popup column is locked, so the popup is for picking only.
                    gridColumns[intCol].Locked = true;
                    gridColumns[intCol].Visible = true;

                    gridColumns[intCol].Order = intCol;
                    gridColumns[intCol].Name = strColumns[intCol, 0];
                    gridColumns[intCol].Title = strColumns[intCol, 2];
                    gridColumns[intCol].Number = Convert.ToInt16(strColumns[intCol, 1]);
                    gridColumns[intCol].Width = Convert.ToInt16(strColumns[intCol, 3]);
                    if (gridColumns[intCol].Width == 0)
                    {
                        gridColumns[intCol].Visible = false;
                    }
                    gridColumns[intCol].Align = DataGridViewContentAlignment.MiddleRight;
                    // The sixth field is converted to a byte and used as the column format; the
                    // price and stock rows carry 1 there.
                    gridColumns[intCol].Format = BLCommon.UnboxByte(strColumns[intCol, 5]);
                }

                // Code and Description show as text on the left, and the rest stay right-aligned.
                gridColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                gridColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;

                egcItems.GridColumnPopup = gridColumns;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GridColumnItemLookup", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a new scheme and puts the cursor back on the name box.
        /// </summary>
        public void NewDetails()
        {
            try
            {
                Clear();
                txtSchemeName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the inputs into boMain, attaches the detail list and saves through blMain; on
        /// success the form is cleared for a new scheme.
        /// </summary>
        public void SaveDetails()
        {
            try
            {
                boMain.EditMode = blnEditMode;

                // Text and combo values go through the BLCommon unbox helpers rather than being
                // read directly, and each string call passes 250.
                boMain.Name = BLCommon.UnboxString(txtSchemeName.Text, 250);
                boMain.Status = BLCommon.UnboxByte(cboStatus.SelectedValue);
                boMain.Remarks = BLCommon.UnboxString(txtRemarks.Text, 250);
                boMain.SchemeApplicable = BLCommon.UnboxInteger(cboApplicable.SelectedValue);
                boMain.SchemeOfferBy = BLCommon.UnboxInteger(cboOffer.SelectedValue);

                // Check boxes are stored as byte flags.
                boMain.MemberScheme = BLCommon.CheckStateToByte(chkMembeScheme.Checked);
                boMain.TimeBasedScheme = BLCommon.CheckStateToByte(chkTimeBased.Checked);

                // Both dates are saved with time of day on a 12-hour clock with AM/PM, for example
                // 05/Mar/2024 02:30 PM, whether or not the time-based box is ticked.
                boMain.ValidityDateStart = dtpValidityStart.Value.ToString("dd/MMM/yyyy hh:mm tt");
                boMain.ValidityDateStop = dtpValidityStop.Value.ToString("dd/MMM/yyyy hh:mm tt");

                // The list is attached by reference, not copied, so later changes to lboDetails
                // also show in boMain.SchemeDetails.
                boMain.SchemeDetails = lboDetails;
                // NewDetails runs only on success, so a failed save leaves the user's entries on
                // screen.
                if (blMain.SaveDetails(boMain))
                {
                    NewDetails();
                }
                else
                {
                    // The error details come from the static BLMaster.objErr, so they describe the
                    // most recent failed call.
                    objErr = BLMaster.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick a scheme from a search popup and loads it into the form.
        /// </summary>
        public void SearchDetails()
        {
            int intSchemeNumber = 0;
            try
            {
                frmSearchPopup frmPopup = new frmSearchPopup();
                //Setting Data Table as Source
                frmPopup.dtDataSearch = blMain.SearchDetails();
                // ShowDialog blocks until the popup closes, and the chosen number is read only
                // after that.
                frmPopup.ShowDialog();
                //Retrieving the selected code into calling control
                intSchemeNumber = Convert.ToInt32(frmPopup.lngMstrNumber);
                frmPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                // A number of 0 means nothing was chosen, and the form is then left as it was.
                if (intSchemeNumber != 0)
                {
                    // The rows and lboDetails are both emptied before loading, because FindDetails
                    // relies on RowsAdded refilling lboDetails from index 0.
                    egcItems.ClearRows();
                    lboDetails.Clear();
                    FindDetails(intSchemeNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a scheme by number into the header controls and rebuilds one grid row per detail.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            List<BOMstrSchemeDetails> boDetails = new List<BOMstrSchemeDetails>();
            try
            {
                // boMain is replaced by the loaded object, so Save and Delete then work on the
                // loaded record.
                boMain = blMain.FindDetails(lngHeadNumber);
                objErr = BLMaster.objErr;
                // An ErrorNumber of 0 is taken as success; any other value shows the error and
                // leaves the controls unchanged.
                if (objErr.ErrorNumber == 0)
                {
                    blnEditMode = boMain.EditMode;
                    txtSchemeCode.Text = boMain.Number.ToString();
                    txtSchemeName.Text = boMain.Name;
                    cboStatus.SelectedValue = boMain.Status;
                    txtRemarks.Text = boMain.Remarks;
                    // The enum values are cast to byte before they are matched; SelectedValue
                    // finds an item only when the boxed value equals the NumberColumn value, and a
                    // boxed int does not equal a boxed byte.
                    cboApplicable.SelectedValue = (byte)boMain.SchemeApplicable;
                    cboOffer.SelectedValue = (byte)boMain.SchemeOfferBy;
                    chkMembeScheme.Checked = BLCommon.CheckStateToBool(boMain.MemberScheme);
                    chkTimeBased.Checked = BLCommon.CheckStateToBool(boMain.TimeBasedScheme);
                    // Dates are set through Text, so the picker has to parse the stored date
                    // string.
                    dtpValidityStart.Text = boMain.ValidityDateStart;
                    dtpValidityStop.Text = boMain.ValidityDateStop;

                    boDetails = boMain.SchemeDetails;
                    for (int iLoop = 0; iLoop < boDetails.Count(); iLoop++)
                    {
                        // Adding the row raises RowsAdded, which appends a blank object to
                        // lboDetails, so index iLoop exists on the next line; swapping the order
                        // would index past the end of the list.
                        egcItems.dgcMain.Rows.Add();
                        lboDetails[iLoop] = boDetails[iLoop];

                        RefreshControl(iLoop);
                    }
                }
                else
                {
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Deletes the loaded scheme after repeated Yes/No prompts.
        /// </summary>
        public void DeleteDetails()
        {
            try
            {
                // The confirmation count is reset on each call; this method never raises it
                // itself.
                boMain.DelConfirmation = 0;
                // A record loaded by FindDetails carries EditMode from blMain; for a new scheme it
                // stays false and nothing is deleted.
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // DeleteConfirmation builds each prompt from boMain, and the loop ends only when
                // DelConfirmation reaches 2 or the user answers No. No is the default button, so
                // pressing Enter cancels the delete.
                while (boMain.DelConfirmation < 2)
                {
                    if (MessageBox.Show((blMain.DeleteConfirmation(boMain)).ToString(),
                        "Delete", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // The delete is sent only after the count has reached 2; after a success the form
                // is cleared for a new scheme.
                if (boMain.DelConfirmation == 2)
                {
                    if (blMain.DeleteDetails(boMain))
                    {
                        NewDetails();
                    }
                    else
                    {
                        MessageBox.Show(BLMaster.objErr.ErrorMessage, "DeleteDetails", MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches both validity pickers between date-only and date with time on a 12-hour clock;
        /// the designer code creates this box hidden.
        /// </summary>
        private void chkTimeBasedValidity_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTimeBased.Checked)
                {
                    dtpValidityStart.CustomFormat = "dd/MMM/yyyy hh:mm tt";
                    dtpValidityStop.CustomFormat = "dd/MMM/yyyy hh:mm tt";
                }
                else
                {
                    dtpValidityStart.CustomFormat = "dd/MMM/yyyy";
                    dtpValidityStop.CustomFormat = "dd/MMM/yyyy";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps lboDetails and the serial numbers in step when the grid gains a row.
        /// </summary>
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // One object is appended for each event, so row i and lboDetails[i] stay paired
                // when rows are added one at a time.
                lboDetails.Add(new BOMstrSchemeDetails());
                // The new row gets its 1-based position, and the last row is then set to the row
                // count; for a third row added at index 2, both give 3.
                egcItems.dgcMain[(int)eColsScheme.SlNumber, e.RowIndex].Value = (e.RowIndex + 1);
                egcItems.dgcMain[(int)eColsScheme.SlNumber, (egcItems.dgcMain.Rows.Count) - 1].Value = egcItems.dgcMain.Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : RowsAdded", MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the object at the deleted row's index, then renumbers every row.
        /// </summary>
        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            int intRow = 0;
            try
            {
                // The bounds check covers removals where the list is already shorter than the
                // grid, for example after lboDetails.Clear has run first.
                if (lboDetails.Count > e.RowIndex)
                {
                    lboDetails.RemoveAt(e.RowIndex);
                }
                // Column totals are recalculated so that the total row stops counting the removed
                // row.
                egcItems.ShowColumnTotal();
                // Serials are rewritten from 1, so removing the second of three rows numbered 1,
                // 2, 3 leaves 1, 2.
                for (intRow = 1; intRow <= egcItems.dgcMain.Rows.Count; intRow++)
                {
                    egcItems.dgcMain[(int)eColsScheme.SlNumber, intRow - 1].Value = intRow;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : RowsRemoved", MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves an edited cell into the row's detail object, looks up item data when needed and
        /// writes the object back to the grid.
        /// </summary>
        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strItemCode = "";
            try
            {
                //Getting the values fromLooup
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup)
                {
                    // A name lookup fills the item number and name, and a group lookup fills the
                    // group number and name, each taken from the column's last lookup result.
                    if (e.ColumnIndex == (int)eColsScheme.ItemName)
                    {
                        if (lboDetails.Count > e.RowIndex)
                        {
                            lboDetails[e.RowIndex].ItemNumberRequisite = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                            lboDetails[e.RowIndex].ItemNameRequisite = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                        }

                    }
                    else if (e.ColumnIndex == (int)eColsScheme.ItemGroup)
                    {
                        if (lboDetails.Count > e.RowIndex)
                        {
                            lboDetails[e.RowIndex].ItemGroupNumber = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupValue;
                            lboDetails[e.RowIndex].ItemGroupName = egcItems.dgcMain.GridColumns[e.ColumnIndex].LookupString;
                        }
                    }
                }
                else if (e.ColumnIndex == (int)eColsScheme.ItemCode)
                {
                    // A code typed by hand is resolved to an item number here, and FindItemDetails
                    // below uses that number.
                    strItemCode = BLCommon.UnboxString(egcItems.dgcMain.Rows[e.RowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[e.RowIndex].ItemNumberRequisite = new BLMstrItems().FindItemNumber(strItemCode);
                }
                // Item name or code edits refresh the item data from its number. Any other edit
                // copies the whole row into the object, so a group edit keeps the lookup number
                // while the group name is re-read from the cell.
                if (e.ColumnIndex == (int)eColsScheme.ItemName || e.ColumnIndex == (int)eColsScheme.ItemCode)
                {
                    FindItemDetails(e.RowIndex);
                }
                else if(lboDetails.Count > e.RowIndex)
                {
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);
                }
                //Loading Grid With boDetails VALUES
                RefreshControl(e.RowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : CellEndEdit", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On F8 over an item or group cell, reads the lookup the grid has just shown and stores
        /// the pick in that row's object.
        /// </summary>
        private void egcItems_KeyDown(object sender, KeyEventArgs e)
        {
            int intRowIndex = 0, intColIndex = 0;
            try
            {
                // CurrentRow and CurrentCell give the position the lookup was opened from.
                intRowIndex = egcItems.dgcMain.CurrentRow.Index;
                intColIndex = egcItems.dgcMain.CurrentCell.ColumnIndex;


                if (e.KeyCode == Keys.F8)
                {
                    if (lboDetails.Count > intRowIndex)
                    {
                        if (intColIndex == (int)eColsScheme.ItemName || intColIndex == (int)eColsScheme.ItemCode)
                        {
                            // LookupCancel set means the user closed the lookup without a pick,
                            // and the row is then left alone.
                            if (!egcItems.dgcMain.LookupCancel)
                            {
                                // The item name and item code columns both read the result from
                                // the ItemName column, because only that column holds the item
                                // lookup data.
                                intColIndex = (int)eColsScheme.ItemName;
                                lboDetails[intRowIndex].ItemNumberRequisite = egcItems.dgcMain.GridColumns[intColIndex].LookupValue;
                                lboDetails[intRowIndex].ItemNameRequisite = egcItems.dgcMain.GridColumns[intColIndex].LookupString;
                                FindItemDetails(intRowIndex);
                                RefreshControl(intRowIndex);
                            }
                        }
                        else if (intColIndex == (int)eColsScheme.ItemGroup)
                        {
                            if (!egcItems.dgcMain.LookupCancel)
                            {
                                intColIndex = (int)eColsScheme.ItemGroup;
                                lboDetails[intRowIndex].ItemGroupNumber = egcItems.dgcMain.GridColumns[intColIndex].LookupValue;
                                lboDetails[intRowIndex].ItemGroupName = egcItems.dgcMain.GridColumns[intColIndex].LookupString;
                                RefreshControl(intRowIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC : KeyDown", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is reset even when an error was shown, in case a lookup left the wait
                // cursor on.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the visible fields of one detail object to its grid row by column name; the
        /// hidden columns and the serial number are not touched.
        /// </summary>
        private void RefreshControl(int intRowIndex)
        {
            try
            {
                // Both the row and the object must exist; otherwise nothing is written.
                if (egcItems.dgcMain.Rows.Count > intRowIndex && lboDetails.Count > intRowIndex)
                {
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemNameRequisite, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemCodeRequisite, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MaxPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].MaxRetailPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["SalePrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].RetailSalesPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemGroup"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].ItemGroupName, 250);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MinQuantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantityStart);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["MaxQuantity"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemQuantityStop);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["ItemDiscRate"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscountRate);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["DiscountPrice"].Value = BLCommon.UnboxDouble(lboDetails[intRowIndex].ItemDiscountPrice);
                    egcItems.dgcMain.Rows[intRowIndex].Cells["Description"].Value = BLCommon.UnboxString(lboDetails[intRowIndex].SchemeDescription, 250);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshControl", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the visible cells of one row into its detail object, then writes them back so that
        /// the cells show the unboxed values.
        /// </summary>
        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
            try
            {
                if (lboDetails.Count > intRowIndex)
                {
                    lboDetails[intRowIndex].ItemNameRequisite = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemName"].Value, 250);
                    lboDetails[intRowIndex].ItemCodeRequisite = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemCode"].Value, 250);
                    lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MaxPrice"].Value);
                    lboDetails[intRowIndex].RetailSalesPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["SalePrice"].Value);
                    lboDetails[intRowIndex].ItemGroupName = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemGroup"].Value, 250);
                    lboDetails[intRowIndex].ItemQuantityStart = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MinQuantity"].Value);
                    lboDetails[intRowIndex].ItemQuantityStop = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["MaxQuantity"].Value);
                    lboDetails[intRowIndex].ItemDiscountRate = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["ItemDiscRate"].Value);
                    lboDetails[intRowIndex].ItemDiscountPrice = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DiscountPrice"].Value);
                    lboDetails[intRowIndex].SchemeDescription = BLCommon.UnboxString(egcItems.dgcMain.Rows[intRowIndex].Cells["Description"].Value, 250);

                    RefreshControl(intRowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RefreshObjectList", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter in Remarks moves the focus into the grid, for keyboard entry from the header to
        /// the rows.
        /// </summary>
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyPress", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills one row object's item number, name, code, MRP and sale price from the item record
        /// for its current item number. It changes only the object, so callers run RefreshControl
        /// afterwards to show the values.
        /// </summary>
        private void FindItemDetails(int intRowIndex)
        {
            BOBarCodeItems boData = new BOBarCodeItems();
            BLConfigBarCode blData = new BLConfigBarCode();

            try
            {
                // The item number has to be set first, either from a lookup or from FindItemNumber
                // on a typed code.
                boData = blData.FindItemDetails(lboDetails[intRowIndex].ItemNumberRequisite);

                // Number, name and code are all overwritten with the record's values, so the row
                // takes whatever the lookup returns for that number.
                lboDetails[intRowIndex].ItemNumberRequisite = boData.ItemNumber;
                lboDetails[intRowIndex].ItemNameRequisite = boData.ItemName;
                lboDetails[intRowIndex].ItemCodeRequisite = boData.ItemCode;
                lboDetails[intRowIndex].MaxRetailPrice = BLCommon.UnboxDouble(boData.MRPCache);
                lboDetails[intRowIndex].RetailSalesPrice = BLCommon.UnboxDouble(boData.RetailPrice);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindItemDetails", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
