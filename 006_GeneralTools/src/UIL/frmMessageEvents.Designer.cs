namespace GeneralTools.UIL
{
    partial class frmMessageEvents
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblEvent = new System.Windows.Forms.Label();
            this.cboEvent = new System.Windows.Forms.ComboBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.cboTemplate = new System.Windows.Forms.ComboBox();
            this.lblTransType = new System.Windows.Forms.Label();
            this.nudTransType = new System.Windows.Forms.NumericUpDown();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.Location = new System.Drawing.Point(20, 20);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(110, 20);
            this.lblEvent.Text = "Event";
            // 
            // cboEvent
            // 
            this.cboEvent.Location = new System.Drawing.Point(140, 17);
            this.cboEvent.Name = "cboEvent";
            this.cboEvent.Size = new System.Drawing.Size(290, 21);
            this.cboEvent.TabIndex = 1;
            this.cboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEvent.SelectionChangeCommitted += new System.EventHandler(this.cboEvent_SelectionChangeCommitted);
            // 
            // lblTemplate
            // 
            this.lblTemplate.Location = new System.Drawing.Point(20, 55);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(110, 20);
            this.lblTemplate.Text = "Message Setting";
            // 
            // cboTemplate
            // 
            this.cboTemplate.Location = new System.Drawing.Point(140, 52);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.Size = new System.Drawing.Size(290, 21);
            this.cboTemplate.TabIndex = 3;
            this.cboTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTransType
            // 
            this.lblTransType.Location = new System.Drawing.Point(20, 90);
            this.lblTransType.Name = "lblTransType";
            this.lblTransType.Size = new System.Drawing.Size(110, 20);
            this.lblTransType.Text = "Transaction Type";
            // 
            // nudTransType
            // 
            this.nudTransType.Location = new System.Drawing.Point(140, 87);
            this.nudTransType.Name = "nudTransType";
            this.nudTransType.Size = new System.Drawing.Size(120, 20);
            this.nudTransType.TabIndex = 5;
            this.nudTransType.Maximum = 9999;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(20, 125);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(110, 20);
            this.lblValue.Text = "Message Text";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(140, 122);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(290, 20);
            this.txtValue.TabIndex = 7;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(140, 152);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(120, 22);
            this.chkEnabled.TabIndex = 8;
            this.chkEnabled.Text = "Enabled";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(274, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(355, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmMessageEvents
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.lblEvent);
            this.Controls.Add(this.cboEvent);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.cboTemplate);
            this.Controls.Add(this.lblTransType);
            this.Controls.Add(this.nudTransType);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageEvents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Events";
            this.Load += new System.EventHandler(this.frmMessageEvents_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.ComboBox cboEvent;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.ComboBox cboTemplate;
        private System.Windows.Forms.Label lblTransType;
        private System.Windows.Forms.NumericUpDown nudTransType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
