namespace MasterTools.UIL
{
    /// <summary>
    /// Master merging under the name its callers use: the merging screen of 001
    /// (Accounts.UIL.frmMergeLedgers), which works on any master set in boMaster, with its logic object in blMaster.
    /// </summary>
    public class frmMasterMerging : Accounts.UIL.frmMergeLedgers
    {
    }
}
