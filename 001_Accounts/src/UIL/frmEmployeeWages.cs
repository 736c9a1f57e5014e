/*
 * Lets the user enter a wage sheet for one period. The header holds the number, date, start and
 * end dates, group, ledger and account type, and an editable grid holds one wage row per ledger.
 * Clear resets the header, taking the year and date from BOGlobal and the next key number from
 * blMain, and ShowDetails fills the grid from blMain for the chosen group and ledger. Each cell
 * edit recomputes that row's totals and the header amount. SaveDetails copies the header and the
 * grid rows (through AddDetailsObject) into boMain and hands it to blMain, while FindDetails and
 * BrowseDetails load a stored head and its rows. boMain, blnEditMode and strPrivilegeValue are
 * shared by all these paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BOL;
using Accounts.BOL;
using Accounts.BLL;
using BasicTools.BLL;
using GeneralTools.BLL;
using MasterTools.BLL;
using UserControls.UIL;

namespace Accounts.UIL
{
    public partial class frmEmployeeWages : WinFormBrowse
    {
        /// <summary>
        /// Privilege string that Clear reloads each time; it is passed to the Delete, Print and
        /// View checks and copied onto boMain on save and find.
        /// </summary>
        string strPrivilegeValue = "";
        /// <summary>
        /// False after Clear, and set from the loaded head in FindDetails; it is copied to boMain
        /// on save and stops the two combo handlers from changing the account type of a loaded
        /// record.
        /// </summary>
        bool blnEditMode;

        /// <summary>
        /// The current head. FindDetails replaces it with the fetched object, or with a new one
        /// when the fetch returns null.
        /// </summary>
        BOTransWagesHead boMain = new BOTransWagesHead();
        BLTransWagesHead blMain = new BLTransWagesHead();
        /// <summary>
        /// Holds the last error copied from blMain, used for the Find captions and messages.
        /// </summary>
        BOError objErr = new BOError();
        /// <summary>
        /// Reused list; AddDetailsObject rebuilds it from the grid on every save, and it is then
        /// assigned to boMain.TransDetails.
        /// </summary>
        List<BOTransWagesDetails> lboDetails = new List<BOTransWagesDetails>();

        public frmEmployeeWages()
        {
            // Must run first, because FormInitialize works on egcItems and the controls created
            // here.
            InitializeComponent();
            FormInitialize();
        }

        public void FormInitialize()
        {
            try
            {
                // With AutoGenerateColumns off, binding a DataTable later shows only the columns
                // built in GridColumnSettings instead of adding one per table column.
                egcItems.dgcMain.Rows.Clear();
                egcItems.dgcMain.AutoGenerateColumns = false;
                // Columns are built before Clear so that the grid is fully set up before any data
                // reaches it.
                GridColumnSettings();
                Clear();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "FormInitialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmEmployeeWages_Load(object sender, EventArgs e)
        {
            try
            {
                // Resets the header again; the three combos are only bound after this call.
                Clear();
                // Rows come only from data binding, so no blank new row trails the grid;
                // AddDetailsObject indexes grid rows by table row count and expects none.
                egcItems.dgcMain.AllowUserToAddRows = false;
                // Each combo is bound to a table built from an enum, showing NameColumn and
                // storing NumberColumn as set in the designer.
                cboAccountType.DataSource = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eAccValueType));
                cboLedgerType.DataSource = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eAccWagesGroups));
                cboLedgerName.DataSource = BasicTools.BLL.BLGeneral.EnumToDataTable(typeof(eAccWagesLedgers));
                // The default pair, group 43 with ledger 201, is the one ListEmployeeLedgers
                // treats specially by loading working days for the date range.
                cboLedgerType.SelectedValue = 43;
                cboLedgerName.SelectedValue = 201;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                // Puts the form in new-document mode; the combo handlers only act while this is
                // false.
                blnEditMode = false;
                boMain.EditMode = false;
                boMain.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                boMain.SeriesNumber = 1;
                // The next key depends on the year and series set just above, so they must be
                // assigned first.
                boMain.TransHeadNumber = blMain.NextKeyNumber(boMain);
                txtTransNumber.Text = boMain.TransHeadNumber.ToString();
                mskTransDate.Text = BasicTools.BOL.BOGlobal.DateToday.ToString("dd/MM/yyyy");
                cboAccountType.SelectedValue = (byte)1;    // for Mono, which matches a combo value by type (eAccValueType is a byte)
                txtTransAmount.Text = "";
                txtTransRemarks.Text = "";
                // Details are cleared in three places (head object, grid binding, list) so that no
                // old row survives into the next save.
                boMain.TransDetails.Clear();
                // The data source is removed before Rows.Clear, because a data-bound DataGridView
                // does not allow its rows to be cleared directly.
                egcItems.dgcMain.DataSource = null;
                egcItems.dgcMain.Rows.Clear();
                lboDetails.Clear();
                // The literal "01" in the format string forces day one of the current month, e.g.
                // a day of 17 in month 03 becomes 01/03 and the year.
                mskTransStart.Text = BasicTools.BOL.BOGlobal.DateToday.ToString("01/MM/yyyy");
                // The end of the default period is the last day of the current month, taken from
                // MonthLastDate.
                mskTransStop.Text = BasicTools.BLL.BLCommon.MonthLastDate(BasicTools.BOL.BOGlobal.DateToday).ToString("dd/MM/yyyy");
                // The privilege string is refreshed on every reset, including after each save and
                // delete, since both call NewDetails.
                strPrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(21214);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GridColumnSettings()
        {
            int lngI;

            // The length 15 must match the rows of strgMap, because the loop reads strgMap by the
            // same index.
            DGVColumn[] lgcmColumns = new DGVColumn[15];

            try
            {
                // Each row holds the name (also used as the binding), the column number, the
                // title, the width, and a fifth field that the loop never reads.
                string[,] strgMap =
                {
                    {"SlNumber","0","SlNo","40",""},
                    {"LedgerCode","1","Code","100",""},
                    {"LedgerName","2","Name","250",""},
                    {"WagesRemarks","3","Remarks","150",""},
                    {"DailyWages","4","Amount","100",""},
                    {"WorkingDays","5","Units","60",""},
                    {"TotalWages","6","Total","100",""},
                    {"AdditionAmount","7","Addition","100",""},
                    {"AdditionUnits","8","Days","60",""},
                    {"AdditionTotal","9","Add.Total","100",""},
                    {"DeductionAmount","10","Deduction","100",""},
                    {"DeductionUnits","11","Days","60",""},
                    {"DeductionTotal","12","Ded.Total","100",""},
                    {"WagesNetAmount","13","NetAmount","100",""},
                    {"LedgerNumber","14","LedgerNumber","0",""},
                };

                for (lngI = 0; lngI < lgcmColumns.Length; lngI++)
                {
                    lgcmColumns[lngI] = new DGVColumn();
                    lgcmColumns[lngI].Focus = false;
                    lgcmColumns[lngI].Visible = true;
                    lgcmColumns[lngI].Order = lngI;
                    lgcmColumns[lngI].Name = strgMap[lngI, 0];
                    // The number is parsed from the map; here it equals the row's index, which the
                    // index checks in CellEndEdit and CalculateColumnTotal rely on.
                    lgcmColumns[lngI].Number = Convert.ToInt16(strgMap[lngI, 1]);
                    lgcmColumns[lngI].Title = strgMap[lngI, 2];
                    lgcmColumns[lngI].Binding = strgMap[lngI, 0];
                    lgcmColumns[lngI].Width = Convert.ToInt16(strgMap[lngI, 3]);
                    // A width of 0 hides the column; LedgerNumber is hidden this way but stays
                    // bound, so AddDetailsObject can still read it.
                    if (lgcmColumns[lngI].Width == 0)
                    {
                        lgcmColumns[lngI].Visible = false;
                    }
                    // Every column starts right-aligned; Code, Name and Remarks are switched to
                    // left below.
                    lgcmColumns[lngI].Align = DataGridViewContentAlignment.MiddleRight;
                }

                //Locked
                lgcmColumns[0].Locked = true;
                // The locked set covers SlNo, Code, Name and the four computed columns (6, 9, 12,
                // 13) that CellEndEdit writes.
                lgcmColumns[1].Locked = true;
                lgcmColumns[2].Locked = true;
                lgcmColumns[6].Locked = true;
                lgcmColumns[9].Locked = true;
                lgcmColumns[12].Locked = true;
                lgcmColumns[13].Locked = true;

                //Focus
                lgcmColumns[4].Focus = true;
                // The focus columns 4, 5, 7, 8, 10 and 11 are exactly the input columns whose
                // edits trigger recalculation in CellEndEdit.
                lgcmColumns[5].Focus = true;
                lgcmColumns[7].Focus = true;
                lgcmColumns[8].Focus = true;
                lgcmColumns[10].Focus = true;
                lgcmColumns[11].Focus = true;

                //Totaled
                lgcmColumns[5].Total = true;
                // Totals are shown for columns 5, 6, 9, 12 and 13; CalculateColumnTotal reads the
                // total of column 13 into the header amount.
                lgcmColumns[6].Total = true;
                lgcmColumns[9].Total = true;
                lgcmColumns[12].Total = true;
                lgcmColumns[13].Total = true;

                //Align
                lgcmColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                lgcmColumns[2].Align = DataGridViewContentAlignment.MiddleLeft;
                lgcmColumns[3].Align = DataGridViewContentAlignment.MiddleLeft;

                // The lookups by column name below run after this assignment, which builds the
                // grid's columns from the array.
                egcItems.GridColumns = lgcmColumns;

                // The code, name and computed columns get the control background colour, setting
                // them apart from the input columns.
                egcItems.dgcMain.Columns["LedgerCode"].DefaultCellStyle.BackColor = SystemColors.Control;
                egcItems.dgcMain.Columns["LedgerName"].DefaultCellStyle.BackColor = SystemColors.Control;
                egcItems.dgcMain.Columns["TotalWages"].DefaultCellStyle.BackColor = SystemColors.Control;
                egcItems.dgcMain.Columns["AdditionTotal"].DefaultCellStyle.BackColor = SystemColors.Control;
                egcItems.dgcMain.Columns["DeductionTotal"].DefaultCellStyle.BackColor = SystemColors.Control;
                egcItems.dgcMain.Columns["WagesNetAmount"].DefaultCellStyle.BackColor = SystemColors.Control;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            try
            {
                // After the reset, focus moves to the group combo, the first choice for a new
                // sheet.
                Clear();
                cboLedgerType.Focus();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SaveDetails()
        {
            try
            {
                // Carries the mode left by Clear (false) or by FindDetails (the loaded head's
                // value).
                boMain.EditMode = blnEditMode;
                boMain.PrivilegeValue = strPrivilegeValue;

                boMain.SeriesNumber = 1;
                boMain.YearNumber = BasicTools.BOL.BOGlobal.YearNumber;
                // The timestamp is stored as text in the current culture's format.
                boMain.EnteredDateTime = DateTime.Now.ToString();
                boMain.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boMain.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                // The customer name is the ledger combo's displayed text, with 250 passed as the
                // length limit.
                boMain.CustomerName = BLCommon.UnboxString(cboLedgerName.Text, 250);
                boMain.TransactionAmount = BLCommon.UnboxDouble(txtTransAmount.Text);
                boMain.TransactionRemarks = BLCommon.UnboxString(txtTransRemarks.Text, 250);
                boMain.AccountType = BLCommon.UnboxInteger(cboAccountType.SelectedValue);
                boMain.LedgerTypeNumber = BLCommon.UnboxInteger(cboLedgerType.SelectedValue);
                boMain.LedgerNumber = BLCommon.UnboxLongInt(cboLedgerName.SelectedValue);
                boMain.TransactionStart = BLCommon.UnboxDateString(mskTransStart.Text);
                boMain.TransactionStop = BLCommon.UnboxDateString(mskTransStop.Text);
                // Grid rows are converted into detail objects before the list is attached to the
                // head.
                AddDetailsObject();
                boMain.TransDetails = lboDetails;
                // On success the form resets for the next entry; on failure blMain's error is
                // shown and the entered data stays on screen.
                if (blMain.SaveDetails(boMain) == true)
                {
                    NewDetails();
                }
                else
                {
                    objErr = blMain.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void FindDetails(long lngHeadNumber)
        {
            bool blnFound = false;
            string strErrorMessage = "";
            DataTable dt = new DataTable();
            try
            {
                // A head counts as found only when the result is not null and its EditMode is
                // true.
                boMain = blMain.FindDetails(lngHeadNumber);
                objErr = blMain.objErr;
                if (boMain != null)
                {
                    if (boMain.EditMode == true)
                    {
                        blnFound = true;
                    }
                }
                else
                {
                    // A null result is replaced so that the NextKeyNumber call below still has an
                    // object to work on.
                    boMain = new BOTransWagesHead();
                }
                if (blnFound == true)
                {
                    blnEditMode = boMain.EditMode;
                    boMain.PrivilegeValue = strPrivilegeValue;
                    txtTransNumber.Text = boMain.TransHeadNumber.ToString();
                    // Stored dates are strings and go straight into the masked boxes.
                    mskTransDate.Text = boMain.TransactionDate;
                    txtTransAmount.Text = boMain.TransactionAmount.ToString("0.00");
                    txtTransRemarks.Text = boMain.TransactionRemarks;
                    // Casts match the value types of the combo items: byte for the account type
                    // (see Clear) and int for the ledger.
                    cboAccountType.SelectedValue = (byte)boMain.AccountType;
                    cboLedgerType.SelectedValue = boMain.LedgerTypeNumber;
                    cboLedgerName.SelectedValue = (int)boMain.LedgerNumber;
                    mskTransStart.Text = boMain.TransactionStart;
                    mskTransStop.Text = boMain.TransactionStop;

                    // Detail rows are fetched separately and bound as a DataTable, which
                    // AddDetailsObject later casts back from DataSource.
                    dt = new BLTransWagesDetails().SeekDetails(lngHeadNumber);
                    egcItems.dgcMain.DataSource = dt;
                    // Only the grid totals are refreshed here, so txtTransAmount keeps the stored
                    // head amount set above.
                    egcItems.ShowColumnTotal();
                }
                else
                {
                    // Falls back to a generic message when blMain reports no error text.
                    strErrorMessage = objErr.ErrorMessage;
                    if (string.IsNullOrEmpty(strErrorMessage) == true)
                    {
                        strErrorMessage = "Search document not found";
                    }
                    MessageBox.Show(strErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A miss gives the current head the next key number, the same value Clear
                    // would assign.
                    boMain.TransHeadNumber = blMain.NextKeyNumber(boMain);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString(), "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void DeleteDetails()
        {
            bool blnPrivilege = false;
            try
            {
                // Restarts the confirmation count for this delete attempt.
                boMain.DelConfirmation = 0;

                // Delete is checked through BLMstrUserPrivileges, while Print and View are checked
                // through blMain.PrivilegeValidation.
                blnPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strPrivilegeValue, ePrivileges.Delete);
                if (blnPrivilege == false)
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only a record loaded through FindDetails (EditMode true) can be deleted.
                if (boMain.EditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // After each Yes the prompt is shown again until boMain.DelConfirmation reaches 2;
                // a No at any round cancels the delete.
                while (boMain.DelConfirmation < 2)
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boMain).ToString(), "Delete",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                // The delete goes ahead only when the count is exactly 2.
                if (boMain.DelConfirmation == 2)
                {
                    if (blMain.DeleteDetails(boMain) == true)
                    {
                        NewDetails();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void PrintDetails(bool blnPView)
        {
            bool blnPrivilege = false;
            try
            {
                // On failure the message comes from BLMaster.objErr, not from blMain.objErr.
                blnPrivilege = blMain.PrivilegeValidation(strPrivilegeValue, ePrivileges.Print);
                if (blnPrivilege == false)
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        //UserDefined Function
        public override void ShowDetails()
        {
            try
            {
                // Fills the grid for the group and ledger currently selected; errors are ignored.
                ListEmployeeLedgers();
            }
            catch (Exception)
            {
            }
        }

        public override void BrowseDetails(bool blnNext)
        {
            long lngHeadNumber = 0;
            bool blnPrivilegeValid = false;
            try
            {
                blnPrivilegeValid = blMain.PrivilegeValidation(strPrivilegeValue, ePrivileges.View);
                if (blnPrivilegeValid == true)
                {
                    if (blnNext == true)
                    {
                        // Steps one head number from the current one, e.g. head 5 gives 6 for Next
                        // and 4 for Previous.
                        lngHeadNumber = boMain.TransHeadNumber + 1;
                    }
                    else
                    {
                        lngHeadNumber = boMain.TransHeadNumber - 1;
                    }
                    // Previous from head 1 gives 0, which shows the first-document message instead
                    // of searching.
                    if (lngHeadNumber > 0)
                    {
                        // Clearing first means a miss leaves a blank new form rather than the old
                        // record's fields.
                        Clear();
                        FindDetails(lngHeadNumber);
                    }
                    else
                    {
                        lngHeadNumber = 0;
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Event Handlers
        private void egcItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void egcItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        private void egcItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double lngValue = 0;
            double lngAdditions = 0;
            double lngDeductions = 0;

            try
            {
                // Values are only recalculated for columns without a lookup; the grid totals are
                // refreshed for every column.
                if (egcItems.GridColumns[e.ColumnIndex].HasLookup == false)
                {
                    // Indexes 4, 5, 7, 8, 10 and 11 are DailyWages, WorkingDays, AdditionAmount,
                    // AdditionUnits, DeductionAmount and DeductionUnits in the column map.
                    if (e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 10 || e.ColumnIndex == 11)
                    {
                        //Daily Wage * Working Days
                        lngValue = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["DailyWages"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["WorkingDays"].Value);
                        // Example: 500 × 26 gives 13000.00. Empty or non-numeric cells go through
                        // UnboxDouble before multiplying.
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["TotalWages"].Value = lngValue.ToString("0.00");

                        //Addition Amount * Addition Unit
                        lngAdditions = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["AdditionAmount"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["AdditionUnits"].Value);
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["AdditionTotal"].Value = lngAdditions.ToString("0.00");

                        //Deduction Amount * Deduction Unit
                        lngDeductions = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["DeductionAmount"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[e.RowIndex].Cells["DeductionUnits"].Value);
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["DeductionTotal"].Value = lngDeductions.ToString("0.00");

                        //Result Amount:
                        lngValue = lngValue + lngAdditions - lngDeductions;
                        // Example: 13000 + (100 × 2) − (500 × 1) gives a net of 12700.00. The
                        // totals are stored as two-decimal text.
                        egcItems.dgcMain.Rows[e.RowIndex].Cells["WagesNetAmount"].Value = lngValue.ToString("0.00");
                    }
                    RefreshObjectList(e.RowIndex, e.ColumnIndex);
                }
                // Column totals, and with them the header amount, are recomputed after every edit.
                RefreshControl(e.RowIndex);
                CalculateColumnTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboAccountType_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    egcItems.dgcMain.Focus();
                }
            }
            catch (Exception)
            { }
        }
        
        /// <summary>
        /// Applies the same per-row formula as CellEndEdit to the row at the given index, and
        /// ignores any error.
        /// </summary>
        private void CalculateWagesAmount(int intRowIndex)
        {
            double lngValue = 0;
            double lngAdditions = 0;
            double lngDeductions = 0;

            try
            {
                //Daily Wage * Working Days
                lngValue = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DailyWages"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["WorkingDays"].Value);
                egcItems.dgcMain.Rows[intRowIndex].Cells["TotalWages"].Value = lngValue.ToString("0.00");

                //Addition Amount * Addition Unit
                lngAdditions = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["AdditionAmount"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["AdditionUnits"].Value);
                egcItems.dgcMain.Rows[intRowIndex].Cells["AdditionTotal"].Value = lngAdditions.ToString("0.00");

                //Deduction Amount * Deduction Unit
                lngDeductions = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DeductionAmount"].Value) * BLCommon.UnboxDouble(egcItems.dgcMain.Rows[intRowIndex].Cells["DeductionUnits"].Value);
                egcItems.dgcMain.Rows[intRowIndex].Cells["DeductionTotal"].Value = lngDeductions.ToString("0.00");

                //Result Amount:
                lngValue = lngValue + lngAdditions - lngDeductions;
                egcItems.dgcMain.Rows[intRowIndex].Cells["WagesNetAmount"].Value = lngValue.ToString("0.00");
            }
            catch (Exception)
            { }
        }

        private void CalculateColumnTotal()
        {
            double lngValue = 0;

            try
            {
                egcItems.ShowColumnTotal();
                // The total row shows sums in its column headers, so column 13 (WagesNetAmount)
                // gives the sheet total, e.g. nets of 12700 and 9000 give 21700.00.
                lngValue = BLCommon.UnboxDouble(Convert.ToString(egcItems.dgvTotal.Columns[13].HeaderText));
                txtTransAmount.Text = lngValue.ToString("0.00");
            }
            catch (Exception)
            { }
        }

        private void RefreshControl(int intRowIndex)
        {
        }

        private void RefreshObjectList(int intRowIndex, int intColIndex)
        {
        }

        //User Defined Functions
        public void ListEmployeeLedgers()
        {
            // Fills the grid from blMain for the selected group and ledger.
            int lngLedgerType = 0;
            int lngLedgerName = 0;
            DataTable dt = new DataTable();
            try
            {
                lngLedgerType = BLCommon.UnboxInteger(cboLedgerType.SelectedValue);
                lngLedgerName = BLCommon.UnboxInteger(cboLedgerName.SelectedValue);
                dt = blMain.ListEmployeeLedgers(lngLedgerType);

                // Only the pair 43/201 loads working days for the start and stop text; every other
                // choice lists the group's ledgers.
                if (lngLedgerType == 43 && lngLedgerName == 201)
                {
                    dt = blMain.ListEmployeeWorkingDays(mskTransStart.Text, mskTransStop.Text);
                }
                else
                {
                    dt = blMain.ListEmployeeLedgers(lngLedgerType);
                }
                // The new table replaces whatever rows the grid showed before.
                egcItems.dgcMain.DataSource = dt;
                CalculateColumnTotal();
            }
            catch (Exception)
            {  }
        }

        private void AddDetailsObject()
        {
            BOTransWagesDetails boItem;
            DataTable dt = new DataTable();
            try
            {
                lboDetails.Clear();
                // DataSource is null after Clear, in which case the save carries no detail rows.
                dt = (DataTable)egcItems.dgcMain.DataSource;
                if (dt == null)
                {
                    return;
                }

                // Grid row lngI is read for table row lngI, which assumes the grid shows one row
                // per table row in the same order.
                for (int lngI = 0; lngI < dt.Rows.Count; lngI++)
                {
                    boItem = new BOTransWagesDetails();

                    // Read from the hidden LedgerNumber column set up in GridColumnSettings.
                    boItem.LedgerNumber = BLCommon.UnboxInteger(egcItems.dgcMain.Rows[lngI].Cells["LedgerNumber"].Value);
                    boItem.WagesRemarks = BLCommon.UnboxString(egcItems.dgcMain.Rows[lngI].Cells["WagesRemarks"].Value,250);
                    boItem.DailyWages = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["DailyWages"].Value);
                    boItem.WorkingDays = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["WorkingDays"].Value);
                    boItem.TotalWages = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["TotalWages"].Value);
                    boItem.AdditionAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["AdditionAmount"].Value);
                    boItem.AdditionUnits = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["AdditionUnits"].Value);
                    boItem.AdditionTotal = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["AdditionTotal"].Value);
                    boItem.DeductionAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["DeductionAmount"].Value);
                    boItem.DeductionUnits = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["DeductionUnits"].Value);
                    boItem.DeductionTotal = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["DeductionTotal"].Value);
                    boItem.WagesNetAmount = BLCommon.UnboxDouble(egcItems.dgcMain.Rows[lngI].Cells["WagesNetAmount"].Value);

                    lboDetails.Add(boItem);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Only in new mode: group 45 selects account type 2 and ledger 602, and any other group
        /// selects account type 1.
        /// </summary>
        private void cboLedgerType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (blnEditMode == false)
                {
                    if (BLCommon.UnboxInteger(cboLedgerType.SelectedValue) == 45)
                    {
                        cboAccountType.SelectedValue = (byte)2;
                        cboLedgerName.SelectedValue = 602;
                    }
                    else
                    {
                        cboAccountType.SelectedValue = (byte)1;
                    }
                }
            }
            catch (Exception)
            {  }
        }

        private void mskTransDate_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only after the user edits the date; the period then becomes the first to the last
        /// day of that date's month, and a date that cannot be parsed leaves the period unchanged.
        /// </summary>
        private void mskTransDate_Validated(object sender, EventArgs e)
        {
            try
            {
                if (mskTransDate.TextEdited == true)
                {
                    mskTransStart.Text = BLCommon.MonthFirstDate(Convert.ToDateTime(mskTransDate.Text)).ToString("dd/MM/yyyy");
                    mskTransStop.Text = BLCommon.MonthLastDate(Convert.ToDateTime(mskTransDate.Text)).ToString("dd/MM/yyyy");
                }
            }
            catch (Exception)
            {  }
        }

        private void cboLedgerName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (blnEditMode == false)
                {
                    // In new mode ledger 602 selects account type 2, and any other ledger selects
                    // 1, matching the group handler.
                    if (BLCommon.UnboxInteger(cboLedgerName.SelectedValue) == 602)
                    {
                        cboAccountType.SelectedValue = (byte)2;
                    }
                    else
                    {
                        cboAccountType.SelectedValue = (byte)1;
                    }
                }
            }
            catch (Exception)
            {  }
        }
    }
}
