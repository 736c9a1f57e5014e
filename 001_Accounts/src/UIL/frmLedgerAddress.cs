namespace Accounts.UIL
{
    /// <summary>
    /// Creates one ledger with its address in the group given in LedgerGroupNumber, then closes;
    /// LedgerNumber and LedgerName hold the ledger saved (0 and empty when none was).
    /// </summary>
    public class frmLedgerAddress : frmLedgerDetails
    {
        public int LedgerGroupNumber { get; set; }
        public long LedgerNumber { get; set; }
        public string LedgerName { get; set; } = "";

        public frmLedgerAddress()
        {
            Text = "Create Ledger";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Shown += (sender, e) =>
            {
                cboLedgerGroup.SelectedValue = (short)LedgerGroupNumber;    // for Mono, which matches a combo value by type: group numbers are smallint
                cboLedgerGroup.Enabled = false;
            };
        }

        protected override void SavedDetails()
        {
            LedgerNumber = boMain.boLedger.Number;
            LedgerName = boMain.boLedger.Name;
            Close();
        }
    }
}
