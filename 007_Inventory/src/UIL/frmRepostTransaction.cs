/*
 * Drives a form that reposts the accounts of stored inventory transactions. The constructor fills
 * the transaction-type and series combos, and the user may narrow the search by number range or
 * date range by ticking boxes that unlock the matching fields. The repost button checks the
 * choices, asks twice for confirmation, builds a search object from the filters, and saves
 * accounts again for each matching transaction head. Every handler catches its own exceptions:
 * most show them in a message box, and the check-box and close handlers drop them silently.
 */
using Inventory.BLL;
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;

namespace Inventory.UIL
{
    public partial class frmRepostTransaction : Form 
    {
        public frmRepostTransaction()
        {
            InitializeComponent();
            FormInitialize();
        }

        #region Constructors
        /// <summary>
        /// Called from the constructor after the designer has created the controls; any error from
        /// loading the combos is shown rather than stopping construction.
        /// </summary>
        public void FormInitialize()
        {
            try
            {
                Clear();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "From Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Clear - Make controls to Default
        public void Clear()
        {
            try
            {
                // The designer binds these combos to NameColumn for display and NumberColumn for
                // value, so the data tables loaded here must supply both columns.
                cboTransType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eTransInventory));
                cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "From Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Events
        //Repost
        private void btnAccRepost_Click(object sender, EventArgs e)
        {
            int lngTransType = 0, lngSeriesNo = 0;
            TransTools.BOL.BOTransSearch loTransSearch;
            TransTools.BOL.BOTransHead loTransHead;
            DataTable ldtbTran = new DataTable();
            BLTransInventoryHead loTransactionHead = new BLTransInventoryHead();
            
            try
            {
                // A result of 0 from either combo counts as no selection and stops the repost
                // before any confirmation is asked.
                lngTransType = BasicTools.BLL.BLCommon.UnboxInteger(cboTransType.SelectedValue);
                lngSeriesNo = BasicTools.BLL.BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
                if (lngTransType == 0)
                {
                    MessageBox.Show("Please select the transaction", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;
                }
                if (lngSeriesNo == 0)
                {
                    MessageBox.Show("Please select the series", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboSeriesName.Focus();
                    return;
                }
                // Answering No to this first question skips the whole block, while answering No to
                // the second one returns; either way nothing is saved.
                if (MessageBox.Show("Are you sure to repost selected transaction", "Repost", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Reposting will replace the account posting.\nCan not UNTO this action, are you sure to continue?", "Repost", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    // The finally block puts the default cursor back on every exit path, including
                    // the early returns that follow.
                    Cursor.Current = Cursors.WaitCursor;
                    loTransSearch = new TransTools.BOL.BOTransSearch(lngTransType);
                    // One head object is built for the chosen type and reused for every row; only
                    // its head number changes inside the loop.
                    loTransHead = loTransactionHead.AssignTransTypeObject(lngTransType);
                    loTransSearch.NumberCondition = chkNumFilter.Checked;
                    if (chkNumFilter.Checked)
                    {
                        loTransSearch.StartNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtStartNumber.Text);
                        loTransSearch.StopNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtStopNumber.Text);
                        // The number range is checked only after both confirmations, so a zero
                        // here ends the repost with nothing saved.
                        if (loTransSearch.StartNumber == 0 || loTransSearch.StopNumber == 0)
                        {
                            MessageBox.Show("Start or end number is zero", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    if (chkDateFilter.Checked)
                    {
                        // DateCondition is assigned only on this branch; it is never set to false
                        // here.
                        loTransSearch.DateCondition = chkDateFilter.Checked;
                        if (!BasicTools.BLL.BLCommon.CheckIsDate(mskDateStart.Text) || !BasicTools.BLL.BLCommon.CheckIsDate(mskDateStop.Text))
                        {
                            MessageBox.Show("Start or end date is invalid", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Both texts passed CheckIsDate above, and Convert.ToDateTime reads them
                        // under the current culture's date format.
                        loTransSearch.StartDate = Convert.ToDateTime(mskDateStart.Text);
                        loTransSearch.StopDate = Convert.ToDateTime(mskDateStop.Text);
                    }
                    loTransSearch.SeriesNumber = lngSeriesNo;
                    // Each returned row must carry a TransHeadNumber column, which the loop reads.
                    ldtbTran = loTransactionHead.SearchTransaction(loTransSearch);
                    if (ldtbTran.Rows.Count > 0)
                    {
                        loTransHead.EditMode = true;
                        loTransHead.SeriesNumber = lngSeriesNo;
                        // With three rows found, three saves run and one success message follows;
                        // an exception on any row jumps to the error box and the remaining rows
                        // are not processed.
                        for (int i = 0; i < ldtbTran.Rows.Count; i++)
                        {
                            loTransHead.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(ldtbTran.Rows[i]["TransHeadNumber"]);
                            // Type 119 goes through SaveAccountsOrderDelivery with the head number
                            // and true; every other type passes the whole reused head object to
                            // SaveAccounts.
                            if (lngTransType == 119)
                            {
                                loTransactionHead.SaveAccountsOrderDelivery(loTransHead.TransHeadNumber, true);
                            }
                            else
                            {
                                loTransactionHead.SaveAccounts(loTransHead);
                            }

                        }
                        MessageBox.Show("Reposting completed successfully", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("No transaction found", "Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Repost", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        //Date check button
        private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer starts both date fields as read-only, so they can be edited only
                // while this box is ticked.
                mskDateStart.ReadOnly = !chkDateFilter.Checked;
                mskDateStop.ReadOnly = !chkDateFilter.Checked;
            }
            catch (Exception eX)
            {
            }
        }
        //Number check button
        private void chkNumFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the date filter: the number fields start read-only and open up
                // only while the box is ticked.
                txtStartNumber.ReadOnly = !chkNumFilter.Checked;
                txtStopNumber.ReadOnly = !chkNumFilter.Checked;
            }
            catch (Exception eX)
            {
            }
        }
        /// <summary>
        /// Closes the form; any exception from Close is swallowed without a message.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception eX)
            {

            }
        }
        #endregion
    }
}
