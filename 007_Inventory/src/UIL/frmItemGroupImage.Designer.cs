namespace Inventory.UIL
{
    partial class frmItemGroupImage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboMasterType;
        private System.Windows.Forms.ComboBox cboMaster;
        private System.Windows.Forms.PictureBox picGroup;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSave;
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
            this.cboMasterType = new System.Windows.Forms.ComboBox();
            this.cboMaster = new System.Windows.Forms.ComboBox();
            this.picGroup = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).BeginInit();
            this.SuspendLayout();
            FormRows.AddField(this, "Group Type", this.cboMasterType, 15, 110);
            FormRows.AddField(this, "Group", this.cboMaster, 49, 110);
            this.cboMasterType.DisplayMember = "NameColumn";
            this.cboMasterType.ValueMember = "NumberColumn";
            this.cboMasterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMasterType.SelectedIndexChanged += new System.EventHandler(this.cboMasterType_SelectedIndexChanged);
            this.cboMaster.DisplayMember = "NameColumn";
            this.cboMaster.ValueMember = "NumberColumn";
            this.cboMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaster.SelectedIndexChanged += new System.EventHandler(this.cboMaster_SelectedIndexChanged);
            this.picGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picGroup.Location = new System.Drawing.Point(110, 85);
            this.picGroup.Size = new System.Drawing.Size(240, 200);
            this.picGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.picGroup);
            FormRows.SetButton(this, this.btnBrowse, "&Browse", 180, 300, new System.EventHandler(this.btnBrowse_Click));
            FormRows.SetButton(this, this.btnSave, "&Save", 267, 300, new System.EventHandler(this.btnSave_Click));
            FormRows.SetButton(this, this.btnClose, "&Close", 354, 300, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(450, 350);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemGroupImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Group Images";
            this.Load += new System.EventHandler(this.frmItemGroupImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
