namespace Inventory.UIL
{
    partial class frmUnitMaster
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.Label lblUnitCode;
        private System.Windows.Forms.Label lblUnitType;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.TextBox txtUnitCode;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.CheckBox chkAvoidFraction;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUnitName = new System.Windows.Forms.Label();
            this.lblUnitCode = new System.Windows.Forms.Label();
            this.lblUnitType = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.txtUnitCode = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.chkAvoidFraction = new System.Windows.Forms.CheckBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(15, 18);
            this.lblUnitName.Text = "Unit Name";
            this.lblUnitCode.AutoSize = true;
            this.lblUnitCode.Location = new System.Drawing.Point(15, 52);
            this.lblUnitCode.Text = "Unit Code";
            this.lblUnitType.AutoSize = true;
            this.lblUnitType.Location = new System.Drawing.Point(15, 86);
            this.lblUnitType.Text = "Unit Type";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(15, 120);
            this.lblStatus.Text = "Status";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(15, 154);
            this.lblRemarks.Text = "Remarks";
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 186);
            this.lblMessage.Size = new System.Drawing.Size(420, 22);
            // 
            // inputs
            // 
            this.txtUnitName.Location = new System.Drawing.Point(110, 15);
            this.txtUnitName.MaxLength = 50;
            this.txtUnitName.Size = new System.Drawing.Size(320, 27);
            this.txtUnitName.TabIndex = 0;
            this.txtUnitCode.Location = new System.Drawing.Point(110, 49);
            this.txtUnitCode.MaxLength = 10;
            this.txtUnitCode.Size = new System.Drawing.Size(120, 27);
            this.txtUnitCode.TabIndex = 1;
            this.cboUnitType.DisplayMember = "NameColumn";
            this.cboUnitType.ValueMember = "NumberColumn";
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.Location = new System.Drawing.Point(110, 83);
            this.cboUnitType.Size = new System.Drawing.Size(160, 27);
            this.cboUnitType.TabIndex = 2;
            this.chkAvoidFraction.AutoSize = true;
            this.chkAvoidFraction.Location = new System.Drawing.Point(285, 85);
            this.chkAvoidFraction.Text = "Avoid Fraction";
            this.chkAvoidFraction.TabIndex = 3;
            this.cboStatus.DisplayMember = "NameColumn";
            this.cboStatus.ValueMember = "NumberColumn";
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Location = new System.Drawing.Point(110, 117);
            this.cboStatus.Size = new System.Drawing.Size(160, 27);
            this.cboStatus.TabIndex = 4;
            this.txtRemarks.Location = new System.Drawing.Point(110, 151);
            this.txtRemarks.MaxLength = 250;
            this.txtRemarks.Size = new System.Drawing.Size(320, 27);
            this.txtRemarks.TabIndex = 5;
            // 
            // buttons
            // 
            SetButton(this.btnNew, "&New", 10, 6, new System.EventHandler(this.btnNew_Click));
            SetButton(this.btnSave, "&Save", 97, 7, new System.EventHandler(this.btnSave_Click));
            SetButton(this.btnFind, "&Find", 184, 8, new System.EventHandler(this.btnFind_Click));
            SetButton(this.btnDelete, "&Delete", 271, 9, new System.EventHandler(this.btnDelete_Click));
            SetButton(this.btnClose, "&Close", 358, 10, new System.EventHandler(this.btnClose_Click));
            // 
            // frmUnitMaster
            // 
            this.ClientSize = new System.Drawing.Size(450, 260);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblUnitName, this.txtUnitName, this.lblUnitCode,
                this.txtUnitCode, this.lblUnitType, this.cboUnitType, this.chkAvoidFraction, this.lblStatus, this.cboStatus,
                this.lblRemarks, this.txtRemarks, this.lblMessage, this.btnNew, this.btnSave, this.btnFind, this.btnDelete, this.btnClose });
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnitMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Units";
            this.Load += new System.EventHandler(this.frmUnitMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, int intTab, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 215);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.TabIndex = intTab;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
        }
    }
}
