/*
 * Edits a ledger and its details row as one BOMstrLedgerDetails, which wraps a BOMstrLedger in
 * boLedger. Load binds the group, opening-type, price-type, state and series lists and starts a
 * blank entry. FindDetails loads a ledger by number and selects its combos, and SaveMaster writes
 * both parts and saves them in one call to BLMstrLedgerDetails. The details row takes its edit
 * mode from the ledger, so both parts are saved in the same mode. Combo values are cast to the
 * type each list holds before selecting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// A ledger with its details (address, tax numbers, credit terms, price type, daily wages):
    /// the ledger is saved first and its details row under its number, through BLMstrLedgerDetails.
    /// dlgPriceTypes, when set, lists the price types to choose from.
    /// </summary>
    public class frmLedgerDetails : frmMasterEntry
    {
        /// <summary>
        /// Supplies the price-type list. It is called once on Load; when it is unset, the
        /// price-type combo stays unbound and has no choice.
        /// </summary>
        public GeneralTools.BLL.ListPriceTypes dlgPriceTypes;

        /// <summary>
        /// Protected so derived forms can reach the record and the group combo. Holds the details
        /// object, with its ledger in boLedger.
        /// </summary>
        protected BOMstrLedgerDetails boMain = new BOMstrLedgerDetails();
        private BLMstrLedgerDetails blMain = new BLMstrLedgerDetails();

        private UserControls.UIL.TextControl txtLedgerCode;
        private UserControls.UIL.TextControl txtLedgerName;
        protected UserControls.UIL.ComboControl cboLedgerGroup;
        private UserControls.UIL.ComboControl cboOpeningType;
        private UserControls.UIL.TextControl txtOpeningBalance;
        private UserControls.UIL.TextControl txtHouseName;
        private UserControls.UIL.TextControl txtLedgerPlace;
        private UserControls.UIL.TextControl txtLedgerPost;
        private UserControls.UIL.TextControl txtPostalCode;
        private UserControls.UIL.TextControl txtPhoneNumber;
        private UserControls.UIL.TextControl txtEmailAddress;
        private UserControls.UIL.TextControl txtGSTNumber;
        private UserControls.UIL.TextControl txtCreditDays;
        private UserControls.UIL.TextControl txtCreditLimit;
        private UserControls.UIL.TextControl txtDailyWages;
        private UserControls.UIL.ComboControl cboPriceType;
        private UserControls.UIL.ComboControl cboState;
        private UserControls.UIL.ComboControl cboSeries;

        public frmLedgerDetails()
        {
            InitializeComponent();
        }

        private void frmLedgerDetails_Load(object sender, EventArgs e)
        {
            try
            {
                cboLedgerGroup.DataSource = new BLMstrLedger().ListLedgerGroups();
                // Plain strings. The chosen text is stored as OpeningType and FindDetails selects
                // it back by the same text, so index 0 in NewDetails means Debit.
                cboOpeningType.Items.AddRange(new object[] { "Debit", "Credit" });
                if (dlgPriceTypes != null)
                {
                    cboPriceType.DataSource = dlgPriceTypes();
                }
                cboState.DataSource = new GeneralTools.BLL.BLMstrStateCode().SearchDetails();
                cboSeries.DataSource = new GeneralTools.BLL.BLMstrSeries().ListDetails(true);
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void NewDetails()
        {
            boMain = new BOMstrLedgerDetails();
            // SaveMaster writes the code, name and opening into boLedger without a null check, so
            // a blank entry needs its own ledger object.
            boMain.boLedger = new BOMstrLedger();
            ClearTextFields();
            cboOpeningType.SelectedIndex = 0;
            cboPriceType.SelectedIndex = cboState.SelectedIndex = cboSeries.SelectedIndex = -1;     // none chosen, as .NET leaves them: Mono keeps a bound combo on its first row,
            cboPriceType.SelectedIndex = cboState.SelectedIndex = cboSeries.SelectedIndex = -1;     // and from another row the first -1 only moves it there
            txtLedgerName.Focus();
        }

        protected override string SavedMessage
        {
            get { return "Ledger saved"; }
        }

        protected override bool SaveMaster()
        {
            boMain.boLedger.Code = BLCommon.UnboxString(txtLedgerCode.Text, 25).Trim();
            boMain.boLedger.Name = BLCommon.UnboxString(txtLedgerName.Text, 150).Trim();
            boMain.boLedger.Status = 1;
            boMain.boLedger.LedgerGroupNumber = BLCommon.UnboxLongInt(cboLedgerGroup.SelectedValue);
            // Convert.ToString turns a missing selection into an empty string rather than null.
            boMain.boLedger.OpeningType = Convert.ToString(cboOpeningType.SelectedItem);
            boMain.boLedger.OpeningBalance = BLCommon.UnboxDouble(txtOpeningBalance.Text);
            // A blank entry's ledger and a found one each carry their own edit mode. The details
            // row is saved in that same mode, so the two parts never differ.
            boMain.EditMode = boMain.boLedger.EditMode;
            boMain.HouseName = BLCommon.UnboxString(txtHouseName.Text, 150);
            boMain.LedgerPlace = BLCommon.UnboxString(txtLedgerPlace.Text, 150);
            boMain.LedgerPost = BLCommon.UnboxString(txtLedgerPost.Text, 150);
            boMain.PostalCode = BLCommon.UnboxString(txtPostalCode.Text, 25);
            boMain.PhoneNumber = BLCommon.UnboxString(txtPhoneNumber.Text, 50);
            boMain.EmailAddress = BLCommon.UnboxString(txtEmailAddress.Text, 150);
            boMain.GSTNumber = BLCommon.UnboxString(txtGSTNumber.Text, 25);
            boMain.LedgerCreditDays = BLCommon.UnboxShortInt(txtCreditDays.Text);
            boMain.LedgerCreditLimit = BLCommon.UnboxDouble(txtCreditLimit.Text);
            boMain.DailyWagesAmount = BLCommon.UnboxDouble(txtDailyWages.Text);
            // With no choice made, these combos give a null SelectedValue, and that null is what
            // UnboxShortInt receives.
            boMain.PriceTypeNumber = BLCommon.UnboxShortInt(cboPriceType.SelectedValue);
            boMain.StateNumber = BLCommon.UnboxShortInt(cboState.SelectedValue);
            boMain.SeriesNumber = BLCommon.UnboxShortInt(cboSeries.SelectedValue);
            return blMain.SaveDetails(boMain);
        }

        /// <summary>
        /// The search lists account ledgers through BLMstrLedger, not through blMain.
        /// </summary>
        protected override DataTable SearchTable()
        {
            return new BLMstrLedger().ListAccountLedgers();
        }

        public override void FindDetails(long lngKeyNumber)
        {
            BOMstrLedgerDetails boFound = blMain.FindDetails(lngKeyNumber);
            // Both the details and its ledger are needed to fill the form; if either is missing,
            // the current entry stays as it is. Unlike the other masters here, edit mode is not
            // checked.
            if (boFound == null || boFound.boLedger == null)
            {
                return;
            }
            boMain = boFound;
            txtLedgerCode.Text = boMain.boLedger.Code;
            txtLedgerName.Text = boMain.boLedger.Name;
            cboLedgerGroup.SelectedValue = (short)boMain.boLedger.LedgerGroupNumber;    // for Mono, which matches a combo value by type: group numbers are smallint
            cboOpeningType.SelectedItem = boMain.boLedger.OpeningType;
            txtOpeningBalance.Text = boMain.boLedger.OpeningBalance.ToString();
            txtHouseName.Text = boMain.HouseName;
            txtLedgerPlace.Text = boMain.LedgerPlace;
            txtLedgerPost.Text = boMain.LedgerPost;
            txtPostalCode.Text = boMain.PostalCode;
            txtPhoneNumber.Text = boMain.PhoneNumber;
            txtEmailAddress.Text = boMain.EmailAddress;
            txtGSTNumber.Text = boMain.GSTNumber;
            txtCreditDays.Text = boMain.LedgerCreditDays.ToString();
            txtCreditLimit.Text = boMain.LedgerCreditLimit.ToString();
            txtDailyWages.Text = boMain.DailyWagesAmount.ToString();
            cboPriceType.SelectedIndex = cboState.SelectedIndex = cboSeries.SelectedIndex = -1;     // Mono leaves a combo where it was for a value not in its list (0: none chosen),
            cboPriceType.SelectedIndex = cboState.SelectedIndex = cboSeries.SelectedIndex = -1;     // where .NET chooses none: cleared first, twice as in NewDetails
            cboPriceType.SelectedValue = (int)boMain.PriceTypeNumber;     // for Mono, which matches a combo value by type: the price type list holds ints
            cboState.SelectedValue = (byte)boMain.StateNumber;     // state numbers are tinyint
            // Series numbers are assigned as stored, with no cast.
            cboSeries.SelectedValue = boMain.SeriesNumber;
        }

        /// <summary>
        /// SetFieldLayout sets the layout, then the fields go through AddField in this order. Load
        /// is wired last, so the lists are bound and a blank entry started when the form opens.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AddTitle("LEDGER DETAILS", 770);
            SetFieldLayout(140, 230, 2);

            txtLedgerCode = AddField("Ledger Code", new UserControls.UIL.TextControl());
            txtLedgerName = AddField("Ledger Name", new UserControls.UIL.TextControl());
            cboLedgerGroup = AddField("Ledger Group", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            cboPriceType = AddField("Price Type", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "PriceTypeName", ValueMember = "PriceTypeNumber" });
            cboState = AddField("State", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            cboSeries = AddField("Series", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList });
            cboOpeningType = AddField("Opening", new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "", ValueMember = "" });
            txtOpeningBalance = AddField("Opening Balance", new UserControls.UIL.TextControl());
            txtHouseName = AddField("House Name", new UserControls.UIL.TextControl());
            txtLedgerPlace = AddField("Place", new UserControls.UIL.TextControl());
            txtLedgerPost = AddField("Post", new UserControls.UIL.TextControl());
            txtPostalCode = AddField("PIN Code", new UserControls.UIL.TextControl());
            txtPhoneNumber = AddField("Phone", new UserControls.UIL.TextControl());
            txtEmailAddress = AddField("E-mail", new UserControls.UIL.TextControl());
            txtGSTNumber = AddField("GSTIN", new UserControls.UIL.TextControl());
            txtCreditDays = AddField("Credit Days", new UserControls.UIL.TextControl());
            txtCreditLimit = AddField("Credit Limit", new UserControls.UIL.TextControl());
            txtDailyWages = AddField("Daily Wages", new UserControls.UIL.TextControl());

            AddButtons();

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(770, 424);
            Font = new System.Drawing.Font("Calibri", 11F);
            Name = "frmLedgerDetails";
            Text = "Ledger Details";
            Load += frmLedgerDetails_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
