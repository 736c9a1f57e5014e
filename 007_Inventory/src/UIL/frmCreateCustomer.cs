/*
 * Collects a new ledger's code, name, house name, place, phone and GSTIN, packs them into one
 * ledger-details object and hands it to BLMstrLedgerDetails to save. The caller sets
 * LedgerGroupNumber and LetterCasing before showing the form. Load resets LedgerNumber and applies
 * the casing, and a successful save writes the new number back into LedgerNumber as the form
 * closes. A failed save or an exception keeps the form open with a message.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Creates one customer (or salesman, agent ...) ledger with its address in the ledger group
    /// given in LedgerGroupNumber, its name typed in LetterCasing, then closes; LedgerNumber holds
    /// the ledger saved (0 when none was).
    /// </summary>
    public partial class frmCreateCustomer : Form
    {
        public long LedgerGroupNumber { get; set; }
        public eLetterCase LetterCasing { get; set; }
        public long LedgerNumber { get; set; }

        public frmCreateCustomer()
        {
            InitializeComponent();
        }

        private void frmCreateCustomer_Load(object sender, EventArgs e)
        {
            // Closing with the Close button or Escape leaves this at 0, so a caller can tell that
            // nothing was saved.
            LedgerNumber = 0;
            // Only the name and address boxes follow LetterCasing; code, phone and GSTIN keep the
            // text as typed.
            txtLedgerName.LetterCasing = LetterCasing;
            txtHouseName.LetterCasing = LetterCasing;
            txtLedgerPlace.LetterCasing = LetterCasing;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOMstrLedgerDetails boMain = new BOMstrLedgerDetails();
            try
            {
                boMain.boLedger = new BOMstrLedger();
                // Each length passed matches the box's MaxLength (25, 150, 150, 150, 50, 25), and
                // the text is trimmed after that, so it can end up shorter.
                boMain.boLedger.Code = BLCommon.UnboxString(txtLedgerCode.Text, 25).Trim();
                boMain.boLedger.Name = BLCommon.UnboxString(txtLedgerName.Text, 150).Trim();
                // Every ledger made here starts active, with a zero Debit opening balance.
                boMain.boLedger.Status = 1;
                boMain.boLedger.LedgerGroupNumber = LedgerGroupNumber;
                boMain.boLedger.OpeningType = "Debit";
                boMain.boLedger.OpeningBalance = 0;
                boMain.HouseName = BLCommon.UnboxString(txtHouseName.Text, 150).Trim();
                boMain.LedgerPlace = BLCommon.UnboxString(txtLedgerPlace.Text, 150).Trim();
                boMain.PhoneNumber = BLCommon.UnboxString(txtPhoneNumber.Text, 50).Trim();
                boMain.GSTNumber = BLCommon.UnboxString(txtGSTNumber.Text, 25).Trim();
                if (new BLMstrLedgerDetails().SaveDetails(boMain))
                {
                    // The number is read back from the ledger object only after SaveDetails
                    // returns true.
                    LedgerNumber = boMain.boLedger.Number;
                    Close();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
