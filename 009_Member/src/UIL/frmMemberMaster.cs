/*
 * Edits one member at a time, held in boMain. ShowDetails fills the fields, AssignDetails copies
 * them back, and saving, finding and deleting go through BLMstrMember. A new member gets its code
 * from NextMemberTypeWiseCode for the selected type, both when the form is cleared and when a type
 * is committed; a found member keeps its code. The virtual methods and protected layout members
 * let a derived form add fields and buttons and save more with the same flow. After a save or
 * delete the form is cleared for a new member.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Member.BLL;
using Member.BOL;

namespace Member.UIL
{
    /// <summary>
    /// Member entry: the member type gives a new member its next code (BLMstrMember
    /// .NextMemberTypeWiseCode), then name, house, place, post and phone; new, save, find and
    /// delete through BLMstrMember. frmMemberDetails adds the nominee and the family.
    /// </summary>
    public class frmMemberMaster : Form
    {
        /// <summary>
        /// EditMode on this object tells a found member from a new one, which decides code
        /// assignment and deletion.
        /// </summary>
        protected BOMstrMember boMain = new BOMstrMember();
        protected BLMstrMember blMain = new BLMstrMember();

        protected TableLayoutPanel tlpDetails;
        private ComboBox cboMemberType;
        private TextBox txtCode;
        private TextBox txtName;
        private TextBox txtHouse;
        private TextBox txtPlace;
        private TextBox txtPost;
        private TextBox txtPostalCode;
        private TextBox txtPhone;
        private TextBox txtRemarks;
        protected FlowLayoutPanel flpButtons;

        public frmMemberMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlpDetails = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(440, 300), ColumnCount = 2, AutoSize = true };
            this.cboMemberType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtCode = new TextBox { MaxLength = 20 };
            this.txtName = new TextBox { MaxLength = 250 };
            this.txtHouse = new TextBox { MaxLength = 250 };
            this.txtPlace = new TextBox { MaxLength = 250 };
            this.txtPost = new TextBox { MaxLength = 250 };
            this.txtPostalCode = new TextBox { MaxLength = 10 };
            this.txtPhone = new TextBox { MaxLength = 50 };
            this.txtRemarks = new TextBox { MaxLength = 250 };
            this.flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };

            AddField("Member Type", this.cboMemberType);
            AddField("Code", this.txtCode);
            AddField("Name", this.txtName);
            AddField("House Name", this.txtHouse);
            AddField("Place", this.txtPlace);
            AddField("Post", this.txtPost);
            AddField("PIN Code", this.txtPostalCode);
            AddField("Phone", this.txtPhone);
            AddField("Remarks", this.txtRemarks);
            AddButton("&Close", delegate { this.Close(); });
            AddButton("&Delete", delegate { DeleteDetails(); });
            AddButton("&Find", delegate { SearchDetails(); });
            AddButton("&Save", delegate { SaveDetails(); });
            AddButton("&New", delegate { NewDetails(); });

            this.cboMemberType.SelectionChangeCommitted += new EventHandler(this.cboMemberType_SelectionChangeCommitted);
            this.ClientSize = new Size(470, 360);
            this.Controls.Add(this.tlpDetails);
            this.Controls.Add(this.flpButtons);
            this.Name = "frmMemberMaster";
            this.Text = "Member";
            this.Load += new EventHandler(this.frmMemberMaster_Load);
        }

        /// <summary>
        /// Each call adds a label and then its box, and with two columns they fill one row; calls
        /// from a derived form add rows below.
        /// </summary>
        protected void AddField(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 280;
            ctlValue.Anchor = AnchorStyles.Left;
            this.tlpDetails.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpDetails.Controls.Add(ctlValue);
        }

        /// <summary>
        /// The panel flows right to left, so each button lands left of the previous one: Close is
        /// rightmost and New leftmost.
        /// </summary>
        protected void AddButton(string strText, EventHandler evtClick)
        {
            Button btnNew = new Button { Text = strText, Size = new Size(80, 28) };
            btnNew.Click += evtClick;
            this.flpButtons.Controls.Add(btnNew);
        }

        private void frmMemberMaster_Load(object sender, EventArgs e)
        {
            // The types are bound before NewDetails runs, so a selected value exists when the
            // first code is assigned.
            cboMemberType.DataSource = new BLMstrMemberType().SearchDetails();
            cboMemberType.DisplayMember = "NameColumn";
            cboMemberType.ValueMember = "NumberColumn";
            NewDetails();
        }

        public void NewDetails()
        {
            ShowDetails(new BOMstrMember());
            AssignNextCode();
        }

        /// <summary>
        /// A new member takes the next code of its type; a found member keeps its own.
        /// </summary>
        private void AssignNextCode()
        {
            // Returns when a found member is shown or no type is loaded, leaving the code box
            // unchanged.
            if (boMain.EditMode || cboMemberType.SelectedValue == null) return;
            // The type number is stored before the call, so NextMemberTypeWiseCode reads the
            // chosen type.
            boMain.MemberTypeNumber = BLCommon.UnboxInteger(cboMemberType.SelectedValue);
            txtCode.Text = blMain.NextMemberTypeWiseCode(boMain);
        }

        private void cboMemberType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AssignNextCode();
        }

        protected virtual void ShowDetails(BOMstrMember boShow)
        {
            boMain = boShow;
            if (boMain.EditMode)
            {
                // A new member leaves the combo on its current type.
                cboMemberType.SelectedValue = (byte)boMain.MemberTypeNumber;      // for Mono, which matches a combo value by type: member type numbers are tinyint
            }
            txtCode.Text = boMain.Code;
            txtName.Text = boMain.Name;
            txtHouse.Text = boMain.HouseName;
            txtPlace.Text = boMain.MemberPlace;
            txtPost.Text = boMain.MemberPost;
            txtPostalCode.Text = boMain.PostalCode;
            txtPhone.Text = boMain.PhoneNumber;
            txtRemarks.Text = boMain.Remarks;
            txtName.Focus();
        }

        protected virtual void AssignDetails()
        {
            boMain.MemberTypeNumber = BLCommon.UnboxInteger(cboMemberType.SelectedValue);
            boMain.Code = txtCode.Text.Trim();
            boMain.Name = txtName.Text.Trim();
            boMain.HouseName = txtHouse.Text.Trim();
            boMain.MemberPlace = txtPlace.Text.Trim();
            boMain.MemberPost = txtPost.Text.Trim();
            boMain.PostalCode = txtPostalCode.Text.Trim();
            boMain.PhoneNumber = txtPhone.Text.Trim();
            boMain.Remarks = txtRemarks.Text.Trim();
            // Every save sets Status to 1.
            boMain.Status = 1;
        }

        protected virtual bool SaveMember()
        {
            // Derived forms override this to save their extra data.
            return blMain.SaveDetails(boMain);
        }

        public void SaveDetails()
        {
            // The fields must be copied into boMain before the save reads it.
            AssignDetails();
            if (SaveMember())
            {
                MessageBox.Show("Member " + boMain.Code + " saved", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The message uses the code before NewDetails clears the form for the next member.
                NewDetails();
            }
            else
            {
                MessageBox.Show(BLMstrMember.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void SearchDetails()
        {
            // 0 means the search closed without a choice.
            long lngMemberNumber = Member.EAL.EAMember.SearchDetails();
            if (lngMemberNumber != 0)
            {
                FindDetails(lngMemberNumber);
            }
        }

        public virtual void FindDetails(long lngMemberNumber)
        {
            BOMstrMember boFind = blMain.FindDetails(lngMemberNumber);
            // A null or not-found result leaves the form as it was.
            if (boFind != null && boFind.EditMode)
            {
                ShowDetails(boFind);
            }
        }

        public void DeleteDetails()
        {
            // Only a found member can be deleted, and the confirmation defaults to No.
            if (!boMain.EditMode) return;
            if (MessageBox.Show("Delete member " + boMain.Name + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            if (blMain.DeleteDetails(boMain))
            {
                NewDetails();
            }
            else
            {
                MessageBox.Show(BLMstrMember.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
