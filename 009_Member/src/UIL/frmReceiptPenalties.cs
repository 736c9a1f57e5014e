using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member penalty (fine) receipt: the subscription receipt screen for penalty charges, offering
    /// the member's pending penalties; saving also records the penalty (BLTransMemberCharges).
    /// </summary>
    public class frmReceiptPenalties : frmReceiptSubscription
    {
        public frmReceiptPenalties()
        {
            this.Name = "frmReceiptPenalties";
            this.Text = "Penalty Receipt";
        }

        protected override BOTransMemberCharges NewCharge()
        {
            return new BOTransMemberPenalties();
        }

        protected override MemberChargeLatest LatestCharge(long lngMemberNumber)
        {
            return blMain.MemberPendingPenalties(lngMemberNumber);
        }
    }
}
