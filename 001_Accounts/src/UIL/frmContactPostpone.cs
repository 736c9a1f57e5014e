/*
 * Provides the screen for entering, finding, browsing and deleting contact postponements for a
 * customer ledger. boMain holds the record on screen and blMain does numbering, saving, lookup,
 * privilege checks and deletion, reporting failures through its objErr. Load sets up the ledger
 * lookup and calls Clear, which shows the next key number and today's dates. SaveDetails copies
 * the controls into boMain and, on success, resets through NewDetails. SearchDetails and
 * BrowseDetails load a record through FindDetails, and DeleteDetails acts only on a loaded record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TransTools.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using Accounts.BLL;
using Accounts.BOL;

namespace Accounts.UIL
{
    public partial class frmContactPostpone : Form
    {
        /// <summary>
        /// Clear reuses this object, while FindDetails replaces it with the one returned by blMain,
        /// so later saves, deletes and browses act on that loaded instance.
        /// </summary>
        BOTransContactPostpone boMain = new BOTransContactPostpone();
        BLTransContactPostpone blMain = new BLTransContactPostpone();
        BOError objErr = new BOError();
        /// <summary>
        /// Set false by Clear and taken from the loaded record by FindDetails; SaveDetails copies
        /// it into boMain.EditMode, so a save after Clear always sends false.
        /// </summary>
        bool blnEditMode;
        public frmContactPostpone()
        {
            InitializeComponent();
        }
        private void frmContactPostpone_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives the customer lookup a ledger master group before the first Clear prepares
                // the form for a new entry.
                codeSearchDebtor.MasterGroup = new BOMstrLedger();
                Clear();
            }
            catch (Exception) { }
        }
        private void frmContactPostpone_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in Load because a control can only take focus once the
            // form is visible.
            try { codeSearchDebtor.Focus(); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "FRM Shown", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void Clear()
        {
            try
            {
                blnEditMode = false;
                boMain.EditMode = false;
                // The number on screen is whatever NextKeyNumber returns at each reset, so it is
                // fetched again after every save, delete or New.
                boMain.TransHeadNumber = blMain.NextKeyNumber(boMain);
                txtTransNumber.Text = boMain.TransHeadNumber.ToString();
                // The entry date is filled as today in dd/MM/yyyy, and the postponement date also
                // starts at today.
                mskTransDate.Text = DateTime.Today.ToString("dd/MM/yyyy");
                dtpPostpond.Value = DateTime.Today;
                codeSearchDebtor.Clear();
                txtTransAmount.Text = "";
                txtTransRemarks.Text = "";
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void NewDetails()
        {
            try
            {
                Clear();
                codeSearchDebtor.Focus();
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void SaveDetails()
        {
            try
            {
                // Every field is read back from the controls on each save, so edits made after a
                // find are what get sent.
                boMain.EditMode = blnEditMode;
                boMain.EnteredDateTime = DateTime.Now.ToString();
                boMain.TransactionNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtTransNumber.Text);
                boMain.TransactionDate = BasicTools.BLL.BLCommon.UnboxDateString(mskTransDate.Text);
                boMain.CustomerName = codeSearchDebtor.NameColumn;
                boMain.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(txtTransAmount.Text);
                // The remarks pass through UnboxString with a length argument of 250.
                boMain.TransactionRemarks = BasicTools.BLL.BLCommon.UnboxString(txtTransRemarks.Text, 250);
                boMain.LedgerNumber = codeSearchDebtor.NumberColumn;
                boMain.PostponeDate = BasicTools.BLL.BLCommon.UnboxDateString(dtpPostpond.Value);
                // On success the form resets for a new entry; on failure the message comes from
                // blMain.objErr and the entered values stay on screen.
                if (blMain.SaveDetails(boMain))
                {
                    NewDetails();
                }
                else
                {
                    objErr = blMain.objErr;
                    MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Picks a saved postponement on the transaction search screen and loads it.
        /// </summary>
        public void SearchDetails()
        {
            // The search form lists entries through a delegate to blMain.SearchDetails and reports
            // the chosen head number in lngHeadNumber, where 0 means nothing was chosen.
            TransTools.UIL.frmSearchTransaction frmSearch = new TransTools.UIL.frmSearchTransaction(boMain);
            frmSearch.dlgListTrans = new TransTools.BLL.ShowTransListing(blMain.SearchDetails);
            frmSearch.ShowDialog();
            if (frmSearch.lngHeadNumber != 0)
            {
                FindDetails(frmSearch.lngHeadNumber);
            }
            frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
        }

        public void FindDetails(long lngHeadNumber)
        {
            try
            {
                List<BOTransContactPostpone> listMain = new List<BOTransContactPostpone>();
                // boMain is replaced by the found record, so its EditMode and key drive later
                // saves and deletes.
                boMain = blMain.FindDetails(lngHeadNumber);
                objErr = blMain.objErr;
                // An ErrorNumber of 0 means the lookup succeeded; anything else leaves the
                // controls as they were and shows the message.
                if (objErr.ErrorNumber == 0)
                {
                    blnEditMode = boMain.EditMode;

                    txtTransNumber.Text = boMain.TransHeadNumber.ToString();
                    // DateTime.Parse reads the stored date with the current culture before it is
                    // shown as dd/MM/yyyy.
                    mskTransDate.Text = DateTime.Parse(boMain.TransactionDate).ToString("dd/MM/yyyy");
                    codeSearchDebtor.NameColumn = boMain.CustomerName;
                    // Shown with two decimals, e.g. 1250.5 becomes "1250.50".
                    txtTransAmount.Text = boMain.TransactionAmount.ToString("0.00");
                    txtTransRemarks.Text = boMain.TransactionRemarks;
                    codeSearchDebtor.NumberColumn = boMain.LedgerNumber;
                    codeSearchDebtor.CodeColumn = boMain.LedgerCode;
                    // NameColumn was set from CustomerName above; this later assignment means the
                    // ledger name is what remains.
                    codeSearchDebtor.NameColumn = boMain.LedgerName;
                    dtpPostpond.Value = DateTime.Parse(boMain.PostponeDate);
                }
                else
                {
                    MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void DeleteDetails()
        {
            try
            {
                // The counter restarts at 0 for each delete attempt.
                boMain.DelConfirmation = 0;
                // This checks boMain.EditMode, which Clear sets false, so only a record loaded by
                // FindDetails can be deleted.
                if (!boMain.EditMode)
                {
                    MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                }
                // The Yes/No prompt, with text from DeleteConfirmation and No as the default,
                // repeats until boMain.DelConfirmation reaches 2; any No answer abandons the
                // delete.
                while (boMain.DelConfirmation < 2)
                {
                    if (MessageBox.Show(blMain.DeleteConfirmation(boMain).ToString(), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    { return; }
                }
                if (boMain.DelConfirmation == 2)
                {
                    if (blMain.DeleteDetails(boMain)) { NewDetails(); }
                }
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void PrintDetails(bool blnPView)
        {
        }
        public void BrowseDetails(bool blnNext)
        {
            long lngHeadNumber = 0; bool blnEditable;
            try
            {
                // Browsing needs the View privilege; when it is refused, the reason comes from
                // blMain.objErr.
                blnEditable = blMain.PrivilegeValidation(boMain.PrivilegeValue, ePrivileges.View);
                if (blnEditable)
                {
                    lngHeadNumber = blMain.BrowseNextNumber(boMain, blnNext);
                    // Clear runs first, so if FindDetails then fails the form is left blank with a
                    // new number rather than half filled.
                    if (lngHeadNumber > 0) { Clear(); FindDetails(lngHeadNumber); }
                    else
                    {
                        lngHeadNumber = 0;
                        // Shown for any result that is not positive, whichever direction was asked
                        // for.
                        MessageBox.Show("This is the first document", "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else { MessageBox.Show(blMain.objErr.ErrorMessage, blMain.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "Browse", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            try { NewDetails(); }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "NewDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try { SaveDetails(); }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "SaveDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            try { SearchDetails(); }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try { DeleteDetails(); }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "DeleteDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void txtTransRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the remarks box offers to save, with No as the default answer, so
            // an accidental Enter does not save.
            try { if (e.KeyChar == '\r' && MessageBox.Show("Do you want to save this entry", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) { SaveDetails(); } }
            catch (Exception Excep) { MessageBox.Show(Excep.Message, "TXT KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
