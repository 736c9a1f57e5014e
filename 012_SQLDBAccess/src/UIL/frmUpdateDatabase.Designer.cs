namespace SQLDBAccess.UIL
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateDatabase));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chkLstTables = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTableTypes = new System.Windows.Forms.ComboBox();
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabDatabase = new System.Windows.Forms.TabControl();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbrUpdate = new System.Windows.Forms.ProgressBar();
            this.txtStructure = new System.Windows.Forms.TextBox();
            this.optOnline = new UserControls.UIL.RadioControl();
            this.optOffline = new UserControls.UIL.RadioControl();
            this.chkConfiguration = new UserControls.UIL.CheckBoxControl();
            this.txtConfiguration = new System.Windows.Forms.TextBox();
            this.chkStructure = new UserControls.UIL.CheckBoxControl();
            this.btnStructure = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblBackup02 = new System.Windows.Forms.Label();
            this.lblBackup01 = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.tabPageDelete = new System.Windows.Forms.TabPage();
            this.btnResetNumber = new System.Windows.Forms.Button();
            this.tabPageUpload = new System.Windows.Forms.TabPage();
            this.btnPathUpload = new System.Windows.Forms.Button();
            this.txtPathUpload = new System.Windows.Forms.TextBox();
            this.cboTableUpload = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnUpInverse = new System.Windows.Forms.Button();
            this.chkLstUpload = new System.Windows.Forms.CheckedListBox();
            this.btnUpSelect = new System.Windows.Forms.Button();
            this.tabPageOthers = new System.Windows.Forms.TabPage();
            this.btnCompanyUnicode = new System.Windows.Forms.Button();
            this.btnDeleteLedgers = new System.Windows.Forms.Button();
            this.btnResetCompany = new System.Windows.Forms.Button();
            this.dlgUpdate = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageDelete.SuspendLayout();
            this.tabPageUpload.SuspendLayout();
            this.tabPageOthers.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnCreate);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 463);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 58);
            this.panel1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(412, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(17, 14);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 30);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(306, 14);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(400, 330);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInverse
            // 
            this.btnInverse.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInverse.Location = new System.Drawing.Point(96, 332);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(80, 26);
            this.btnInverse.TabIndex = 4;
            this.btnInverse.Text = "Sel-Inverse";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(10, 332);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 26);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Select All";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // chkLstTables
            // 
            this.chkLstTables.FormattingEnabled = true;
            this.chkLstTables.Location = new System.Drawing.Point(10, 66);
            this.chkLstTables.Name = "chkLstTables";
            this.chkLstTables.Size = new System.Drawing.Size(496, 246);
            this.chkLstTables.Sorted = true;
            this.chkLstTables.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Table Type";
            // 
            // cboTableTypes
            // 
            this.cboTableTypes.DisplayMember = "NameColumn";
            this.cboTableTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableTypes.FormattingEnabled = true;
            this.cboTableTypes.Location = new System.Drawing.Point(100, 20);
            this.cboTableTypes.Name = "cboTableTypes";
            this.cboTableTypes.Size = new System.Drawing.Size(304, 27);
            this.cboTableTypes.TabIndex = 1;
            this.cboTableTypes.ValueMember = "NumberColumn";
            this.cboTableTypes.SelectedIndexChanged += new System.EventHandler(this.cboTableTypes_SelectedIndexChanged);
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblTitle);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(524, 58);
            this.panHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(13, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(193, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Update Database";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.tabPageUpdate);
            this.tabDatabase.Controls.Add(this.tabPageDelete);
            this.tabDatabase.Controls.Add(this.tabPageUpload);
            this.tabDatabase.Controls.Add(this.tabPageOthers);
            this.tabDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDatabase.ItemSize = new System.Drawing.Size(130, 24);
            this.tabDatabase.Location = new System.Drawing.Point(0, 58);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.SelectedIndex = 0;
            this.tabDatabase.Size = new System.Drawing.Size(524, 405);
            this.tabDatabase.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDatabase.TabIndex = 1;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageUpdate.Controls.Add(this.panel3);
            this.tabPageUpdate.Controls.Add(this.panel2);
            this.tabPageUpdate.Location = new System.Drawing.Point(4, 28);
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpdate.Size = new System.Drawing.Size(516, 373);
            this.tabPageUpdate.TabIndex = 0;
            this.tabPageUpdate.Text = "Update";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pbrUpdate);
            this.panel3.Controls.Add(this.txtStructure);
            this.panel3.Controls.Add(this.optOnline);
            this.panel3.Controls.Add(this.optOffline);
            this.panel3.Controls.Add(this.chkConfiguration);
            this.panel3.Controls.Add(this.txtConfiguration);
            this.panel3.Controls.Add(this.chkStructure);
            this.panel3.Controls.Add(this.btnStructure);
            this.panel3.Controls.Add(this.btnConfiguration);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(3, 106);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(508, 259);
            this.panel3.TabIndex = 1;
            // 
            // pbrUpdate
            // 
            this.pbrUpdate.Location = new System.Drawing.Point(26, 222);
            this.pbrUpdate.Name = "pbrUpdate";
            this.pbrUpdate.Size = new System.Drawing.Size(454, 20);
            this.pbrUpdate.TabIndex = 8;
            this.pbrUpdate.Visible = false;
            // 
            // txtStructure
            // 
            this.txtStructure.Location = new System.Drawing.Point(141, 79);
            this.txtStructure.Name = "txtStructure";
            this.txtStructure.ReadOnly = true;
            this.txtStructure.Size = new System.Drawing.Size(309, 27);
            this.txtStructure.TabIndex = 3;
            // 
            // optOnline
            // 
            this.optOnline.AutoSize = true;
            this.optOnline.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.optOnline.Location = new System.Drawing.Point(20, 20);
            this.optOnline.Name = "optOnline";
            this.optOnline.Size = new System.Drawing.Size(118, 23);
            this.optOnline.TabIndex = 0;
            this.optOnline.Text = "Update online";
            this.optOnline.UseVisualStyleBackColor = false;
            // 
            // optOffline
            // 
            this.optOffline.AutoSize = true;
            this.optOffline.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.optOffline.Checked = true;
            this.optOffline.Location = new System.Drawing.Point(165, 20);
            this.optOffline.Name = "optOffline";
            this.optOffline.Size = new System.Drawing.Size(122, 23);
            this.optOffline.TabIndex = 1;
            this.optOffline.TabStop = true;
            this.optOffline.Text = "Update Offline";
            this.optOffline.UseVisualStyleBackColor = false;
            // 
            // chkConfiguration
            // 
            this.chkConfiguration.AutoSize = true;
            this.chkConfiguration.Checked = true;
            this.chkConfiguration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfiguration.Location = new System.Drawing.Point(20, 121);
            this.chkConfiguration.Name = "chkConfiguration";
            this.chkConfiguration.Size = new System.Drawing.Size(115, 23);
            this.chkConfiguration.TabIndex = 5;
            this.chkConfiguration.Text = "Configuration";
            this.chkConfiguration.UseVisualStyleBackColor = true;
            // 
            // txtConfiguration
            // 
            this.txtConfiguration.Location = new System.Drawing.Point(141, 119);
            this.txtConfiguration.Name = "txtConfiguration";
            this.txtConfiguration.ReadOnly = true;
            this.txtConfiguration.Size = new System.Drawing.Size(309, 27);
            this.txtConfiguration.TabIndex = 6;
            // 
            // chkStructure
            // 
            this.chkStructure.AutoSize = true;
            this.chkStructure.Checked = true;
            this.chkStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStructure.Location = new System.Drawing.Point(20, 81);
            this.chkStructure.Name = "chkStructure";
            this.chkStructure.Size = new System.Drawing.Size(109, 23);
            this.chkStructure.TabIndex = 2;
            this.chkStructure.Text = "DB Structure";
            this.chkStructure.UseVisualStyleBackColor = true;
            // 
            // btnStructure
            // 
            this.btnStructure.Location = new System.Drawing.Point(454, 77);
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.Size = new System.Drawing.Size(40, 30);
            this.btnStructure.TabIndex = 4;
            this.btnStructure.Text = ". . .";
            this.btnStructure.UseVisualStyleBackColor = true;
            this.btnStructure.Click += new System.EventHandler(this.btnStructure_Click);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point(454, 117);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(40, 30);
            this.btnConfiguration.TabIndex = 7;
            this.btnConfiguration.Text = ". . .";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(506, 60);
            this.label4.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Location = new System.Drawing.Point(0, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(506, 50);
            this.label5.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblBackup02);
            this.panel2.Controls.Add(this.lblBackup01);
            this.panel2.Controls.Add(this.txtDatabase);
            this.panel2.Controls.Add(this.txtServer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(508, 97);
            this.panel2.TabIndex = 0;
            // 
            // lblBackup02
            // 
            this.lblBackup02.AutoSize = true;
            this.lblBackup02.Location = new System.Drawing.Point(20, 56);
            this.lblBackup02.Name = "lblBackup02";
            this.lblBackup02.Size = new System.Drawing.Size(113, 19);
            this.lblBackup02.TabIndex = 2;
            this.lblBackup02.Text = "Database Name";
            // 
            // lblBackup01
            // 
            this.lblBackup01.AutoSize = true;
            this.lblBackup01.Location = new System.Drawing.Point(20, 16);
            this.lblBackup01.Name = "lblBackup01";
            this.lblBackup01.Size = new System.Drawing.Size(91, 19);
            this.lblBackup01.TabIndex = 0;
            this.lblBackup01.Text = "Server Name";
            // 
            // txtDatabase
            // 
            this.txtDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDatabase.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDatabase.Location = new System.Drawing.Point(165, 55);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.ReadOnly = true;
            this.txtDatabase.Size = new System.Drawing.Size(241, 20);
            this.txtDatabase.TabIndex = 3;
            this.txtDatabase.TabStop = false;
            this.txtDatabase.Text = "Database Name";
            // 
            // txtServer
            // 
            this.txtServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtServer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServer.Location = new System.Drawing.Point(165, 15);
            this.txtServer.Name = "txtServer";
            this.txtServer.ReadOnly = true;
            this.txtServer.Size = new System.Drawing.Size(241, 20);
            this.txtServer.TabIndex = 1;
            this.txtServer.TabStop = false;
            this.txtServer.Text = "Server Name";
            // 
            // tabPageDelete
            // 
            this.tabPageDelete.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageDelete.Controls.Add(this.cboTableTypes);
            this.tabPageDelete.Controls.Add(this.label2);
            this.tabPageDelete.Controls.Add(this.btnResetNumber);
            this.tabPageDelete.Controls.Add(this.btnDelete);
            this.tabPageDelete.Controls.Add(this.btnInverse);
            this.tabPageDelete.Controls.Add(this.chkLstTables);
            this.tabPageDelete.Controls.Add(this.btnSelect);
            this.tabPageDelete.Location = new System.Drawing.Point(4, 28);
            this.tabPageDelete.Name = "tabPageDelete";
            this.tabPageDelete.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDelete.Size = new System.Drawing.Size(516, 373);
            this.tabPageDelete.TabIndex = 1;
            this.tabPageDelete.Text = "Delete";
            // 
            // btnResetNumber
            // 
            this.btnResetNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetNumber.Location = new System.Drawing.Point(182, 332);
            this.btnResetNumber.Name = "btnResetNumber";
            this.btnResetNumber.Size = new System.Drawing.Size(100, 26);
            this.btnResetNumber.TabIndex = 5;
            this.btnResetNumber.Text = "Reset Number";
            this.btnResetNumber.UseVisualStyleBackColor = true;
            this.btnResetNumber.Visible = false;
            this.btnResetNumber.Click += new System.EventHandler(this.btnResetNumber_Click);
            // 
            // tabPageUpload
            // 
            this.tabPageUpload.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageUpload.Controls.Add(this.btnPathUpload);
            this.tabPageUpload.Controls.Add(this.txtPathUpload);
            this.tabPageUpload.Controls.Add(this.cboTableUpload);
            this.tabPageUpload.Controls.Add(this.label3);
            this.tabPageUpload.Controls.Add(this.label1);
            this.tabPageUpload.Controls.Add(this.btnUpload);
            this.tabPageUpload.Controls.Add(this.btnUpInverse);
            this.tabPageUpload.Controls.Add(this.chkLstUpload);
            this.tabPageUpload.Controls.Add(this.btnUpSelect);
            this.tabPageUpload.Location = new System.Drawing.Point(4, 28);
            this.tabPageUpload.Name = "tabPageUpload";
            this.tabPageUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpload.Size = new System.Drawing.Size(516, 373);
            this.tabPageUpload.TabIndex = 2;
            this.tabPageUpload.Text = "Upload";
            // 
            // btnPathUpload
            // 
            this.btnPathUpload.Location = new System.Drawing.Point(413, 18);
            this.btnPathUpload.Name = "btnPathUpload";
            this.btnPathUpload.Size = new System.Drawing.Size(40, 30);
            this.btnPathUpload.TabIndex = 7;
            this.btnPathUpload.Text = ". . .";
            this.btnPathUpload.UseVisualStyleBackColor = true;
            this.btnPathUpload.Click += new System.EventHandler(this.btnPathUpload_Click);
            // 
            // txtPathUpload
            // 
            this.txtPathUpload.Location = new System.Drawing.Point(100, 20);
            this.txtPathUpload.Name = "txtPathUpload";
            this.txtPathUpload.Size = new System.Drawing.Size(309, 27);
            this.txtPathUpload.TabIndex = 6;
            // 
            // cboTableUpload
            // 
            this.cboTableUpload.DisplayMember = "NameColumn";
            this.cboTableUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableUpload.FormattingEnabled = true;
            this.cboTableUpload.Location = new System.Drawing.Point(100, 61);
            this.cboTableUpload.Name = "cboTableUpload";
            this.cboTableUpload.Size = new System.Drawing.Size(353, 27);
            this.cboTableUpload.TabIndex = 1;
            this.cboTableUpload.ValueMember = "NumberColumn";
            this.cboTableUpload.SelectedIndexChanged += new System.EventHandler(this.cboTableUpload_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Folder Path";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Table Type";
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(400, 330);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 30);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnUpInverse
            // 
            this.btnUpInverse.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpInverse.Location = new System.Drawing.Point(96, 332);
            this.btnUpInverse.Name = "btnUpInverse";
            this.btnUpInverse.Size = new System.Drawing.Size(80, 26);
            this.btnUpInverse.TabIndex = 4;
            this.btnUpInverse.Text = "Sel-Inverse";
            this.btnUpInverse.UseVisualStyleBackColor = true;
            this.btnUpInverse.Click += new System.EventHandler(this.btnUpInverse_Click);
            // 
            // chkLstUpload
            // 
            this.chkLstUpload.FormattingEnabled = true;
            this.chkLstUpload.Location = new System.Drawing.Point(10, 110);
            this.chkLstUpload.Name = "chkLstUpload";
            this.chkLstUpload.Size = new System.Drawing.Size(496, 202);
            this.chkLstUpload.Sorted = true;
            this.chkLstUpload.TabIndex = 2;
            // 
            // btnUpSelect
            // 
            this.btnUpSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpSelect.Location = new System.Drawing.Point(10, 332);
            this.btnUpSelect.Name = "btnUpSelect";
            this.btnUpSelect.Size = new System.Drawing.Size(80, 26);
            this.btnUpSelect.TabIndex = 3;
            this.btnUpSelect.Text = "Select All";
            this.btnUpSelect.UseVisualStyleBackColor = true;
            this.btnUpSelect.Click += new System.EventHandler(this.btnUpSelect_Click);
            // 
            // tabPageOthers
            // 
            this.tabPageOthers.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageOthers.Controls.Add(this.btnCompanyUnicode);
            this.tabPageOthers.Controls.Add(this.btnDeleteLedgers);
            this.tabPageOthers.Controls.Add(this.btnResetCompany);
            this.tabPageOthers.Location = new System.Drawing.Point(4, 28);
            this.tabPageOthers.Name = "tabPageOthers";
            this.tabPageOthers.Size = new System.Drawing.Size(516, 373);
            this.tabPageOthers.TabIndex = 3;
            this.tabPageOthers.Text = "Others";
            // 
            // btnCompanyUnicode
            // 
            this.btnCompanyUnicode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompanyUnicode.Location = new System.Drawing.Point(20, 110);
            this.btnCompanyUnicode.Name = "btnCompanyUnicode";
            this.btnCompanyUnicode.Size = new System.Drawing.Size(150, 26);
            this.btnCompanyUnicode.TabIndex = 7;
            this.btnCompanyUnicode.Tag = "";
            this.btnCompanyUnicode.Text = "Company Unicode";
            this.btnCompanyUnicode.UseVisualStyleBackColor = true;
            this.btnCompanyUnicode.Click += new System.EventHandler(this.btnCompanyUnicode_Click);
            // 
            // btnDeleteLedgers
            // 
            this.btnDeleteLedgers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteLedgers.Location = new System.Drawing.Point(20, 65);
            this.btnDeleteLedgers.Name = "btnDeleteLedgers";
            this.btnDeleteLedgers.Size = new System.Drawing.Size(150, 26);
            this.btnDeleteLedgers.TabIndex = 6;
            this.btnDeleteLedgers.Tag = "";
            this.btnDeleteLedgers.Text = "Delete Ledgers";
            this.btnDeleteLedgers.UseVisualStyleBackColor = true;
            this.btnDeleteLedgers.Click += new System.EventHandler(this.btnDeleteLedgers_Click);
            // 
            // btnResetCompany
            // 
            this.btnResetCompany.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetCompany.Location = new System.Drawing.Point(20, 20);
            this.btnResetCompany.Name = "btnResetCompany";
            this.btnResetCompany.Size = new System.Drawing.Size(150, 26);
            this.btnResetCompany.TabIndex = 5;
            this.btnResetCompany.Text = "Reset Company";
            this.btnResetCompany.UseVisualStyleBackColor = true;
            this.btnResetCompany.Click += new System.EventHandler(this.btnResetCompany_Click);
            // 
            // frmUpdateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 521);
            this.Controls.Add(this.tabDatabase);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Database";
            this.Load += new System.EventHandler(this.frmUpdateDatabase_Load);
            this.panel1.ResumeLayout(false);
            this.panHeader.ResumeLayout(false);
            this.tabDatabase.ResumeLayout(false);
            this.tabPageUpdate.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageDelete.ResumeLayout(false);
            this.tabPageDelete.PerformLayout();
            this.tabPageUpload.ResumeLayout(false);
            this.tabPageUpload.PerformLayout();
            this.tabPageOthers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.CheckedListBox chkLstTables;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTableTypes;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.TabControl tabDatabase;
        private System.Windows.Forms.TabPage tabPageUpdate;
        private System.Windows.Forms.TabPage tabPageDelete;
        private System.Windows.Forms.Label lblTitle;
        private UserControls.UIL.RadioControl optOffline;
        private UserControls.UIL.RadioControl optOnline;
        private System.Windows.Forms.Button btnStructure;
        private System.Windows.Forms.TextBox txtStructure;
        private System.Windows.Forms.SaveFileDialog dlgUpdate;
        private System.Windows.Forms.ProgressBar pbrUpdate;
        private System.Windows.Forms.Button btnUpdate;
        private UserControls.UIL.CheckBoxControl chkConfiguration;
        private UserControls.UIL.CheckBoxControl chkStructure;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.TextBox txtConfiguration;
        private System.Windows.Forms.TabPage tabPageUpload;
        private System.Windows.Forms.ComboBox cboTableUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnUpInverse;
        private System.Windows.Forms.CheckedListBox chkLstUpload;
        private System.Windows.Forms.Button btnUpSelect;
        private System.Windows.Forms.Button btnPathUpload;
        private System.Windows.Forms.TextBox txtPathUpload;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnResetNumber;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblBackup02;
        private System.Windows.Forms.Label lblBackup01;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageOthers;
        private System.Windows.Forms.Button btnDeleteLedgers;
        private System.Windows.Forms.Button btnResetCompany;
        private System.Windows.Forms.Button btnCompanyUnicode;
    }
}
