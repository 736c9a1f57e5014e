/*
 * Lets the user pick a date, load the employee ledgers for it into a grid with forenoon and
 * afternoon attendance flags, edit them and then save or delete by that date. ShowDetails turns
 * the date into a number, fetches rows through blMain and binds them to the grid. It also sets
 * blnEditMode when the first row carries a saved transaction number, and DeleteDetails refuses to
 * run unless that flag is set. SaveDetails hands the bound DataTable back to blMain with the same
 * date number, then resets the form through NewDetails and Clear. The two header buttons write 1
 * or 0 into the FN and AN cells, chosen by the column of the current grid cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Accounts.BLL;
using Accounts.BOL;
using BasicTools.BLL;
using BasicTools.BOL;

namespace Accounts.UIL
{
    public partial class frmMarkAttendance : WinFormBrowse
    {
        /// <summary>
        /// Grid indexes of the FN and AN checkbox columns, following the designer order (SlNo 0,
        /// name 1, code 2, FN 3, AN 4). They must be changed if the columns are reordered.
        /// </summary>
        int intFNColumn = 3;
        int intANColumn = 4;

        string strPrivilegeValue = "";

        /// <summary>
        /// True only after ShowDetails finds a saved transaction for the loaded date. DeleteDetails
        /// checks it before doing anything.
        /// </summary>
        bool blnEditMode = false;

        BOTransMarkAttendance boMain = new BOTransMarkAttendance();
        BLTransMarkAttendance blMain = new BLTransMarkAttendance();
        BOError objErr = new BOError();

        public frmMarkAttendance()
        {
            InitializeComponent();
        }


        private void frmMarkAttendance_Load(object sender, EventArgs e)
        {
            try
            {
                // Without this the grid would add a column for every column of the bound
                // DataTable. With it, only the designer columns appear, matched by
                // DataPropertyName.
                dgcAttendance.AutoGenerateColumns = false;
                Clear(); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Clear()
        {
            try
            {
                blnEditMode = false;
                mskTransDate.Enabled = true;
                mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                // With no transaction loaded, the number shown is derived from the date itself.
                txtTransNumber.Text = BLCommon.DateToNumber(mskTransDate.Text).ToString();
                // DataSource is cleared first because WinForms does not allow Rows.Clear on a
                // data-bound grid.
                dgcAttendance.DataSource = null;
                dgcAttendance.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            try
            {
                Clear();
                mskTransDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SaveDetails()
        {
            long lngTransDate = 0;
            bool blnSaved = false;
            DataTable dtbGrid = new DataTable();

            try
            {
                // Commits a checkbox or remark still being edited, so the change reaches the
                // DataTable before it is saved.
                dgcAttendance.EndEdit();
                if (BLCommon.CheckIsDate(mskTransDate.Text))
                {
                    lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                    // The DataTable here is the one ShowDetails bound to the grid, so edits made
                    // in the grid are saved in place.
                    dtbGrid = (DataTable) dgcAttendance.DataSource;
                    blnSaved = blMain.SaveDetails(dtbGrid, lngTransDate);
                    if (blnSaved == false)
                    {
                        // On failure the reason comes from blMain's error object, and the grid is
                        // kept so the user can retry.
                        MessageBox.Show(blMain.objErr.ErrorMessage, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        NewDetails();
                    }
                }
                else
                {
                    MessageBox.Show("Invalid date", "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void SearchDetails()
        {
        }

        public override void FindDetails(long KeyNumber)
        {

        }

        public override void PrintDetails(bool Preview)
        {

        }


        public override void DeleteDetails()
        {
            long lngTransDate = 0;
            try
            {
                if (blnEditMode == false)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Two separate confirmations are needed, and both default to No.
                if (MessageBox.Show("Are you sure to delete this attendence details?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Deleting a transaction will permanently removed if from database.\nYou can not UNDO this action, sure to delete this transaction?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The delete is keyed only by the date number, the same key used to load
                        // and save.
                        lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                        if (blMain.DeleteDetails(lngTransDate) == true)
                        {
                            NewDetails();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DeleteDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void ShowDetails()
        {
            long lngTransDate = 0;
            long lngTransNumber = 0;
            DataTable dtbMain = new DataTable();

            try
            {
                if (BLCommon.CheckIsDate(mskTransDate.Text))
                {
                    lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                    dtbMain = blMain.ListEmployeeLedgers(lngTransDate);
                    dgcAttendance.DataSource = dtbMain;
                    // Locks the date so the rows and the later save or delete stay tied to one
                    // date. Clear unlocks it.
                    mskTransDate.Enabled = false;
                    if (dtbMain.Rows.Count > 0)
                    {
                        // The first row's TransHeadNumber decides whether a transaction already
                        // exists for the date. Zero means none is saved, so edit mode stays off
                        // and the number falls back to the date-derived one. An empty table leaves
                        // blnEditMode and the number unchanged.
                        lngTransNumber = BLCommon.UnboxLongInt(dtbMain.Rows[0]["TransHeadNumber"]);
                        txtTransNumber.Text = lngTransNumber.ToString();
                        blnEditMode = true;
                        if (lngTransNumber == 0)
                        {
                            blnEditMode = false;
                            txtTransNumber.Text = BLCommon.DateToNumber(mskTransDate.Text).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void BrowseDetails(bool blnNext)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            byte bytCheckState = 1;
            int intColumn = 0;
            try
            {
                // The button text holds the toggle state. A leading "D" means it reads "Deselect
                // All", so 0 is written and the text goes back. For example, clicking "Select All"
                // writes 1 and the text becomes "Deselect All".
                if (btnSelect.Text.Substring(0, 1).ToUpper() == "D")
                {
                    bytCheckState = 0;
                    btnSelect.Text = "Select All";
                }
                else
                {
                    bytCheckState = 1;
                    btnSelect.Text = "Deselect All";
                }
                // The text is toggled even when no cell is current, in which case nothing is
                // written. A current cell in FN or AN limits the change to that column. Any other
                // column sets both.
                if (dgcAttendance.CurrentCell != null)
                {
                    intColumn = dgcAttendance.CurrentCell.ColumnIndex;
                    Cursor.Current = Cursors.WaitCursor;
                    for (int intRow = 0; intRow < dgcAttendance.Rows.Count; intRow++)
                    {
                        if (intColumn == intFNColumn)
                        {
                            dgcAttendance[intFNColumn, intRow].Value = bytCheckState;
                        }
                        else if (intColumn == intANColumn)
                        {
                            dgcAttendance[intANColumn, intRow].Value = bytCheckState;
                        }
                        else
                        {
                            dgcAttendance[intFNColumn, intRow].Value = bytCheckState;
                            dgcAttendance[intANColumn, intRow].Value = bytCheckState;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    dgcAttendance.Focus();
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnInverse_Click(object sender, EventArgs e)
        {
            byte bytCheckState = 1;
            int intColumn = 0;
            try
            {
                if (dgcAttendance.CurrentCell != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    intColumn = dgcAttendance.CurrentCell.ColumnIndex;
                    // Inverting works only when the current cell is in FN or AN. Other columns
                    // leave the grid untouched.
                    if ((intColumn == intFNColumn) || (intColumn == intANColumn))
                    {
                        for (int intRow = 0; intRow < dgcAttendance.Rows.Count; intRow++)
                        {
                            // The cell value is read as a byte. Zero becomes 1 and any nonzero
                            // value becomes 0, so a cell holding 1 flips to 0.
                            bytCheckState = BLCommon.UnboxByte(dgcAttendance[intColumn, intRow].Value);
                            if (bytCheckState == 0)
                            {
                                bytCheckState = 1;
                            }
                            else
                            {
                                bytCheckState = 0;
                            }
                            dgcAttendance[intColumn, intRow].Value = bytCheckState;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    dgcAttendance.Focus();
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }



    }
}
