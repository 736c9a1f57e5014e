/*
 * Lets the user read and overwrite the next number of a transaction type and series for
 * BOGlobal.YearNumber. The caller sets TransTypeGroup before showing the form, and Load lists the
 * configured types of that group. Each change of type or series rebuilds a BOTransMaster through
 * SelectedSeries and shows NextTransNumber for it. Save writes the entered number through
 * UpdateTransNumber and sets SaveData for the caller.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;

namespace TransTools.UIL
{
    /// <summary>
    /// Shows and sets the next transaction number of a type and series for the current year
    /// (ConfigTransNumber). SaveData tells the caller that a number was changed.
    /// </summary>
    public partial class frmSeriesNextNumber : Form
    {
        /// <summary>
        /// Must be set before Load, which casts it to byte to pick the listed types.
        /// </summary>
        public eTransTypeGroup TransTypeGroup { get; set; }
        /// <summary>
        /// Stays true once any save succeeds, even if a later save fails.
        /// </summary>
        public bool SaveData { get; set; }
        BLTransHead blTrans = new BLTransHead();

        public frmSeriesNextNumber()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmSeriesNextNumber_Load(object sender, EventArgs e)
        {
            try
            {
                cboTransType.DisplayMember = "NameColumn";
                cboTransType.ValueMember = "NumberColumn";
                cboTransType.DataSource = blTrans.ListConfigTransactions((byte)TransTypeGroup);
                ShowNextNumber();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the combo and the series box on every call, so the number shown or saved always
        /// belongs to the current choice.
        /// </summary>
        private BOTransMaster SelectedSeries()
        {
            BOTransMaster boMain = new BOTransMaster(BLCommon.UnboxInteger(cboTransType.SelectedValue));
            boMain.SeriesNumber = (int)nudSeries.Value;
            boMain.YearNumber = BOGlobal.YearNumber;
            return boMain;
        }

        private void ShowNextNumber()
        {
            BOTransMaster boMain = SelectedSeries();
            // Resetting first means that a type number of 0 leaves 0 shown, which btnSave_Click
            // rejects.
            nudNextNumber.Value = 0;
            if (boMain.TransTypeNumber != 0)
            {
                // Clamped to the box's Maximum of 999999999, because setting Value above Maximum
                // throws.
                nudNextNumber.Value = Math.Min(nudNextNumber.Maximum, blTrans.NextTransNumber(boMain));
            }
        }

        private void cboTransType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowNextNumber();
        }

        private void nudSeries_ValueChanged(object sender, EventArgs e)
        {
            ShowNextNumber();
        }

        /// <summary>
        /// UpdateTransNumber stores the number after the one given, so the number before the wanted
        /// next number is handed over.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                BOTransMaster boMain = SelectedSeries();
                // Stops here on a type number of 0 or a next number of 0.
                if (boMain.TransTypeNumber == 0 || nudNextNumber.Value < 1)
                {
                    MessageBox.Show("Please select the transaction type and the next number", "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                blTrans.NextTransNumber(boMain);
                // Entering 101 hands over 100.
                boMain.TransactionNumber = (long)nudNextNumber.Value - 1;
                boMain.TransactionDate = BLCommon.UnboxDateString(DateTime.Today);
                if (blTrans.UpdateTransNumber(boMain))
                {
                    SaveData = true;
                    MessageBox.Show("Next number saved", "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The failure text comes from blTrans.objErr, which the failed update left
                    // there.
                    MessageBox.Show(blTrans.objErr.ErrorMessage, "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Series Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
