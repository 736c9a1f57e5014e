namespace Accounts.UIL
{
    /// <summary>
    /// Hand-over of asset items: the asset transaction screen opened on a hand-over voucher.
    /// </summary>
    public class frmAssetHandOver : frmAssetTransaction
    {
        public frmAssetHandOver()
        {
            boHead = new Accounts.BOL.BOTransAssetHandOver();
        }
    }
}
