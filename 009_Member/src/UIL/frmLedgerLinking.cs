/*
 * Lets the user pick a member, see its current ledger link, pick a ledger, and then save or remove
 * the link through BLMstrMemberLedger. boMain is the only state the handlers share. Picking a
 * member replaces boMain with what FindDetails loads, picking a ledger changes only its ledger
 * fields, and Save and Remove do nothing until a member is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Links a member to an account ledger (MstrMember.LedgerNumber) or removes the link, through
    /// BLMstrMemberLedger; the member and the ledger are picked in their searches.
    /// </summary>
    public class frmLedgerLinking : Form
    {
        /// <summary>
        /// Holds the chosen member and ledger, and is rebuilt whenever another member is picked.
        /// </summary>
        private BOMstrMemberLedger boMain = new BOMstrMemberLedger();
        private BLMstrMemberLedger blMain = new BLMstrMemberLedger();

        private TableLayoutPanel tlpDetails;
        private TextBox txtMember;
        private Button btnMember;
        private TextBox txtLedger;
        private Button btnLedger;
        private FlowLayoutPanel flpButtons;

        public frmLedgerLinking()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlpDetails = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(440, 80), ColumnCount = 3 };
            this.txtMember = new TextBox { ReadOnly = true, Width = 300 };
            this.btnMember = new Button { Text = "...", Width = 30 };
            this.txtLedger = new TextBox { ReadOnly = true, Width = 300 };
            this.btnLedger = new Button { Text = "...", Width = 30 };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            this.tlpDetails.Controls.Add(new Label { Text = "Member", AutoSize = true }, 0, 0);
            this.tlpDetails.Controls.Add(this.txtMember, 1, 0);
            this.tlpDetails.Controls.Add(this.btnMember, 2, 0);
            this.tlpDetails.Controls.Add(new Label { Text = "Ledger", AutoSize = true }, 0, 1);
            this.tlpDetails.Controls.Add(this.txtLedger, 1, 1);
            this.tlpDetails.Controls.Add(this.btnLedger, 2, 1);

            Button btnClose = new Button { Text = "&Close", Size = new Size(80, 28) };
            Button btnRemove = new Button { Text = "&Remove", Size = new Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new Size(80, 28) };
            btnClose.Click += delegate { this.Close(); };
            btnRemove.Click += new EventHandler(this.btnRemove_Click);
            btnSave.Click += new EventHandler(this.btnSave_Click);
            this.flpButtons.Controls.AddRange(new Control[] { btnClose, btnRemove, btnSave });

            this.btnMember.Click += new EventHandler(this.btnMember_Click);
            this.btnLedger.Click += new EventHandler(this.btnLedger_Click);
            this.ClientSize = new Size(470, 145);
            this.Controls.Add(this.tlpDetails);
            this.Controls.Add(this.flpButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLedgerLinking";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Member Ledger Linking";
        }

        private void ShowDetails()
        {
            // A zero number shows an empty box; otherwise the box shows "Name (Code)".
            txtMember.Text = boMain.MemberNumber == 0 ? "" : boMain.MemberName + " (" + boMain.MemberCode + ")";
            txtLedger.Text = boMain.LedgerNumber == 0 ? "" : boMain.LedgerName + " (" + boMain.LedgerCode + ")";
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            long lngMemberNumber = Member.EAL.EAMember.MemberSearch();
            if (lngMemberNumber == 0) return;

            // A fresh object keeps nothing from the previous member, so a ledger picked before the
            // member is dropped: pick the member first.
            boMain = new BOMstrMemberLedger();
            boMain.MemberNumber = lngMemberNumber;
            blMain.FindDetails(boMain);
            ShowDetails();
        }

        private void btnLedger_Click(object sender, EventArgs e)
        {
            MasterTools.BOL.BOMaster boLedger = Accounts.EAL.EAAccounts.SearchDetails();
            if (boLedger == null || boLedger.Number == 0) return;

            boMain.LedgerNumber = boLedger.Number;
            boMain.LedgerName = boLedger.Name;
            // The ledger search result supplies a number and a name only, so the code is blanked
            // and the box reads, for example, "Cash ()".
            boMain.LedgerCode = "";
            ShowDetails();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving with no member chosen does nothing and shows no message.
            if (boMain.MemberNumber == 0) return;
            if (blMain.SaveDetails(boMain))
            {
                MessageBox.Show("Ledger linked to " + boMain.MemberName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(BLMstrMemberLedger.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (boMain.MemberNumber == 0) return;
            // The link is removed by member number. On success only LedgerNumber is cleared, which
            // is enough for ShowDetails to empty the ledger box.
            if (blMain.DeleteDetails(boMain.MemberNumber))
            {
                boMain.LedgerNumber = 0;
                ShowDetails();
            }
            else
            {
                MessageBox.Show(BLMstrMemberLedger.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
