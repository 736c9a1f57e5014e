/*
 * Extends the voucher entry screen with a cost centre picker. The inherited boHead carries the
 * chosen cost centre. SaveDetails writes it to the head before the base save, and FindDetails
 * reads it back after the base load.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Cost-centre receipt or payment: the voucher screen with the cost centre it is booked to.
    /// </summary>
    public class frmCostCentreVoucher : frmVoucherEntry
    {
        /// <summary>
        /// Sits below the inherited controls; the client area is made taller to fit it.
        /// </summary>
        private UserControls.UIL.ComboControl cboCostCentres = new UserControls.UIL.ComboControl();

        public frmCostCentreVoucher(int TypeNumber) : base(TypeNumber)
        {
            Label lblCostCentre = new Label();
            lblCostCentre.AutoSize = true;
            lblCostCentre.Location = new System.Drawing.Point(16, 282);
            lblCostCentre.Text = "Cost Centre";
            cboCostCentres.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCostCentres.Location = new System.Drawing.Point(150, 279);
            cboCostCentres.Size = new System.Drawing.Size(300, 25);
            Controls.Add(lblCostCentre);
            Controls.Add(cboCostCentres);
            ClientSize = new System.Drawing.Size(480, 330);
            Load += (sender, e) => cboCostCentres.DataSource = new BLMstrCostCentres().SearchDetails();
        }

        public override void SaveDetails()
        {
            // Set before calling the base save, so the value is stored with the head.
            boHead.CostCentreNumber = BLCommon.UnboxLongInt(cboCostCentres.SelectedValue);
            base.SaveDetails();
        }

        public override void FindDetails(long lngTransHeadNumber)
        {
            base.FindDetails(lngTransHeadNumber);
            // Runs after the base load, which is what gives boHead the found voucher's cost
            // centre.
            cboCostCentres.SelectedValue = boHead.CostCentreNumber;
        }
    }
}
