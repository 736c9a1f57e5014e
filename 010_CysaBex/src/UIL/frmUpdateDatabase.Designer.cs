namespace CysaBex.UIL
{
    partial class frmUpdateDatabase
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
            this.chkStructure = new System.Windows.Forms.CheckBox();
            this.txtStructure = new System.Windows.Forms.TextBox();
            this.btnStructure = new System.Windows.Forms.Button();
            this.chkConfiguration = new System.Windows.Forms.CheckBox();
            this.txtConfiguration = new System.Windows.Forms.TextBox();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.pbrUpdate = new System.Windows.Forms.ProgressBar();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.dlgUpdate = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Update Database";
            // 
            // chkStructure
            // 
            this.chkStructure.Location = new System.Drawing.Point(20, 81);
            this.chkStructure.Name = "chkStructure";
            this.chkStructure.TabIndex = 1;
            this.chkStructure.AutoSize = true;
            this.chkStructure.Checked = true;
            this.chkStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStructure.Text = "DB Structure";
            this.chkStructure.UseVisualStyleBackColor = true;
            // 
            // txtStructure
            // 
            this.txtStructure.Location = new System.Drawing.Point(150, 78);
            this.txtStructure.Name = "txtStructure";
            this.txtStructure.Size = new System.Drawing.Size(300, 27);
            this.txtStructure.TabIndex = 2;
            // 
            // btnStructure
            // 
            this.btnStructure.Location = new System.Drawing.Point(454, 76);
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.Size = new System.Drawing.Size(40, 30);
            this.btnStructure.TabIndex = 3;
            this.btnStructure.Text = "...";
            this.btnStructure.UseVisualStyleBackColor = true;
            this.btnStructure.Click += new System.EventHandler(this.btnStructure_Click);
            // 
            // chkConfiguration
            // 
            this.chkConfiguration.Location = new System.Drawing.Point(20, 121);
            this.chkConfiguration.Name = "chkConfiguration";
            this.chkConfiguration.TabIndex = 4;
            this.chkConfiguration.AutoSize = true;
            this.chkConfiguration.Text = "Configuration";
            this.chkConfiguration.UseVisualStyleBackColor = true;
            // 
            // txtConfiguration
            // 
            this.txtConfiguration.Location = new System.Drawing.Point(150, 118);
            this.txtConfiguration.Name = "txtConfiguration";
            this.txtConfiguration.Size = new System.Drawing.Size(300, 27);
            this.txtConfiguration.TabIndex = 5;
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point(454, 116);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(40, 30);
            this.btnConfiguration.TabIndex = 6;
            this.btnConfiguration.Text = "...";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // pbrUpdate
            // 
            this.pbrUpdate.Location = new System.Drawing.Point(20, 162);
            this.pbrUpdate.Name = "pbrUpdate";
            this.pbrUpdate.Size = new System.Drawing.Size(474, 20);
            this.pbrUpdate.TabIndex = 7;
            this.pbrUpdate.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnUpdate);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(306, 14);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgUpdate
            // 
            // 
            // frmUpdateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 258);
            this.Controls.Add(this.pbrUpdate);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.txtConfiguration);
            this.Controls.Add(this.chkConfiguration);
            this.Controls.Add(this.btnStructure);
            this.Controls.Add(this.txtStructure);
            this.Controls.Add(this.chkStructure);
            this.Name = "frmUpdateDatabase";
            this.Text = "Update Database";
            this.Load += new System.EventHandler(this.frmUpdateDatabase_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkStructure;
        private System.Windows.Forms.TextBox txtStructure;
        private System.Windows.Forms.Button btnStructure;
        private System.Windows.Forms.CheckBox chkConfiguration;
        private System.Windows.Forms.TextBox txtConfiguration;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.ProgressBar pbrUpdate;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.OpenFileDialog dlgUpdate;
    }
}
