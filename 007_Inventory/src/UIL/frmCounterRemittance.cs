using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;
using BOReportDate = GeneralTools.BOL.BOReportDate;

namespace Inventory.UIL
{
    /// <summary>
    /// Hands the counter cash of the logged user over to a receiving user: the amount is saved
    /// once the logged user's password and the receiver's authentication key pass. The amount the
    /// user has remitted today is shown.
    /// </summary>
    public partial class frmCounterRemittance : Form
    {
        private BOTransCounterRemittance boMain = new BOTransCounterRemittance();
        private BLTransCounterRemittance blMain = new BLTransCounterRemittance();

        public frmCounterRemittance()
        {
            InitializeComponent();
        }

        private void frmCounterRemittance_Load(object sender, EventArgs e)
        {
            try
            {
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearDetails()
        {
            BOReportDate boRptDate = new BOReportDate();

            boMain = new BOTransCounterRemittance();
            boMain.TransactionNumber = blMain.NextKeyNumber(boMain);
            txtTransNumber.Text = boMain.TransactionNumber.ToString();
            txtTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
            boRptDate.ReportStartDate = BOGlobal.DateToday;
            boRptDate.ReportStopDate = BOGlobal.DateToday;
            boRptDate.ReportKeyNumber = BOGlobal.UserNumber;
            txtRemitted.Text = BLCommon.AmountFormat(blMain.ShowCashRemittance(boRptDate));
            txtAmount.Text = "";
            txtRemarks.Text = "";
            txtUserPassword.Text = "";
            txtAuthString.Text = "";
            txtAmount.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                boMain.TransactionDate = BLCommon.UnboxDateString(txtTransDate.Text);
                boMain.TransactionAmount = BLCommon.UnboxDouble(txtAmount.Text);
                boMain.TransactionRemarks = BLCommon.UnboxString(txtRemarks.Text.Trim(), 250);
                boMain.CustomerName = BOGlobal.UserName;
                boMain.CounterName = BOGlobal.MachineName;
                boMain.UserNumberCreated = BOGlobal.UserNumber;
                boMain.UserPassword = txtUserPassword.Text;
                boMain.UserAuthString = txtAuthString.Text;
                if (blMain.SaveDetails(boMain))
                {
                    MessageBox.Show("Remittance No. " + boMain.TransactionNumber + " saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ClearDetails();
                }
                else
                {
                    // A refused receiver's key leaves its message with the users' check.
                    MessageBox.Show(string.IsNullOrEmpty(blMain.objErr.ErrorMessage) ? GeneralTools.BLL.BLMstrUsers.objErr.ErrorMessage : blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
