/*
 * Maintains member types with a grid list on the left and a detail panel that shares boMain. The
 * list comes from BLMstrMemberType.SearchDetails, and a double-click loads one type through
 * FindDetails into the panel. Save and Delete write boMain through the same class, then reload the
 * list and clear the panel. Amounts and the next member number are edited as text and parsed with
 * BLCommon on save; a new type starts with next number 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member types: the list on the left, the chosen type's code, name, fees, member code prefix and
    /// the next member code on the right (new, save, delete through BLMstrMemberType).
    /// </summary>
    public class frmMemberTypes : Form
    {
        /// <summary>
        /// The type shown in the panel. EditMode tells a loaded type from a new one, which decides
        /// the next-number display and whether Delete runs.
        /// </summary>
        private BOMstrMemberType boMain = new BOMstrMemberType();
        private BLMstrMemberType blMain = new BLMstrMemberType();

        private DataGridView dgvList;
        private TableLayoutPanel tlpDetails;
        private TextBox txtCode;
        private TextBox txtName;
        private TextBox txtApplicationFee;
        private TextBox txtMembership;
        private TextBox txtSubscription;
        private TextBox txtWorkingFund;
        private TextBox txtDeposit;
        private TextBox txtOtherCharges;
        private TextBox txtCodePrefix;
        private TextBox txtCodeNext;
        private TextBox txtRemarks;
        private FlowLayoutPanel flpButtons;

        public frmMemberTypes()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvList = new DataGridView { Location = new Point(12, 12), Size = new Size(260, 360), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            this.tlpDetails = new TableLayoutPanel { Location = new Point(285, 12), Size = new Size(360, 360), ColumnCount = 2 };
            this.txtCode = new TextBox { MaxLength = 20 };
            this.txtName = new TextBox { MaxLength = 250 };
            this.txtApplicationFee = new TextBox();
            this.txtMembership = new TextBox();
            this.txtSubscription = new TextBox();
            this.txtWorkingFund = new TextBox();
            this.txtDeposit = new TextBox();
            this.txtOtherCharges = new TextBox();
            this.txtCodePrefix = new TextBox { MaxLength = 50 };
            this.txtCodeNext = new TextBox();
            this.txtRemarks = new TextBox { MaxLength = 250 };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            AddField("Code", this.txtCode);
            AddField("Name", this.txtName);
            AddField("Application Fee", this.txtApplicationFee);
            AddField("Membership", this.txtMembership);
            AddField("Subscription", this.txtSubscription);
            AddField("Working Fund", this.txtWorkingFund);
            AddField("Deposit", this.txtDeposit);
            AddField("Other Charges", this.txtOtherCharges);
            AddField("Member Code Prefix", this.txtCodePrefix);
            AddField("Next Member No.", this.txtCodeNext);
            AddField("Remarks", this.txtRemarks);
            AddButton("&Close", delegate { this.Close(); });
            AddButton("&Delete", new EventHandler(this.btnDelete_Click));
            AddButton("&Save", new EventHandler(this.btnSave_Click));
            AddButton("&New", delegate { ShowDetails(new BOMstrMemberType()); });

            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.ClientSize = new Size(660, 425);
            this.Controls.AddRange(new Control[] { this.dgvList, this.tlpDetails, this.flpButtons });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMemberTypes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Member Types";
            this.Load += new EventHandler(this.frmMemberTypes_Load);
        }

        /// <summary>
        /// With two columns, each label and its box fill one row.
        /// </summary>
        private void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 200;
            this.tlpDetails.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpDetails.Controls.Add(ctlValue);
        }

        /// <summary>
        /// The panel flows right to left, so Close ends up rightmost and New leftmost.
        /// </summary>
        private void AddButton(string strText, EventHandler evtClick)
        {
            Button btnNew = new Button { Text = strText, Size = new Size(80, 28) };
            btnNew.Click += evtClick;
            this.flpButtons.Controls.Add(btnNew);
        }

        private void frmMemberTypes_Load(object sender, EventArgs e)
        {
            // The list is loaded first, then the panel is cleared for a new type.
            ShowList();
            ShowDetails(new BOMstrMemberType());
        }

        private void ShowList()
        {
            dgvList.DataSource = blMain.SearchDetails();
            // Columns are adjusted only when the list has NumberColumn, and NameColumn is expected
            // whenever it does.
            if (dgvList.Columns.Contains("NumberColumn"))
            {
                // Hidden but kept, because a double-click reads the type number from this cell.
                dgvList.Columns["NumberColumn"].Visible = false;
                dgvList.Columns["NameColumn"].HeaderText = "Member Type";
                dgvList.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void ShowDetails(BOMstrMemberType boShow)
        {
            boMain = boShow;
            txtCode.Text = boMain.Code;
            txtName.Text = boMain.Name;
            txtApplicationFee.Text = BLCommon.UnboxString(boMain.ApplicationFee);
            txtMembership.Text = BLCommon.UnboxString(boMain.MembershipAmount);
            txtSubscription.Text = BLCommon.UnboxString(boMain.SubscriptionAmount);
            txtWorkingFund.Text = BLCommon.UnboxString(boMain.WorkingFund);
            txtDeposit.Text = BLCommon.UnboxString(boMain.DepositAmount);
            txtOtherCharges.Text = BLCommon.UnboxString(boMain.OtherCharges);
            txtCodePrefix.Text = boMain.MemberCodePrefix;
            // A new type shows 1; a loaded type shows its stored next number.
            txtCodeNext.Text = BLCommon.UnboxString(boMain.EditMode ? boMain.MemberCodeNext : 1);
            txtRemarks.Text = boMain.Remarks;
            txtCode.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so a double-click there is ignored.
            if (e.RowIndex < 0) return;
            BOMstrMemberType boFind = blMain.FindDetails(BLCommon.UnboxLongInt(dgvList.Rows[e.RowIndex].Cells["NumberColumn"].Value));
            // A null result leaves the panel unchanged.
            if (boFind != null)
            {
                ShowDetails(boFind);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            boMain.Code = txtCode.Text.Trim();
            boMain.Name = txtName.Text.Trim();
            // Every save sets Status to 1.
            boMain.Status = 1;
            boMain.ApplicationFee = BLCommon.UnboxDouble(txtApplicationFee.Text);
            boMain.MembershipAmount = BLCommon.UnboxDouble(txtMembership.Text);
            boMain.SubscriptionAmount = BLCommon.UnboxDouble(txtSubscription.Text);
            boMain.WorkingFund = BLCommon.UnboxDouble(txtWorkingFund.Text);
            boMain.DepositAmount = BLCommon.UnboxDouble(txtDeposit.Text);
            boMain.OtherCharges = BLCommon.UnboxDouble(txtOtherCharges.Text);
            boMain.MemberCodePrefix = txtCodePrefix.Text.Trim();
            boMain.MemberCodeNext = BLCommon.UnboxInteger(txtCodeNext.Text);
            boMain.Remarks = txtRemarks.Text.Trim();

            // On failure the typed values stay in boMain and in the panel, so they can be
            // corrected and saved again.
            if (blMain.SaveDetails(boMain))
            {
                // Reloads the list so new or renamed types appear.
                ShowList();
                ShowDetails(new BOMstrMemberType());
            }
            else
            {
                MessageBox.Show(BLMstrMemberType.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A type not yet saved cannot be deleted, and a loaded one is deleted without asking.
            if (!boMain.EditMode) return;
            if (blMain.DeleteDetails(boMain))
            {
                ShowList();
                ShowDetails(new BOMstrMemberType());
            }
            else
            {
                MessageBox.Show(BLMstrMemberType.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
